/*
 * Turns each row of a DataTable into one SQL statement and sends the statements to the database in
 * batches. Each row gives 41 values, read by column names that come from GetResourceString; three
 * are parsed as short values, one by ParseIntValue, and every string value goes through EscapeSql
 * before the values fill a format string. Statements collect in a list, and RunSqlTransaction runs
 * each full batch through one dbOperate. After each batch the shared m_Count grows and the status
 * label shows it against totalRecords.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertCustomerRows(DataTable o)
        {
            // statusLabel.Invoke uses this delegate so UpdateStatus runs on the thread that owns
            // the label.
            ObjectCallback callback = new ObjectCallback(UpdateStatus);
            dbOperate u = new dbOperate(connectionString, GetResourceString(774));
            // Holds the statements of the batch being built. It is cleared after every flush so a
            // statement is never sent twice.
            ArrayList v = new ArrayList();
            for (int w = 0; w < o.Rows.Count; w++)
            {
                DataRow row = o.Rows[w];
                // Slot positions are the placeholder numbers {0} to {40} in the format string.
                // Moving a value changes which column of the statement it fills.
                object[] z = new object[41];
                z[0] = ParseIntValue(row[GetResourceString(20294)].ToString());
                z[1] = row[GetResourceString(20310)].ToString();
                z[2] = row[GetResourceString(20330)].ToString();
                z[3] = row[GetResourceString(20350)].ToString();
                z[4] = row[GetResourceString(20368)].ToString();
                z[5] = row[GetResourceString(20386)].ToString();
                z[6] = row[GetResourceString(20406)].ToString();
                z[7] = row[GetResourceString(20424)].ToString();
                z[8] = row[GetResourceString(20438)].ToString();
                z[9] = row[GetResourceString(20454)].ToString();
                z[10] = row[GetResourceString(20464)].ToString();
                z[11] = row[GetResourceString(20482)].ToString();
                z[12] = row[GetResourceString(20494)].ToString();
                z[13] = row[GetResourceString(20508)].ToString();
                z[14] = row[GetResourceString(20526)].ToString();
                z[15] = row[GetResourceString(20544)].ToString();
                z[16] = row[GetResourceString(20570)].ToString();
                z[17] = row[GetResourceString(20586)].ToString();
                z[18] = row[GetResourceString(20604)].ToString();
                z[19] = row[GetResourceString(20634)].ToString();
                z[20] = row[GetResourceString(20672)].ToString();
                z[21] = row[GetResourceString(20710)].ToString();
                z[22] = row[GetResourceString(20738)].ToString();
                z[23] = row[GetResourceString(20770)].ToString();
                z[24] = row[GetResourceString(20796)].ToString();
                z[25] = row[GetResourceString(20812)].ToString();
                z[26] = row[GetResourceString(20836)].ToString();
                z[27] = row[GetResourceString(20852)].ToString();
                z[28] = row[GetResourceString(20864)].ToString();
                z[29] = row[GetResourceString(20880)].ToString();
                z[30] = row[GetResourceString(20904)].ToString();
                z[31] = row[GetResourceString(20926)].ToString();
                z[32] = row[GetResourceString(20934)].ToString();
                z[33] = row[GetResourceString(20948)].ToString();
                z[34] = row[GetResourceString(20972)].ToString();
                z[35] = row[GetResourceString(20992)].ToString();
                z[36] = ParseShortValue(row[GetResourceString(21004)].ToString());
                z[37] = ParseShortValue(row[GetResourceString(21016)].ToString());
                z[38] = ParseShortValue(row[GetResourceString(21036)].ToString());
                z[39] = row[GetResourceString(21056)].ToString();
                z[40] = row[GetResourceString(21076)].ToString();
                for (int q = 0; q < z.Length; q++)
                {
                    // Only string entries are escaped. The parsed numeric entries go into the
                    // format string unchanged.
                    if (z[q] is string)
                    {
                        z[q] = EscapeSql((string)z[q]);
                    }
                }
                string x = string.Format(GetResourceString(17836), z);
                try
                {
                    v.Add(x);
                    // Tables with at least BatchSize rows are sent in full batches plus one
                    // remainder batch. Smaller tables are sent as a single batch.
                    if (o.Rows.Count >= BatchSize)
                    {
                        if (v.Count == BatchSize)
                        {
                            RunSqlTransaction(u, v);
                            m_Count += v.Count;
                            statusLabel.Invoke(callback, new object[] { string.Concat(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            v.Clear();
                        }
                        // This flushes the remainder once the rows past the last full batch are
                        // all queued. With 25 rows and a BatchSize of 10, the batches flush at w=9
                        // and w=19. At w=24 the list holds 5 rows, 25%10 is 5 and 24>=20, so the
                        // last 5 are sent and the method returns. With exactly 20 rows, w never
                        // reaches 20, so the loop ends with nothing left.
                        if (o.Rows.Count % BatchSize == v.Count && w >= o.Rows.Count / BatchSize * BatchSize)
                        {
                            RunSqlTransaction(u, v);
                            m_Count += v.Count;
                            statusLabel.Invoke(callback, new object[] { string.Concat(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                            v.Clear();
                            return;
                        }
                    }
                    else if (v.Count == o.Rows.Count)
                    {
                        RunSqlTransaction(u, v);
                        m_Count += v.Count;
                        statusLabel.Invoke(callback, new object[] { string.Concat(m_Count, GetResourceString(2996), totalRecords.ToString()) });
                        v.Clear();
                        return;
                    }
                }
                catch (Exception y)
                {
                    // The caller gets a plain Exception that carries only the original message.
                    throw new Exception(y.Message);
                }
            }
        }
    }
}
