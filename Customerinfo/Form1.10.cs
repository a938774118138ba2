/*
 * Copies rows from one database to another and reports progress on a status label. Reads go
 * through one dbOperate connection and all inserts through a second one. A first table is copied
 * row by row, then a second result set is inserted in transactions of up to 500 statements, and
 * finally a larger set is imported either page by page or in one query, depending on a count read
 * beforehand. Any exception is logged and the whole export restarts from the beginning, up to the
 * fourth failure.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs the full export. On failure it calls PrepareRetry and then itself, so the shared
        /// errorCount decides when it gives up.
        /// </summary>
        private void ExportWithRetry()
        {
            // db is used only for reading and db_new only for writing, each with its own provider
            // name.
            dbOperate db = new dbOperate(connectionString, "system.data.SqlClient");
            dbOperate db_new = new dbOperate(connectionString3, "SpringCore.SpringConnectionFactory, SpringCore");
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            try
            {
                DataTable dt = (DataTable)ExecuteQuery2(db, "select * from 网络服务系统");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Builds one insert per source row from a format template. int.Parse on a
                    // cell's text throws for an empty or DBNull cell, because that text is "". The
                    // exception then sends the run to the retry handler.
                    string strSql = string.Format((string)LookupString(1068), new object[]
                    {
                        Convert.ToInt32(dt.Rows[i][(string)LookupString(2178)]),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2186)].ToString()),
                        int.Parse(dt.Rows[i][(string)LookupString(2206)].ToString()),
                        int.Parse(dt.Rows[i][(string)LookupString(2232)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2258)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2284)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2298)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2318)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2338)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2360)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2374)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2396)].ToString()),
                        EscapeSqlText(dt.Rows[i][(string)LookupString(2408)].ToString()),
                        DateTime.Now.ToString("yyyy-MM-dd")
                    });
                    // Each row of this first table is executed on its own, outside a transaction.
                    ExecuteSql2(db_new, strSql);
                }

                DataTable source = (DataTable)ExecuteQuery2(db, LookupString(2474));
                int existingCount = Convert.ToInt32(GetSingle2(db, LookupString(2934)));
                // The status denominator is the counted rows plus this batch. The label text is
                // "done:total".
                totalRecords = existingCount + source.Rows.Count;
                statusLabel.Invoke(updater, new object[] { 0 + ":" + totalRecords.ToString() });

                ArrayList arrPicList = new ArrayList();
                // Statements are queued and flushed in transactions of 500. With 1234 rows,
                // flushes happen at 500 and 1000 queued. The remaining 234 are sent at i = 1233,
                // when the list count equals 1234 % 500 and i ≥ 1000.
                for (int i = 0; i < source.Rows.Count; i++)
                {
                    string strSql = string.Format((string)LookupString(3002), new object[]
                    {
                        int.Parse(source.Rows[i][(string)LookupString(2178)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(4306)].ToString()),
                        int.Parse(source.Rows[i][(string)LookupString(2206)].ToString()),
                        Convert.ToInt32(source.Rows[i][(string)LookupString(2232)]),
                        EscapeSqlText(source.Rows[i][(string)LookupString(2258)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(2284)].ToString()),
                        int.Parse(source.Rows[i][(string)LookupString(4326)].ToString()),
                        Convert.ToInt32(source.Rows[i][(string)LookupString(4344)]),
                        EscapeSqlText(source.Rows[i][(string)LookupString(4362)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(4378)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(2298)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(2318)].ToString()),
                        EscapeSqlText(source.Rows[i][(string)LookupString(4396)].ToString()),
                        int.Parse(source.Rows[i][(string)LookupString(2360)].ToString()),
                        LookupString(4418),
                        Convert.ToInt32(source.Rows[i][(string)LookupString(4424)]),
                        DateTime.Now.ToString("yyyy-MM-dd"),
                        LookupString(4418),
                        ""
                    });
                    arrPicList.Add(strSql);

                    // The i bound in the remainder check stops early false matches. With 1001 rows
                    // the list holds 1 statement at i = 0, which equals 1001 % 500, but 0 < 1000.
                    // When the row count is an exact multiple of 500, the remainder branch never
                    // fires, and the last full flush ends the loop.
                    if (source.Rows.Count >= 500)
                    {
                        if (arrPicList.Count == 500)
                        {
                            ExecuteSqlTran2(db_new, arrPicList);
                            m_Count += arrPicList.Count;
                            statusLabel.Invoke(updater, new object[] { m_Count + ":" + totalRecords.ToString() });
                            arrPicList.Clear();
                        }

                        if (source.Rows.Count % 500 == arrPicList.Count && i >= source.Rows.Count / 500 * 500)
                        {
                            ExecuteSqlTran2(db_new, arrPicList);
                            m_Count += arrPicList.Count;
                            statusLabel.Invoke(updater, new object[] { m_Count + ":" + totalRecords.ToString() });
                            arrPicList.Clear();
                            break;
                        }
                    }
                    else if (arrPicList.Count == source.Rows.Count)
                    {
                        ExecuteSqlTran2(db_new, arrPicList);
                        m_Count += arrPicList.Count;
                        statusLabel.Invoke(updater, new object[] { m_Count + ":" + totalRecords.ToString() });
                        arrPicList.Clear();
                        break;
                    }
                }

                // Large counts are read in keyset pages instead of one query. Each page's query
                // uses the id of the previous page's last row.
                if (existingCount >= 100000)
                {
                    int lastId = 0;
                    bool hasMore = true;
                    DataTable page = null;
                    while (hasMore)
                    {
                        string strSql = string.Format((string)LookupString(6470), lastId);
                        page = (DataTable)ExecuteQuery2(db, strSql);
                        // An empty page leaves lastId unchanged. It still reaches
                        // ImportRecordsInBatches, and paging then stops.
                        if (page.Rows.Count > 0)
                        {
                            lastId = Convert.ToInt32(page.Rows[page.Rows.Count - 1][(string)LookupString(2178)]);
                        }
                        ImportRecordsInBatches(page);
                        // Only a full page of 100000 or more rows triggers another query.
                        hasMore = page.Rows.Count >= 100000;
                    }
                    isFinished = true;
                    page.Dispose();
                }
                else
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    string strSql = string.Format((string)LookupString(4444), new object[0]);
                    DataTable all = (DataTable)ExecuteQuery2(db, strSql);
                    // Only the query time is read and logged.
                    long elapsed = stopwatch.ElapsedMilliseconds;
                    stopwatch.Stop();
                    stopwatch.Reset();
                    WriteLog(LookupString(6426) + elapsed.ToString());
                    stopwatch.Start();
                    ImportFilteredRecords(all, (string)LookupString(6462));
                    stopwatch.Stop();
                    stopwatch.Reset();
                    isFinished = true;
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message + LookupString(8504));
                errorCount++;
                if (errorCount == 4)
                {
                    MessageBox.Show("请查看日志!");
                    Environment.Exit(0);
                }
                PrepareRetry();
                ExportWithRetry();
            }
        }

        /// <summary>
        /// Doubles single quotes so that text can sit inside a quoted SQL literal in the format
        /// templates. For example, it's becomes it''s.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value.Replace("'", "''");
        }
    }
}
