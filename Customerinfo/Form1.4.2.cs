/*
 * Turns each row of a DataTable into a SQL insert statement for ODSVW_PATIENT_REC and sends the
 * statements in batches of up to 500 through operateHelp.dbOperate. It connects with
 * connectionString3 and the System.Data.SqlClient provider. After each batch, the shared m_Count
 * field grows by the batch size and the status label shows "m_Count/totalRecords". Because m_Count
 * keeps its value across calls, it and totalRecords need to hold the intended values before an
 * export starts.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Customerinfo
{
	public partial class Form1 : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportDataTable(DataTable dt)
		{
			// Used with statusLabel.Invoke, so ShowStatus runs on the thread that owns the label.
			LabelUpdater labelUpdater = new LabelUpdater(ShowStatus);
			operateHelp.dbOperate dbOperate = new operateHelp.dbOperate(connectionString3, "System.Data.SqlClient");
			// Holds the pending SQL strings; it is cleared after every flush.
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Each slot feeds the placeholder with the same index, {0} to {40}, in the format
				// string below.
				object[] obj = new object[41];
				// The first value goes through ParseInt and values 36 to 38 go through CleanText;
				// all other values are taken as their string form.
				obj[0] = ParseInt(dt.Rows[i][".000.0.0.1.1.000"].ToString());
				obj[1] = dt.Rows[i][".000.0.0.1.2.000"].ToString();
				obj[2] = dt.Rows[i][".000.0.0.1.3.000"].ToString();
				obj[3] = dt.Rows[i][".000.0.0.1.4.000"].ToString();
				obj[4] = dt.Rows[i][".000.0.0.1.5.000"].ToString();
				obj[5] = dt.Rows[i][".000.0.0.1.6.000"].ToString();
				obj[6] = dt.Rows[i][".000.0.0.1.7.000"].ToString();
				obj[7] = dt.Rows[i][".000.0.0.1.8.000"].ToString();
				obj[8] = dt.Rows[i][".000.0.0.1.9.000"].ToString();
				obj[9] = dt.Rows[i][".000.0.0.1.10.000"].ToString();
				obj[10] = dt.Rows[i][".000.0.0.1.11.000"].ToString();
				obj[11] = dt.Rows[i][".000.0.0.1.12.000"].ToString();
				obj[12] = dt.Rows[i][".000.0.0.1.13.000"].ToString();
				obj[13] = dt.Rows[i][".000.0.0.1.14.000"].ToString();
				obj[14] = dt.Rows[i][".000.0.0.1.15.000"].ToString();
				obj[15] = dt.Rows[i][".000.0.0.1.16.000"].ToString();
				obj[16] = dt.Rows[i][".000.0.0.1.17.000"].ToString();
				obj[17] = dt.Rows[i][".000.0.0.1.18.000"].ToString();
				obj[18] = dt.Rows[i][".000.0.0.1.19.000"].ToString();
				obj[19] = dt.Rows[i][".000.0.0.1.20.000"].ToString();
				obj[20] = dt.Rows[i][".000.0.0.1.21.000"].ToString();
				obj[21] = dt.Rows[i][".000.0.0.1.22.000"].ToString();
				obj[22] = dt.Rows[i][".000.0.0.1.23.000"].ToString();
				obj[23] = dt.Rows[i][".000.0.0.1.24.000"].ToString();
				obj[24] = dt.Rows[i][".000.0.0.1.25.000"].ToString();
				obj[25] = dt.Rows[i][".000.0.0.1.26.000"].ToString();
				obj[26] = dt.Rows[i][".000.0.0.1.27.000"].ToString();
				obj[27] = dt.Rows[i][".000.0.0.1.28.000"].ToString();
				obj[28] = dt.Rows[i][".000.0.0.1.29.000"].ToString();
				obj[29] = dt.Rows[i][".000.0.0.1.30.000"].ToString();
				obj[30] = dt.Rows[i][".000.0.0.1.31.000"].ToString();
				obj[31] = dt.Rows[i][".000.0.0.1.32.000"].ToString();
				obj[32] = dt.Rows[i][".000.0.0.1.33.000"].ToString();
				obj[33] = dt.Rows[i][".000.0.0.1.34.000"].ToString();
				obj[34] = dt.Rows[i][".000.0.0.1.35.000"].ToString();
				obj[35] = dt.Rows[i][".000.0.0.1.36.000"].ToString();
				obj[36] = CleanText(dt.Rows[i][".000.0.0.1.37.000"].ToString());
				obj[37] = CleanText(dt.Rows[i][".000.0.0.1.38.000"].ToString());
				obj[38] = CleanText(dt.Rows[i][".000.0.0.1.39.000"].ToString());
				obj[39] = dt.Rows[i][".000.0.0.1.40.000"].ToString();
				obj[40] = dt.Rows[i][".000.0.0.1.41.000"].ToString();
				// Every value, including the ParseInt result, becomes a string with each single
				// quote doubled, so O'Neil is written as O''Neil inside its quoted literal.
				for (int k = 0; k < obj.Length; k++)
				{
					obj[k] = Convert.ToString(obj[k]).Replace("'", "''");
				}
				string sql = string.Format("insert into ODSVW_PATIENT_REC(VISIT_DATE,VISIT_TIME,SERIAL_NO,PATIENTNO," + "PATIENT_ID,PATIENT_NAME,DATE_OF_BIRTH,SEX,AGE,AGE_TYPE,NATION," + "NATIVE_PLACE,HOME_ADD,REL_PERS,CMITEM,OF_NO,MCARD_NO,REL_TEL,VISIT_SOURCE,ADMISS_HOU,PATIENT_PROPERTY," + "DISTRICT_ID,DEPT_ID,DOCTOR_ID1,DOCTOR_ID2,DOCTOR_ID3,NEXTVISIT_DATE,NEXTVISIT_TIME,DISEASE_CATEGORY,DISEASE_TYPE_1," + "DISEASE_TYPE_2,DISEASE_TYPE_3,DISEASE_NAME_1,DISEASE_NAME_2,DISEASE_NAME_3,DISEASE_ZYZD_1,DISEASE_ZYZD_2," + "DISEASE_ZYZD_3) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}','{17}','{18}','{19}'," + "'{20}','{21}','{22}','{23}','{24}','{25}','{26}','{27}','{28}','{29}','{30}','{31}','{32}','{33}','{34}','{35}','{36}','{37}','{38}','{39}','{40}')", obj);
				try
				{
					arrayList.Add(sql);
					// Tables of 500 rows or more are flushed every 500 rows, and then once more
					// for the leftover rows.
					if (dt.Rows.Count >= 500)
					{
						if (arrayList.Count == 500)
						{
							dbOperate.ExecuteSqlTran2(arrayList);
							m_Count += arrayList.Count;
							statusLabel.Invoke(labelUpdater, new object[] { string.Concat(m_Count, "/", totalRecords.ToString()) });
							arrayList.Clear();
						}
						// The leftover flush happens only on the final row. For 1234 rows, batches
						// go out at i=499 and i=999; at i=1233, 234 statements remain, i is at
						// least 1000, and 234 equals 1234 % 500. For exactly 1000 rows, the
						// remainder is 0, so no extra flush runs.
						if (dt.Rows.Count % 500 != arrayList.Count || i < dt.Rows.Count / 500 * 500)
						{
							continue;
						}
						dbOperate.ExecuteSqlTran2(arrayList);
						m_Count += arrayList.Count;
						statusLabel.Invoke(labelUpdater, new object[] { string.Concat(m_Count, "/", totalRecords.ToString()) });
						arrayList.Clear();
						return;
					}
					// Below 500 rows, all statements go out in one batch once the last row has
					// been added. An empty table sends nothing.
					if (arrayList.Count != dt.Rows.Count)
					{
						continue;
					}
					dbOperate.ExecuteSqlTran2(arrayList);
					m_Count += arrayList.Count;
					statusLabel.Invoke(labelUpdater, new object[] { string.Concat(m_Count, "/", totalRecords.ToString()) });
					arrayList.Clear();
					return;
				}
				catch (Exception ex)
				{
					// Rethrows as a plain Exception that carries only the original message.
					throw new Exception(ex.Message);
				}
			}
		}
	}
}
