/*
 * Turns the rows of a DataTable into SQL statements, one row per statement, and runs them against
 * the database in transactions of BatchSize statements each. Customers and accounts use the same
 * flow: format each row with a format string and column names taken from GetResourceString, queue
 * the statement, and flush through RunSqlTransaction when a batch fills or the last partial batch
 * is complete. After every flush the shared m_Count counter grows and the status label shows
 * progress against totalRecords. Failures are written with WriteLogEntry rather than thrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Customerinfo.operateHelp;
 

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Inserts every row of mResult as a customer statement. CodeType is not read here. Rows go
        /// out in groups of BatchSize, and each group is committed by one RunSqlTransaction call.
        /// </summary>
        private void ImportCustomers(System.Data.DataTable mResult, string CodeType)
        {
            // UpdateStatus is wrapped in a delegate so that statusLabel.Invoke can run it on the
            // thread that owns the label. This lets the import run off the UI thread.
            ObjectCallback statusCallback = new ObjectCallback(UpdateStatus);
            dbOperate Op1 = new dbOperate(connectionString, GetResourceString(774));
            // Holds the statements for the batch that has not been flushed yet. It is cleared
            // after each flush and after each failed batch.
            ArrayList al = new ArrayList();
            // Keeps the last statement that was built so the outer catch can log it along with the
            // error.
            string tStrSql = "";
            try
            {
                int i = 0;
                while (i < mResult.Rows.Count)
                {
                    DataRow row = mResult.Rows[i];
                    // The first column is parsed with int.Parse. A non-numeric value throws
                    // outside the inner try, which ends the whole loop through the outer catch.
                    // The other columns pass through SqlText, and the trailing zeros fill the
                    // remaining placeholders of the format string.
                    tStrSql = string.Format(GetResourceString(26696), new object[] {
                        int.Parse(row[GetResourceString(20294)].ToString()),
                        SqlText(row[GetResourceString(20310)]),
                        SqlText(row[GetResourceString(20330)]),
                        SqlText(row[GetResourceString(20350)]),
                        SqlText(row[GetResourceString(20368)]),
                        SqlText(row[GetResourceString(20386)]),
                        SqlText(row[GetResourceString(20406)]),
                        SqlText(row[GetResourceString(20424)]),
                        SqlText(row[GetResourceString(20438)]),
                        SqlText(row[GetResourceString(20454)]),
                        SqlText(row[GetResourceString(20464)]),
                        SqlText(row[GetResourceString(20482)]),
                        SqlText(row[GetResourceString(20494)]),
                        SqlText(row[GetResourceString(20508)]),
                        SqlText(row[GetResourceString(20526)]),
                        SqlText(row[GetResourceString(20544)]),
                        SqlText(row[GetResourceString(20570)]),
                        SqlText(row[GetResourceString(20586)]),
                        SqlText(row[GetResourceString(20604)]),
                        SqlText(row[GetResourceString(20634)]),
                        SqlText(row[GetResourceString(20672)]),
                        SqlText(row[GetResourceString(20710)]),
                        SqlText(row[GetResourceString(20738)]),
                        SqlText(row[GetResourceString(20770)]),
                        SqlText(row[GetResourceString(21056)]),
                        SqlText(row[GetResourceString(20880)]),
                        SqlText(row[GetResourceString(20904)]),
                        SqlText(row[GetResourceString(20926)]),
                        SqlText(row[GetResourceString(26670)]),
                        SqlText(row[GetResourceString(20934)]),
                        SqlText(row[GetResourceString(20948)]),
                        SqlText(row[GetResourceString(23912)]),
                        SqlText(row[GetResourceString(20972)]),
                        SqlText(row[GetResourceString(20992)]),
                        SqlText(row[GetResourceString(26680)]),
                        0,
                        0,
                        0 });
                    try
                    {
                        // Only queuing and flushing sit inside this try. A failure here costs just
                        // the current batch, and the loop goes on with the next row.
                        al.Add(tStrSql);
                        // Full batch. For example, with 25 rows and a BatchSize of 10, this fires
                        // after rows 9 and 19, which sends 20 statements.
                        if (al.Count == BatchSize)
                        {
                            RunSqlTransaction(Op1, al);
                            m_Count += al.Count;
                            statusLabel.Invoke(statusCallback, new object[] { m_Count + GetResourceString(28926) + totalRecords.ToString() });
                            al.Clear();
                        }
                        // The final partial batch. The count must equal the remainder, and i must
                        // have passed the last full-batch boundary, so an early batch of the same
                        // size does not trigger it. With 25 rows and a BatchSize of 10, 25 % 10 is
                        // 5 and 25 / 10 * 10 is 20, so this fires at i = 24 with 5 queued. When
                        // the row count is an exact multiple of BatchSize, this never fires, and
                        // the loop ends on its own.
                        if (al.Count == mResult.Rows.Count % BatchSize && i >= mResult.Rows.Count / BatchSize * BatchSize)
                        {
                            RunSqlTransaction(Op1, al);
                            m_Count += al.Count;
                            statusLabel.Invoke(statusCallback, new object[] { m_Count + GetResourceString(28926) + totalRecords.ToString() });
                            al.Clear();
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // The queued statements of the failed batch are dropped and not retried,
                        // and m_Count is not raised for them.
                        WriteLogEntry(e.Message + GetResourceString(28936));
                        al.Clear();
                    }
                    i = i + 1;
                }
            }
            catch (Exception e)
            {
                // Reached when building a statement fails, such as when int.Parse fails or a
                // column is missing. The loop has already stopped at this point.
                WriteLogEntry(e.Message + tStrSql);
                // Statements queued before the failure are still sent in one last attempt. The
                // status label is not refreshed on this path.
                if (al.Count > 0)
                {
                    try
                    {
                        RunSqlTransaction(Op1, al);
                        m_Count += al.Count;
                    }
                    catch (Exception ex)
                    {
                        WriteLogEntry(ex.Message + GetResourceString(28936));
                    }
                }
            }
        }

        /// <summary>
        /// Works like ImportCustomers but for account rows. It uses its own format string, its own
        /// column list, and its own log suffix, and it adds to the same m_Count and progress
        /// display.
        /// </summary>
        private void ImportAccounts(System.Data.DataTable mData)
        {
            ObjectCallback statusCallback = new ObjectCallback(UpdateStatus);
            dbOperate Op1 = new dbOperate(connectionString, GetResourceString(774));
            ArrayList Al = new ArrayList();
            string tStrSql = "";
            try
            {
                int i = 0;
                while (i < mData.Rows.Count)
                {
                    DataRow row = mData.Rows[i];
                    // The first column is again parsed as an integer, and the remaining columns
                    // are escaped through SqlText. The fixed zeros and empty strings at the end
                    // only fill placeholders that the format string expects and that have no
                    // source column.
                    tStrSql = string.Format(GetResourceString(29010), new object[] {
                        int.Parse(row[GetResourceString(23754)].ToString()),
                        SqlText(row[GetResourceString(20310)]),
                        SqlText(row[GetResourceString(23770)]),
                        SqlText(row[GetResourceString(20350)]),
                        SqlText(row[GetResourceString(23790)]),
                        SqlText(row[GetResourceString(23812)]),
                        SqlText(row[GetResourceString(23842)]),
                        SqlText(row[GetResourceString(23882)]),
                        SqlText(row[GetResourceString(20464)]),
                        SqlText(row[GetResourceString(23912)]),
                        SqlText(row[GetResourceString(20972)]),
                        SqlText(row[GetResourceString(20992)]),
                        SqlText(row[GetResourceString(23930)]),
                        SqlText(row[GetResourceString(23954)]),
                        SqlText(row[GetResourceString(20368)]),
                        SqlText(row[GetResourceString(20424)]),
                        SqlText(row[GetResourceString(20438)]),
                        SqlText(row[GetResourceString(20454)]),
                        SqlText(row[GetResourceString(20482)]),
                        SqlText(row[GetResourceString(20494)]),
                        SqlText(row[GetResourceString(20926)]),
                        SqlText(row[GetResourceString(20934)]),
                        SqlText(row[GetResourceString(23986)]),
                        SqlText(row[GetResourceString(24014)]),
                        SqlText(row[GetResourceString(24034)]),
                        SqlText(row[GetResourceString(24054)]),
                        SqlText(row[GetResourceString(24088)]),
                        SqlText(row[GetResourceString(24112)]),
                        SqlText(row[GetResourceString(24132)]),
                        SqlText(row[GetResourceString(24160)]),
                        SqlText(row[GetResourceString(24186)]),
                        SqlText(row[GetResourceString(24210)]),
                        SqlText(row[GetResourceString(24242)]),
                        SqlText(row[GetResourceString(24266)]),
                        SqlText(row[GetResourceString(24302)]),
                        SqlText(row[GetResourceString(24344)]),
                        SqlText(row[GetResourceString(20880)]),
                        SqlText(row[GetResourceString(20904)]),
                        SqlText(row[GetResourceString(20948)]),
                        SqlText(row[GetResourceString(24376)]),
                        SqlText(row[GetResourceString(24402)]),
                        0,
                        0,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        0 });
                    try
                    {
                        Al.Add(tStrSql);
                        // A full batch is flushed as soon as BatchSize statements are queued.
                        if (Al.Count == BatchSize)
                        {
                            RunSqlTransaction(Op1, Al);
                            this.m_Count += Al.Count;
                            statusLabel.Invoke(statusCallback, new object[] { m_Count + GetResourceString(28926) + totalRecords.ToString() });
                            Al.Clear();
                        }
                        // Uses the same remainder test as the customer import. For example, 7 rows
                        // with a BatchSize of 10 give a remainder of 7 and a boundary of 0, so the
                        // single batch is flushed at i = 6.
                        if (Al.Count == mData.Rows.Count % BatchSize && i >= mData.Rows.Count / BatchSize * BatchSize)
                        {
                            RunSqlTransaction(Op1, Al);
                            this.m_Count += Al.Count;
                            statusLabel.Invoke(statusCallback, new object[] { m_Count + GetResourceString(28926) + totalRecords.ToString() });
                            Al.Clear();
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // The failed account batch is logged and discarded, and the loop moves to
                        // the next row.
                        WriteLogEntry(e.Message + GetResourceString(32162));
                        Al.Clear();
                    }
                    i = i + 1;
                }
            }
            catch (Exception e)
            {
                // The last built account statement is logged with the error. Anything still queued
                // is then tried once more.
                WriteLogEntry(e.Message + tStrSql);
                if (Al.Count > 0)
                {
                    try
                    {
                        RunSqlTransaction(Op1, Al);
                        this.m_Count += Al.Count;
                    }
                    catch (Exception ex)
                    {
                        WriteLogEntry(ex.Message + GetResourceString(32162));
                    }
                }
            }
        }

        /// <summary>
        /// Doubles every single quote, which is the usual way to place text inside a single-quoted
        /// SQL literal. For example, O'Brien becomes O''Brien. A DBNull column value turns into an
        /// empty string through its ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return value.ToString().Replace("'", "''");
        }
    }
}
