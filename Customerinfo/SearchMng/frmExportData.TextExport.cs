/*
 * Exports matching records to delimited files of at most 60,000 rows each, then marks those
 * records as exported in the Registeredcapital table. RunExport2 counts the records and picks a
 * data source from the condition text held in ExportFilePath. That text can be the list-page
 * marker, empty, a clause without "where", or a where clause. For each page it gets a file name
 * from BuildFileName and writes the rows with WriteCsv. Invoke sends every control update to the
 * control's own thread. Errors in the helpers are rethrown and handled by RunExport2's catch,
 * which restores the export options and shows the message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using Customerinfo.operateHelp;
using System.Text;
using System.Threading;

namespace Customerinfo.SearchMng
{
	public partial class frmExportData :FormBase
	{
        #region private
        void RunExport2()
		{
            try
            {
                // ExportFilePath holds the query condition or the list-page marker, not a path.
                // The count it returns controls how many pages the loop below writes.
                m_ExportTotal = GetRecordCount(ExportFilePath);

                #region 导出出错处理
                // With nothing to export, the three Invoke calls put the button, result panel and
                // close button back to their idle state before returning.
                if (m_ExportTotal == 0)
                {
                    MessageBox.Show("所查询条件为空，请重新选择！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    ActionHandler buttonHandler = new ActionHandler(ToggleOverlay);
                    ExportButton.Invoke(buttonHandler, new object[] { "" });
                    ActionHandler panelHandler = new ActionHandler(UpdateContentPanel);
                    resultPanel.Invoke(panelHandler, new object[] { "" });
                    ActionHandler closeHandler = new ActionHandler(UpdateCloseButton);
                    closeButton.Invoke(closeHandler, new object[] { "" });
                    return;
                }
                #endregion

                string fileName = ExportPathTextBox.Text.ToString();
                ArrayList records = new ArrayList();
                string strSearchCriteria = "";
                int pageIndex = 1;
                // topRows is used only by the id lookups below. It is the size of the id window
                // and grows only in the where-clause branch.
                int topRows = 60000;
                int pageRows = 60000;
                int lastId = 0;
                string condition = ExportFilePath;
                DataTable dtOriginalData = new DataTable();

                #region 判断是按条件导出，还是按列表页导出
                if (ExportFilePath == "列表页")
                {
                    // In list-page mode, the rows come from the table already loaded in memory,
                    // reduced to the chosen columns. They are not queried again.
                    DataTable dtToSplit = dsRegisteredcapital.Tables[0];
                    dtOriginalData = updateDataTableComns(dtToSplit, ColumnList);
                }
                #endregion

                // Gives ceil(total / 60000) pages. For example, 130,000 records run pages 1, 2 and
                // 3, then stop at page 4 because 180,000 is not less than 130,000.
                while ((pageIndex - 1) * pageRows < m_ExportTotal)
                {
                    Mutex mutex = new Mutex();
                    mutex.WaitOne();
                    DataTable getData = new DataTable();

                    // Mode 2 gives a .csv extension. Page 1 keeps the base name and later pages
                    // get a _N suffix. The name is stored so that records[pageIndex - 1] matches
                    // this page.
                    string pageFileName = BuildFileName(pageIndex, 2, fileName);
                    records.Add(pageFileName);

                    #region 循环获得数据
                    if (ExportFilePath == "列表页")
                    {
                        // Takes rows 0 to 59,999 on page 1, rows 60,000 to 119,999 on page 2, and
                        // so on.
                        getData = DtSelectTop((pageIndex - 1) * pageRows, pageIndex * pageRows - 1, dtOriginalData);
                    }
                    else if (ExportFilePath == "")
                    {
                        // Keyset paging over the whole table: each page takes the next 60,000 rows
                        // ordered by id after the last id already written. lastId starts at 0.
                        condition = "where id>" + lastId;
                        strSearchCriteria = string.Format("select top {0} {1} from Registeredcapital {2} order by id", pageRows, ColumnList, condition);
                        getData = Database.ExecuteQuery(strSearchCriteria);
                        // Finds the highest id in the page just read. topRows stays at 60,000 in
                        // this branch, so that id becomes the start point for the next page.
                        strSearchCriteria = string.Format("select max(id) from (select top {0} id from Registeredcapital {1} order by id) t", topRows, condition);
                        lastId = Convert.ToInt32(Database.GetSingle(strSearchCriteria));
                    }
                    else if (!ExportFilePath.Contains("where"))
                    {
                        // This query has no TOP or id filter, so each page runs the same full
                        // query.
                        strSearchCriteria = string.Format("select {0} from Registeredcapital {1}", ColumnList, condition);
                        getData = Database.ExecuteQuery(strSearchCriteria);
                    }
                    else
                    {
                        if (pageIndex > 1)
                        {
                            // The id lookup below always applies the original condition, so its
                            // window must cover every page so far. On page 2 it is 120,000 rows,
                            // which gives the id of the 120,000th matching row.
                            topRows = pageIndex * pageRows;
                        }
                        strSearchCriteria = string.Format("select top {0} {1} from Registeredcapital {2} order by id", pageRows, ColumnList, condition);
                        getData = Database.ExecuteQuery(strSearchCriteria);
                        strSearchCriteria = string.Format("select max(id) from (select top {0} id from Registeredcapital {1} order by id) t", topRows, ExportFilePath);
                        lastId = Convert.ToInt32(Database.GetSingle(strSearchCriteria));
                        // Rebuilds the next page's filter from the text after "where" in the
                        // original condition, plus the new id bound. For example, "where city='A'"
                        // becomes "where ( city='A') and id>N".
                        condition = "where (" + Regex.Match(ExportFilePath, @"where(?<condition>.*)").Groups["condition"].Value + ") and id>" + lastId;
                        strSearchCriteria = "";
                    }
                    #endregion

                    #region 自动写入文件
                    // The third argument is the field separator chosen in the combo box.
                    WriteCsv(records[pageIndex - 1].ToString(), getData, ComboSelectionCode);
                    #endregion

                    pageIndex++;
                    getData.Dispose();
                    mutex.ReleaseMutex();
                }

                #region 返回给工作文件状态
                // Marks rows as exported. Query-based exports use an UPDATE built on the same
                // condition, and list-page exports mark rows by the ids in the loaded table.
                if (dsRegisteredcapital == null || ExportFilePath != "列表页")
                {
                    if (!ExportFilePath.Contains("where"))
                    {
                        // If ExportFilePath is empty, the UPDATE has no filter and marks every
                        // row.
                        strSearchCriteria = string.Format("update Registeredcapital set Exported=1 {0}", ExportFilePath);
                    }
                    else
                    {
                        Match match = Regex.Match(ExportFilePath, @"where(?<condition>.*)");
                        string value = match.Groups["condition"].Value;
                        string updateCondition = "where (" + value + ")";
                        // Cuts off any ORDER BY text before building the WHERE clause for the
                        // UPDATE.
                        if (ExportFilePath.Contains("order by"))
                        {
                            string head = ExportFilePath.Substring(0, ExportFilePath.IndexOf("order by"));
                            updateCondition = "where (" + Regex.Match(head, @"where(?<condition>.*)").Groups["condition"].Value + ")";
                        }
                        strSearchCriteria = string.Format("update Registeredcapital set Exported=1 {0}", updateCondition);
                    }
                    Database.ExecuteSql(strSearchCriteria);
                }
                else
                {
                    updateDtByIds(dsRegisteredcapital.Tables[0]);
                }
                #endregion

                // Only the first page's file name is stored and shown.
                ExportFileName = records[0].ToString();
                string pageText = "";
                if (ExportFileName.Length <= 20)
                {
                    pageText = ExportFileName;
                }
                else
                {
                    // Shortens long names to 20 characters, then "...", then 9 characters starting
                    // five before the first dot. "C:\data\exports\report.csv" becomes
                    // "C:\data\exports\repo...eport.csv".
                    pageText = ExportFileName.Substring(0, 20) + "..." + ExportFileName.Substring(ExportFileName.IndexOf('.') - 5, 9);
                }

                ActionHandler messageHandler = new ActionHandler(UpdateMessageLabel);
                ButtonCaptionLabel.Invoke(messageHandler, new object[] { "导出完成，共分" + records.Count.ToString() + "页！" });
                ActionHandler statusHandler = new ActionHandler(UpdateStatusLabel);
                PageLabel.Invoke(statusHandler, new object[] { pageText });
                InitializeExportView();
            }
            catch (Exception ex)
            {
                ShowExportOptions();
                MessageBox.Show(ex.Message + " 执行数据导出功能失败!");
            }
		}

        /// <summary>
        /// 以文本形式导出文件
        /// </summary>
        /// <param name="fileSaveName">文件的名称</param>
		/// <param name="data">程序中包含的数据源类型</param>
		/// <param name="otherField">字段之间的分隔符</param>
        private void WriteCsv(string fileSaveName, DataTable data, string otherField)
        {
            // Writes one line per row with each cell trimmed and the separator between cells.
            // Values are not quoted or escaped.
            StreamWriter streamWriter = null;

            try
            {
                StringBuilder rowValue = new StringBuilder();
                streamWriter = File.CreateText(fileSaveName);

                // A table with no columns writes an empty file.
                for (int r = 0; r < data.Rows.Count; r++)
                {
                    rowValue = new StringBuilder();
                    if (data.Columns.Count > 1)
                    {
                        for (int i = 0; i < data.Columns.Count; i++)
                        {
                            if (i == data.Columns.Count - 1)
                            {
                                rowValue.Append(data.Rows[r][i].ToString().Trim());
                            }
                            else
                            {
                                rowValue.Append(data.Rows[r][i].ToString().Trim() + otherField);
                            }
                        }
                        streamWriter.WriteLine(rowValue);
                    }
                    else if (data.Columns.Count == 1)
                    {
                        rowValue.Append(data.Rows[r][0].ToString().Trim());
                        // With a single column, blank values are skipped, so the file has no empty
                        // lines.
                        if (data.Rows[r][0].ToString().Trim() != "")
                        {
                            streamWriter.WriteLine(rowValue);
                        }
                    }
                }

                streamWriter.Close();
                streamWriter.Dispose();
            }
            catch (Exception ex)
            {
                // Only the message is passed on, so the caller sees a plain Exception without the
                // original type.
                throw new Exception(ex.Message);
            }
        }

        private string BuildFileName(int pageIndex, int m, string name)
        {
            try
            {
                // The name must contain both a backslash and a dot after it. Otherwise Substring
                // throws and the error goes back to the caller.
                string directory = name.Substring(0, name.LastIndexOf("\\"));
                string fileName = name.Substring(name.LastIndexOf("\\") + 1, name.LastIndexOf(".") - name.LastIndexOf("\\") - 1);
                string extension = ".txt";
                string fullName = "";

                // m chooses the extension: 2 gives .csv, 3 gives .xls, 4 gives .vcf, and any other
                // value gives .txt.
                if (m == 2)
                {
                    extension = ".csv";
                }
                else if (m == 3)
                {
                    extension = ".xls";
                }
                else if (m == 4)
                {
                    extension = ".vcf";
                }

                if (pageIndex == 1)
                {
                    fullName = directory + "\\" + fileName + extension;
                }
                else
                {
                    // For example, "D:\out\list.xlsx" with page 3 and m 2 gives
                    // "D:\out\list_3.csv".
                    fullName = string.Concat(new string[] { directory, "\\", fileName, "_", pageIndex.ToString(), extension });
                }

                // Saves the target directory as a setting each time a name is built.
                UpdateExportPathSetting(directory);
                return fullName;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
