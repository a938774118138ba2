/*
 * Recounts duplicates for each row of a query, keeps a checked-node count in a status label, and
 * runs the start, minimize, move and dispose handlers for the deduplication form.
 * RunDeduplication2 runs two passes, and each one reads a list of keys, counts matches per key and
 * runs one statement per row through dataAccess. OnStartClick suspends and aborts WorkerThread,
 * then starts RunInBackground on a new thread when m_delTotal is positive. RunInBackground runs
 * RunDeduplication2 and then marshals the panel updates back to the UI thread through Invoke. The
 * three move handlers each reload taskList through RunSearchTaskLoad, but only while their own
 * radio button is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BasicInfo;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class frmDeduplicateInfo : FormBase
    {
        /// <summary>
        /// Runs two passes. The first uses the query strings 9636/9564 and the count prefix 9752,
        /// and the second uses 10002/9934 with the key wrapped between 2560 and 2736.
        /// selectedTasksOnly picks the query that is formatted with currentKey over the one that
        /// takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunDeduplication2()
        {
            try
            {
                int sameCount = 0;
                string sql = "";
                DataTable dt = new DataTable();
                sql = "";
                if (selectedTasksOnly)
                {
                    sql = string.Format((string)GetBoxedInt(9636), currentKey);
                }
                else
                {
                    sql = string.Format((string)GetBoxedInt(9564), new object[0]);
                }
                // The first column of each returned row is the key. It is used as text in the
                // count query and as an Int64 in the statement, so a non-numeric key makes
                // Convert.ToInt64 throw.
                dt = (DataTable)ExecuteQueryCommand(dataAccess, sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sql = (string)GetBoxedInt(9752) + dt.Rows[i][0].ToString();
                    // The single-record result must convert to an Int32. A null result gives 0
                    // through Convert.ToInt32, but a non-numeric value throws and ends the pass.
                    sameCount = Convert.ToInt32(GetSingleRecord(dataAccess, sql));
                    object[] parts;
                    // When the column named by GetBoxedInt(9842) matches GetBoxedInt(388), the
                    // statement places sameCount twice in seven parts. Otherwise sameCount appears
                    // once in five parts. In both cases the key is second-to-last and
                    // GetBoxedInt(2388) closes the statement.
                    if (dt.Rows[i][(string)GetBoxedInt(9842)].ToString() == (string)GetBoxedInt(388))
                    {
                        parts = new object[7];
                        parts[0] = GetBoxedInt(2922);
                        parts[1] = sameCount.ToString();
                        parts[2] = GetBoxedInt(3094);
                        parts[3] = sameCount.ToString();
                        parts[4] = GetBoxedInt(2364);
                        parts[5] = Convert.ToInt64(dt.Rows[i][0]);
                        parts[6] = GetBoxedInt(2388);
                    }
                    else
                    {
                        parts = new object[5];
                        parts[0] = GetBoxedInt(9862);
                        parts[1] = sameCount.ToString();
                        parts[2] = GetBoxedInt(2364);
                        parts[3] = Convert.ToInt64(dt.Rows[i][0]);
                        parts[4] = GetBoxedInt(2388);
                    }
                    sql = string.Concat(parts);
                    // Each row is written as soon as it is counted. A failure partway leaves the
                    // earlier rows already written and stops the rest.
                    ExecuteSqlCommand(dataAccess, sql);
                }

                sameCount = 0;
                sql = "";
                // The second pass repeats the first, with its own query and prefix strings but the
                // same layout of seven or five parts.
                DataTable dtSub = new DataTable();
                if (selectedTasksOnly)
                {
                    sql = string.Format((string)GetBoxedInt(10002), currentKey);
                }
                else
                {
                    sql = string.Format((string)GetBoxedInt(9934), new object[0]);
                }
                dtSub = (DataTable)ExecuteQueryCommand(dataAccess, sql);
                for (int j = 0; j < dtSub.Rows.Count; j++)
                {
                    sql = string.Concat((string)GetBoxedInt(2560), dtSub.Rows[j][0].ToString(), (string)GetBoxedInt(2736));
                    sameCount = Convert.ToInt32(GetSingleRecord(dataAccess, sql));
                    object[] parts;
                    if (dtSub.Rows[j][(string)GetBoxedInt(9842)].ToString() == (string)GetBoxedInt(388))
                    {
                        parts = new object[7];
                        parts[0] = GetBoxedInt(3026);
                        parts[1] = sameCount.ToString();
                        parts[2] = GetBoxedInt(3094);
                        parts[3] = sameCount.ToString();
                        parts[4] = GetBoxedInt(2364);
                        parts[5] = Convert.ToInt64(dtSub.Rows[j][0]);
                        parts[6] = GetBoxedInt(2388);
                    }
                    else
                    {
                        parts = new object[5];
                        parts[0] = GetBoxedInt(2394);
                        parts[1] = sameCount.ToString();
                        parts[2] = GetBoxedInt(2364);
                        parts[3] = Convert.ToInt64(dtSub.Rows[j][0]);
                        parts[4] = GetBoxedInt(2388);
                    }
                    sql = string.Concat(parts);
                    ExecuteSqlCommand(dataAccess, sql);
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried up to RunInBackground, which logs it.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Entry point for the thread started in OnStartClick. The two Invoke calls run
        /// UpdateGroupPanel and UpdateOverlayPanel on the threads that own contentPanel2 and
        /// operationControl, and each is passed an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunInBackground()
        {
            try
            {
                RunDeduplication2();
                DedupContext groupUpdate = new DedupContext(UpdateGroupPanel);
                contentPanel2.Invoke(groupUpdate, new object[] { "" });
                DedupContext overlayUpdate = new DedupContext(UpdateOverlayPanel);
                operationControl.Invoke(overlayUpdate, new object[] { "" });
            }
            catch (Exception ex)
            {
                // Catching here keeps an exception from leaving the thread unhandled, which would
                // end the process. Failures are only written to the file log.
                WriteFileLog(ex.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasPendingNodes()
        {
            // Stops at the first checked node, so an empty list returns false.
            bool hasChecked = false;
            foreach (UTaskNode node in (IEnumerable)GetTaskNodes(taskList))
            {
                if (GetTaskNodeCheckStatus(node))
                {
                    hasChecked = true;
                    break;
                }
            }
            return hasChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateNodeCount(object sender, EventArgs e, bool isChecked, UTaskNode changedNode)
        {
            try
            {
                // Counts every checked node again on each call instead of adjusting by
                // changedNode, so the label stays right whatever order the events arrive in. For
                // example, three checked nodes out of five shows "3".
                int count = 0;
                foreach (UTaskNode node in (IEnumerable)GetTaskNodes(taskList))
                {
                    if (GetTaskNodeCheckStatus(node))
                    {
                        count++;
                    }
                }
                statusLabel.Text = count.ToString();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + (string)GetBoxedInt(10106));
            }
        }

        #region 控制
        /// <summary>
        /// A button text other than GetBoxedInt(6418) means the action is to close the form. If
        /// WorkerThread has already ended, nothing is stopped and no recount runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStartClick(object sender, EventArgs e)
        {
            try
            {
                if (actionButton.Text != (string)GetBoxedInt(6418))
                {
                    this.Close();
                    return;
                }
                closeButton.Enabled = true;
                if (!WorkerThread.IsAlive)
                {
                    return;
                }
                // The worker is held while ResetControls runs, so it cannot change the controls at
                // the same time.
                WorkerThread.Suspend();
                ResetControls();
                if (m_delTotal > 0)
                {
                    // The recount runs only when m_delTotal is positive. It runs on a separate
                    // thread so the UI thread stays free to service its Invoke calls.
                    Thread thread = new Thread(new ThreadStart(RunInBackground));
                    thread.Start();
                    // Resume comes before Abort because aborting a suspended thread raises
                    // ThreadStateException in the caller.
                    WorkerThread.Resume();
                    WorkerThread.Abort();
                }
                else
                {
                    WorkerThread.Resume();
                    WorkerThread.Abort();
                    contentPanel2.Visible = false;
                    operationControl.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Hides both panels so a failed stop does not leave the progress display showing.
                contentPanel2.Visible = false;
                operationControl.Visible = false;
                WriteFileLog(ex.Message + (string)GetBoxedInt(10184));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMinimizeClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMoveUpClick(object sender, EventArgs e)
        {
            if (!keepNoneRadio.Checked)
            {
                return;
            }
            // The arguments -1 and 1 are passed as they stand, and the returned list replaces
            // taskList. The label is then set to GetBoxedInt(4978).
            taskList = (UTaskList)RunSearchTaskLoad(commonOperate, taskList, -1, 1);
            statusLabel.Text = (string)GetBoxedInt(4978);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMoveToTopClick(object sender, EventArgs e)
        {
            if (!keepLastRadio.Checked)
            {
                return;
            }
            // Same reload as the other move handlers with offset 0, gated by keepLastRadio.
            taskList = (UTaskList)RunSearchTaskLoad(commonOperate, taskList, 0, 1);
            statusLabel.Text = (string)GetBoxedInt(4978);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMoveDownClick(object sender, EventArgs e)
        {
            if (!keepFirstRadio.Checked)
            {
                return;
            }
            // Same reload with offset 1, gated by keepFirstRadio.
            taskList = (UTaskList)RunSearchTaskLoad(commonOperate, taskList, 1, 1);
            statusLabel.Text = (string)GetBoxedInt(4978);
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call. It is null when no designer
            // components were created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
