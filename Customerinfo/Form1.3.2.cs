/*
 * Copies customer data from one database to another and reports progress on a status label.
 * Queries run on `cdb` and statements built from their rows run on `ddb`. A first query sends one
 * statement per row. A second query's rows run in transactions of up to 500. A last step either
 * pages through a large set by id or imports one result table. On any exception the method logs,
 * counts errors, calls `killProThread` (which reshuffles files, starts a process and waits for a
 * named process to end), then calls itself again. `totalRecords`, `m_Count`, `errorCount` and
 * `isFinished` are form fields set along the way.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Customerinfo.operateHelp;


namespace Customerinfo
{
	public partial class Form1 : Form
	{
        #region insert

        /// <summary>
        /// `m_Count` and `errorCount` are not reset here, so after a recursive retry progress keeps
        /// adding to the earlier count and errors accumulate across attempts.
        /// </summary>
        private void ExportCustomerData()
		{
            // `cdb` is only read from (`ExecuteQuery2`, `GetSingle2`) and `ddb` is only written to
            // (`ExecuteSql2`, `ExecuteSqlTran2`).
            dbOperate cdb = new dbOperate(connectionString2, (string)LookupString(758));
            dbOperate ddb = new dbOperate(connectionString3, (string)LookupString(774));
            // The `updater` delegate is passed with `statusLabel` to `InvokeOnControl` for every
            // progress message below.
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            try
            {
                DataTable cd = (DataTable)ExecuteQuery2(cdb, LookupString(8622));
                for (int i = 0; i < GetCollectionCount(GetRows(cd)); i++)
                {
                    object row = GetRowAt(GetRows(cd), i);
                    object binSQL = LookupString(1068);
                    // Fourteen slots fill the placeholders of the template in `binSQL`; slot 13 is
                    // the current time in a fixed format.
                    object[] argList_ = new object[14];
                    argList_[0] = ToInt32(GetRowValue(row, LookupString(2178)));
                    argList_[1] = GetRowValue(row, LookupString(2186)).ToString();
                    argList_[2] = ParseInt(GetRowValue(row, LookupString(2206)).ToString());
                    argList_[3] = ParseInt(GetRowValue(row, LookupString(2232)).ToString());
                    argList_[4] = GetRowValue(row, LookupString(2258)).ToString();
                    argList_[5] = GetRowValue(row, LookupString(2284)).ToString();
                    argList_[6] = GetRowValue(row, LookupString(2298)).ToString();
                    argList_[7] = GetRowValue(row, LookupString(2318)).ToString();
                    argList_[8] = GetRowValue(row, LookupString(8904)).ToString();
                    argList_[9] = GetRowValue(row, LookupString(2360)).ToString();
                    argList_[10] = GetRowValue(row, LookupString(2374)).ToString();
                    argList_[11] = GetRowValue(row, LookupString(2396)).ToString();
                    argList_[12] = GetRowValue(row, LookupString(2408)).ToString();
                    argList_[13] = GetNow().ToString((string)LookupString(2432));
                    // Only slots 1 to 12 are escaped, and the `is string` check skips values that
                    // `ParseInt` produced as non-strings; slot 0 and the timestamp in slot 13 are
                    // inserted unescaped.
                    for (int k = 1; k < 13; k++) if (argList_[k] is string) argList_[k] = EscapeSql((string)argList_[k]);
                    string strObj = (string)FormatWithArray(binSQL, argList_);
                    ExecuteSql2(ddb, strObj);
                }

                DataTable customer = (DataTable)ExecuteQuery2(cdb, LookupString(8930));
                // `totalRecords` adds a scalar count to the row count of `customer`, e.g. 1200
                // plus 300 rows gives 1500 as the displayed total.
                int count = ToInt32(GetSingle2(cdb, LookupString(2934)));
                totalRecords = count + GetCollectionCount(GetRows(customer));
                // Progress starts at 0 out of `totalRecords`.
                InvokeOnControl(statusLabel, updater, new object[] { ConcatObjects(0, LookupString(2996), totalRecords.ToString()) });

                ArrayList sqlList = new ArrayList();
                int total = GetCollectionCount(GetRows(customer));
                for (int k = 0; k < total; k++)
                {
                    object row = GetRowAt(GetRows(customer), k);
                    object qSqxwb = LookupString(3002);
                    // Slots 14 and 17 share one fixed value, slot 16 is the timestamp, and slot 18
                    // is an empty string; none of these are escaped below.
                    object[] args = new object[19];
                    args[0] = ParseInt(GetRowValue(row, LookupString(2178)).ToString());
                    args[1] = GetRowValue(row, LookupString(4306)).ToString();
                    args[2] = ParseInt(GetRowValue(row, LookupString(2206)).ToString());
                    args[3] = ToInt32(GetRowValue(row, LookupString(2232)));
                    args[4] = GetRowValue(row, LookupString(2258)).ToString();
                    args[5] = GetRowValue(row, LookupString(2284)).ToString();
                    args[6] = ParseInt(GetRowValue(row, LookupString(4326)).ToString());
                    args[7] = ToInt32(GetRowValue(row, LookupString(4344)));
                    args[8] = GetRowValue(row, LookupString(4362)).ToString();
                    args[9] = GetRowValue(row, LookupString(4378)).ToString();
                    args[10] = GetRowValue(row, LookupString(2298)).ToString();
                    args[11] = GetRowValue(row, LookupString(2318)).ToString();
                    args[12] = GetRowValue(row, LookupString(9394)).ToString();
                    args[13] = ParseInt(GetRowValue(row, LookupString(2360)).ToString());
                    args[14] = LookupString(4418);
                    args[15] = ToInt32(GetRowValue(row, LookupString(4424)));
                    args[16] = GetNow().ToString((string)LookupString(2432));
                    args[17] = LookupString(4418);
                    args[18] = "";
                    for (int k = 1; k < 14; k++) if (args[k] is string) args[k] = EscapeSql((string)args[k]);
                    string strObj = (string)FormatWithArray(qSqxwb, args);
                    AddToList(sqlList, strObj);

                    // Batching for large sets, traced with `total` = 1234: the list reaches 500 at
                    // k = 499 and k = 999 and is flushed each time; the remaining 234 are flushed
                    // at k = 1233, because 1234 % 500 = 234 and k ≥ 1000.
                    if (total >= 500)
                    {
                        if (GetListCount(sqlList) == 500)
                        {
                            ExecuteSqlTran2(ddb, sqlList);
                            m_Count += GetListCount(sqlList);
                            InvokeOnControl(statusLabel, updater, new object[] { ConcatObjects(m_Count, LookupString(2996), totalRecords.ToString()) });
                            ClearList(sqlList);
                        }
                        // The `k` bound stops an early flush when the list size happens to equal
                        // the remainder inside a full block, e.g. 234 items at k = 233. When
                        // `total` is a multiple of 500, this never fires and the last full block
                        // is flushed above.
                        if (total % 500 == GetListCount(sqlList) && k >= total / 500 * 500)
                        {
                            ExecuteSqlTran2(ddb, sqlList);
                            m_Count += GetListCount(sqlList);
                            InvokeOnControl(statusLabel, updater, new object[] { ConcatObjects(m_Count, LookupString(2996), totalRecords.ToString()) });
                            ClearList(sqlList);
                            break;
                        }
                    }
                    else if (GetListCount(sqlList) == total)
                    {
                        ExecuteSqlTran2(ddb, sqlList);
                        m_Count += GetListCount(sqlList);
                        InvokeOnControl(statusLabel, updater, new object[] { ConcatObjects(m_Count, LookupString(2996), totalRecords.ToString()) });
                        ClearList(sqlList);
                        break;
                    }
                }

                // Keyset paging: each page query is formatted with `lastId`, the id of the
                // previous page's last row, starting from 0.
                if (count >= 100000)
                {
                    int lastId = 0;
                    DataTable page;
                    do
                    {
                        string pageSql = (string)FormatText(LookupString(16246), lastId);
                        page = (DataTable)ExecuteQuery2(cdb, pageSql);
                        if (GetCollectionCount(GetRows(page)) > 0)
                        {
                            // On an empty page, `lastId` stays unchanged and the empty table is
                            // still passed to `ExportDataTable`, after which the loop ends.
                            lastId = ToInt32(GetRowValue(GetRowAt(GetRows(page), GetCollectionCount(GetRows(page)) - 1), LookupString(2178)));
                        }
                        ExportDataTable(page);
                    }
                    while (GetCollectionCount(GetRows(page)) >= 100000);
                    isFinished = true;
                    // `FinishExport` receives the final page, and `isFinished` is already true
                    // when it is called.
                    FinishExport(page);
                }
                else
                {
                    string strObj = (string)FormatWithArray(LookupString(14914), new object[0]);
                    DataTable data = (DataTable)ExecuteQuery2(cdb, strObj);
                    ImportRowsForType(data, (string)LookupString(6462));
                    isFinished = true;
                }
            }
            catch (Exception e)
            {
                // A retry runs every step again from the first query, including statements already
                // sent to `ddb` before the failure.
                WriteLog(ConcatTwo(GetExceptionMessage(e), LookupString(17628)));
                errorCount++;
                // Only the fourth error shows the message and calls `ExitApplication`; the lines
                // after the `if` still follow in the same path.
                if (errorCount == 4)
                {
                    ShowMessage(LookupString(8578));
                    ExitApplication();
                }
                killProThread();
                ExportCustomerData();
            }
        }
        #endregion

        /// <summary>
        /// Swaps database files next to the startup path, starts an external process and blocks
        /// until no process of a given name remains; on failure it copies the saved file back.
        /// </summary>
        private void killProThread()
        {
            try
            {
                // The target is deleted first, so the following copy writes into an empty path.
                DeleteFile(ConcatFour(GetStartupPath(), LookupString(94), Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(360)));
                CopyFile(ConcatFour(GetStartupPath(), LookupString(94), Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(444)),
                    ConcatFour(GetStartupPath(), LookupString(94), Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(360)));
                DeleteFile(LookupString(17694));
                // The existing file is moved to the fixed path so the catch block can copy it back
                // if a later step throws.
                if (FileExists(ConcatTwo(Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(402))))
                {
                    MoveFile(ConcatTwo(Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(402)), LookupString(17694));
                }

                object startPath;
                // When the startup path ends with the same piece used as a separator above,
                // exactly one trailing character is removed before the executable name is
                // appended.
                if (TextEndsWith(GetStartupPath(), LookupString(94)))
                {
                    startPath = GetSubstring(GetStartupPath(), 0, GetTextLength(GetStartupPath()) - 1);
                }
                else
                {
                    startPath = GetStartupPath();
                }
                StartProcess(ConcatTwo(startPath, LookupString(17716)),
                    ConcatThree(LookupString(17744), Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(17790)));

                Process[] CProcess = (Process[])GetProcessesByName(LookupString(17818));
                // Polls every 500 ms with no timeout, so this thread stays here as long as any
                // process of that name exists.
                while (CProcess.Length > 0)
                {
                    Sleep(500);
                    CProcess = (Process[])GetProcessesByName(LookupString(17818));
                }
            }
            catch (Exception)
            {
                // Restores the file moved aside above; this copy itself is outside any `try`.
                CopyFile(LookupString(17694), ConcatTwo(Customerinfo.operateHelp.ConfigUtil.m_dataBaseName, LookupString(402)));
            }
        }
	}
}
