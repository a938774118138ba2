/*
 * Exports query results to Excel files in pages of at most 60000 rows, and builds the
 * row-selection conditions that drive the export. ExportData uses ExportFilePath in two ways: it
 * counts records with it, and it picks the paging strategy from it. That strategy is either
 * slicing a copied in-memory table, keyset paging on a last id, a growing row limit, or a single
 * query. It writes one file per page and then runs a closing SQL command or updates the in-memory
 * table. BuildWhereClause and BuildIdFilter read the selection fields and radio buttons, and they
 * can return the same marker value that ExportData checks for in-memory data. ExportData updates
 * controls through Invoke, so it can run off the UI thread.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using Customerinfo.operateHelp;


namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase  //导出excel
    {
        #region 导出excel
        private void ExportData()
        {
            try
            {
                // A zero count stops the export here. As a result, every later step can rely on
                // the loop running at least once and on fileList being non-empty.
                m_ExportTotal = GetRecordCount(ExportFilePath);
                if (m_ExportTotal == 0)
                {
                    MessageBox.Show(DecodeString(18914), DecodeString(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    // Each control is updated through Invoke so that the change runs on that
                    // control's own thread.
                    ExportButton.Invoke(new ActionHandler(ToggleOverlay), new object[] { "" });
                    resultPanel.Invoke(new ActionHandler(UpdateContentPanel), new object[] { "" });
                    closeButton.Invoke(new ActionHandler(UpdateCloseButton), new object[] { "" });
                    return;
                }

                string folder = ExportPathTextBox.Text;
                ArrayList fileList = new ArrayList();
                string strSql = "";
                int pageindex = 1;
                //数据量大,分批写文件
                //写入excel最大行数是65536
                int rowLimit = 60000;
                int pageSize = 60000;
                int lastId = 0;
                string where = ExportFilePath;
                DataTable source = new DataTable();
                // For the marker value, rows come from a column-filtered copy of the loaded table
                // instead of the database, so the live table is not sliced directly.
                if (ExportFilePath == DecodeString(4978))
                {
                    source = DtSelectByComns(dsRegisteredcapital.Tables[0].Copy(), ColumnList);
                }

                // For example, with 130000 records the loop writes pages 1, 2 and 3, because 0,
                // 60000 and 120000 are all below the total and 180000 is not.
                while ((pageindex - 1) * pageSize < m_ExportTotal)
                {
                    Mutex mutex = new Mutex();
                    mutex.WaitOne();
                    // Each page gets its own file, and the list order matches the page order.
                    string filepath = BuildFileName(pageindex, 3, folder);
                    fileList.Add(filepath);
                    DataTable dTablenew = new DataTable();
                    if (ExportFilePath == DecodeString(4978))
                    {
                        // This takes an inclusive row range from the copied table. For example,
                        // page 2 covers rows 60000 to 119999.
                        dTablenew = DtSelectTop((pageindex - 1) * pageSize, pageindex * pageSize - 1, source);
                        regTableToExcel(dTablenew, filepath);
                    }
                    else if (ExportFilePath == "")
                    {
                        where = string.Concat(DecodeString(14876), lastId);
                        strSql = string.Format(DecodeString(18984), pageSize, ColumnList, where);
                        dTablenew = (DataTable)ExecuteQueryText(Database, strSql);
                        dataToExcel(dTablenew, filepath);
                        strSql = string.Format(DecodeString(19114), rowLimit, where);
                        // This fetches the id that the next page's condition starts from.
                        lastId = Convert.ToInt32(ExecuteScalarQuery(Database, strSql));
                    }
                    else if (ExportFilePath.Contains(DecodeString(13760)))
                    {
                        // After the first page, rowLimit grows with the page count, for example to
                        // 120000 on page 2. The scalar query then returns the id at that
                        // cumulative position.
                        if (pageindex > 1)
                        {
                            rowLimit = pageindex * pageSize;
                        }
                        strSql = string.Format(DecodeString(19406), pageSize, ColumnList, where);
                        dTablenew = (DataTable)ExecuteQueryText(Database, strSql);
                        dataToExcel(dTablenew, filepath);
                        strSql = string.Format(DecodeString(19560), rowLimit, ExportFilePath);
                        lastId = Convert.ToInt32(ExecuteScalarQuery(Database, strSql));
                        where = string.Concat(ExportFilePath, DecodeString(19772), lastId);
                    }
                    else
                    {
                        // This branch uses the condition as given and changes neither where nor
                        // lastId between pages.
                        strSql = string.Format(DecodeString(19304), ColumnList, where);
                        dTablenew = (DataTable)ExecuteQueryText(Database, strSql);
                        dataToExcel(dTablenew, filepath);
                    }
                    pageindex++;
                    dTablenew.Dispose();
                    mutex.ReleaseMutex();
                }

                // The closing SQL command runs for database-backed exports. The in-memory marker
                // case instead goes to updateDtByIds.
                if (dsRegisteredcapital == null || ExportFilePath != DecodeString(4978))
                {
                    if (!ExportFilePath.Contains(DecodeString(13760)))
                    {
                        strSql = string.Format(DecodeString(15936), ExportFilePath);
                        ExecuteSqlCommand(Database, strSql);
                    }
                    else
                    {
                        // For conditions that contain the marker substring, the command's
                        // condition is rebuilt from the id text captured by the regex group.
                        Match match = Regex.Match(ExportFilePath, DecodeString(15766));
                        string idText = match.Groups[DecodeString(6020)].Value;
                        string condition = "";
                        int hasOrder = 0;
                        // hasOrder becomes 1 only when the searched text occurs after position 0.
                        if (ExportFilePath.LastIndexOf(DecodeString(16878)) > 0)
                        {
                            hasOrder = 1;
                        }
                        if (ExportFilePath.Contains(DecodeString(16902)))
                        {
                            condition = string.Concat(new object[] { DecodeString(16918), idText, DecodeString(17032), hasOrder, DecodeString(438) });
                        }
                        else if (ExportFilePath.Contains(DecodeString(17136)))
                        {
                            condition = string.Concat(DecodeString(15876), idText, DecodeString(15906));
                        }
                        if (ExportFilePath.Contains(DecodeString(15914)))
                        {
                            // This copies the condition's tail, starting from the last separator
                            // that comes before the matched text.
                            string head = ExportFilePath.Substring(0, ExportFilePath.IndexOf(DecodeString(15914)));
                            condition = condition + ExportFilePath.Substring(head.LastIndexOf(DecodeString(17288)));
                        }
                        strSql = string.Format(DecodeString(15936), condition);
                        ExecuteSqlCommand(Database, strSql);
                    }
                }
                else
                {
                    //重新写入dt的数据
                    updateDtByIds(dsRegisteredcapital.Tables[0]);
                }

                // The first file's name is what gets displayed. fileList cannot be empty here
                // because of the zero-count check above.
                ExportFileName = fileList[0].ToString();
                string filename = "";
                if (ExportFileName.Length <= 20)
                {
                    filename = ExportFileName;
                }
                else
                {
                    // This shortens the name to its first 20 characters, a separator, and the 5
                    // characters before the last dot plus 4 more. For example,
                    // "abcdefghijklmnopqrstuvwxyz_001.xls" gives "abcdefghijklmnopqrst", the
                    // separator, then "z_001.xls".
                    filename = string.Concat(ExportFileName.Substring(0, 20), DecodeString(16000), ExportFileName.Substring(ExportFileName.LastIndexOf('.') - 5, 9));
                }
                ButtonCaptionLabel.Invoke(new ActionHandler(UpdateMessageLabel), new object[] { string.Concat(DecodeString(16016), fileList.Count.ToString(), DecodeString(16040)) });
                PageLabel.Invoke(new ActionHandler(UpdateStatusLabel), new object[] { filename });
                InitializeExportView();
            }
            catch (Exception ex)
            {
                // On failure the export options are shown again, and the exception message is
                // reported with a suffix.
                ShowExportOptions();
                MessageBox.Show(ex.Message + DecodeString(18460));
            }
        }
        #endregion

        #region 根据不同情况选择多选导出条件 (where语句)

        /// <summary>
        /// This returns the condition for exportType 1 or 2, and an empty string for any other
        /// value. It sets m_selectMethod to 1 for explicitly selected row ids and to 2 for the
        /// saved condition, the marker or a filter. If no radio button is checked, it returns an
        /// empty string and leaves m_selectMethod unchanged.
        /// </summary>
        private string BuildWhereClause(int exportType)
        {
            try
            {
                string str = "";
                if (exportType == 1)
                {
                    // Selected ids take priority. After them comes the saved condition when no
                    // in-memory dataset is loaded, and otherwise the marker that ExportData treats
                    // as in-memory data.
                    if (m_selectRowIds != "")
                    {
                        str = string.Format(DecodeString(19810), m_selectRowIds);
                        m_selectMethod = 1;
                    }
                    else if (dsRegisteredcapital == null)
                    {
                        str = m_ExPortWhere;
                        m_selectMethod = 2;
                    }
                    else
                    {
                        str = DecodeString(4978);
                        m_selectMethod = 2;
                    }
                }
                else if (exportType == 2)
                {
                    string order = "";
                    // The ordering suffix is only used when HeaderCheckBox is checked. It is
                    // appended to the selected-ids and saved-condition results.
                    if (HeaderCheckBox.Checked)
                        order = DecodeString(19848);
                    else
                        order = "";

                    if (RadioSelected.Checked)
                    {
                        str = string.Format(DecodeString(19876), m_selectRowIds, order);
                        m_selectMethod = 1;
                    }
                    else if (AllRecordsRadio.Checked)
                    {
                        if (dsRegisteredcapital == null)
                            str = m_ExPortWhere + order;
                        else
                            str = DecodeString(4978);
                        m_selectMethod = 2;
                    }
                    else if (FilterRadio.Checked)
                    {
                        if (HeaderCheckBox.Checked)
                            str = DecodeString(19922);
                        else
                            str = "";
                        m_selectMethod = 2;
                    }
                }
                return str;
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception.
                throw new Exception(ex.Message);

            }
        }
        #endregion

        /// <summary>
        /// This follows the same priority as BuildWhereClause for exportType 1, but uses its own
        /// format for the id list and does not touch m_selectMethod.
        /// </summary>
        private string BuildIdFilter()
        {
            try
            {
                string str = "";
                if (m_selectRowIds != "")
                {
                    str = string.Format(DecodeString(19952), m_selectRowIds);
                }
                else if (dsRegisteredcapital == null)
                {
                    str = m_ExPortWhere;
                }
                else
                {
                    str = DecodeString(4978);
                }
                return str;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);

            }
        }

    }
}
