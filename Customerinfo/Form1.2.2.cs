/*
 * Copies records from the database behind connectionString2 into the one behind connectionString3
 * in three stages. First, rows from one query are formatted into insert statements and run one at
 * a time. Next, rows from a second query become statements sent in transactions of up to 500.
 * Last, a third row set is read either in pages keyed on the last seen id or in one query, and
 * handed to ImportRows. Progress goes to statusLabel through a LabelUpdater, with m_Count counted
 * against totalRecords, and any exception triggers a logged retry of the whole method.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using Customerinfo.operateHelp;
using SearchEngine.Classes;
namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// ToString runs before the quotes are doubled, so a null value throws, while DBNull yields
        /// an empty string; for example, O'Neil becomes O''Neil so it can sit inside a quoted SQL
        /// literal.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value.ToString().Replace("'", "''");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessRecords()
        {
            // Every query and scalar read in this method goes through aa, and every write goes
            // through db1.
            dbOperate aa = new dbOperate(connectionString2, LookupString(758));
            dbOperate db1 = new dbOperate(connectionString3, LookupString(774));
            // statusLabel.Invoke runs ShowStatus on the thread that owns the label, with the
            // concatenated progress text as its argument.
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            try
            {
                DataTable dtznfkh = (DataTable)ExecuteQuery2(aa, LookupString(8622));
                for (int c = 0; c < dtznfkh.Rows.Count; c++)
                {
                    // The order of this array must match placeholders {0} to {13} in the format
                    // string, and the last slot holds the current time formatted as text.
                    object[] objOracle =
                    {
                        Convert.ToInt32(dtznfkh.Rows[c][LookupString(2178)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2186)]),
                        ParseInt(dtznfkh.Rows[c][LookupString(2206)].ToString()),
                        ParseInt(dtznfkh.Rows[c][LookupString(2232)].ToString()),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2258)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2284)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2298)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2318)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(8904)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2360)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2374)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2396)]),
                        EscapeSql(dtznfkh.Rows[c][LookupString(2408)]),
                        DateTime.Now.ToString(LookupString(2432))
                    };
                    // If the format string names an index past the array's end, string.Format
                    // throws a FormatException and control passes to the retry handler.
                    string insertSql = string.Format(LookupString(1068), objOracle);
                    ExecuteSql2(db1, insertSql);
                }

                DataTable dtchafei = new DataTable();
                dtchafei = (DataTable)ExecuteQuery2(aa, LookupString(8930));
                // totalRecords adds the scalar count z to the rows of the second query; for
                // example, z = 120000 with 800 rows gives 120800.
                int z = Convert.ToInt32(GetSingle2(aa, LookupString(2934)));
                totalRecords = z + dtchafei.Rows.Count;
                statusLabel.Invoke(updater, string.Concat(0, LookupString(2996), totalRecords.ToString()));
                ArrayList sqlls = new ArrayList();
                for (int s = 0; s < dtchafei.Rows.Count; s++)
                {
                    string psql = LookupString(3002);
                    // Two slots reuse the same looked-up text and the final slot is an empty
                    // string, so the format string takes nineteen values, {0} to {18}.
                    object[] objOracle = new object[]
                    {
                        ParseInt(dtchafei.Rows[s][LookupString(2178)].ToString()),
                        EscapeSql(dtchafei.Rows[s][LookupString(4306)]),
                        ParseInt(dtchafei.Rows[s][LookupString(2206)].ToString()),
                        Convert.ToInt32(dtchafei.Rows[s][LookupString(2232)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(2258)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(2284)]),
                        ParseInt(dtchafei.Rows[s][LookupString(4326)].ToString()),
                        Convert.ToInt32(dtchafei.Rows[s][LookupString(4344)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(4362)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(4378)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(2298)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(2318)]),
                        EscapeSql(dtchafei.Rows[s][LookupString(9394)]),
                        ParseInt(dtchafei.Rows[s][LookupString(2360)].ToString()),
                        LookupString(4418),
                        Convert.ToInt32(dtchafei.Rows[s][LookupString(4424)]),
                        DateTime.Now.ToString(LookupString(2432)),
                        LookupString(4418),
                        ""
                    };

                    psql = string.Format(psql, objOracle);
                    sqlls.Add(psql);

                    // With 1234 rows, full batches are sent at s = 499 and s = 999. The last 234
                    // are sent at s = 1233, where sqlls.Count equals 1234 % 500 and s is at least
                    // 1000. With exactly 1000 rows the remainder test never passes, and the loop
                    // simply ends after the second full batch.
                    if (dtchafei.Rows.Count >= 500)
                    {
                        if (sqlls.Count == 500)
                        {
                            ExecuteSqlTran2(db1, sqlls);
                            // m_Count is never reset in this method, so the counts shown keep
                            // growing across retries.
                            m_Count += sqlls.Count;
                            statusLabel.Invoke(updater, string.Concat(m_Count, LookupString(2996), totalRecords.ToString()));
                            sqlls.Clear();
                        }
                        if (dtchafei.Rows.Count % 500 == sqlls.Count && s >= dtchafei.Rows.Count / 500 * 500)
                        {
                            ExecuteSqlTran2(db1, sqlls);
                            m_Count += sqlls.Count;
                            statusLabel.Invoke(updater, string.Concat(m_Count, LookupString(2996), totalRecords.ToString()));
                            sqlls.Clear();
                            break;
                        }
                    }
                    else if (sqlls.Count == dtchafei.Rows.Count)
                    {
                        ExecuteSqlTran2(db1, sqlls);
                        m_Count += sqlls.Count;
                        statusLabel.Invoke(updater, string.Concat(m_Count, LookupString(2996), totalRecords.ToString()));
                        sqlls.Clear();
                        break;
                    }
                }

                // Once z reaches 100000, the third stage reads in pages instead of in a single
                // query.
                if (z >= 100000)
                {
                    int lastId = 0;
                    DataTable dtBank;
                    do
                    {
                        dtBank = new DataTable();
                        // lastId starts at 0 and is set to the id column of the previous page's
                        // last row. An empty page leaves it unchanged and still reaches
                        // ImportRows.
                        string bankbb = string.Format(LookupString(13336), lastId);
                        dtBank = (DataTable)ExecuteQuery2(aa, bankbb);
                        if (dtBank.Rows.Count > 0)
                            lastId = Convert.ToInt32(dtBank.Rows[dtBank.Rows.Count - 1][LookupString(2178)]);
                        ImportRows(dtBank);
                    }
                    while (dtBank.Rows.Count >= 100000);
                    // isFinished is set before FinishImport receives the last page read.
                    isFinished = true;
                    FinishImport(dtBank);
                }
                else
                {
                    Stopwatch sw1 = new Stopwatch();
                    sw1.Start();
                    // With an empty argument array, only escaped braces are processed, and any
                    // placeholder would throw.
                    string bankbb = string.Format(LookupString(11856), new object[0]);
                    DataTable dtBank = new DataTable();
                    dtBank = (DataTable)ExecuteQuery2(aa, bankbb);
                    long readTime = sw1.ElapsedMilliseconds;
                    // Resetting between timings makes the import time start from zero instead of
                    // including the read time.
                    sw1.Stop();
                    sw1.Reset();
                    WriteLog(string.Concat(LookupString(6426), readTime.ToString()));
                    sw1.Start();
                    ImportRows(dtBank);
                    sw1.Stop();
                    long importTime = sw1.ElapsedMilliseconds;
                    sw1.Reset();
                    WriteLog(string.Concat(LookupString(13310), importTime.ToString()));
                    isFinished = true;
                }
            }
            catch (Exception ex)
            {
                WriteLog(string.Concat(ex.Message, LookupString(14840)));
                errorCount++;
                // errorCount is not cleared on success here, so four failures in total end the
                // application.
                if (errorCount == 4)
                {
                    ShowMessage(LookupString(8578));
                    ExitApplication();
                }
                PrepareRetry();
                // The recursive call re-runs every stage from the first inserts onward, and each
                // retry adds a stack frame.
                ProcessRecords();
            }
        }
    }
}
