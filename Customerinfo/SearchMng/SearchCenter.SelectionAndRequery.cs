using System;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using System.Runtime.CompilerServices;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : System.Windows.Forms.UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginSearch2(Object sender, EventArgs e)
        {
            try
            {
                if (1 == PublicData.Searching)
                {
                    MessageBox.Show("查询正在进行中，您不能重新查询！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ArrangeControls();
                statusLabel2.Text = "0个查询在队列中";
                FailedCount2 = 1;
                ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                Thread thread = new Thread(new ThreadStart(LoadDataSet));
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ex.Message + "SearchCenter/mOFmLCvs5D/");
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectAllClick(Object sender, EventArgs e)
        {
            try
            {
                SelectRowsOnActiveGrid();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/nc05xnWFo7/");
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectRowsOnActiveGrid()
        {
            try
            {
                if (pageTabButton.Selected)
                {
                    foreach (DataGridViewRow row in leftGrid.Rows)
                    {
                        row.Selected = true;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in rightGrid.Rows)
                    {
                        row.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClearSelectionClick(Object sender, EventArgs e)
        {
            try
            {
                ClearRowSelection();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/kzKwyX1Tsn/");
            }
        }
        /// <summary>
        /// 全不选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearRowSelection()
        {
            try
            {
                if (pageTabButton.Selected)
                {
                    foreach (DataGridViewRow row in leftGrid.Rows)
                    {
                        row.Selected = false;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in rightGrid.Rows)
                    {
                        row.Selected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToggleSelectionClick(Object sender, EventArgs e)
        {
            try
            {
                ToggleRowSelection();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/lKOAVpTBYa/");
            }
        }
        #region   反选
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleRowSelection()
        {
            try
            {
                if (pageTabButton.Selected)
                {
                    foreach (DataGridViewRow row in leftGrid.Rows)
                    {
                        row.Selected = !row.Selected;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in rightGrid.Rows)
                    {
                        row.Selected = !row.Selected;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectAndProcessClick(Object sender, EventArgs e)
        {
            try
            {
                SelectRowsOnActiveGrid();
                RunSearchWorkflow();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/8GriYTUYaW/");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunSearchWorkflow()
        {
            string message = "";
            string gridText;
            Thread thread;
            try
            {
                if (1 == PublicData.Searching)
                {
                    MessageBox.Show("查询正在进行中，您不能重新查询！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }

                if (pageTabButton.Selected)
                {
                    if (leftGrid.SelectedRows.Count < 1)
                    {
                        MessageBox.Show("没有选中需要查询的记录！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (MessageBox.Show("您确定要重新查询选中信息吗？", PublicData.MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                    message = string.Format("重新查询{0}条记录", leftGrid.SelectedRows.Count);
                    WriteActionLog(message, "重新查询");
                    gridText = BuildGridRowsText();
                    FirstTotalCount -= leftGrid.SelectedRows.Count;
                    RefreshTaskTree(uTaskListFinish);
                    FillFirstComboBox();
                    if (leftGrid.Rows.Count == 0 && pageCount > 1)
                    {
                        ArrangeControls();
                        statusLabel2.Text = "0个查询在队列中";
                    }
                    thread = new Thread(new ParameterizedThreadStart(ProcessLeftPage));
                    thread.IsBackground = true;
                    thread.Start(gridText);
                }
                else if (TabButton.Selected)
                {
                    if (rightGrid.SelectedRows.Count < 1)
                    {
                        MessageBox.Show("没有选中需要查询的记录！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (MessageBox.Show("您确定要重新查询选中信息吗？", PublicData.MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                    message = string.Format("重新查询{0}条记录", rightGrid.SelectedRows.Count);
                    WriteActionLog(message, "重新查询");
                    RetryCount -= rightGrid.SelectedRows.Count;
                    RefreshTaskTree(taskList);
                    FillSecondComboBox();
                    gridText = ExportGridText();
                    if (rightGrid.Rows.Count == 0 && SearchTotalPages > 1)
                    {
                        ArrangeControls();
                        statusLabel2.Text = "0个查询在队列中";
                    }
                    thread = new Thread(new ParameterizedThreadStart(ProcessRightPage));
                    thread.IsBackground = true;
                    thread.Start(gridText);
                }
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ex.Message + "SearchCenter/RunSearchWorkflow/");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessLeftPage(Object param)
        {
            try
            {
                Boolean sent = SendTaskSe(param.ToString());
                if (sent)
                {
                    UpdateGridFlags(FirstGridFlags);
                    if (leftData.Tables[0].Rows.Count == 0 && pageCount > 0)
                    {
                        LoadMainPage();
                    }
                }
                LayoutSearchPanels();
            }
            catch (Exception ex)
            {
                this.LayoutSearchPanels();
                string errorText = ex.Message + "SearchCenter/NCHhJ1Wu2l/";
                this.WriteFileLog(errorText);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessRightPage(Object param)
        {
            try
            {
                Boolean sent = SendTaskSe(param.ToString());
                if (sent)
                {
                    UpdateColumnWidths(ColumnWidths);
                    if (rightData.Tables[0].Rows.Count == 0 && SearchTotalPages > 1)
                    {
                        LoadSecondaryPage();
                    }
                }
                LayoutSearchPanels();
            }
            catch (Exception ex)
            {
                this.LayoutSearchPanels();
                string errorText = ex.Message + "SearchCenter/BLWxv71Qqm/";
                this.WriteFileLog(errorText);
            }
        }
    }
}
