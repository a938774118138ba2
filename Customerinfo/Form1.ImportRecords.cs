/*
 * Copies customer data from a source database into a destination database, turning each source row
 * into an SQL statement from a resource template. A first table is copied row by row, one
 * statement per row. A second table is queued and written in transactions of BatchSize statements,
 * with a status label showing progress against totalRecords. Accounts are then passed to
 * ImportAccounts, either in pages or in one query, chosen by a scalar count. Any exception is
 * logged and the whole method runs again from the start, until the fourth failure closes the
 * application.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using Customerinfo.operateHelp;
using System.Collections;
using NPOI.HSSF.UserModel;
using System.Diagnostics;
using Newtonsoft.Json;




namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 拷贝客户登记信息
        /// </summary>
        private void ImportRecords()
        {
            // srcdb is used only for reads and desdb only for writes.
            dbOperate srcdb = new dbOperate(SourceServerName, GetResourceString(758));
            dbOperate desdb = new dbOperate(connectionString, GetResourceString(774));
            ObjectCallback callback = new ObjectCallback(UpdateStatus);
            try
            {
                string strsql;
                // Each row of this first table becomes its own statement and runs at once, outside
                // any transaction, so an earlier failure leaves the rows already written in place.
                DataTable dtsrc = (DataTable)RunQuery(srcdb, GetResourceString(8622));
                for (int i = 0; i < GetCollectionCount(GetTableRows(dtsrc)); i++)
                {
                    object row = GetRowAt(GetTableRows(dtsrc), i);
                    object[] args = new object[]
                    {
                        ToIntValue(GetRowValue(row, GetResourceString(2178))),
                        SqlText(GetRowValue(row, GetResourceString(2186))),
                        ParseIntValue(GetRowValue(row, GetResourceString(2206)).ToString()),
                        ParseIntValue(GetRowValue(row, GetResourceString(2232)).ToString()),
                        SqlText(GetRowValue(row, GetResourceString(2258))),
                        SqlText(GetRowValue(row, GetResourceString(2284))),
                        SqlText(GetRowValue(row, GetResourceString(2298))),
                        SqlText(GetRowValue(row, GetResourceString(2318))),
                        SqlText(GetRowValue(row, GetResourceString(8904))),
                        SqlText(GetRowValue(row, GetResourceString(2360))),
                        SqlText(GetRowValue(row, GetResourceString(2374))),
                        SqlText(GetRowValue(row, GetResourceString(2396))),
                        SqlText(GetRowValue(row, GetResourceString(2408))),
                        GetCurrentTime().ToString(GetResourceString(2432))
                    };
                    strsql = (string)FormatArgs(GetResourceString(1068), args);
                    RunNonQuery(desdb, strsql);
                }

                DataTable dtsrccustomerinfo = (DataTable)RunQuery(srcdb, GetResourceString(8930));
                // count is used twice: it is added to the row count for the progress total, and it
                // chooses between paged and single-query account import below.
                int count = ToIntValue(GetSingleValue(srcdb, GetResourceString(2934)));
                totalRecords = count + GetCollectionCount(GetTableRows(dtsrccustomerinfo));
                // The label starts at zero of totalRecords, and m_Count advances it after each
                // committed batch.
                InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(0, GetResourceString(2996), totalRecords.ToString()) });

                ArrayList array = new ArrayList();
                for (int j = 0; j < GetCollectionCount(GetTableRows(dtsrccustomerinfo)); j++)
                {
                    object row = GetRowAt(GetTableRows(dtsrccustomerinfo), j);
                    object[] args = new object[]
                    {
                        ParseIntValue(GetRowValue(row, GetResourceString(2178)).ToString()),
                        SqlText(GetRowValue(row, GetResourceString(4306))),
                        ParseIntValue(GetRowValue(row, GetResourceString(2206)).ToString()),
                        ToIntValue(GetRowValue(row, GetResourceString(2232))),
                        SqlText(GetRowValue(row, GetResourceString(2258))),
                        SqlText(GetRowValue(row, GetResourceString(2284))),
                        ParseIntValue(GetRowValue(row, GetResourceString(4326)).ToString()),
                        ToIntValue(GetRowValue(row, GetResourceString(4344))),
                        SqlText(GetRowValue(row, GetResourceString(4362))),
                        SqlText(GetRowValue(row, GetResourceString(4378))),
                        SqlText(GetRowValue(row, GetResourceString(2298))),
                        SqlText(GetRowValue(row, GetResourceString(2318))),
                        SqlText(GetRowValue(row, GetResourceString(9394))),
                        ParseIntValue(GetRowValue(row, GetResourceString(2360)).ToString()),
                        GetResourceString(4418),
                        ToIntValue(GetRowValue(row, GetResourceString(4424))),
                        GetCurrentTime().ToString(GetResourceString(2432)),
                        GetResourceString(4418),
                        ""
                    };
                    strsql = (string)FormatArgs(GetResourceString(3002), args);
                    AddToList(array, strsql);

                    int rowCount = GetCollectionCount(GetTableRows(dtsrccustomerinfo));
                    // With at least BatchSize rows, full batches flush as they fill and the
                    // remainder flushes on the last row. For example, with 250 rows and BatchSize
                    // 100, flushes happen at j=99 and j=199, then the 50 leftover rows flush at
                    // j=249, where 250 % 100 equals the list count and j is not below 200.
                    if (rowCount >= BatchSize)
                    {
                        if (GetListCount(array) == BatchSize)
                        {
                            RunSqlTransaction(desdb, array);
                            m_Count += GetListCount(array);
                            InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            ClearList(array);
                        }
                        // The j check stops an early flush when the list size happens to equal the
                        // remainder inside an earlier batch (50 rows at j=49 in the example). With
                        // an exact multiple such as 200, the last full flush empties the list and
                        // the loop ends without this branch.
                        if (rowCount % BatchSize != GetListCount(array) || j < rowCount / BatchSize * BatchSize)
                            continue;
                        RunSqlTransaction(desdb, array);
                        m_Count += GetListCount(array);
                        InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                        ClearList(array);
                        break;
                    }
                    else
                    {
                        // With fewer than BatchSize rows, all statements go into one transaction
                        // once the list holds every row.
                        if (GetListCount(array) != rowCount)
                            continue;
                        RunSqlTransaction(desdb, array);
                        m_Count += GetListCount(array);
                        InvokeOnControl(statusLabel, callback, new object[] { ConcatThree(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                        ClearList(array);
                        break;
                    }
                }

                if (count >= 100000)
                {
                    // lastId starts at 0 and then takes the identifier column of the previous
                    // page's last row, which is formatted into the next page query.
                    int lastId = 0;
                    DataTable dtpage;
                    do
                    {
                        strsql = (string)FormatValue(GetResourceString(13336), lastId);
                        dtpage = (DataTable)RunQuery(srcdb, strsql);
                        // An empty page leaves lastId unchanged, and ImportAccounts is still
                        // called with the empty table.
                        if (GetCollectionCount(GetTableRows(dtpage)) > 0)
                            lastId = ToIntValue(GetRowValue(GetRowAt(GetTableRows(dtpage), GetCollectionCount(GetTableRows(dtpage)) - 1), GetResourceString(2178)));
                        ImportAccounts(dtpage);
                    }
                    while (GetCollectionCount(GetTableRows(dtpage)) >= 100000);
                    IsFinished = true;
                    DisposeComponent(dtpage);
                }
                else
                {
                    // One stopwatch times the query and the import separately. It is reset between
                    // the two, and each time is logged in milliseconds.
                    Stopwatch watch = new Stopwatch();
                    StartStopwatch(watch);
                    strsql = (string)FormatArgs(GetResourceString(11856), new object[0]);
                    DataTable dtall = (DataTable)RunQuery(srcdb, strsql);
                    long queryTime = GetElapsedMilliseconds(watch);
                    StopStopwatch(watch);
                    ResetStopwatch(watch);
                    WriteLogEntry(ConcatTwo(GetResourceString(6426), queryTime.ToString()));
                    StartStopwatch(watch);
                    ImportAccounts(dtall);
                    StopStopwatch(watch);
                    long importTime = GetElapsedMilliseconds(watch);
                    ResetStopwatch(watch);
                    WriteLogEntry(ConcatTwo(GetResourceString(13310), importTime.ToString()));
                    IsFinished = true;
                }
            }
            catch (Exception e)
            {
                WriteLogEntry(ConcatTwo(GetExceptionMessage(e), GetResourceString(14840)));
                // retryCount is not reset by this method, so failures add up across retries, and
                // the fourth one shows a message and exits.
                retryCount++;
                if (retryCount == 4)
                {
                    ShowMessage(GetResourceString(8578));
                    ExitApplication();
                    return;
                }
                ResetEnvironment();
                // The retry reruns every step, including the row-by-row copy of the first table
                // and the batching that adds to m_Count again.
                ImportRecords();
            }
        }
    }
}
