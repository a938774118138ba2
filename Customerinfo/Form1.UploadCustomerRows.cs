/*
 * Turns the rows of a DataTable into SQL statements and sends them to the database in transactions
 * of BatchSize statements. Each cell is read by a column name looked up from a resource key, has
 * its quotes doubled, and goes into an object array that fills a SQL template taken from
 * resources. Statements collect in an ArrayList, and FlushBatch runs them as one transaction, adds
 * them to m_Count and posts a progress line to the status label. The three upload methods differ
 * in how they fill the last five values, which status text they show, and how they handle errors
 * and small tables.
 */
using System;
using System.Collections;
using System.Data;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resource keys for column positions 0 to 40, whose resource strings give the DataTable
        /// column names that GetCellText reads.
        /// </summary>
        private static readonly int[] CustomerColumnKeys = new int[]
        {
            20294, 20310, 20330, 20350, 20368, 20386, 20406, 20424, 20438, 20454,
            20464, 20482, 20494, 20508, 20526, 20544, 20570, 20586, 20604, 20634,
            20672, 20710, 20738, 20770, 20796, 20812, 20836, 20852, 20864, 20880,
            20904, 20926, 20934, 20948, 20972, 20992, 21004, 21016, 21036, 21056,
            21076
        };

        private string GetCellText(DataTable dataTable, int rowIndex, int column)
        {
            string text = dataTable.Rows[rowIndex][GetResourceString(CustomerColumnKeys[column])].ToString();
            // Doubling single quotes lets the text sit inside quoted SQL literals built by
            // string.Format, so it's becomes it''s.
            return text.Replace("'", "''");
        }

        private object[] BuildRowValues(DataTable dataTable, int rowIndex)
        {
            // Slots 36 to 40 stay null here, and each caller fills them before formatting.
            object[] values = new object[41];
            // Column 0 must parse as an int. Non-numeric text throws FormatException before the
            // row is queued.
            values[0] = int.Parse(GetCellText(dataTable, rowIndex, 0));
            for (int column = 1; column < 36; column++)
            {
                values[column] = GetCellText(dataTable, rowIndex, column);
            }
            return values;
        }

        private static bool IsLastPartialBatch(DataTable dataTable, ArrayList sqlList, int rowIndex)
        {
            int rowCount = dataTable.Rows.Count;
            // Example with a batch size of 100 and 250 rows: the remainder is 50 and the threshold
            // is 200, so the flush fires at row 249 when 50 statements are waiting. The row check
            // stops an earlier partial list of the same size from matching. With 80 rows the
            // threshold is 0, so all 80 go out at row 79.
            return sqlList.Count == rowCount % BatchSize && rowIndex >= rowCount / BatchSize * BatchSize;
        }

        private void ShowUploadProgress(ObjectCallback callback, int statusKey)
        {
            // Invoke runs the callback on the thread that owns the label, so it can be called from
            // another thread.
            statusLabel.Invoke(callback, new object[] { string.Concat(m_Count, GetResourceString(statusKey), totalRecords.ToString()) });
        }

        private void FlushBatch(dbOperate operate, ArrayList sqlList, ObjectCallback callback, int statusKey)
        {
            // The list is counted before it is cleared. If the transaction throws, m_Count and the
            // list stay as they were.
            RunSqlTransaction(operate, sqlList);
            m_Count += sqlList.Count;
            ShowUploadProgress(callback, statusKey);
            sqlList.Clear();
        }

        private void UploadCustomerRows(DataTable dataTable, String catalog)
        {
            ObjectCallback updateCallback = new ObjectCallback(UpdateStatus);
            dbOperate operate = new dbOperate(connectionString, GetResourceString(774));
            ArrayList sqlList = new ArrayList();
            string sql = "";
            try
            {
                for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                {
                    object[] values = BuildRowValues(dataTable, rowIndex);
                    // Here columns 36 to 38 are read from the table and must parse as short. A
                    // failure throws outside the inner try and reaches the outer catch.
                    for (int column = 36; column <= 38; column++)
                    {
                        values[column] = short.Parse(GetCellText(dataTable, rowIndex, column));
                    }
                    values[39] = GetCellText(dataTable, rowIndex, 39);
                    values[40] = GetCellText(dataTable, rowIndex, 40);
                    sql = string.Format(GetResourceString(17836), values);
                    // A failed queue or flush is logged with the statement and clears the whole
                    // pending batch. The loop then goes on with the next row.
                    try
                    {
                        sqlList.Add(sql);
                        if (sqlList.Count == BatchSize)
                        {
                            FlushBatch(operate, sqlList, updateCallback, 28926);
                        }
                        if (IsLastPartialBatch(dataTable, sqlList, rowIndex))
                        {
                            FlushBatch(operate, sqlList, updateCallback, 28926);
                            // When the row count is an exact multiple of BatchSize, the last full
                            // flush empties the list and the loop ends without this return.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLogEntry(string.Concat(ex.Message, GetResourceString(32232), sql));
                        sqlList.Clear();
                    }
                }
            }
            catch (Exception)
            {
                // sql still holds the last statement formatted before the failure, or is empty if
                // the first row failed.
                WriteLogEntry(sql);
                throw;
            }
        }

        private void UploadCustomerRowsBatched(DataTable dataTable)
        {
            ObjectCallback updateCallback = new ObjectCallback(UpdateStatus);
            dbOperate operate = new dbOperate(connectionString, GetResourceString(774));
            ArrayList sqlList = new ArrayList();
            for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                object[] values = BuildRowValues(dataTable, rowIndex);
                // This variant does not read cells 36 to 40. It sends zeros and empty strings
                // instead.
                values[36] = 0;
                values[37] = 0;
                values[38] = 0;
                values[39] = "";
                values[40] = "";
                string sql = string.Format(GetResourceString(17836), values);
                try
                {
                    sqlList.Add(sql);
                    if (dataTable.Rows.Count >= BatchSize)
                    {
                        if (sqlList.Count == BatchSize)
                        {
                            FlushBatch(operate, sqlList, updateCallback, 2996);
                        }
                        if (IsLastPartialBatch(dataTable, sqlList, rowIndex))
                        {
                            FlushBatch(operate, sqlList, updateCallback, 2996);
                            return;
                        }
                    }
                    else if (sqlList.Count == dataTable.Rows.Count)
                    {
                        FlushBatch(operate, sqlList, updateCallback, 2996);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is carried into the new exception.
                    throw new Exception(ex.Message);
                }
            }
        }

        // Called as ImportTable by Form1.cs; Form1.Designer.cs holds it as ImportFilteredRecords.
        private void ImportTable(DataTable dataTable, string catalog)
        {
            // Same steps as UploadCustomerRowsBatched but with status key 28926. Small tables are
            // flushed through IsLastPartialBatch, whose threshold is 0 for them. An empty table
            // sends nothing and shows no status.
            ObjectCallback updateCallback = new ObjectCallback(UpdateStatus);
            dbOperate operate = new dbOperate(connectionString, GetResourceString(774));
            ArrayList sqlList = new ArrayList();
            for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                object[] values = BuildRowValues(dataTable, rowIndex);
                values[36] = 0;
                values[37] = 0;
                values[38] = 0;
                values[39] = "";
                values[40] = "";
                string sql = string.Format(GetResourceString(17836), values);
                try
                {
                    sqlList.Add(sql);
                    if (sqlList.Count == BatchSize)
                    {
                        FlushBatch(operate, sqlList, updateCallback, 28926);
                    }
                    if (IsLastPartialBatch(dataTable, sqlList, rowIndex))
                    {
                        FlushBatch(operate, sqlList, updateCallback, 28926);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
    }
}
