/*
 * Copies customer data from a source database to a target database, then reports progress through
 * the status label. ImportCustomerData runs three stages in order: per-row inserts from a first
 * query, batched transactional inserts from a second query, and a final bulk stage whose strategy
 * depends on a row count. Progress is kept in the shared fields m_Count and totalRecords, and
 * IsFinished is set once the last stage ends. On any exception the import logs the error, calls
 * ResetEnvironment, and restarts itself from the beginning, up to a retry limit.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
	public partial class Form1 : Form
	{
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ImportCustomerData()
		{
			dbOperate sourceDb = new dbOperate(this.SourceServerName, GetResourceString(758));
			dbOperate targetDb = new dbOperate(this.connectionString, GetResourceString(774));
			// Invoke runs UpdateStatus on the label's owning thread, so the status updates below
			// work even when this method runs on a worker thread.
			Form1.ObjectCallback callback = new Form1.ObjectCallback(this.UpdateStatus);
			try
			{
				DataTable dataTable = (DataTable)RunQuery(sourceDb, GetResourceString(8622));
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// Each source row becomes one SQL statement built by filling a format
					// template. Text columns go through SqlText and numeric columns through
					// ToIntValue or ParseIntValue. Each statement is executed on its own, with no
					// batching.
					string text = (string)FormatArgs(GetResourceString(1068), new object[]
					{
						ToIntValue(dataTable.Rows[i][GetResourceString(2178)]),
						SqlText(dataTable.Rows[i][GetResourceString(2186)]),
						ParseIntValue(dataTable.Rows[i][GetResourceString(2206)].ToString()),
						ParseIntValue(dataTable.Rows[i][GetResourceString(2232)].ToString()),
						SqlText(dataTable.Rows[i][GetResourceString(2258)]),
						SqlText(dataTable.Rows[i][GetResourceString(2284)]),
						SqlText(dataTable.Rows[i][GetResourceString(2298)]),
						SqlText(dataTable.Rows[i][GetResourceString(2318)]),
						SqlText(dataTable.Rows[i][GetResourceString(8904)]),
						SqlText(dataTable.Rows[i][GetResourceString(2360)]),
						SqlText(dataTable.Rows[i][GetResourceString(2374)]),
						SqlText(dataTable.Rows[i][GetResourceString(2396)]),
						SqlText(dataTable.Rows[i][GetResourceString(2408)]),
						GetCurrentTime().ToString(GetResourceString(2432))
					});
					RunNonQuery(targetDb, text);
				}
				DataTable dataTable2 = new DataTable();
				dataTable2 = (DataTable)RunQuery(sourceDb, GetResourceString(8930));
				int num = ToIntValue(GetSingleValue(sourceDb, GetResourceString(2934)));
				// totalRecords is the scalar count from the source plus the rows of the second
				// query, and it is the denominator shown in every progress message.
				this.totalRecords = num + dataTable2.Rows.Count;
				this.statusLabel.Invoke(callback, new object[]
				{
					ConcatThree(0, GetResourceString(2996), this.totalRecords.ToString())
				});
				// Holds the statements of the current batch until it is flushed as one
				// transaction.
				ArrayList arrayList = new ArrayList();
				for (int j = 0; j < dataTable2.Rows.Count; j++)
				{
					string text2 = (string)FormatArgs(GetResourceString(3002), new object[]
					{
						ParseIntValue(dataTable2.Rows[j][GetResourceString(2178)].ToString()),
						SqlText(dataTable2.Rows[j][GetResourceString(4306)]),
						ParseIntValue(dataTable2.Rows[j][GetResourceString(2206)].ToString()),
						ToIntValue(dataTable2.Rows[j][GetResourceString(2232)]),
						SqlText(dataTable2.Rows[j][GetResourceString(2258)]),
						SqlText(dataTable2.Rows[j][GetResourceString(2284)]),
						ParseIntValue(dataTable2.Rows[j][GetResourceString(4326)].ToString()),
						ToIntValue(dataTable2.Rows[j][GetResourceString(4344)]),
						SqlText(dataTable2.Rows[j][GetResourceString(4362)]),
						SqlText(dataTable2.Rows[j][GetResourceString(4378)]),
						SqlText(dataTable2.Rows[j][GetResourceString(2298)]),
						SqlText(dataTable2.Rows[j][GetResourceString(2318)]),
						SqlText(dataTable2.Rows[j][GetResourceString(9394)]),
						ParseIntValue(dataTable2.Rows[j][GetResourceString(2360)].ToString()),
						GetResourceString(4418),
						ToIntValue(dataTable2.Rows[j][GetResourceString(4424)]),
						GetCurrentTime().ToString(GetResourceString(2432)),
						GetResourceString(4418),
						""
					});
					arrayList.Add(text2);
					// For tables with at least BatchSize rows, every full batch is flushed, and
					// the remainder is flushed once the last partial batch is complete. For
					// example, with 250 rows and a batch size of 100, flushes happen at j=99 and
					// j=199, and the final 50 rows are flushed at j=249.
					if (dataTable2.Rows.Count >= BatchSize)
					{
						if (arrayList.Count == BatchSize)
						{
							RunSqlTransaction(targetDb, arrayList);
							this.m_Count += arrayList.Count;
							this.statusLabel.Invoke(callback, new object[]
							{
								ConcatThree(this.m_Count, GetResourceString(2996), this.totalRecords.ToString())
							});
							arrayList.Clear();
						}
						if (dataTable2.Rows.Count % BatchSize == arrayList.Count && j >= dataTable2.Rows.Count / BatchSize * BatchSize)
						{
							RunSqlTransaction(targetDb, arrayList);
							this.m_Count += arrayList.Count;
							this.statusLabel.Invoke(callback, new object[]
							{
								ConcatThree(this.m_Count, GetResourceString(2996), this.totalRecords.ToString())
							});
							arrayList.Clear();
							break;
						}
					}
					else if (arrayList.Count == dataTable2.Rows.Count)
					{
						RunSqlTransaction(targetDb, arrayList);
						this.m_Count += arrayList.Count;
						this.statusLabel.Invoke(callback, new object[]
						{
							ConcatThree(this.m_Count, GetResourceString(2996), this.totalRecords.ToString())
						});
						arrayList.Clear();
						break;
					}
				}
				// Large sources are read in pages keyed on the last ID seen. Each query passes
				// lastId, and the loop stops when a page returns fewer than 100000 rows.
				if (num >= 100000)
				{
					int lastId = 0;
					DataTable dataTable3;
					do
					{
						dataTable3 = new DataTable();
						string text3 = (string)FormatValue(GetResourceString(16246), lastId);
						dataTable3 = (DataTable)RunQuery(sourceDb, text3);
						if (dataTable3.Rows.Count > 0)
							lastId = ToIntValue(dataTable3.Rows[dataTable3.Rows.Count - 1][GetResourceString(2178)]);
						InsertCustomerRows(dataTable3);
					}
					while (dataTable3.Rows.Count >= 100000);
					this.IsFinished = true;
					DisposeComponent(dataTable3);
				}
				else
				{
					string text4 = (string)FormatArgs(GetResourceString(14914), new object[0]);
					DataTable dataTable4 = new DataTable();
					dataTable4 = (DataTable)RunQuery(sourceDb, text4);
					UploadCustomerRows(dataTable4, GetResourceString(6462));
					this.IsFinished = true;
				}
			}
			catch (Exception e)
			{
				WriteLogEntry(ConcatTwo(GetExceptionMessage(e), GetResourceString(17628)));
				// The import restarts recursively after resetting the environment. The fourth
				// failure shows a message and exits instead of retrying.
				this.retryCount++;
				if (this.retryCount == 4)
				{
					ShowMessage(GetResourceString(8578));
					ExitApplication();
					return;
				}
				this.ResetEnvironment();
				this.ImportCustomerData();
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ResetEnvironment()
		{
			try
			{
				// Replaces one database-related file under the startup path with a copy of
				// another, then deletes a fixed file and moves the named file onto that path when
				// it exists, so the catch block can copy it back.
				DeleteFile(ConcatFour(GetStartupPath(), GetResourceString(94), operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(360)));
				CopyFile(ConcatFour(GetStartupPath(), GetResourceString(94), operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(444)), ConcatFour(GetStartupPath(), GetResourceString(94), operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(360)));
				DeleteFile(GetResourceString(17694));
				if (CheckFileExists(ConcatTwo(operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(402))))
				{
					MoveFile(ConcatTwo(operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(402)), GetResourceString(17694));
				}
				object text;
				// Drops the final character when the startup path ends with the resource-94 text,
				// so the process path is joined without doubling it.
				if (EndsWithText(GetStartupPath(), GetResourceString(94)))
				{
					text = GetSubstring(GetStartupPath(), 0, GetLength(GetStartupPath()) - 1);
				}
				else
				{
					text = GetStartupPath();
				}
				StartProcess(ConcatTwo(text, GetResourceString(17716)), ConcatThree2(GetResourceString(17744), operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(17790)));
				// Blocks the thread, polling every 500 ms until no process with that name is
				// running, so the restart does not begin while it is still active.
				Process[] array = (Process[])FindProcessesByName(GetResourceString(17818));
				while (array.Length > 0)
				{
					SleepThread(500);
					array = (Process[])FindProcessesByName(GetResourceString(17818));
				}
			}
			catch (Exception)
			{
				// On any failure, restores the file that was moved aside earlier.
				CopyFile(GetResourceString(17694), ConcatTwo(operateHelp.ConfigUtil.m_dataBaseName, GetResourceString(402)));
			}
		}
	}
}
