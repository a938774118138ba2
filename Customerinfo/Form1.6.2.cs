/*
 * Turns rows of a customer DataTable into SQL statement strings and runs them against the database
 * in batches of up to 500. For each row, both methods fill a values array from columns named by
 * keys passed to LookupString, then fill in a format string fetched the same way. Statements build
 * up in a list. ExecuteSqlTran2 runs the list when it reaches 500 entries, or when the last,
 * shorter batch is complete. After each run the shared m_Count grows, and the status label shows
 * it against totalRecords; failures go to WriteLog.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Customerinfo.operateHelp;
using System.Data.SqlClient;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds 51 placeholder values per statement, but only the first 41 come from the row; the
        /// rest are fixed defaults.
        /// </summary>
        private void ImportRows(DataTable customerDt)
        {
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            DataTable tb_customer = customerDt;
            ArrayList arrList = new ArrayList();
            // A single dbOperate serves every batch run by this call.
            dbOperate dbOP = new dbOperate(this.connectionString3, (string)LookupString(774));
            string strList = "";
            try
            {
                int[] columnKeys =
                {
                    20310, 23770, 20350, 23790, 23812, 23842, 23882, 20464, 23912, 20972,
                    20992, 23930, 23954, 20368, 20424, 20438, 20454, 20482, 20494, 20926,
                    20934, 23986, 24014, 24034, 24054, 24088, 24112, 24132, 24160, 24186,
                    24210, 24242, 24266, 24302, 24344, 20880, 20904, 20948, 24376, 24402
                };

                for (int j = 0; j < tb_customer.Rows.Count; j++)
                {
                    DataRow row = tb_customer.Rows[j];
                    object[] values = new object[51];
                    // Slot 0 holds the row's key parsed as an integer. Slots 1 to 40 follow
                    // columnKeys in order, so reordering that array shifts every placeholder in
                    // the format string.
                    values[0] = ParseInt(row[(string)LookupString(23754)].ToString());
                    for (int k = 0; k < columnKeys.Length; k++)
                    {
                        // Each single quote in the column text is doubled before the value is
                        // placed into the statement text.
                        values[k + 1] = row[(string)LookupString(columnKeys[k])].ToString().Replace("'", "''");
                    }
                    // Slots 41 to 50 are constants: three zeros, six empty strings and a final
                    // zero.
                    values[41] = 0;
                    values[42] = 0;
                    values[43] = 0;
                    values[44] = "";
                    values[45] = "";
                    values[46] = "";
                    values[47] = "";
                    values[48] = "";
                    values[49] = "";
                    values[50] = 0;
                    strList = string.Format((string)LookupString(29010), values);

                    try
                    {
                        arrList.Add(strList);

                        // A full batch runs as soon as the 500th statement is added, and the list
                        // is then emptied for the next batch.
                        if (arrList.Count == 500)
                        {
                            ExecuteSqlTran2(dbOP, arrList);
                            m_Count += arrList.Count;
                            // Invoke runs ShowStatus on the label's UI thread, showing m_Count and
                            // totalRecords joined by a looked-up separator.
                            statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                            arrList.Clear();
                        }
                        else
                        {
                            // Runs the last, shorter batch. With 1203 rows, full batches run at j
                            // = 499 and j = 999, and the remainder is 203. The list reaches 203 at
                            // j = 1202, which is at least 1000, so the batch runs and the loop
                            // ends. When the row count is a multiple of 500, the remainder is 0
                            // and only full batches run.
                            if (arrList.Count == tb_customer.Rows.Count % 500 && j >= tb_customer.Rows.Count / 500 * 500)
                            {
                                ExecuteSqlTran2(dbOP, arrList);
                                m_Count += arrList.Count;
                                statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                                arrList.Clear();
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A batch that throws is logged and dropped, so its rows never reach
                        // m_Count and the loop goes on with an empty list.
                        WriteLog(string.Concat(ex.Message, LookupString(32162)));
                        arrList.Clear();
                    }
                }

            }
            catch (Exception)
            {
                // Errors outside the batch block, such as a missing column or a failed parse, stop
                // the import and log the last statement built.
                WriteLog(strList);
            }
        }

        /// <summary>
        /// Uses the same batching as ImportRows, but with 41 placeholders that are all taken from
        /// the row.
        /// </summary>
        private void ImportRowsForType(DataTable customerDt, string nStr)
        {
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            DataTable tb_customer = customerDt;
            ArrayList arrList = new ArrayList();
            dbOperate dbOP = new dbOperate(this.connectionString3, (string)LookupString(774));
            string strList = "";
            try
            {
                int[] columnKeys =
                {
                    20310, 20330, 20350, 20368, 20386, 20406, 20424, 20438, 20454, 20464,
                    20482, 20494, 20508, 20526, 20544, 20570, 20586, 20604, 20634, 20672,
                    20710, 20738, 20770, 20796, 20812, 20836, 20852, 20864, 20880, 20904,
                    20926, 20934, 20948, 20972, 20992
                };

                for (int j = 0; j < tb_customer.Rows.Count; j++)
                {
                    DataRow row = tb_customer.Rows[j];
                    object[] values = new object[41];
                    // Slot 0 is the parsed key; slots 1 to 35 take the quote-doubled text of the
                    // columns in columnKeys.
                    values[0] = ParseInt(row[(string)LookupString(20294)].ToString());
                    for (int k = 0; k < columnKeys.Length; k++)
                    {
                        values[k + 1] = row[(string)LookupString(columnKeys[k])].ToString().Replace("'", "''");
                    }
                    // Slots 36 to 38 go through ParseNumber, while slots 39 and 40 are copied as
                    // raw text without quote doubling.
                    values[36] = ParseNumber(row[(string)LookupString(21004)].ToString());
                    values[37] = ParseNumber(row[(string)LookupString(21016)].ToString());
                    values[38] = ParseNumber(row[(string)LookupString(21036)].ToString());
                    values[39] = row[(string)LookupString(21056)].ToString();
                    values[40] = row[(string)LookupString(21076)].ToString();
                    strList = string.Format((string)LookupString(17836), values);

                    try
                    {
                        arrList.Add(strList);

                        if (arrList.Count == 500)
                        {
                            ExecuteSqlTran2(dbOP, arrList);
                            m_Count += arrList.Count;
                            statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                            arrList.Clear();
                        }
                        else
                        {
                            if (arrList.Count == tb_customer.Rows.Count % 500 && j >= tb_customer.Rows.Count / 500 * 500)
                            {
                                ExecuteSqlTran2(dbOP, arrList);
                                m_Count += arrList.Count;
                                statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                                arrList.Clear();
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike ImportRows, this log entry also includes the last statement
                        // built.
                        WriteLog(string.Concat(ex.Message, LookupString(32232), strList));
                        arrList.Clear();
                    }
                }

            }
            catch (Exception)
            {
                WriteLog(strList);
            }
        }
    }
}
