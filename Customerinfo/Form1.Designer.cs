using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
namespace Customerinfo
{
    partial class Form1
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportRecordsInBatches(DataTable dt)
        {
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            operateHelp.dbOperate dh = new operateHelp.dbOperate(connectionString3, (string)LookupString(774));
            ArrayList arrayList = new ArrayList();
            int[] columnKeys = { 20310, 20330, 20350, 20368, 20386, 20406, 20424, 20438, 20454, 20464, 20482, 20494, 20508, 20526, 20544, 20570, 20586, 20604, 20634, 20672, 20710, 20738, 20770, 20796, 20812, 20836, 20852, 20864, 20880, 20904, 20926, 20934, 20948, 20972, 20992 };

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                object[] values = new object[41];
                values[0] = int.Parse(row[(string)LookupString(20294)].ToString());
                for (int k = 0; k < columnKeys.Length; k++)
                {
                    values[k + 1] = row[(string)LookupString(columnKeys[k])].ToString().Replace("'", "''");
                }
                values[36] = 0;
                values[37] = 0;
                values[38] = 0;
                values[39] = "";
                values[40] = "";
                string sql = string.Format((string)LookupString(17836), values);

                try
                {
                    arrayList.Add(sql);
                    if (dt.Rows.Count >= 500)
                    {
                        if (arrayList.Count == 500)
                        {
                            dh.ExecuteSqlTran2(arrayList);
                            m_Count = m_Count + arrayList.Count;
                            statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(2996), totalRecords.ToString()) });
                            arrayList.Clear();
                        }

                        if (arrayList.Count == dt.Rows.Count % 500 && i >= dt.Rows.Count / 500 * 500)
                        {
                            dh.ExecuteSqlTran2(arrayList);
                            m_Count = m_Count + arrayList.Count;
                            statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(2996), totalRecords.ToString()) });
                            arrayList.Clear();
                            return;
                        }
                    }
                    else if (arrayList.Count == dt.Rows.Count)
                    {
                        dh.ExecuteSqlTran2(arrayList);
                        m_Count = m_Count + arrayList.Count;
                        statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(2996), totalRecords.ToString()) });
                        arrayList.Clear();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ImportFilteredRecords(DataTable dt, string sa)
        {
            LabelUpdater updater = new LabelUpdater(ShowStatus);
            operateHelp.dbOperate dh = new operateHelp.dbOperate(connectionString3, (string)LookupString(774));
            ArrayList arrayList = new ArrayList();
            int[] columnKeys = { 20310, 20330, 20350, 20368, 20386, 20406, 20424, 20438, 20454, 20464, 20482, 20494, 20508, 20526, 20544, 20570, 20586, 20604, 20634, 20672, 20710, 20738, 20770, 20796, 20812, 20836, 20852, 20864, 20880, 20904, 20926, 20934, 20948, 20972, 20992 };

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                object[] values = new object[41];
                values[0] = int.Parse(row[(string)LookupString(20294)].ToString());
                for (int k = 0; k < columnKeys.Length; k++)
                {
                    values[k + 1] = row[(string)LookupString(columnKeys[k])].ToString().Replace("'", "''");
                }
                values[36] = 0;
                values[37] = 0;
                values[38] = 0;
                values[39] = "";
                values[40] = "";
                string sql = string.Format((string)LookupString(17836), values);

                try
                {
                    arrayList.Add(sql);
                    if (arrayList.Count == 500)
                    {
                        dh.ExecuteSqlTran2(arrayList);
                        m_Count = m_Count + arrayList.Count;
                        statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                        arrayList.Clear();
                    }

                    if (arrayList.Count == dt.Rows.Count % 500 && i >= dt.Rows.Count / 500 * 500)
                    {
                        dh.ExecuteSqlTran2(arrayList);
                        m_Count = m_Count + arrayList.Count;
                        statusLabel.Invoke(updater, new object[] { string.Concat(m_Count, LookupString(28926), totalRecords.ToString()) });
                        arrayList.Clear();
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
