/*
 * Removes duplicate records page by page. RunDeduplication counts the rows to process and queries
 * pages of up to 10000 rows. It hands each page to BuildKeyList, or to BuildDuplicateCondition
 * when selectedTasksOnly is set and the select-all box is checked. Both walkers compare each row's
 * trimmed key only with the previous key, so only adjacent equal keys count as duplicates. They
 * send SQL through dataAccess, advance m_delTotal and dedupCount, and return the last key so the
 * next page can continue from it. Progress text reaches hintLabel2 and detailLabel through Invoke
 * with DedupContext delegates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;

namespace Customerinfo.SearchMng
{
    public partial class frmDeduplicateInfo : FormBase
    {
        /// <summary>
        /// Returns the scalar from one of two query strings: the one formatted with currentKey when
        /// selectedTasksOnly is set, otherwise a fixed one. The number becomes the progress
        /// denominator and sets the page count in RunDeduplication. A failure is rethrown as a new
        /// Exception that keeps only the message.
        /// </summary>
        private int CountDuplicateRows() {
            try
            {
                string str = "";
                int count = 0;
                if (selectedTasksOnly)
                {
                    str = string.Format((string)GetBoxedInt(7414), currentKey);
                }
                else
                {
                    str = (string)GetBoxedInt(7302);
                }
                count = ConvertToInt(dataAccess.GetSingle(str));
                return count;
            }
            catch (Exception ex) {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Tracks in m the index of the first row of the current run of equal keys in column str.
        /// Each later row in that run has its values merged into that first row, both in memory and
        /// through SQL, then gets one more statement built from its own value in the column named
        /// by GetBoxedInt(6020). It is then counted in m_delTotal.
        /// </summary>
        private string BuildDuplicateCondition(string str, DataTable dt, int total) {
            string sql = "", sKey = "", sFirst = "", sCurrent = "";
            int m = 0, k = 0, j = 0;
            string[] values;
            DedupContext statusHandler;
            try
            {
                statusHandler = new DedupContext(UpdateStatusLabel);
                for (k = 0; k < dt.Rows.Count; k++)
                {
                    // Example: keys A, A, B. Row 0 starts a run with m=0, row 1 merges into row 0,
                    // and row 2 starts a new run with m=2.
                    if (dt.Rows[k][str].ToString().Trim() != sKey)
                    {
                        sKey = dt.Rows[k][str].ToString().Trim();
                        m = k;
                    }
                    else
                    {
                        // Column 0 is never merged because j starts at 1.
                        for (j = 1; j < dt.Columns.Count; j++)
                        {
                            sFirst = dt.Rows[m][j].ToString();
                            sCurrent = dt.Rows[k][j].ToString();
                            // Only an empty value in the first row is replaced, and only by a
                            // non-empty one. A first value of "" with a current value of "x"
                            // becomes "x", while a first value of "y" stays "y".
                            if (sFirst != "" || sCurrent == "")
                            {
                                continue;
                            }
                            // Updating the in-memory first row as well means a third duplicate
                            // sees the filled value and leaves it alone.
                            dt.Rows[m][j] = dt.Rows[k][j].ToString();
                            values = new string[6];
                            values[0] = (string)GetBoxedInt(7730);
                            values[1] = dt.Columns[j].Caption;
                            values[2] = (string)GetBoxedInt(7774);
                            // Single quotes are doubled so the value can sit inside an SQL string
                            // literal.
                            values[3] = dt.Rows[m][j].ToString().Replace("'", "''");
                            values[4] = (string)GetBoxedInt(7782);
                            values[5] = dt.Rows[m][(string)GetBoxedInt(6020)].ToString().Replace("'", "''");
                            sql = System.String.Concat(values);
                            dataAccess.ExecuteSql(sql);
                        }
                        // Runs once per duplicate row, after all its columns have been merged.
                        sql = (string)GetBoxedInt(7808) + dt.Rows[k][(string)GetBoxedInt(6020)].ToString().Replace("'", "''");
                        dataAccess.ExecuteSql(sql);
                        m_delTotal++;
                    }
                    // Counts every row walked, duplicate or not, and shows it against total.
                    dedupCount++;
                    // Invoke runs the label update on hintLabel2's UI thread.
                    this.hintLabel2.Invoke(statusHandler, new System.Object[1]
                    {
                        dedupCount.ToString() + "/" + total.ToString()
                    });
                }
                // sKey is still empty only when no row had a non-blank key. On an empty table the
                // index is -1 and the lookup throws, and the catch rethrows it.
                if (sKey == "")
                {
                    return dt.Rows[dt.Rows.Count - 1][str].ToString();
                }
                return sKey;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same run detection as BuildDuplicateCondition but skips blank keys and merges
        /// nothing. The value of each repeat row in the column named by GetBoxedInt(7878) is
        /// appended to sIds and counted in m_delTotal. The ids go out in one statement per 200. The
        /// return value works as in BuildDuplicateCondition.
        /// </summary>
        private string BuildKeyList(DataTable dt, string str, int total) {
            string sql = "", sIds = "", sKey = "";
            int n = 0, k = 0;
            DedupContext statusHandler;
            try
            {
                statusHandler = new DedupContext(UpdateStatusLabel);
                for (k = 0; k < dt.Rows.Count; k++)
                {
                    if (dt.Rows[k][str].ToString().Trim() != "")
                    {
                        if (dt.Rows[k][str].ToString().Trim() != sKey)
                        {
                            sKey = dt.Rows[k][str].ToString().Trim();
                        }
                        else
                        {
                            n++;
                            // Every id carries a trailing separator, and the later Substring
                            // removes one final character, the separator after the last id.
                            sIds = sIds + dt.Rows[k][(string)GetBoxedInt(7878)].ToString().Trim().Replace("'", "''") + (string)GetBoxedInt(3346);
                            // Example: 450 repeats send two batches of 200 here and the remaining
                            // 50 after the loop.
                            if (n >= 200)
                            {
                                sql = (string)GetBoxedInt(1926) + sIds.Substring(0, sIds.Length - 1) + (string)GetBoxedInt(438);
                                dataAccess.ExecuteSql(sql);
                                n = 0;
                                sIds = "";
                            }
                            m_delTotal++;
                        }
                    }
                    dedupCount++;
                    this.hintLabel2.Invoke(statusHandler, new System.Object[1]
                    {
                        dedupCount.ToString() + "/" + total.ToString()
                    });
                }
                // Flushes the leftover ids with its own prefix string.
                if (n > 0)
                {
                    sql = (string)GetBoxedInt(7886) + sIds.Substring(0, sIds.Length - 1) + (string)GetBoxedInt(438);
                    dataAccess.ExecuteSql(sql);
                }
                if (sKey == "")
                {
                    return dt.Rows[dt.Rows.Count - 1][str].ToString();
                }
                return sKey;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Drives the whole run on a thread other than the UI thread, since every label update goes
        /// through Invoke. On any exception it calls WireRuleHandlers and writes the message with
        /// this type's name to the file log instead of reaching WireEventHandlers.
        /// </summary>
        private void RunDeduplication()
        {
            DedupContext labelUpdater;
            string sKeyCol, sLastKey, sSelect, sWhere, sQuery, dSql;
            int i, iCount, pageCount;
            System.Data.DataTable dt;
            try
            {
                int count = CountDuplicateRows();
                labelUpdater = new DedupContext(ShowHintLabel);
                this.hintLabel2.Invoke(labelUpdater, new System.Object[1]
				{
					""
				});
                labelUpdater = new DedupContext(UpdateStatusLabel);
                this.hintLabel2.Invoke(labelUpdater, new System.Object[1]
				{
					0.ToString() + "/" + count.ToString()
				});
                // reportPath supplies the key column name used in every page query and by both
                // walkers.
                sKeyCol = reportPath;
                sLastKey = "";
                // Resets the removal counter for this run; dedupCount is not reset here.
                m_delTotal = 0;
                iCount = 10000;
                pageCount = GetPageCountValue(count, iCount);
                sSelect = "";
                dSql = "";
                sWhere = "";
                sQuery = (string)GetQueryString();
                // The first page uses a where clause without a key. Each later page uses sLastKey,
                // the key returned for the previous page, so the query resumes from where that
                // page ended.
                for (i = 0; i < pageCount; i++)
                {
                    dt = new System.Data.DataTable();
                    if (!selectedTasksOnly)
                    {
                        if (i != 0)
                        {
                            sWhere = string.Format((string)GetBoxedInt(9020), sKeyCol, sLastKey.Replace("'", "''"));
                        }
                        else
                        {
                            sWhere = string.Format((string)GetBoxedInt(8934), sKeyCol);
                        }
                        sSelect = string.Format((string)GetBoxedInt(9170), sKeyCol);
                        dSql = string.Format((string)GetBoxedInt(9230), iCount, sSelect, sWhere);
                        dt = dataAccess.ExecuteQuery(dSql);
                        sLastKey = BuildKeyList(dt, sKeyCol, count);
                    }
                    else
                    {
                        if (i != 0)
                        {
                            sWhere = string.Format((string)GetBoxedInt(8298), currentKey, sKeyCol, sLastKey.Replace("'", "''"));
                        }
                        else
                        {
                            sWhere = string.Format((string)GetBoxedInt(7958), currentKey, sKeyCol);
                        }
                        // Only this branch queries the full column list from GetQueryString and
                        // merges values. The other paths select with a string formatted from the
                        // key column and only collect ids.
                        if (!selectAllBox.Checked)
                        {
                            sSelect = string.Format((string)GetBoxedInt(8792), sKeyCol);
                            dSql = string.Format((string)GetBoxedInt(8854), sSelect, sWhere, iCount);
                            dt = dataAccess.ExecuteQuery(dSql);
                            sLastKey = BuildKeyList(dt, sKeyCol, count);
                        }
                        else
                        {
                            sSelect = (string)GetBoxedInt(8700) + sQuery;
                            dSql = string.Format((string)GetBoxedInt(8710), sSelect, sWhere, iCount);
                            dt = dataAccess.ExecuteQuery(dSql);
                            sLastKey = BuildDuplicateCondition(sKeyCol, dt, count);
                        }
                    }
                    // Each page's table is disposed before the next one is fetched.
                    dt.Dispose();
                }
                // The summary shows the number of rows processed and the number removed.
                labelUpdater = new DedupContext(UpdateDetailLabel);
                this.detailLabel.Invoke(labelUpdater, new System.Object[1]
				{
                    "当前更新条数：" + count.ToString() + "，删除条数：" + m_delTotal.ToString() + (string)GetBoxedInt(9356)
				}
                );
                // Runs two further statements and RunDeduplication2 only when at least one row was
                // removed.
                if (m_delTotal > 0)
                {
                    dSql = (string)GetBoxedInt(3550);
                    dataAccess.ExecuteSql(dSql);
                    dSql = (string)GetBoxedInt(9364);
                    dataAccess.ExecuteSql(dSql);
                    RunDeduplication2();
                }
                WireEventHandlers();
            }
            catch (System.Exception e)
            {
                WireRuleHandlers();
                WriteFileLog(e.Message + this.GetType().FullName.ToString());
            }
        }
    }

}
