/*
 * Copies rows from a source database into a target database, then imports customer data.
 * GenerateReport opens one connection to each side and inserts the first query's rows one
 * statement at a time. It inserts the second query's rows in batched transactions, updating
 * statusLabel through UpdateStatus as each batch commits. Customer rows are then either read in
 * pages keyed on the last row's id or read in one query, depending on a row count. The fields
 * totalRecords, m_Count and IsFinished carry progress and completion state out of the method.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads from the connection built on SourceServerName and writes through the one built on
        /// connectionString, so every query and insert below must keep that split. Any exception
        /// ends the whole run, so IsFinished is only set once every step has completed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateReport()
        {
            var oper = new operateHelp.dbOperate(SourceServerName, GetResourceString(758));
            var oper1 = new operateHelp.dbOperate(connectionString, GetResourceString(774));
            var callback = new ObjectCallback(UpdateStatus);
            try
            {
                // Each row of this result becomes one single-row insert, run immediately rather
                // than batched.
                var dt = (DataTable)RunQuery(oper, GetResourceString(8622));
                string sql;
                for (var i = 0; i < GetCollectionCount(GetTableRows(dt)); i++)
                {
                    object row = GetRowAt(GetTableRows(dt), i);
                    // The positions in args must match the placeholders of the format template
                    // that FormatArgs fills in.
                    var args = new object[14];
                    args[0] = ToIntValue(GetRowValue(row, GetResourceString(2178)));
                    args[1] = GetRowValue(row, GetResourceString(2186)).ToString();
                    args[2] = ParseIntValue(GetRowValue(row, GetResourceString(2206)).ToString());
                    args[3] = ParseIntValue(GetRowValue(row, GetResourceString(2232)).ToString());
                    args[4] = GetRowValue(row, GetResourceString(2258)).ToString();
                    args[5] = GetRowValue(row, GetResourceString(2284)).ToString();
                    args[6] = GetRowValue(row, GetResourceString(2298)).ToString();
                    args[7] = GetRowValue(row, GetResourceString(2318)).ToString();
                    args[8] = GetRowValue(row, GetResourceString(8904)).ToString();
                    args[9] = GetRowValue(row, GetResourceString(2360)).ToString();
                    args[10] = GetRowValue(row, GetResourceString(2374)).ToString();
                    args[11] = GetRowValue(row, GetResourceString(2396)).ToString();
                    args[12] = GetRowValue(row, GetResourceString(2408)).ToString();
                    // Every inserted row is stamped with the time of its own insert, not a shared
                    // start time.
                    args[13] = GetCurrentTime().ToString(GetResourceString(2432));
                    // Only string values are escaped, because the integer values from ToIntValue
                    // and ParseIntValue are placed into the SQL text unquoted.
                    for (var k = 0; k < args.Length; k++)
                    {
                        var s = args[k] as string;
                        if (s != null)
                            args[k] = EscapeSql(s);
                    }
                    sql = (string)FormatArgs(GetResourceString(1068), args);
                    RunNonQuery(oper1, sql);
                }

                var dtData = (DataTable)RunQuery(oper, GetResourceString(8930));
                // The progress total adds this scalar count to the number of rows about to be
                // batched, so the status shows work still to come as well as work done.
                int count = ToIntValue(GetSingleValue(oper, GetResourceString(2934)));
                totalRecords = count + GetCollectionCount(GetTableRows(dtData));
                InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(0, GetResourceString(2996), totalRecords.ToString()) });

                // Holds the insert statements that have not yet been committed; it is cleared
                // after each transaction so that the list never holds more than BatchSize
                // statements.
                var arr = new ArrayList();
                int rowCount = GetCollectionCount(GetTableRows(dtData));
                for (var idx = 0; idx < rowCount; idx++)
                {
                    object row = GetRowAt(GetTableRows(dtData), idx);
                    var args = new object[19];
                    args[0] = ParseIntValue(GetRowValue(row, GetResourceString(2178)).ToString());
                    args[1] = GetRowValue(row, GetResourceString(4306)).ToString();
                    args[2] = ParseIntValue(GetRowValue(row, GetResourceString(2206)).ToString());
                    args[3] = ToIntValue(GetRowValue(row, GetResourceString(2232)));
                    args[4] = GetRowValue(row, GetResourceString(2258)).ToString();
                    args[5] = GetRowValue(row, GetResourceString(2284)).ToString();
                    args[6] = ParseIntValue(GetRowValue(row, GetResourceString(4326)).ToString());
                    args[7] = ToIntValue(GetRowValue(row, GetResourceString(4344)));
                    args[8] = GetRowValue(row, GetResourceString(4362)).ToString();
                    args[9] = GetRowValue(row, GetResourceString(4378)).ToString();
                    args[10] = GetRowValue(row, GetResourceString(2298)).ToString();
                    args[11] = GetRowValue(row, GetResourceString(2318)).ToString();
                    args[12] = GetRowValue(row, GetResourceString(9394)).ToString();
                    args[13] = ParseIntValue(GetRowValue(row, GetResourceString(2360)).ToString());
                    args[14] = GetResourceString(4418);
                    args[15] = ToIntValue(GetRowValue(row, GetResourceString(4424)));
                    args[16] = GetCurrentTime().ToString(GetResourceString(2432));
                    args[17] = GetResourceString(4418);
                    args[18] = "";
                    sql = (string)FormatArgs(GetResourceString(3002), args);
                    AddToList(arr, sql);

                    // For example, with rowCount 2500 and BatchSize 1000, full batches commit at
                    // idx 999 and idx 1999. At idx 2499 the list holds 500 statements, which
                    // equals 2500 % 1000, and idx is at least 2000, so the remainder commits and
                    // the loop exits.
                    if (rowCount >= BatchSize)
                    {
                        if (GetListCount(arr) == BatchSize)
                        {
                            RunSqlTransaction(oper1, arr);
                            // m_Count is added to here but never reset in this method, so the
                            // progress shown continues from whatever value it already held.
                            m_Count += GetListCount(arr);
                            //进度
                            InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            ClearList(arr);
                        }
                        // When rowCount is an exact multiple of BatchSize, the list is empty
                        // whenever this check runs before the last row. The idx bound is then
                        // false, so no empty transaction is run.
                        if (rowCount % BatchSize == GetListCount(arr) && idx >= rowCount / BatchSize * BatchSize)
                        {
                            RunSqlTransaction(oper1, arr);
                            m_Count += GetListCount(arr);
                            InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            ClearList(arr);
                            break;
                        }
                    }
                    else if (GetListCount(arr) == rowCount)
                    {
                        RunSqlTransaction(oper1, arr);
                        m_Count += GetListCount(arr);
                        InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                        ClearList(arr);
                        break;
                    }
                }

                // Above this count, customers are read in pages. Each page's query is formatted
                // with the id of the previous page's last row, starting from 0.
                if (count >= 100000)
                {
                    int lastId = 0;
                    DataTable dtPage;
                    do
                    {
                        sql = (string)FormatValue(GetResourceString(10560), lastId);
                        dtPage = (DataTable)RunQuery(oper, sql);
                        // An empty page leaves lastId unchanged. It still goes to
                        // ImportCustomerRecords, and the loop then ends because its row count is
                        // below the limit.
                        if (GetCollectionCount(GetTableRows(dtPage)) > 0)
                            lastId = ToIntValue(GetRowValue(GetRowAt(GetTableRows(dtPage), GetCollectionCount(GetTableRows(dtPage)) - 1), GetResourceString(2178)));
                        ImportCustomerRecords(dtPage);
                    } while (GetCollectionCount(GetTableRows(dtPage)) >= 100000);
                    IsFinished = true;
                    // Only the last page is disposed here; earlier page tables are replaced
                    // without being disposed.
                    DisposeComponent(dtPage);
                }
                else
                {
                    var stopwatch = new Stopwatch();
                    StartStopwatch(stopwatch);
                    sql = (string)FormatArgs(GetResourceString(9420), new object[0]);
                    // For smaller counts, all customer rows are read in one query and imported in
                    // a single call.
                    var dtCus = (DataTable)RunQuery(oper, sql);
                    StopStopwatch(stopwatch);
                    ResetStopwatch(stopwatch);
                    StartStopwatch(stopwatch);
                    ImportCustomers(dtCus, GetResourceString(6462));
                    StopStopwatch(stopwatch);
                    ResetStopwatch(stopwatch);
                    IsFinished = true;
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged before the user is shown a message. Any inserts
                // or batches already run before the failure are not undone by this handler.
                WriteLogEntry(ConcatTwo(GetExceptionMessage(ex), GetResourceString(11750)));
                ShowMessage(GetResourceString(11828));
            }
        }
    }
}
