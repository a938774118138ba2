/*
 * Builds one SQL insert statement per DataTable row, for customers or for customer records, and
 * runs them in batches of up to BatchSize. ImportCustomers and ImportCustomerRecords share the
 * same flow: BuildInsertArgs fills a resource format string, and FlushBatch executes the collected
 * list. FlushBatch also adds to m_Count, posts the running total to statusLabel through Invoke and
 * empties the list for reuse.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Utils;



namespace Customerinfo
{
    /// <summary>
    /// 主窗体    
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        private const int BatchSize = 500;

        /// <summary>
        /// Resource ids of the text-column names, in the order the customer insert format expects;
        /// 40 entries give 44 format arguments.
        /// </summary>
        private static readonly int[] s_CustomColumnIds = new int[]
        {
            20310, 23770, 20350, 23790, 23812, 23842, 23882, 20464, 23912, 20972,
            20992, 23930, 23954, 20368, 20424, 20438, 20454, 20482, 20494, 20926,
            20934, 23986, 24014, 24034, 24054, 24088, 24112, 24132, 24160, 24186,
            24210, 24242, 24266, 24302, 24344, 20880, 20904, 20948, 24376, 24402
        };

        /// <summary>
        /// Same for the record insert format; 34 entries give 38 format arguments.
        /// </summary>
        private static readonly int[] s_CustomRecordColumnIds = new int[]
        {
            20310, 20330, 20350, 20368, 20386, 20406, 20424, 20438, 20454, 20464,
            20482, 20494, 20508, 20526, 20544, 20570, 20586, 20604, 20634, 20672,
            20710, 20738, 20770, 21056, 20880, 20904, 20926, 26670, 20934, 20948,
            23912, 20972, 20992, 26680
        };

        private void ImportCustomers(System.Data.DataTable dt)
        {
            int nRecordcount = dt.Rows.Count;//dt数据行数
            ObjectCallback r = new ObjectCallback(UpdateStatus); //新建委托       
            Customerinfo.operateHelp.dbOperate sqlhelp = new Customerinfo.operateHelp.dbOperate(connectionString, GetResourceString(774));
            System.Collections.ArrayList alstr = new System.Collections.ArrayList();//alstr用来保存拼接数   
            for(int i=0; i<nRecordcount; i++)
            {
                //循环拼接insert语句
                string sqlsrstr = string.Format(GetResourceString(21100), BuildInsertArgs(dt.Rows[i], 23754, s_CustomColumnIds));
                try
                {
                    alstr.Add(sqlsrstr);
                    // Example with 1200 rows: flushes happen at 500 and 1000 rows; the remainder
                    // is 200, so the last 200 are flushed once the index reaches 1000 or more and
                    // the list holds 200. With an exact multiple such as 1000, the second test
                    // never matches and the loop simply ends with the list already empty.
                    if (nRecordcount >= BatchSize)
                    {
                        if (alstr.Count == BatchSize)
                        {
                            FlushBatch(sqlhelp, alstr, r);
                        }
                        if (nRecordcount % BatchSize == alstr.Count && i >= nRecordcount / BatchSize * BatchSize)
                        {
                            FlushBatch(sqlhelp, alstr, r);
                            return;
                        }
                    }
                    else if (alstr.Count == nRecordcount)
                    {
                        FlushBatch(sqlhelp, alstr, r);
                        return;
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        /// <summary>
        /// 将DATATABLE的数据批量插入到数据库，规则根据数据行数和500取余和批量相同进行批量执行
        /// </summary>
        private void ImportCustomerRecords(System.Data.DataTable o)
        {
            int rowCount = o.Rows.Count;
            ObjectCallback callback = new ObjectCallback(UpdateStatus);
            Customerinfo.operateHelp.dbOperate sqlhelp = new Customerinfo.operateHelp.dbOperate(
                                    connectionString, GetResourceString(774));
            System.Collections.ArrayList sqlList = new System.Collections.ArrayList();
            int rowIndex = 0;
            while (rowIndex < rowCount)
            {
                string sql = string.Format(GetResourceString(24426), BuildInsertArgs(o.Rows[rowIndex], 20294, s_CustomRecordColumnIds));
                try
                {
                    sqlList.Add(sql);
                    // Same batching rule as ImportCustomers, written as a while loop.
                    if (rowCount >= BatchSize)
                    {
                        if (sqlList.Count == BatchSize)
                        {
                            FlushBatch(sqlhelp, sqlList, callback);
                        }
                        if (rowCount % BatchSize == sqlList.Count && rowIndex >= rowCount / BatchSize * BatchSize)
                        {
                            FlushBatch(sqlhelp, sqlList, callback);
                            return;
                        }
                    }
                    else if (sqlList.Count == rowCount)
                    {
                        FlushBatch(sqlhelp, sqlList, callback);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Index 0 is the parsed integer id, which throws on non-numeric text before the caller's
        /// try. The column values follow in order, and the last three arguments are fixed zeros.
        /// </summary>
        private object[] BuildInsertArgs(System.Data.DataRow row, int idColumnId, int[] columnIds)
        {
            object[] args = new object[columnIds.Length + 4];
            args[0] = int.Parse(row[GetResourceString(idColumnId)].ToString());
            for (int k = 0; k < columnIds.Length; k++)
            {
                args[k + 1] = EscapeSql(row[GetResourceString(columnIds[k])].ToString());
            }
            args[columnIds.Length + 1] = 0;
            args[columnIds.Length + 2] = 0;
            args[columnIds.Length + 3] = 0;
            return args;
        }

        private void FlushBatch(Customerinfo.operateHelp.dbOperate sqlhelp, System.Collections.ArrayList sqlList, ObjectCallback callback)
        {
            // If this throws, m_Count is not advanced and the list keeps its statements.
            sqlhelp.ExecuteSqlTran(sqlList);
            // m_Count is never reset here, so the total keeps growing across both imports.
            m_Count += sqlList.Count;
            // The callback goes through Invoke, so UpdateStatus runs on the thread that owns the
            // label.
            statusLabel.Invoke(callback, new object[] { string.Concat(m_Count, GetResourceString(2996), totalRecords.ToString()) });
            sqlList.Clear();
        }

        private static string EscapeSql(string value)
        {
            // Doubles quotes so values fit inside quoted SQL literals, e.g. O'Brien becomes
            // O''Brien.
            return value.Replace("'", "''");
        }
    }
}
