/*
 * Turns each row of a DataTable into one SQL statement, built from a looked-up format string and
 * the row's column values, and runs the statements through dbOperate.ExecuteSqlTran2 in groups of
 * at most 500. After each group, the shared m_Count grows by the group's size and a progress text
 * against totalRecords goes to statusLabel through Invoke. ProcessRows stops at the first error.
 * ProcessRowsBatch logs errors with WriteLog and keeps going.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Customerinfo.operateHelp;
using Newtonsoft.Json;
using System.Data.OleDb;


namespace Customerinfo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal. DBNull turns
		/// into an empty string, but a null reference throws.
		/// </summary>
		private static string SqlText(object value)
		{
			return value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// On an empty table the loop never runs, so nothing is executed and m_Count stays the
		/// same.
		/// </summary>
		private void ProcessRows(DataTable dt)
        {
            LabelUpdater fn = new LabelUpdater(ShowStatus);
            dbOperate dOperate = new dbOperate(connectionString3, LookupString(774));
            
			ArrayList ai = new ArrayList();
		    for(int i = 0;i<dt.Rows.Count;i++)
		    {		
				// The first column must parse as an int, or int.Parse throws. The last three
				// placeholders always get 0.
				string strSql = string.Format(LookupString(24426),
					int.Parse(dt.Rows[i][LookupString(20294)].ToString()),
					SqlText(dt.Rows[i][LookupString(20310)]),
					SqlText(dt.Rows[i][LookupString(20330)]),
					SqlText(dt.Rows[i][LookupString(20350)]),
					SqlText(dt.Rows[i][LookupString(20368)]),
					SqlText(dt.Rows[i][LookupString(20386)]),
					SqlText(dt.Rows[i][LookupString(20406)]),
					SqlText(dt.Rows[i][LookupString(20424)]),
					SqlText(dt.Rows[i][LookupString(20438)]),
					SqlText(dt.Rows[i][LookupString(20454)]),
					SqlText(dt.Rows[i][LookupString(20464)]),
					SqlText(dt.Rows[i][LookupString(20482)]),
					SqlText(dt.Rows[i][LookupString(20494)]),
					SqlText(dt.Rows[i][LookupString(20508)]),
					SqlText(dt.Rows[i][LookupString(20526)]),
					SqlText(dt.Rows[i][LookupString(20544)]),
					SqlText(dt.Rows[i][LookupString(20570)]),
					SqlText(dt.Rows[i][LookupString(20586)]),
					SqlText(dt.Rows[i][LookupString(20604)]),
					SqlText(dt.Rows[i][LookupString(20634)]),
					SqlText(dt.Rows[i][LookupString(20672)]),
					SqlText(dt.Rows[i][LookupString(20710)]),
					SqlText(dt.Rows[i][LookupString(20738)]),
					SqlText(dt.Rows[i][LookupString(20770)]),
					SqlText(dt.Rows[i][LookupString(21056)]),
					SqlText(dt.Rows[i][LookupString(20880)]),
					SqlText(dt.Rows[i][LookupString(20904)]),
					SqlText(dt.Rows[i][LookupString(20926)]),
					SqlText(dt.Rows[i][LookupString(26670)]),
					SqlText(dt.Rows[i][LookupString(20934)]),
					SqlText(dt.Rows[i][LookupString(20948)]),
					SqlText(dt.Rows[i][LookupString(23912)]),
					SqlText(dt.Rows[i][LookupString(20972)]),
					SqlText(dt.Rows[i][LookupString(20992)]),
					SqlText(dt.Rows[i][LookupString(26680)]),
					0,
					0,
					0);

				try
				{
					ai.Add(strSql);

					// With 500 rows or more, a group is sent each time 500 statements collect. The
					// tail test below then sends the rest. With 1234 rows, groups go at i=499 and
					// i=999, and the last 234 go at i=1233, because 1234 % 500 = 234 and 1233 >=
					// 1000. With an exact multiple such as 1000, the tail test never matches and
					// the loop just ends.
					if(dt.Rows.Count >= 500)
					{
						if(ai.Count == 500)
						{
							dOperate.ExecuteSqlTran2(ai);
							m_Count += ai.Count;
							statusLabel.Invoke(fn, new object[] { m_Count.ToString() + LookupString(2996) + totalRecords.ToString() });
							ai.Clear();
						}

						if(ai.Count == dt.Rows.Count % 500 && i >= dt.Rows.Count / 500 * 500)
						{
							dOperate.ExecuteSqlTran2(ai);
							m_Count += ai.Count;
							statusLabel.Invoke(fn, new object[] { m_Count.ToString() + LookupString(2996) + totalRecords.ToString() });
							ai.Clear();
							return;
						}
					}
					else if(ai.Count == dt.Rows.Count)
					{
						dOperate.ExecuteSqlTran2(ai);
						m_Count += ai.Count;
						statusLabel.Invoke(fn, new object[] { m_Count.ToString() + LookupString(2996) + totalRecords.ToString() });
						ai.Clear();
						return;
					}
				}
				catch(Exception ex)
				{
					// The error is thrown again as a plain Exception that carries only the
					// message.
					throw new Exception(ex.Message);
				}
			}	
        }


        private void ProcessRowsBatch(DataTable dt, string text)
        {
			LabelUpdater fn = new LabelUpdater(ShowStatus);
			dbOperate dOperate = new dbOperate(connectionString3, LookupString(774));

			ArrayList ak = new ArrayList();
			string strSql = "";

			try
			{
				for(int i=0;i<dt.Rows.Count;i++)
				{
					try
					{
					strSql = string.Format(LookupString(26696),
						int.Parse(dt.Rows[i][LookupString(20294)].ToString()),
						SqlText(dt.Rows[i][LookupString(20310)]),
						SqlText(dt.Rows[i][LookupString(20330)]),
						SqlText(dt.Rows[i][LookupString(20350)]),
						SqlText(dt.Rows[i][LookupString(20368)]),
						SqlText(dt.Rows[i][LookupString(20386)]),
						SqlText(dt.Rows[i][LookupString(20406)]),
						SqlText(dt.Rows[i][LookupString(20424)]),
						SqlText(dt.Rows[i][LookupString(20438)]),
						SqlText(dt.Rows[i][LookupString(20454)]),
						SqlText(dt.Rows[i][LookupString(20464)]),
						SqlText(dt.Rows[i][LookupString(20482)]),
						SqlText(dt.Rows[i][LookupString(20494)]),
						SqlText(dt.Rows[i][LookupString(20508)]),
						SqlText(dt.Rows[i][LookupString(20526)]),
						SqlText(dt.Rows[i][LookupString(20544)]),
						SqlText(dt.Rows[i][LookupString(20570)]),
						SqlText(dt.Rows[i][LookupString(20586)]),
						SqlText(dt.Rows[i][LookupString(20604)]),
						SqlText(dt.Rows[i][LookupString(20634)]),
						SqlText(dt.Rows[i][LookupString(20672)]),
						SqlText(dt.Rows[i][LookupString(20710)]),
						SqlText(dt.Rows[i][LookupString(20738)]),
						SqlText(dt.Rows[i][LookupString(20770)]),
						SqlText(dt.Rows[i][LookupString(21056)]),
						SqlText(dt.Rows[i][LookupString(20880)]),
						SqlText(dt.Rows[i][LookupString(20904)]),
						SqlText(dt.Rows[i][LookupString(20926)]),
						SqlText(dt.Rows[i][LookupString(26670)]),
						SqlText(dt.Rows[i][LookupString(20934)]),
						SqlText(dt.Rows[i][LookupString(20948)]),
						SqlText(dt.Rows[i][LookupString(23912)]),
						SqlText(dt.Rows[i][LookupString(20972)]),
						SqlText(dt.Rows[i][LookupString(20992)]),
						SqlText(dt.Rows[i][LookupString(26680)]),
						0,
						0,
						0);

						ak.Add(strSql);

						// Each full group of 500 is sent at once, whatever the table's size.
						if(ak.Count == 500)
						{
							dOperate.ExecuteSqlTran2(ak);
							m_Count += ak.Count;
							statusLabel.Invoke(fn, new object[] { m_Count.ToString() + LookupString(28926) + totalRecords.ToString() });
							ak.Clear();
						}
					}
					catch(Exception ex)
					{
						// A row whose statement can't be built is skipped. If the failure came
						// from sending a full group, those 500 statements are dropped uncounted,
						// so m_Count doesn't grow for them.
						WriteLog(ex.Message + LookupString(28936));
						if(ak.Count == 500)
							ak.Clear();
					}

					// This check sits outside the per-row try, so the leftover statements are
					// still sent when the last row itself fails.
					if(ak.Count > 0 && i == dt.Rows.Count - 1)
					{
						dOperate.ExecuteSqlTran2(ak);
						m_Count += ak.Count;
						statusLabel.Invoke(fn, new object[] { m_Count.ToString() + LookupString(28926) + totalRecords.ToString() });
						ak.Clear();
						return;
					}
				}
			}
			catch(Exception)
			{
				// Only errors from the final send reach here, and the last statement built is
				// logged.
				WriteLog(strSql);
			}
        }

	}
	
}
