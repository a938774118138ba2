/*
 * Builds one SQL statement per DataTable row by filling a looked-up format string with that row's
 * values. The statements go to the database in batches of at most 500 through SaveBatch, which
 * adds each batch to the shared m_Count and shows progress against totalRecords.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Customerinfo.operateHelp;
namespace Customerinfo
{
    public partial class Form1 : Form
    { 
        #region  USBL

        /// <summary>
        /// Lookup keys for the 40 text columns, in the order they fill format slots 1 to 40.
        /// </summary>
        private static readonly int[] ColumnKeys = new int[]
        {
            20310, 23770, 20350, 23790, 23812, 23842, 23882, 20464, 23912, 20972,
            20992, 23930, 23954, 20368, 20424, 20438, 20454, 20482, 20494, 20926,
            20934, 23986, 24014, 24034, 24054, 24088, 24112, 24132, 24160, 24186,
            24210, 24242, 24266, 24302, 24344, 20880, 20904, 20948, 24376, 24402
        };

        private void ProcessRows2(DataTable dt)
        {
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            dbOperate dao = new dbOperate(connectionString3, (string)LookupString(774));
            ArrayList arrayList = new ArrayList();

            int i = 0;
            bool continue0 = i < dt.Rows.Count;
            while (continue0)
            {
                DataRow row = dt.Rows[i];
                // Slot 0 holds the parsed integer column, slots 1 to 40 hold the escaped text
                // columns, and slots 41 to 43 are fixed zeros.
                object[] values = new object[44];
                values[0] = int.Parse(row[(string)LookupString(23754)].ToString());
                for (int c = 0; c < ColumnKeys.Length; c++)
                {
                    values[c + 1] = EscapeSql(row[(string)LookupString(ColumnKeys[c])].ToString());
                }
                values[41] = 0;
                values[42] = 0;
                values[43] = 0;
                string sql = string.Format((string)LookupString(21100), values);

                try
                {
                    arrayList.Add(sql);

                    // A table under 500 rows is saved as one batch once every row is queued.
                    if (dt.Rows.Count < 500)
                    {
                        if (arrayList.Count == dt.Rows.Count)
                        {
                            SaveBatch(dao, arrayList, updater);
                            return;
                        }
                    }
                    else
                    {
                        if (arrayList.Count == 500)
                        {
                            SaveBatch(dao, arrayList, updater);
                        }
                        // Flushes the last partial batch. With 1203 rows, batches are saved at i
                        // 499 and 999, and this check fires at i 1202 with 203 queued; the i test
                        // keeps an early list of 203 from matching. An empty table saves nothing.
                        if (dt.Rows.Count % 500 == arrayList.Count && i >= dt.Rows.Count / 500 * 500)
                        {
                            SaveBatch(dao, arrayList, updater);
                            return;
                        }
                    }
                }
                catch (Exception e1)
                {
                    throw new Exception(e1.Message);
                }
                i++;
                continue0 = i < dt.Rows.Count;
            }
        }

        private void SaveBatch(dbOperate dao, ArrayList arrayList, LabelUpdater updater)
        {
            ExecuteSqlTran2(dao, arrayList);
            m_Count += arrayList.Count;
            // Invoke runs the label update on the UI thread.
            statusLabel.Invoke(updater, new object[] { m_Count + (string)LookupString(2996) + totalRecords.ToString() });
            // Clearing after counting lets the caller refill the same list for the next batch.
            arrayList.Clear();
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside its quoted SQL literal.
            return value.Replace("'", "''");
        }
        #endregion
    }
}
