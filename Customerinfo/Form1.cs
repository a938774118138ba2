/*
 * Copies customer data from one database connection to another in three phases and reports
 * progress to a status label. Rows from a first query on db0 each become one formatted SQL
 * statement that runs on db1 on its own. Rows from a second query are formatted the same way and
 * sent to db1 in transactions of BatchSize statements. A bulk set is then read, paged by id when a
 * count read from db0 reaches 100000 or else in one query, and handed to an upload helper.
 * Progress uses the shared fields m_Count and totalRecords, IsFinished is set after the last
 * phase, and any exception reruns the method after ResetEnvironment, up to a retry limit.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        private void ProcessRecords()
        {
            dbOperate db0, db1;
            ObjectCallback callback;
            int i;
            string sqltxt;
            DataTable customerlist;
            int existcount;
            ArrayList sqllist;
            Stopwatch st;
            DataTable importlist;
            long elapsed;
            int lastid;

            #region var
            // In this method's own calls db0 is only queried and db1 only receives statements.
            db0 = new dbOperate(appDirectory, GetResourceString(758));
            db1 = new dbOperate(connectionString, GetResourceString(774));
            // Passed with statusLabel to InvokeOnControl for every progress message below.
            callback = new ObjectCallback(UpdateStatus);
            #endregion

            try
            {
                DataTable dt0 = (DataTable)RunQuery(db0, GetResourceString(790));

                // No batching here: each row's statement runs on db1 by itself before the next row
                // is read.
                for (i = 0; i < GetCollectionCount(GetTableRows(dt0)); i++)
                {
                    object row = GetRowAt(GetTableRows(dt0), i);
                    object[] args = new object[14];
                    args[0] = ToIntValue(GetRowValue(row, GetResourceString(2178)));
                    args[1] = GetRowValue(row, GetResourceString(2186)).ToString();
                    args[2] = ParseIntValue(GetRowValue(row, GetResourceString(2206)).ToString());
                    args[3] = ParseIntValue(GetRowValue(row, GetResourceString(2232)).ToString());
                    args[4] = GetRowValue(row, GetResourceString(2258)).ToString();
                    args[5] = GetRowValue(row, GetResourceString(2284)).ToString();
                    args[6] = GetRowValue(row, GetResourceString(2298)).ToString();
                    args[7] = GetRowValue(row, GetResourceString(2318)).ToString();
                    args[8] = GetRowValue(row, GetResourceString(2338)).ToString();
                    args[9] = GetRowValue(row, GetResourceString(2360)).ToString();
                    args[10] = GetRowValue(row, GetResourceString(2374)).ToString();
                    args[11] = GetRowValue(row, GetResourceString(2396)).ToString();
                    args[12] = GetRowValue(row, GetResourceString(2408)).ToString();
                    args[13] = GetCurrentTime().ToString(GetResourceString(2432));
                    // Only indices 1 to 12 are escaped, and only where the value is a string, so
                    // the integer at index 0 and the timestamp at index 13 pass through unchanged.
                    for (int k = 1; k < 13; k++) if (args[k] is string) args[k] = EscapeSql((string)args[k]);
                    sqltxt = (string)FormatArgs(GetResourceString(1068), args);
                    RunNonQuery(db1, sqltxt);
                }

                customerlist = new DataTable();
                customerlist = (DataTable)RunQuery(db0, GetResourceString(2474));
                existcount = ToIntValue(GetSingleValue(db0, GetResourceString(2934)));
                // The total covers the count already read from db0 plus this list, e.g. 5000
                // existing and 300 listed gives 5300.
                totalRecords = existcount + GetCollectionCount(GetTableRows(customerlist));
                // The first status message always shows 0 against the total.
                InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(0, GetResourceString(2996), totalRecords.ToString()) });

                sqllist = new ArrayList();
                int customercount = GetCollectionCount(GetTableRows(customerlist));
                for (i = 0; i < customercount; i++)
                {
                    object row = GetRowAt(GetTableRows(customerlist), i);
                    object[] args = new object[19];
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
                    args[12] = GetRowValue(row, GetResourceString(4396)).ToString();
                    args[13] = ParseIntValue(GetRowValue(row, GetResourceString(2360)).ToString());
                    args[14] = GetResourceString(4418);
                    args[15] = ToIntValue(GetRowValue(row, GetResourceString(4424)));
                    args[16] = GetCurrentTime().ToString(GetResourceString(2432));
                    args[17] = GetResourceString(4418);
                    args[18] = "";
                    // Indices 14 to 18 are fixed values and are not escaped; the integer at index
                    // 13 is skipped by the string check.
                    for (int k = 1; k < 14; k++) if (args[k] is string) args[k] = EscapeSql((string)args[k]);
                    sqltxt = (string)FormatArgs(GetResourceString(3002), args);
                    AddToList(sqllist, sqltxt);

                    // With BatchSize 1000 and 2500 rows, the list is flushed at i = 999 and i =
                    // 1999; at i = 2499 it holds 500, which equals 2500 % 1000, and i is at least
                    // 2000, so the remainder is flushed and the loop ends.
                    if (customercount >= BatchSize)
                    {
                        if (GetListCount(sqllist) == BatchSize)
                        {
                            RunSqlTransaction(db1, sqllist);
                            m_Count += GetListCount(sqllist);
                            InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            ClearList(sqllist);
                        }
                        // The i check stops a partly filled list from being flushed early just
                        // because its size matches the remainder. When the row count is an exact
                        // multiple of BatchSize this branch never fires, and the loop simply ends
                        // after the last full flush.
                        if (customercount % BatchSize == GetListCount(sqllist) && i >= customercount / BatchSize * BatchSize)
                        {
                            RunSqlTransaction(db1, sqllist);
                            m_Count += GetListCount(sqllist);
                            InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            ClearList(sqllist);
                            break;
                        }
                    }
                    else if (GetListCount(sqllist) == customercount)
                    {
                        RunSqlTransaction(db1, sqllist);
                        m_Count += GetListCount(sqllist);
                        InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                        ClearList(sqllist);
                        break;
                    }
                }

                // Large sets are read in pages keyed on the last id seen instead of in one query.
                if (existcount >= 100000)
                {
                    lastid = 0;
                    do
                    {
                        importlist = new DataTable();
                        // The first page is formatted with lastid 0.
                        sqltxt = (string)FormatArgs(GetResourceString(6470), new object[] { lastid });
                        importlist = (DataTable)RunQuery(db0, sqltxt);
                        if (GetCollectionCount(GetTableRows(importlist)) > 0)
                        {
                            // lastid is taken from the last row's id column, the same column as
                            // args[0] above; an empty page leaves it unchanged.
                            lastid = ToIntValue(GetRowValue(GetRowAt(GetTableRows(importlist), GetCollectionCount(GetTableRows(importlist)) - 1), GetResourceString(2178)));
                        }
                        // Every page, even an empty one, is passed on for upload. The loop
                        // continues only while a page holds at least 100000 rows, so a shorter
                        // page is the last.
                        UploadCustomerRowsBatched(importlist);
                    }
                    while (GetCollectionCount(GetTableRows(importlist)) >= 100000);

                    IsFinished = true;
                    DisposeComponent(importlist);
                }
                else
                {
                    // Only the query time is written to the log; the stopwatch is reset before it
                    // times the import.
                    st = new Stopwatch();
                    StartStopwatch(st);
                    sqltxt = (string)FormatArgs(GetResourceString(4444), new object[0]);
                    importlist = new DataTable();
                    importlist = (DataTable)RunQuery(db0, sqltxt);
                    elapsed = GetElapsedMilliseconds(st);
                    StopStopwatch(st);
                    ResetStopwatch(st);
                    WriteLogEntry(ConcatTwo(GetResourceString(6426), elapsed.ToString()));

                    StartStopwatch(st);
                    ImportTable(importlist, GetResourceString(6462));
                    StopStopwatch(st);
                    elapsed = GetElapsedMilliseconds(st);
                    ResetStopwatch(st);

                    IsFinished = true;
                }
            }
            catch (Exception er)
            {
                // The exception message is logged before any retry.
                WriteLogEntry(ConcatTwo(GetExceptionMessage(er), GetResourceString(8504)));
                retryCount++;
                // The counter is a field and is only incremented here, so the fourth failure shows
                // a message and exits.
                if (retryCount == 4)
                {
                    ShowMessage(GetResourceString(8578));
                    ExitApplication();
                    return;
                }
                ResetEnvironment();
                // The retry runs all phases again from the start, including the row-by-row
                // statements of the first loop.
                ProcessRecords();
            }
        }
    }
}
