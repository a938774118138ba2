/*
 * Exports a set of records to files through SaveVcard, one file per page of up to 1000 rows. It
 * first counts the rows to export from one of three sources: the in-memory dsRegisteredcapital
 * table, the list in m_selectRowIds, or a WHERE clause rebuilt from m_ExPortWhere. If the count is
 * zero, it tries up to two more table names. Rows are then fetched page by page using the last id
 * of each page. After the loop it runs a follow-up step on the exported rows and updates the
 * form's controls through Invoke. Any exception restores the export options and shows the error
 * text.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase
    {

        /// <summary>
        /// Gets its result in two stages: the count picks tableName and strWhere, and the paging
        /// loop then depends on both values.
        /// </summary>
        private void ExportInBatches()
        {
            // Set to the table whose count attempt was last run, so the paging queries read from
            // that table.
            string tableName;
            string strSQL = "";
            // Stays empty on the DataSet path; the paging loop checks for this to slice rows in
            // memory instead of querying.
            string strWhere = "";
            DataTable dtExport;
            Match match;
            string groupValue;
            int flag;
            string whereText, prefix;
            string exportName;
            ArrayList array;
            // page is 1-based and lastId starts at 0, so the first keyset query begins before
            // every stored id.
            int page, pagesize, lastId;
            Mutex mutex;
            string filepath;
            string showName;

            try
            {
                #region 获取总数
                // The sources are checked in a fixed order (DataSet, then selected ids, then
                // filter text), so a loaded DataSet takes priority over the other two.
                if (this.dsRegisteredcapital != null)
                {
                    this.m_ExportTotal = this.dsRegisteredcapital.Tables[0].Rows.Count;
                }
                else if (this.m_selectRowIds != "")
                {
                    // The selected ids are placed between two fixed fragments, and the result is
                    // reused by the id-path export and by its follow-up command.
                    strWhere = GetString(17300) + this.m_selectRowIds + GetString(17320);
                    strSQL = GetString(17356) + strWhere;
                    this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                }
                else
                {
                    // The filter text is parsed only if it contains this marker; otherwise strSQL
                    // keeps its earlier value.
                    if (this.m_ExPortWhere.Contains(GetString(13760)))
                    {
                        match = Regex.Match(this.m_ExPortWhere, GetString(15766));
                        // The named group read here is the same column name that later supplies
                        // lastId for paging.
                        groupValue = match.Groups[GetString(6020)].Value;
                        flag = 0;
                        // LastIndexOf returns -1 when the fragment is absent and 0 when it occurs
                        // only at the start, so flag becomes 1 only when the fragment occurs after
                        // the first character.
                        if (this.m_ExPortWhere.LastIndexOf(GetString(16878)) > 0)
                        {
                            flag = 1;
                        }
                        if (this.m_ExPortWhere.Contains(GetString(16902)))
                        {
                            // string.Concat over object[] turns the int flag into the text "0" or
                            // "1" inside the clause.
                            strWhere = string.Concat(new object[] { GetString(16918), groupValue, GetString(17032), flag, GetString(17064) });
                        }
                        else if (this.m_ExPortWhere.Contains(GetString(17136)))
                        {
                            strWhere = GetString(15876) + groupValue + GetString(17152);
                        }
                        // If this marker is present, the part of the original filter around it is
                        // appended to the rebuilt clause.
                        if (this.m_ExPortWhere.Contains(GetString(15914)))
                        {
                            whereText = this.m_ExPortWhere;
                            if (whereText.Contains(GetString(17220)))
                            {
                                whereText = whereText.Replace(GetString(17220), "");
                            }
                            // prefix is the text before the first marker. The suffix then starts
                            // at the last 17288 fragment inside prefix, so the clause part holding
                            // the marker is copied whole. If prefix has no such fragment,
                            // LastIndexOf gives -1 and Substring throws into the catch below.
                            prefix = whereText.Substring(0, whereText.IndexOf(GetString(15914)));
                            strWhere += whereText.Substring(prefix.LastIndexOf(GetString(17288)));
                        }
                        strSQL = GetString(13938) + strWhere;
                    }
                    // The scalar result becomes the row total that bounds the paging loop.
                    this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                }
                tableName = GetString(17446);

                // On a zero count the whole derivation runs again with a second table name. Only
                // the closing fragments and the removed fragment (17518, 17590, 17658) differ from
                // the first attempt.
                if (this.m_ExportTotal == 0)
                {
                    if (this.dsRegisteredcapital != null)
                    {
                        this.m_ExportTotal = this.dsRegisteredcapital.Tables[0].Rows.Count;
                    }
                    else if (this.m_selectRowIds != "")
                    {
                        strWhere = GetString(17300) + this.m_selectRowIds + GetString(17320);
                        strSQL = GetString(17356) + strWhere;
                        this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                    }
                    else
                    {
                        if (this.m_ExPortWhere.Contains(GetString(13760)))
                        {
                            match = Regex.Match(this.m_ExPortWhere, GetString(15766));
                            groupValue = match.Groups[GetString(6020)].Value;
                            flag = 0;
                            if (this.m_ExPortWhere.LastIndexOf(GetString(16878)) > 0)
                            {
                                flag = 1;
                            }
                            if (this.m_ExPortWhere.Contains(GetString(16902)))
                            {
                                strWhere = string.Concat(new object[] { GetString(16918), groupValue, GetString(17032), flag, GetString(17518) });
                            }
                            else if (this.m_ExPortWhere.Contains(GetString(17136)))
                            {
                                strWhere = GetString(15876) + groupValue + GetString(17590);
                            }
                            if (this.m_ExPortWhere.Contains(GetString(15914)))
                            {
                                whereText = this.m_ExPortWhere;
                                if (whereText.Contains(GetString(17658)))
                                {
                                    whereText = whereText.Replace(GetString(17658), "");
                                }
                                prefix = whereText.Substring(0, whereText.IndexOf(GetString(15914)));
                                strWhere += whereText.Substring(prefix.LastIndexOf(GetString(17288)));
                            }
                            strSQL = GetString(13938) + strWhere;
                        }
                        this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                    }
                    tableName = GetString(17726);

                    // Third and last attempt, with its own closing fragments and table name.
                    if (this.m_ExportTotal == 0)
                    {
                        if (this.dsRegisteredcapital != null)
                        {
                            this.m_ExportTotal = this.dsRegisteredcapital.Tables[0].Rows.Count;
                        }
                        else if (this.m_selectRowIds != "")
                        {
                            strWhere = GetString(17300) + this.m_selectRowIds + GetString(17320);
                            strSQL = GetString(17356) + strWhere;
                            this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                        }
                        else
                        {
                            if (this.m_ExPortWhere.Contains(GetString(13760)))
                            {
                                match = Regex.Match(this.m_ExPortWhere, GetString(15766));
                                groupValue = match.Groups[GetString(6020)].Value;
                                flag = 0;
                                if (this.m_ExPortWhere.LastIndexOf(GetString(16878)) > 0)
                                {
                                    flag = 1;
                                }
                                if (this.m_ExPortWhere.Contains(GetString(16902)))
                                {
                                    strWhere = string.Concat(new object[] { GetString(16918), groupValue, GetString(17032), flag, GetString(17798) });
                                }
                                else if (this.m_ExPortWhere.Contains(GetString(17136)))
                                {
                                    strWhere = GetString(15876) + groupValue + GetString(17868);
                                }
                                if (this.m_ExPortWhere.Contains(GetString(15914)))
                                {
                                    whereText = this.m_ExPortWhere;
                                    if (whereText.Contains(GetString(17934)))
                                    {
                                        whereText = whereText.Replace(GetString(17934), "");
                                    }
                                    prefix = whereText.Substring(0, whereText.IndexOf(GetString(15914)));
                                    strWhere += whereText.Substring(prefix.LastIndexOf(GetString(17288)));
                                }
                                strSQL = GetString(13938) + strWhere;
                            }
                            this.m_ExportTotal = Convert.ToInt32(ExecuteScalarQuery(Database, strSQL));
                        }
                        tableName = GetString(18000);
                    }
                }

                // Zero after every attempt: the user is told, three controls are reset through
                // Invoke, and no file is written.
                if (this.m_ExportTotal == 0)
                {
                    MessageBox.Show(GetString(18070), GetString(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    this.ExportButton.Invoke(new ActionHandler(ToggleOverlay), new object[] { "" });
                    this.resultPanel.Invoke(new ActionHandler(UpdateContentPanel), new object[] { "" });
                    this.closeButton.Invoke(new ActionHandler(UpdateCloseButton), new object[] { "" });
                    return;
                }
                #endregion

                #region 获取数据
                exportName = this.ExportNameTextBox.Text;
                array = new ArrayList();
                page = 1;
                // Example: with a total of 2500 the loop runs for pages 1, 2 and 3, because (4 -
                // 1) * 1000 = 3000 is not less than 2500.
                pagesize = 1000;
                lastId = 0;
                while ((page - 1) * pagesize < this.m_ExportTotal)
                {
                    mutex = new Mutex();
                    mutex.WaitOne();
                    // Each page gets its own file path from BuildFileName. The array stores the
                    // typed export name once per page, so array.Count equals the number of pages
                    // handled.
                    filepath = BuildFileName(page, 4, exportName);
                    array.Add(exportName);
                    if (strWhere == "")
                    {
                        // In-memory path: the first page passes bounds 0 and 999, then the loop
                        // ends after saving.
                        dtExport = DtSelectTop((page - 1) * pagesize, page * pagesize - 1, this.dsRegisteredcapital.Tables[0]);
                        SaveVcard(dtExport, filepath);
                        break;
                    }
                    if (this.m_selectRowIds != "")
                    {
                        // Id path: one query with no paging, then a follow-up command with the
                        // same clause, then the loop ends.
                        strSQL = string.Format(GetString(18140), tableName, strWhere);
                        dtExport = (DataTable)ExecuteQueryText(Database, strSQL);
                        // These three columns are dropped so they do not reach the saved file.
                        dtExport.Columns.Remove(GetString(14522));
                        dtExport.Columns.Remove(GetString(16110));
                        dtExport.Columns.Remove(GetString(14528));
                        SaveVcard(dtExport, filepath);
                        strSQL = GetString(18216) + strWhere;
                        ExecuteSqlCommand(Database, strSQL);
                        break;
                    }
                    // Keyset paging: the query takes rows after lastId, limited to pagesize.
                    // Example: if page 1 ends with id 1000, page 2 is requested with lastId 1000.
                    strSQL = string.Format(GetString(18292), new object[] { tableName, strWhere, lastId, pagesize });
                    dtExport = (DataTable)ExecuteQueryText(Database, strSQL);
                    dtExport.Columns.Remove(GetString(14522));
                    dtExport.Columns.Remove(GetString(16110));
                    dtExport.Columns.Remove(GetString(14528));
                    SaveVcard(dtExport, filepath);
                    // The next lastId comes from the last row of this page. An empty result makes
                    // the index -1, and the resulting exception is handled by the catch.
                    lastId = Convert.ToInt32(dtExport.Rows[dtExport.Rows.Count - 1][GetString(6020)]);
                    page++;
                    mutex.ReleaseMutex();
                }

                // Post-export step: DataSet rows go to updateDtByIds, and the filter path runs a
                // command with strWhere. The id path already ran its command inside the loop.
                if (this.dsRegisteredcapital != null)
                {
                    this.updateDtByIds(this.dsRegisteredcapital.Tables[0]);
                }
                else if (this.m_selectRowIds == "")
                {
                    strSQL = GetString(15936) + strWhere;
                    ExecuteSqlCommand(Database, strSQL);
                }

                this.ExportFileName = array[0].ToString();
                if (this.ExportFileName.Length <= 20)
                {
                    showName = this.ExportFileName;
                }
                else
                {
                    // Names longer than 20 characters are shortened to their first 20 characters,
                    // a separator, and 9 characters starting 5 before the first '.'. Example: with
                    // '.' at index 26, characters 21 through 29 are kept. This requires a '.' at
                    // index 5 or later, followed by at least 3 more characters.
                    showName = this.ExportFileName.Substring(0, 20) + GetString(16000) + this.ExportFileName.Substring(this.ExportFileName.IndexOf('.') - 5, 9);
                }
                // Invoke runs each update on the thread that owns the control.
                this.CancelLink.Invoke(new ActionHandler(RefreshExportLink), new object[] { "" });
                // The message embeds array.Count, which is the number of pages handled.
                this.ButtonCaptionLabel.Invoke(new ActionHandler(UpdateMessageLabel), new object[] { GetString(16016) + array.Count.ToString() + GetString(16040) });
                this.PageLabel.Invoke(new ActionHandler(UpdateStatusLabel), new object[] { showName });
                InitializeExportView();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in counting, querying, saving or renaming ends here: the export
                // options are shown again and the exception text is displayed with a fixed suffix.
                ShowExportOptions();
                MessageBox.Show(ex.Message + GetString(18460));
            }
        }
    }
}
