/*
 * Handles exporting search results from the left and right grids to Excel. Each export handler
 * first checks that there is data and a selection. When more than one row is selected it joins
 * their IDs; otherwise it uses a stored total count. It then fills a frmExportData dialog with the
 * where clause, the IDs, the count and a suggested file name, and passes the dialog to
 * SetFrmStyle. If the dialog reports success, the backing DataSet rows are flagged as exported by
 * setting the Exchange3 column to 1, either for the chosen IDs (method 1) or for every row (method
 * 2).
 */
using System;
using System.Windows.Forms;
using System.Data;
using Customerinfo.SearchMng;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

using System.IO;
namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        #region 导出EXCEL

        private void ExportFirstGridRows()
        {
            try
            {
                // A zero in the first slot of FirstGridFlags is taken to mean there is nothing to
                // export, so the method stops before any dialog is built.
                if (FirstGridFlags[0] == 0)
                {
                    MessageBox.Show(@"没有数据可导出!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                else if ((FirstGridFlags[0] == 0) || (leftGrid.SelectedRows.Count == 0))
                {
                    MessageBox.Show(@"请先进行检索,再导出Excel!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }

                //导出搜索结果前的数据
                string m_select_id = "";
                int m_total = 0;
                if (CategoryComboBox.SelectedIndex <= 0)
                {
                    // With two or more selected rows the IDs are joined into a list. With one row
                    // selected, m_select_id stays empty and the total comes from FirstTotalCount,
                    // so the dialog receives the full result count rather than a single row.
                    if (this.leftGrid.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dr in this.leftGrid.SelectedRows)
                        {
                            // The new-row placeholder has no stored ID, so it is left out of the
                            // list.
                            if (!dr.IsNewRow)
                            {
                                m_select_id += dr.Cells[BasicInfo.ConstValue.Constconstant_ID].Value.ToString() + ",";
                            }
                        }

                        if (m_select_id != "")
                        {
                            // Drops the trailing comma, for example "12,15," becomes "12,15".
                            m_select_id = m_select_id.Substring(0, m_select_id.LastIndexOf(','));
                        }

                        m_total = leftGrid.SelectedRows.Count;
                    }
                    else
                    {
                        m_total = FirstTotalCount;
                    }
                    
                }
                else
                {
                    if (this.leftGrid.SelectedRows.Count > 1)
                    {
                        foreach (DataGridViewRow dr in this.leftGrid.SelectedRows)
                        {
                            if (!dr.IsNewRow)
                            {
                                m_select_id += dr.Cells[BasicInfo.ConstValue.Constconstant_ID].Value.ToString() + ",";
                            }
                        }

                        if (m_select_id != "")
                        {
                            m_select_id = m_select_id.Substring(0, m_select_id.LastIndexOf(','));
                        }

                        m_total = leftGrid.SelectedRows.Count;
                    }
                    else
                    {
                        m_total = FirstTotalCount;
                    }
                }

                // The dialog takes the registered-capital data, the first grid's where clause, the
                // joined IDs and the row total, and these values drive the export.
                frmExportData frmObj = new frmExportData();//导出excel设置对话框

                frmObj.dsRegisteredcapital = this.RegisteredCapitalData;//导出工商数据
                frmObj.m_ExPortWhere = this.FirstWhereClause;
                frmObj.m_selectRowIds = m_select_id;
                frmObj.m_ExportTotal = m_total;
                #region
                //导出文件名
                try
                {
                    // The suggested name comes from the first entry of the focused task's list.
                    // Any failure while building the name, such as an empty list or a non-numeric
                    // sequence, is swallowed, and m_exportName is then not set here.
                    string file = this.uTaskListFinish.m_FocusTask.m_TaskList[0].ToString();

                    // The check looks for a folder named after the task under ExportPath, but the
                    // files that follow are searched directly in ExportPath for names starting
                    // with the task name.
                    if (System.IO.Directory.Exists(PublicData.ExportPath + "\\" + file) == true)//判断文件夹是否存在
                    {
                        string[] aa = Directory.GetFiles(PublicData.ExportPath, file + @"*");

                        RulesOperator ro = new RulesOperator();

                        //获取最大序号
                        int j = 0;
                        foreach (string a in aa)
                        {
                            // The highest number returned by CheckFilePre is kept. If the matching
                            // files give 1 and 3, then j is 3 and the name becomes "file(4)"; if
                            // no file matches, the name becomes "file(1)".
                            if (Convert.ToInt32(ro.CheckFilePre(file, a)) > j)
                            {
                                j = Convert.ToInt32(ro.CheckFilePre(file, a));
                            }
                        }

                        int i = j + 1;

                        frmObj.m_exportName = file + @"(" + i.ToString() + @")";
                    }
                    else
                    {
                        frmObj.m_exportName = file;
                    }
                }
                catch (Exception)
                {
                }
                #endregion

                // SetFrmStyle receives the prepared dialog, and m_IsSuccess and m_selectMethod are
                // read right after it returns.
                this.SetFrmStyle(frmObj);

                if (frmObj.m_IsSuccess)
                {
                    // Method 1 flags only the collected IDs. After a single-row selection the list
                    // is empty, and splitting it gives one empty string, which matches only rows
                    // whose ID text is empty.
                    if (frmObj.m_selectMethod == 1)
                    {
                        MarkExportedRows(m_select_id, leftData);
                    }
                    else if(frmObj.m_selectMethod == 2)
                    {
                        // Method 2 flags every row of the left result set.
                        MarkAllRowsExported(leftData);
                    }
                }   
            }
            catch (Exception ex)
            {
                // Errors are logged with their message and not rethrown, so failures from the
                // marking helpers end here.
                WriteFileLog(ex.Message + @"导出出现异常,不能完成所有的导出,请重新导出!");
            }
        }

        /// <summary>
        /// Runs the same export flow for rightGrid. Differences: ColumnWidths[0] serves as the data
        /// check, ResponseText as the where clause, RetryCount as the total when only one row is
        /// selected, and no registered-capital data is passed.
        /// </summary>
        private void ShowTabButtonPage()
        {
            try
            {
                if (ColumnWidths[0] == 0)
                {
                    MessageBox.Show(@"没有数据可导出!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                else if ((ColumnWidths[0] == 0) || (rightGrid.SelectedRows.Count == 0))
                {
                    MessageBox.Show(@"请先进行检索,再导出Excel!", @"提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                //导出搜索结果前的数据
                dbOperate dbOperat = new dbOperate();
                string m_select_id = "";
                int m_total = 0;
                if (this.rightGrid.SelectedRows.Count > 1)
                {
                    foreach (DataGridViewRow dr in this.rightGrid.SelectedRows)
                    {
                        if (dr.IsNewRow)
                        {
                            continue;
                        }

                        // The ID cell is converted to an integer; a non-numeric value throws, and
                        // the outer catch logs it.
                        int m_rowId = Convert.ToInt32(dr.Cells[BasicInfo.ConstValue.Constconstant_ID].Value.ToString());
                        // IDs of 1 or more are used as they are. For any other row, an ID is
                        // fetched with a single-value query built from three of its cells, with
                        // single quotes doubled.
                        if (m_rowId >= 1)
                        {
                            m_select_id += dr.Cells[BasicInfo.ConstValue.Constconstant_ID].Value.ToString() + ",";
                        }
                        else
                        {
                            string m_id = "";
                            DataGridViewRow gridRow = this.rightGrid.Rows[dr.Index];
                            string m_value1 = gridRow.Cells[""].Value.ToString().Replace("'", "''");
                            string m_value2 = gridRow.Cells[""].Value.ToString().Replace("'", "''");
                            string m_value3 = gridRow.Cells[""].Value.ToString().Replace("'", "''");

                            string sql = "" + m_value1 + "" + m_value2 + "" + m_value3 + "";
                            m_id = dbOperat.GetSingle(sql).ToString();
                            m_select_id += m_id + ",";
                        }
                    }

                    if (m_select_id != "")
                    {
                        m_select_id = m_select_id.Substring(0, m_select_id.LastIndexOf(','));
                    }
                    // The total is the number of selected rows, whether or not each one produced
                    // an ID.
                    m_total = rightGrid.SelectedRows.Count;
                }
                else
                {
                    m_total = RetryCount;
                }


                frmExportData frmObj = new frmExportData();//导出excel设置对话框

                // The right-grid export carries no registered-capital data.
                frmObj.dsRegisteredcapital = null;;
                frmObj.m_ExPortWhere = this.ResponseText;
                frmObj.m_selectRowIds = m_select_id;
                frmObj.m_ExportTotal = m_total;
                #region
                //导出文件名
                try
                {
                    // The name is taken from taskList's focused task rather than
                    // uTaskListFinish's, and the numbering then follows the same rule as the left
                    // export.
                    string file = this.taskList.m_FocusTask.m_TaskList[0].ToString();

                    if (System.IO.Directory.Exists(PublicData.ExportPath + "\\" + file) == true)//判断文件夹是否存在
                    {
                        string[] aa = Directory.GetFiles(PublicData.ExportPath, file + @"*");

                        RulesOperator ro = new RulesOperator();

                        //获取最大序号
                        int j = 0;
                        foreach (string a in aa)
                        {
                            if (Convert.ToInt32(ro.CheckFilePre(file, a)) > j)
                            {
                                j = Convert.ToInt32(ro.CheckFilePre(file, a));
                            }
                        }

                        int i = j + 1;

                        frmObj.m_exportName = file + @"(" + i.ToString() + @")";
                    }
                    else
                    {
                        frmObj.m_exportName = file;
                    }
                }
                catch (Exception)
                {
                }

                #endregion

                this.SetFrmStyle(frmObj);

                if (frmObj.m_IsSuccess)
                {
                    if (frmObj.m_selectMethod == 1)
                    {
                        MarkExportedRows(m_select_id, rightData);
                    }
                    else if (frmObj.m_selectMethod == 2)
                    {
                        MarkAllRowsExported(rightData);
                    }
                }  
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + @"导出出现异常,不能完成所有的导出,请重新导出!");
            }
           
        }

        /// <summary>
        /// Splits the comma list and scans Tables[0] for each ID, comparing text. The first
        /// matching row not yet set to "1" gets 1 and the scan for that ID stops. Rows already set
        /// are passed over, so a later row with the same ID can still be flagged. For example,
        /// "5,9" flags one row with ID 5 and one with ID 9.
        /// </summary>
        private void MarkExportedRows(string o,DataSet v)
        {
            try
            {
                string[] Rowids = o.Split(new char[] { ',' });

                for (int i = 0; i < Rowids.Length; i++)
                {
                    foreach (DataRow dr in v.Tables[0].Rows)
                    {
                        if (dr[BasicInfo.ConstValue.Constconstant_ID].ToString() == Rowids[i].ToString())
                        {
                            if (dr[BasicInfo.ConstValue.Constconstant_Exchange3].ToString() != "1")
                            {
                                dr[BasicInfo.ConstValue.Constconstant_Exchange3] = 1;

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows a plain Exception carrying only the message, which the export handlers
                // then log.
                throw new Exception(ex.Message);
            }
           
        }

        /// <summary>
        /// Sets Exchange3 to 1 on every row of the first table. Rows already holding "1" are not
        /// assigned, so their row state is left unchanged.
        /// </summary>
        private void MarkAllRowsExported( DataSet v)
        {
            try
            {

                foreach (DataRow dr in v.Tables[0].Rows)
                {
                    if (dr[BasicInfo.ConstValue.Constconstant_Exchange3].ToString() != "1")
                    {
                        dr[BasicInfo.ConstValue.Constconstant_Exchange3] = 1;

                       
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }
        #endregion
    }
}
