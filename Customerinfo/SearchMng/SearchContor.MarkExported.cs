/*
 * Exports the customers selected in the result grid. After confirmation, their rows are removed
 * from the first table of dataSet and the page selector is adjusted. Their IDs then go to a worker
 * thread that sets InWebFlag2=1 on them in the customer table, in batches. The worker rebinds the
 * grid if the local table has emptied, and calls BindOperateEvents whether it succeeds or fails.
 * Two other helpers build an " and col='1'" filter string from an ini list and set EXPORT on a row
 * matched by STATE.
 */
using Customerinfo.operateHelp;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
        //获得筛选条件字符串
        private string JoinRowValues(DataTable dt)
        {
            try
            {
                // The ini value is a comma-separated list. Each entry is followed by a comma, so a
                // name matching a column is removed together with its comma.
                string t = InI.ReadIni("other", "NoncertificationKHTYPE");//类型
                int i;
                // Columns 0 and 1 are skipped, so only names from index 2 onward are removed from
                // the list.
                for (i = 2; i < dt.Columns.Count; i++)
                {
                    if (t.Contains(dt.Columns[i].ColumnName))
                        t = t.Replace(dt.Columns[i].ColumnName.ToString() + ",", "");
                }
                string s = "";
                if (t.ToString().Length <= 0) return s;
                string[] arys = t.ToString().Split(',');
                // The last split element is skipped because a trailing comma leaves it empty. For
                // example, "A,B,C," with column B present becomes "A,C,", splits into A, C and "",
                // and yields " and A='1' and C='1'".
                for (i = 0; i < arys.Length - 1; i++)
                {
                    if (arys[i] != "") s = s + " and " + arys[i].ToString() + "='" + "1" + "'";
                }
                return s;
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a new Exception that carries only the message text.
                throw new Exception(ex.Message);
            }
        }

        private void FlagMatchingRows(string SearchCondition, string state)
        {
            try
            {
                // Only the first row whose STATE matches is considered. The loop breaks there
                // whether or not EXPORT had to change.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    if (dr["STATE"].ToString() == state)
                    {
                        if (dr["EXPORT"].ToString() != "1")
                        {
                            dr["EXPORT"] = 1;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //按每批二十余条执行
        private void ExecuteSplitQueries(string IDs)
        {
            int count;
            string ids;
            string[] arys;
            string strSQL;
            try
            {
                if (IDs != "")
                {
                    count = 0;
                    ids = "";
                    arys = IDs.Split(',');
                    for (int i = 0; i < arys.Length; i++)
                    {
                        count++;
                        ids = ids + FormatCustomerId(arys[i]) + ",";
                        // The update runs once the count reaches 21, so each full batch holds 21
                        // IDs. For 45 IDs, the statements cover 21, 21 and then 3 in the remainder
                        // block below. If an ID fails to parse, the batches already executed stay
                        // applied.
                        if (count > 20)
                        {
                            // LastIndexOf(',') cuts off the trailing separator, so "12,15,"
                            // becomes "12,15".
                            strSQL = "update customer set [InWebFlag2]=1 where [客户编号] in (" + ids.Substring(0, ids.LastIndexOf(',')) + ")";
                            this.dataOperator.ExecuteSql(strSQL);
                            count = 0;
                            ids = "";
                        }
                    }
                    if (count > 0)
                    {
                        strSQL = "update customer set [InWebFlag2]=1 where [客户编号] in (" + ids.Substring(0, ids.LastIndexOf(',')) + ")";
                        this.dataOperator.ExecuteSql(strSQL);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private static string FormatCustomerId(string value)
        {
            long idValue;
            // Each ID is parsed as a long and written back in invariant form, so " 007 " becomes
            // "7". Only digits and an optional sign can reach the SQL text. Anything else throws
            // and stops the whole export.
            if (!long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out idValue))
                throw new FormatException("客户编号格式不正确：" + value);
            return idValue.ToString(CultureInfo.InvariantCulture);
        }

        private void ProcessInBackground(object d)
        {
            bool noRefresh;

            try
            {
                String datafinal = d.ToString();
                ExecuteSplitQueries(datafinal);

                // The grid is rebound only when the local table has no rows left and CurrentPage
                // is above zero.
                noRefresh = dataSet.Tables[0].Rows.Count != 0 || CurrentPage <= 0;
                if (!noRefresh)
                {
                    BindResultGrid();
                }
                BindOperateEvents();
            }
            catch (Exception ex)
            {
                BindOperateEvents();
                MessageBox.Show(ex.Message + "，查询出错！");
            }
        }

        #region 导出

        private void FinishTasks()
        {
            string IDs = "";
            string ID;

            try
            {
                // Exporting is refused while a search is running.
                if (PublicData.Searching == 1)
                {
                    MessageBox.Show("查询中不能导出！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                this.StatusLabel2.Text = "查询中...";

                if (resultGrid.SelectedRows.Count < 1)
                {
                    MessageBox.Show("没有可导出的客户信息！", PublicData.MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (MessageBox.Show("确认导出选中客户及相关信息吗?", PublicData.MsgTitle, 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                // PageSize and the task offset are both reduced by the number of selected rows,
                // before those rows are removed below.
                this.PageSize -= this.resultGrid.SelectedRows.Count;
                ApplyTaskOffset(this.uTaskListFinish, this.resultGrid.SelectedRows.Count);


                // CurrentPage is used as the page count in the selector text. Exporting every row
                // of a single-page result resets the selector to "0/0".
                if (CurrentPage == 1 && this.resultGrid.SelectedRows.Count == this.resultGrid.Rows.Count)
                {
                    CurrentPage = 0;
                    currentPage = 1;
                    pageSelector.Items.Clear();
                    pageSelector.Items.Add(0 + "/" + 0);
                    pageSelector.SelectedIndex = 0;

                }
                else
                {
                    // When every row on the page is exported, one page is dropped. If the user was
                    // on the last page, currentPage moves back too. For example, 3 pages on page 3
                    // becomes "1/2" and "2/2", with index 1 selected.
                    if (this.resultGrid.SelectedRows.Count == this.resultGrid.Rows.Count)
                    {
                        if (CurrentPage == currentPage)
                            currentPage--;
                        CurrentPage--;
                        pageSelector.Items.Clear();
                        for (int i = 1; i <= CurrentPage; i++)
                        {
                            pageSelector.Items.Add(i + "/" + CurrentPage);
                        }
                        pageSelector.SelectedIndex = currentPage - 1;
                    }
                }

                foreach (DataGridViewRow dr in resultGrid.SelectedRows)
                {
                    if (!dr.IsNewRow)
                    {
                        ID = dr.Cells["客户编号"].Value.ToString();
                        // Only the first table row whose ID matches is removed, then the search
                        // stops.
                        for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                        {
                            if (dataSet.Tables[0].Rows[i]["ID"].ToString() == ID)
                            {
                                dataSet.Tables[0].Rows.RemoveAt(i);
                                break;
                            }
                        }
                        IDs += ID + ",";
                    }
                }

                IDs = IDs.Substring(0, IDs.Length - 1);
                // The database update runs on a separate thread. The removed rows and the adjusted
                // paging are already in place when it starts.
                System.Threading.Thread t1 = new System.Threading.Thread(ProcessInBackground);
                t1.Start(IDs);
            }
            catch (Exception ex)
            {
                BindOperateEvents();
                MessageBox.Show(ex.Message + "，导出出错！");
            }
        }
        #endregion
    }

}
