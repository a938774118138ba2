/*
 * Exports customer records to CSV files on a worker thread, driving the export form's controls
 * through Invoke. RunExport first counts the rows to export from one of three sources: an already
 * loaded dataset, a list of selected row ids, or a filter rebuilt from the form's export
 * condition. It then writes one CSV file per page of up to 1000 rows, flags the exported rows, and
 * shows the row count and first file name on the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;    
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 数据导出
    /// </summary>
    public partial class frmExportData : FormBase
    {

        #region "导出数据"

        private void RunExport()
        {
            // The first file name collected is shown to the user after the export.
            string sqlstr = "";     //sql语句
            string where = "";      //查询数据条件
            DataTable dt = new DataTable();

            try
            {
                string tableName = "Zhixing_Base_frm";

                // The source is chosen in this order: a loaded dataset wins over selected ids, and
                // selected ids win over the export condition. When the dataset is used, where
                // stays empty, and the paging loop uses that to pick the in-memory branch.
                if (dsRegisteredcapital != null)
                {
                    m_ExportTotal = dsRegisteredcapital.Tables[0].Rows.Count;
                }
                else if (m_selectRowIds != "")
                {
                    where = "<row id condition prefix>" + m_selectRowIds + "<row id condition suffix>";
                    sqlstr = "select count(*) from Zhixing_Base_frm where " + where;
                    m_ExportTotal = Convert.ToInt32(Database.GetSingle(sqlstr));
                }
                else
                {
                    // The count query is rebuilt from parts of m_ExPortWhere: the captured key
                    // value, plus a flag that is 1 only when the last marker occurs after position
                    // 0.
                    if (m_ExPortWhere.Contains("<export condition marker>"))
                    {
                        Match match = Regex.Match(m_ExPortWhere, "<condition pattern>");
                        string groupValue = match.Groups["<key column>"].Value;
                        int hasLastMarker = 0;
                        if (m_ExPortWhere.LastIndexOf("<last condition marker>") > 0)
                            hasLastMarker = 1;

                        if (m_ExPortWhere.Contains("<first condition kind>"))
                        {
                            where = string.Concat(new object[] { "<first condition part 1>", groupValue, "<first condition part 2>", hasLastMarker, "<first condition part 3>" });
                        }
                        else if (m_ExPortWhere.Contains("<second condition kind>"))
                        {
                            where = "<second condition prefix>" + groupValue + "<second condition suffix>";
                        }

                        // The state part of the condition is kept: the text from the last
                        // separator before the state clause to the end is appended to where.
                        if (m_ExPortWhere.Contains("state in (1,2) or state is null"))
                        {
                            string condition = m_ExPortWhere;
                            if (condition.Contains("<removable condition>"))
                                condition = condition.Replace("<removable condition>", "");
                            string head = condition.Substring(0, condition.IndexOf("state in (1,2) or state is null"));
                            where = where + condition.Substring(head.LastIndexOf("<condition separator>"));
                        }

                        sqlstr = "select count(*) from Zhixing_Base_frm where " + where;
                    }
                    m_ExportTotal = Convert.ToInt32(Database.GetSingle(sqlstr));
                }

                // With nothing to export, the form's controls are reset through Invoke and the
                // method returns before any file is created.
                if (m_ExportTotal == 0)
                {
                    MessageBox.Show("数据导出成功;可在本地打开路径{0}", "导出数据", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    ExportButton.Invoke(new ActionHandler(ToggleOverlay), new object[] { "" });
                    resultPanel.Invoke(new ActionHandler(UpdateContentPanel), new object[] { "" });
                    closeButton.Invoke(new ActionHandler(UpdateCloseButton), new object[] { "" });
                    return;
                }

                string exportName = ExportNameTextBox.Text.ToString();
                ArrayList obmp = new ArrayList();

                int pageIndex = 1;
                int pageSize = 1000;
                int lastRowNo = 0;
                string filename;
                Mutex mt;
                // This loop runs ceil(total / pageSize) times. For example, a total of 2500 gives
                // pages 1, 2 and 3, because 3000 is not less than 2500.
                while ((pageIndex - 1) * pageSize < m_ExportTotal)
                {
                    mt = new Mutex();
                    mt.WaitOne();
                    filename = BuildFileName(pageIndex, 2, exportName);
                    obmp.Add(filename);

                    // In-memory path: each page takes rows whose rowno falls in a 1000-wide range,
                    // such as 1000 to 1999 for page 2, from a clone of the loaded table.
                    if (where == "")
                    {
                        DataTable source = dsRegisteredcapital.Tables[0];
                        dt = source.Clone();
                        foreach (DataRow row in source.Select(" rowno>=" + ((pageIndex - 1) * pageSize).ToString() + " And rowno<=" + (pageIndex * pageSize - 1).ToString()))
                            dt.ImportRow(row);
                        SaveCSV(dt, filename);
                        pageIndex++;
                        continue;
                    }

                    // Selected-id path: the key of the last row written is passed into the next
                    // page's query, so each page continues where the previous one ended.
                    if (m_selectRowIds != "")
                    {
                        sqlstr = string.Format("<paged query {0} {1} {2} {3}>", new object[] { tableName, where, lastRowNo, pageSize });
                        dt = (DataTable)ExecuteQueryText(Database, sqlstr);
                        // Internal columns are dropped before saving so they do not appear in the
                        // CSV.
                        dt.Columns.Remove("flag");
                        dt.Columns.Remove("rowno");
                        dt.Columns.Remove("<hidden column>");
                        SaveCSV(dt, filename);
                        lastRowNo = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["<key column>"]);
                        pageIndex++;
                        mt.ReleaseMutex();
                    }
                    else
                    {
                        sqlstr = string.Format("<query {0} {1}>", tableName, where);
                        dt = (DataTable)ExecuteQueryText(Database, sqlstr);
                        dt.Columns.Remove("flag");
                        dt.Columns.Remove("rowno");
                        dt.Columns.Remove("<hidden column>");
                        SaveCSV(dt, filename);
                        sqlstr = "<update exported prefix>" + where;
                        ExecuteSqlCommand(Database, sqlstr);
                        break;
                    }
                }

                // Loaded rows are updated by id. Filter exports also get a state update.
                // Selected-id exports get neither.
                if (dsRegisteredcapital != null)
                {
                    updateDtByIds(dsRegisteredcapital.Tables[0]);
                }
                else if (m_selectRowIds == "")
                {
                    sqlstr = "<update state prefix>" + where;
                    ExecuteSqlCommand(Database, sqlstr);
                }

                ExportFileName = obmp[0].ToString();
                string shortName = "";
                // Long names are shortened to their first 20 and last 9 characters. For example, a
                // 35-character name becomes 32 characters including the ellipsis.
                if (ExportFileName.Length <= 20)
                    shortName = ExportFileName;
                else
                    shortName = ExportFileName.Substring(0, 20) + "..." + ExportFileName.Substring(ExportFileName.Length - 9);

                CancelLink.Invoke(new ActionHandler(RefreshExportLink), new object[] { "" });
                ButtonCaptionLabel.Invoke(new ActionHandler(UpdateMessageLabel), new object[] { "共有" + m_ExportTotal.ToString() + "条数据符合此次提取条件" });
                PageLabel.Invoke(new ActionHandler(UpdateStatusLabel), new object[] { shortName });
                InitializeExportView();
            }

            catch (Exception er)
            {
                ShowExportOptions();
                MessageBox.Show(er.Message + "<error hint>");
            }
        
        }

        #endregion
    }
}
