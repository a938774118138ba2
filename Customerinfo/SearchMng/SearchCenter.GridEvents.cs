/*
 * Event handlers for the control's two result grids (left and right), its action buttons and its
 * page-size selector. FillGridPage binds a page of results with a running row-number column placed
 * in front of the data. Formatting handlers turn two mark columns into images when a matching
 * source column holds a shared mark value. Paint handlers redraw the first cell of selected rows
 * with that first image. Click handlers and the page-size change all restart loading through
 * BeginLoading, and page-size changes also track the last chosen index in MinRecords.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        /// <summary>
        /// Builds a new table whose first column is an auto-increment counter, merges the first
        /// table of set into it, swaps it into set and binds it to the grid. The counter continues
        /// across pages: with PublicData.DataNum at 20 and iPage 3, the seed is (3 - 1) * 20 + 1 =
        /// 41, so the rows are numbered 41 to 60.
        /// </summary>
        void FillGridPage(DataGridView dataGridView,DataSet set,int iPage)
        {
            int iStartNum = 1;

            try
            {
                DataTable dt = new DataTable();

                DataColumn column = new DataColumn();

                column.Caption = "iposition";
                column.AllowDBNull = true;

                // An iPage of 1, 0 or a negative number leaves the seed at 1.
                if (iPage > 1)
                {
                    iStartNum = (iPage - 1) * PublicData.DataNum + 1;
                }

                column.AutoIncrement = true;
                column.AutoIncrementSeed = iStartNum;
                column.AutoIncrementStep = 1;

                // The counter column is added before Merge so that it stays the first column. Each
                // row that Merge brings in receives the next counter value.
                dt.Columns.Add(column);
                dt.Merge(set.Tables[0]);
                // All tables in the caller's DataSet are replaced by the numbered table, so later
                // reads of set.Tables[0] see the counter column as well.
                set.Tables.Clear();
                set.Tables.Add(dt);

                dataGridView.DataSource = dt;
                dataGridView.Refresh();
            }
            catch (Exception _e)
            {
                // Callers receive a plain Exception that carries only the original message text.
                throw new Exception(_e.Message);
            }
        }

        /// <summary>
        /// Because a DataError handler is attached, the grid does not show its default error
        /// dialog. Nothing else is done with the error.
        /// </summary>
        private void OnLeftGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {

            }
            catch (Exception)
            {

            }
        }

        private void OnRightGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Passes the left grid, the help browser and the shared field list to
        /// BusinessUtil.WriteToWeb. The right grid uses the same call with the notice browser.
        /// </summary>
        private void OnLeftGridCellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            List<filedData> tempFiledData = ConfigUtil.m_AllFiledData;

            BusinessUtil.WriteToWeb(leftGrid, helpBrowser, tempFiledData);
        }

        private void OnRightGridCellMouse(object sender, DataGridViewCellMouseEventArgs e)
        {
            List<filedData> tempFiledData = ConfigUtil.m_AllFiledData;

            BusinessUtil.WriteToWeb(rightGrid, noticeBrowser, tempFiledData);
        }

        /// <summary>
        /// Custom drawing applies only to the first column of selected data rows. Header rows
        /// (index -1) and unselected rows fall back to default painting.
        /// </summary>
        private void PaintLeftGridCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                if (!leftGrid.Rows[e.RowIndex].Selected)
                    return;
                // Fills the cell with its own back colour and covers the bottom border with the
                // grid background colour. When the cell has a value, it also draws a 10x10 mark
                // image 2 pixels in from the left and 5 pixels down.
                if (e.RowIndex != -1 && e.ColumnIndex == 0)
                {
                    //原始填充区域
                    using (Brush brushOri = new SolidBrush(leftGrid.BackgroundColor))
                    {
                        //背景
                        using (Brush brush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            //原始线笔（最下边或者最右边）
                            using (Pen penOri = new Pen(brushOri))
                            {
                                //将原始填充区域刷新为背景色
                                e.Graphics.FillRectangle(brush, e.CellBounds);
                                //将原始最下边或者最右边的线让背景色覆盖
                                e.Graphics.DrawLine(penOri, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);

                                //专程选中样式
                                if (e.Value != null)
                                {
                                    e.Graphics.DrawImage(GetFirstMarkImage(), e.CellBounds.X + 2, e.CellBounds.Y + 5, 10, 10);
                                    e.CellStyle.SelectionBackColor = GetMarkSelectionColor();
                                }
                            }

                            // Handled is set even when e.Value is null, so a selected row's first
                            // cell then shows only the filled background, with no text.
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                WriteFileLog(_e.Message + "【数据类型转换】异常，异常信息：");
            }
        }

        /// <summary>
        /// Mirror of PaintLeftGridCell for rightGrid: same checks, same drawing and same logging on
        /// failure.
        /// </summary>
        private void PaintRightGridCell(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                if (!rightGrid.Rows[e.RowIndex].Selected)
                    return;
                if (e.RowIndex != -1 && e.ColumnIndex == 0)
                {
                    //原始填充区域
                    using (Brush brushOri = new SolidBrush(rightGrid.BackgroundColor))
                    {
                        //背景
                        using (Brush brush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            //原始线笔（最下边或者最右边）
                            using (Pen penOri = new Pen(brushOri))
                            {
                                //将原始填充区域刷新为背景色
                                e.Graphics.FillRectangle(brush, e.CellBounds);
                                //将原始最下边或者最右边的线让背景色覆盖
                                e.Graphics.DrawLine(penOri, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);

                                //专程选中样式
                                if (e.Value != null)
                                {
                                    e.Graphics.DrawImage(GetFirstMarkImage(), e.CellBounds.X + 2, e.CellBounds.Y + 5, 10, 10);
                                    e.CellStyle.SelectionBackColor = GetMarkSelectionColor();
                                }
                            }

                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                WriteFileLog(_e.Message + "【数据类型转换】异常，异常信息：");
            }
        }

        private void FormatRightGridCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column names and the mark value are looked up again on every formatting call.
                // The mark value uses the same index as the left grid, so both grids compare
                // against the same value.
                string firstMarkColumn = GetObjectByIndex(41760).ToString();
                string secondMarkColumn = GetObjectByIndex(41786).ToString();
                string firstSourceColumn = GetObjectByIndex(41806).ToString();
                string secondSourceColumn = GetObjectByIndex(41832).ToString();
                string markValue = GetObjectByIndex(388).ToString();

                // Sets NullValue to null so that a cell whose e.Value is set to null below draws
                // nothing, instead of the style's default null display.
                rightGrid.Columns[firstMarkColumn].DefaultCellStyle.NullValue = null;
                rightGrid.Columns[secondMarkColumn].DefaultCellStyle.NullValue = null;

                // The comparison is by ToString equality. If the source cell's text equals
                // markValue, the cell shows the first image; if the source is null or any other
                // value, the cell shows nothing.
                if (rightGrid.Columns[e.ColumnIndex].Name == firstMarkColumn)
                {
                    // If a looked-up column name does not exist in the grid, an exception is
                    // thrown here. The catch logs it and leaves e.Value as it was.
                    if (rightGrid.Rows[e.RowIndex].Cells[firstSourceColumn].Value != null
                        && rightGrid.Rows[e.RowIndex].Cells[firstSourceColumn].Value.ToString() == markValue)
                    {
                        e.Value = GetFirstMarkImage();
                    }
                    else
                    {
                        e.Value = null;
                    }
                }

                // This check runs independently of the first one. It applies the same rule to the
                // second mark column using the second image.
                if (rightGrid.Columns[e.ColumnIndex].Name == secondMarkColumn)
                {
                    if (rightGrid.Rows[e.RowIndex].Cells[secondSourceColumn].Value != null
                        && rightGrid.Rows[e.RowIndex].Cells[secondSourceColumn].Value.ToString() == markValue)
                    {
                        e.Value = GetSecondMarkImage();
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception _e)
            {
                WriteFileLog(_e.Message + "【数据格式化】异常，异常信息：");
            }
        }

        private void FormatLeftGridCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Same logic as FormatRightGridCell, but the left grid uses its own column-name
                // lookups.
                string firstMarkColumn = GetObjectByIndex(41954).ToString();
                string secondMarkColumn = GetObjectByIndex(41988).ToString();
                string firstSourceColumn = GetObjectByIndex(42016).ToString();
                string secondSourceColumn = GetObjectByIndex(42036).ToString();
                string markValue = GetObjectByIndex(388).ToString();

                leftGrid.Columns[firstMarkColumn].DefaultCellStyle.NullValue = null;
                leftGrid.Columns[secondMarkColumn].DefaultCellStyle.NullValue = null;

                if (leftGrid.Columns[e.ColumnIndex].Name == firstMarkColumn)
                {
                    if (leftGrid.Rows[e.RowIndex].Cells[firstSourceColumn].Value != null
                        && leftGrid.Rows[e.RowIndex].Cells[firstSourceColumn].Value.ToString() == markValue)
                    {
                        e.Value = GetFirstMarkImage();
                    }
                    else
                    {
                        e.Value = null;
                    }
                }

                if (leftGrid.Columns[e.ColumnIndex].Name == secondMarkColumn)
                {
                    if (leftGrid.Rows[e.RowIndex].Cells[secondSourceColumn].Value != null
                        && leftGrid.Rows[e.RowIndex].Cells[secondSourceColumn].Value.ToString() == markValue)
                    {
                        e.Value = GetSecondMarkImage();
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception _e)
            {
                WriteFileLog(_e.Message + "【数据格式化】异常，异常信息：");
            }
        }

        /// <summary>
        /// All seven action handlers do the same thing: they restart loading through BeginLoading
        /// without looking at the sender.
        /// </summary>
        private void HandleActionOne(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionTwo(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionThree(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionFour(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionFive(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionSix(object sender, EventArgs e)
        {
            BeginLoading();
        }

        private void HandleActionSeven(object sender, EventArgs e)
        {
            BeginLoading();
        }

        /// <summary>
        /// Does nothing when the selected index equals MinRecords, so picking the same entry again
        /// does not reload. Otherwise it stores the new index, clears the keyword box and reloads.
        /// </summary>
        private void OnPageSizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (MinRecords == FilterComboBox.SelectedIndex)
                {
                    return;
                }

                // MinRecords is updated before loading starts. If BeginLoading fails, the new
                // index is already stored, so choosing the same entry again will not retry the
                // load.
                MinRecords = FilterComboBox.SelectedIndex;
                keywordBox.Clear();
                BeginLoading();
            }
            catch (Exception _e)
            {
                // On failure, lays the panels out again and logs the exception message followed by
                // a looked-up text.
                LayoutSearchPanels();
                WriteFileLog(_e.Message + GetObjectByIndex(42158));
            }
        }
    }

}
