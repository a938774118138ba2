/*
 * Runs the search panel's result list: it counts matching customer rows, works out the page count,
 * loads the first page into the grid, fills the page selector and draws icon columns from the row
 * data. LoadData builds the page count from the SQL filter in SearchKey, then hands off to
 * UpdatePageControls. UpdatePageControls, InitializeSearch and ResetSearchState all fill or refill
 * the page selector from the shared fields CurrentPage, currentPage, PageSize, SearchKey and
 * dataSet. InitializeSearch and UpdatePageControls move themselves onto the UI thread with Invoke
 * before they touch any control.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;


namespace Customerinfo.SearchMng
{
	////////////////////////////////////////////////////////////////////////////////////////////////////////
	// UserControl
	////////////////////////////////////////////////////////////////////////////////////////////////////////
	public partial class SearchContor : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// 初始化查询列表
        /// </summary>
        /// <param name="sender"></param>
        private void ResultGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // For the two icon columns, the cell shows its image only when the same row's State or
            // Flag cell reads as the text "1". Any other value, including null, leaves the cell
            // blank.
            try
            {
                // With NullValue cleared, a cell whose value is set to null below draws nothing
                // instead of a default image.
                resultGrid.Columns["StateImage"].DefaultCellStyle.NullValue = null;
                resultGrid.Columns["FlagImage"].DefaultCellStyle.NullValue = null;

                if (resultGrid.Columns[e.ColumnIndex].Name == "StateImage")
                {
                    object stateValue = resultGrid.Rows[e.RowIndex].Cells["State"].Value;
                    if (stateValue != null && stateValue.ToString() == "1")
                    {
                        e.Value = Properties.Resources.StateImage;
                    }
                    else
                    {
                        e.Value = null;
                    }
                }

                if (resultGrid.Columns[e.ColumnIndex].Name == "FlagImage")
                {
                    object flagValue = resultGrid.Rows[e.RowIndex].Cells["Flag"].Value;
                    if (flagValue != null && flagValue.ToString() == "1")
                    {
                        e.Value = Properties.Resources.FlagImage;
                    }
                    else
                    {
                        e.Value = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Formatting errors are shown to the user and not rethrown, so the grid keeps
                // painting.
                MessageBox.Show(ex.ToString() + "\r\nFailed to format the result grid.");
            }
        }

        private void LoadData()
        {
            try
            {
                Mutex mut_con = new Mutex();
                mut_con.WaitOne();
                Thread.Sleep(10);
                // SearchKey is used as the body of the WHERE clause, so the count covers exactly
                // the rows the search matches.
                string createsql = string.Format("select count(*) from customer where {0}", SearchKey);
                int ct = Convert.ToInt32(dataOperator.GetSingle(createsql));
                // PageSize receives the total number of matching rows, and CurrentPage receives
                // the page count worked out from that total and PublicData.DataNum.
                // UpdatePageControls reads CurrentPage as the number of entries to list.
                PageSize = ct;
                CurrentPage = BusinessUtil.GetPageCount(PageSize, PublicData.DataNum);
                // Only the first page is fetched: the LIMIT caps the result at PublicData.DataNum
                // rows.
                createsql = string.Format("{0} where {1} limit {2}", ConfigUtil.m_queryStr, SearchKey, PublicData.DataNum);
                DataSet dst = dataOperator.Query(createsql);
                dataSet = dst;
                mut_con.ReleaseMutex();
                UpdatePageControls();
            }
            catch (Exception ex)
            {
                // On failure the operation events are still bound before the error is shown.
                BindOperateEvents();
                MessageBox.Show(ex.ToString() + "\r\nFailed to load the search data.");
            }
        }
        /// <summary>
        /// Can be called from a worker thread: it then re-invokes itself on the control's thread
        /// and returns at once.
        /// </summary>
        private void UpdatePageControls()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PageLoader(UpdatePageControls));
                    return;
                }

                this.pageSelector.Items.Clear();
                // With 3 pages the selector lists "1/3", "2/3", "3/3". With no pages it holds a
                // single "0/0" entry.
                if (CurrentPage != 0)
                {
                    for (int CPage = 1; CPage <= CurrentPage; CPage++)
                    {
                        pageSelector.Items.Add(CPage + "/" + CurrentPage);
                    }
                }
                else
                {
                    this.pageSelector.Items.Add(0 + "/" + 0);
                }
                // The index comes from the lower-case field currentPage, not from the page count.
                // When currentPage is 0 the index becomes -1, which leaves nothing selected.
                this.pageSelector.SelectedIndex = currentPage - 1;
                BindGridPage(resultGrid, dataSet, currentPage);
                OperationHelper.Visible = false;
                ImagePanel.Visible = false;
            }
            catch (Exception ex)
            {
                // Errors are rethrown with the full text of the original exception as the new
                // message.
                throw new Exception(ex.ToString());
            }
        }
        private void ResetSearchFields()
        {
            try
            {

                // Puts the template choice back on its first entry and empties the search text.
                TemplateComboBox.SelectedIndex = 0;
                searchTextBox.Text = "";
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        private void BindResultGrid()
        {
            try
            {
                int rowCount = 0;
                int begin;
                // From page 2 onward, the offset of the page's first row is (currentPage - 1) *
                // DataNum. For example, page 3 with 20 rows per page gives offset 40, and the id
                // of the row at that offset is read.
                if (currentPage > 1)
                {
                    begin = (currentPage - 1) * PublicData.DataNum;
                    string query = string.Format("select id from customer where {0} limit {1},1", SearchKey, begin);
                    rowCount = Convert.ToInt32(dataOperator.GetSingle(query));
                }
                // The value read above, or 0 on page 1, is appended to SearchKey as the LIMIT
                // value.
                string queryStr = SearchKey + " limit " + rowCount;
                dataSet = dataOperator.Query(queryStr);
                CallbackHandler loadHandler = new CallbackHandler(LoadResultGrid);
                // The grid is filled through Invoke, so LoadResultGrid runs on the grid's own
                // thread with the new data set.
                resultGrid.Invoke(loadHandler, new object[] { dataSet });
                BindOperateEvents();
            }
            catch (Exception ex)
            {
                BindOperateEvents();
                MessageBox.Show(ex.ToString() + "\r\nFailed to bind the search result.");
            }
        }
        private bool HasFocusedTask()
        {
            try
            {
                // The result is true only when both m_FocusTask and m_FocusSub are null, that is,
                // when no task or sub-item has focus.
                bool noFocus = false;
                if (uTaskListFinish.m_FocusTask == null && uTaskListFinish.m_FocusSub == null)
                {
                    noFocus = true;
                }
                return noFocus;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        private string GetStatusMessage(int status)
        {
            try
            {
                string message = "";
                // Codes 1 through 11 map to "Status n". A code of 0, and any code outside that
                // range, gives an empty string.
                switch (status)
                {
                    case 0:
                        message = "";
                        break;
                    case 1:
                        message = "Status 1";
                        break;
                    case 2:
                        message = "Status 2";
                        break;
                    case 3:
                        message = "Status 3";
                        break;
                    case 4:
                        message = "Status 4";
                        break;
                    case 5:
                        message = "Status 5";
                        break;
                    case 6:
                        message = "Status 6";
                        break;
                    case 7:
                        message = "Status 7";
                        break;
                    case 8:
                        message = "Status 8";
                        break;
                    case 9:
                        message = "Status 9";
                        break;
                    case 10:
                        message = "Status 10";
                        break;
                    case 11:
                        message = "Status 11";
                        break;
                }
                return message;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        private void InitializeSearch()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new PageLoader(InitializeSearch));
                    return;
                }

                CommonOperateClass commonOperate = new CommonOperateClass();
                // The task list object is replaced by the one InitTaskList returns.
                uTaskListFinish = commonOperate.InitTaskList(uTaskListFinish, 0);
                PageRange = new int[2];
                // A fresh int[2] holds zeros, so the search filter is rebuilt from the range 0 to
                // 0.
                SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
                currentPage = 0;
                CurrentPage = 0;
                PageSize = 0;
                // Without a data operator the grid is left as it was, and only the counters and
                // the selector are reset.
                if (dataOperator != null)
                {
                    // The filter "1=1" matches every row, so the grid shows the first DataNum
                    // customers regardless of the saved search.
                    string whereStr = "1=1";
                    string sql = string.Format("{0} where {1} limit {2}", ConfigUtil.m_queryStr, whereStr, PublicData.DataNum);
                    dataSet = dataOperator.Query(sql);
                    BindGridPage(resultGrid, dataSet, currentPage);
                }
                pageSelector.Items.Clear();
                // The selector is reset to the single "0/0" entry, matching the zeroed counters.
                pageSelector.Items.Add(0 + "/" + 0);
                pageSelector.SelectedIndex = 0;
                OperationHelper.Visible = false;
                ImagePanel.Visible = false;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        private void ResetSearchState()
        {
            try
            {
                CurrentPage = 0;
                currentPage = 0;
                // Clearing SearchKey and the counters here comes before InitializeSearch, which
                // sets SearchKey again from BuildSearchSql and reloads the grid.
                SearchKey = "";
                PageSize = 0;
                PageRange = new int[2];
                pageSelector.Items.Clear();
                pageSelector.Items.Add(0 + "/" + 0);
                pageSelector.SelectedIndex = 0;
                InitializeSearch();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }

    }
}
