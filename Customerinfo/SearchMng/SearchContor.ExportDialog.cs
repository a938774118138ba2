/*
 * Drives a search control's task tree, background loading, result reset, data export and page
 * list. ApplyTaskOffset lowers the counts of the task chosen by PageRange[0], and
 * StartWorkerThread builds SearchKey from PageRange before starting LoadData on a new thread.
 * ParsePairArgs finishes a task and then calls LoadResultsAsync, which clears the grid on the UI
 * thread. ExportSelectedData refuses to run while PageRange[0] is 0, then passes SearchKey and the
 * selected ids to an export dialog and sets the bs_bz flag in dataSet. UpdateProgressLoop rebuilds
 * the page selector, moving itself onto the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
        /// <summary>
        /// Subtracts v from the finish and search counts of the task whose ID equals PageRange[0],
        /// then redraws the node that holds it; m_intFocusType decides whether root tasks or
        /// selected subtasks are matched.
        /// </summary>
        void ApplyTaskOffset(UTaskList o, int v)
        {
            try
            {
                List<MD_TaskInfo> tasklist = new List<MD_TaskInfo>();
                int selectID = 0;
                int j = 0;
                List<USubTaskNode> SubTaskList = null;
                bool isIndex;
                int SubIndex = 0;
                selectID = PageRange[0];
                // Root-task mode: only the first node whose root task ID matches is changed.
                if (o.m_intFocusType == 0)
                {
                    isIndex = j < o.Nodes.Count;
                    while (isIndex)
                    {
                        if (((UTaskNode)o.Nodes[j]).GetRootTaskID() == selectID)
                        {
                            tasklist = ((UTaskNode)o.Nodes[j]).m_TaskList;
                            // Counts are clamped at zero, so FinishCount 3 with v 5 becomes -2 and
                            // then 0.
                            tasklist[0].FinishCount = tasklist[0].FinishCount - v;
                            tasklist[0].SearchCount = tasklist[0].SearchCount - v;
                            if (tasklist[0].FinishCount < 0)
                                tasklist[0].FinishCount = 0;
                            if (tasklist[0].SearchCount < 0)
                                tasklist[0].SearchCount = 0;
                            ((UTaskNode)o.Nodes[j]).m_TaskList = tasklist;
                            ((UTaskNode)o.Nodes[j]).ReflashTask();
                            // Returning here ends the whole search after the first matching node.
                            return;
                        }
                        j++;
                        isIndex = j < o.Nodes.Count;
                    }
                }
                else
                {
                    isIndex = j < o.Nodes.Count;
                    while (isIndex)
                    {
                        // Subtask mode: each node's selected subtasks are scanned and compared by
                        // their own task ID.
                        SubTaskList = ((UTaskNode)o.Nodes[j]).GetSelectSubTask();
                        SubIndex = 0;
                        isIndex = SubIndex < SubTaskList.Count;
                        while (isIndex)
                        {
                            if (SubTaskList[SubIndex].m_TaskInfo.ID == selectID)
                            {
                                // The node's first task and the matching subtask are both lowered
                                // by v and clamped at zero, and m_intShowType is reset to 0 before
                                // the redraw.
                                tasklist = ((UTaskNode)o.Nodes[j]).m_TaskList;
                                tasklist[0].FinishCount = tasklist[0].FinishCount - v;
                                tasklist[0].SearchCount = tasklist[0].SearchCount - v;
                                if (tasklist[0].FinishCount < 0)
                                    tasklist[0].FinishCount = 0;
                                if (tasklist[0].SearchCount < 0)
                                    tasklist[0].SearchCount = 0;
                                ((UTaskNode)o.Nodes[j]).m_intShowType = 0;
                                ((UTaskNode)o.Nodes[j]).m_TaskList = tasklist;

                                SubTaskList[SubIndex].m_TaskInfo.SearchCount = SubTaskList[SubIndex].m_TaskInfo.SearchCount - v;
                                SubTaskList[SubIndex].m_TaskInfo.FinishCount = SubTaskList[SubIndex].m_TaskInfo.FinishCount - v;
                                if (SubTaskList[SubIndex].m_TaskInfo.SearchCount < 0)
                                    SubTaskList[SubIndex].m_TaskInfo.SearchCount = 0;
                                if (SubTaskList[SubIndex].m_TaskInfo.FinishCount < 0)
                                    SubTaskList[SubIndex].m_TaskInfo.FinishCount = 0;
                                ((UTaskNode)o.Nodes[j]).ReflashTask();
                                // The break leaves only the inner loop. isIndex is still true here
                                // and is recomputed at the outer step, so the remaining nodes are
                                // still scanned and each node holding a match is adjusted.
                                break;
                            }
                            SubIndex++;
                            isIndex = SubIndex < SubTaskList.Count;
                        }
                        j++;
                        isIndex = j < o.Nodes.Count;
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrowing wraps the error text in a plain Exception, so callers can't catch it
                // by its original type.
                throw new Exception(e.ToString());
            }
        }

        void StartWorkerThread()
        {
            Thread newThread = null;
            try
            {
                LayoutControls();
                currentPage = 1;
                // SearchKey is set before the thread starts; ExportSelectedData later passes it to
                // the dialog as the export condition.
                SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
                newThread = new Thread(new ThreadStart(LoadData));
                newThread.Start();
            }
            catch (Exception exp)
            {
                // If setup or thread start fails, the operate events are bound again and the error
                // is logged instead of thrown.
                BindOperateEvents();
                ClassFileLog.WriteLog(exp.ToString() + "");
            }
        }

        void ParsePairArgs(object message)
        {
            try
            {
                string Level = "";
                string TaskID = "";
                // Expects "id+level". With no '+', Str[1] throws, and the catch below handles it.
                string[] Str = message.ToString().Split('+');
                // Only the ID part is URL-encoded; the level is passed as it is.
                TaskID = System.Web.HttpUtility.UrlEncode(Str[0]);
                Level = Str[1];
                InterfaceHelp.FinishTask(TaskID, Level);
                LoadResultsAsync();
            }
            catch (Exception exp)
            {
                BindOperateEvents();
                ClassFileLog.WriteLog(exp.ToString() + "");
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void LoadResultsAsync()
        {
            try
            {
                // Invoke blocks the calling thread until this same method has run again on the UI
                // thread.
                if (InvokeRequired)
                {
                    this.Invoke(new PageLoader(LoadResultsAsync));
                }
                else
                {
                    // Resets both page fields and PageSize, reloads with an empty task id and
                    // binds page 0.
                    currentPage = 0;
                    CurrentPage = 0;
                    PageSize = 0;
                    dataSet = BusinessUtil.QueryDataBySelectTaskId("");
                    BindGridPage(resultGrid, dataSet, currentPage);

                    this.pageSelector.Items.Clear();
                    // Only the first format argument appears in the text, giving a single " 第0页"
                    // entry.
                    this.pageSelector.Items.Add(string.Format(" 第{0}页", 0, 0));
                    this.pageSelector.SelectedIndex = 0;

                    this.OperationHelper.Visible = false;
                    this.ImagePanel.Visible = false;
                }
            }
            catch (Exception exp)
            {
                throw new Exception(exp.ToString());
            }
        }

        #region 导出
        void ExportSelectedData()
        {
            DataGridViewRow row = default(DataGridViewRow);
            string exportIds;
            int exportTotal;

            frmExportData export;
            try
            {
                // PageRange[0] stays 0 until a query has chosen a task, so export is blocked until
                // then.
                if (PageRange[0] == 0)
                {

                    MessageBox.Show("请先执行查询操作,然后才能导出数据", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    
                    return;
                }

                if (PageRange[0] == 0 || resultGrid.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择要导出的数据行", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                exportIds = "";

                // With several rows selected, their qyxyid values are joined into a comma list;
                // with one row, exportIds stays empty.
                if (resultGrid.SelectedRows.Count > 1)
                {
                    foreach (DataGridViewRow selectedRow in resultGrid.SelectedRows)
                    {
                        row = selectedRow;
                        if (!row.IsNewRow)
                        {
                            exportIds = exportIds + row.Cells["qyxyid"].Value.ToString() + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(exportIds))
                    {
                        // Cutting at the last comma turns "A,B," into "A,B".
                        exportIds = exportIds.Substring(0, exportIds.LastIndexOf(','));
                    }
                    // The total is the selected-row count, including a new row if it is selected,
                    // even though that row adds no id.
                    exportTotal = resultGrid.SelectedRows.Count;
                }
                else
                {
                    // With one row selected, the total comes from PageSize, set by the paging
                    // logic.
                    exportTotal = PageSize;
                }
                InitDatabase();
               
                export = new frmExportData();
                export.dsRegisteredcapital = null;
                export.m_ExPortWhere = SearchKey;
                export.m_selectRowIds = exportIds;
                export.m_ExportTotal = exportTotal;
                // The dialog is modal, so m_IsSuccess and m_selectMethod are read only after the
                // user closes it: 1 marks the listed ids and 2 marks every row.
                export.ShowDialog();
                if (export.m_IsSuccess)
                {
                    if (export.m_selectMethod == 1)
                    {
                        ExportByRowIds(exportIds, dataSet);
                    }
                    else if (export.m_selectMethod == 2)
                    {
                        ExportAllRows(dataSet);
                    }
                }
                export.Dispose();
            }
            catch (Exception exp)
            {
                // Errors are only logged, so the user sees no message when export fails.
                ClassFileLog.WriteLog(exp.ToString() + "");
            }
        }

        /// <summary>
        /// 导出选择数据
        /// </summary>
        /// <param name="ExportIDs"></param>
        /// <param name="ds"></param>
        void ExportByRowIds(string ExportIDs, DataSet ds)
        {
            try
            {   
                // For each id, the inner loop marks the first row with that qyxyid whose bs_bz
                // isn't "1". Rows already marked are passed over, so a duplicate id marks the next
                // matching row.
                string[] str = ExportIDs.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        if (row["qyxyid"].ToString() != str[i].ToString())
                        {
                            continue;
                        }
                        if (row["bs_bz"].ToString() != "1")
                        {
                            row["bs_bz"] = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw new Exception(exp.ToString());
            }
        }


        /// <summary>
        /// 全选 增加导入到导出 备注
        /// </summary>
        /// <param name="ds"></param>
        void ExportAllRows(DataSet ds)
        {
            try
            {
                
                // Sets bs_bz to 1 on every row of the first table in the given DataSet.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (row["bs_bz"].ToString() != "1")
                    {
                        row["bs_bz"] = 1;
                    }
                }
            }
            catch (Exception exp)
            {
                throw new Exception(exp.ToString());
            }
        }

       

        #endregion

             
        void UpdateProgressLoop(object o)
        {
            try
            {
                if (pageSelector.InvokeRequired)
                {
                    // Off the UI thread, the caller waits one second, then runs this method again
                    // on the UI thread with the same value.
                    Thread.Sleep(1000);
                    pageSelector.Invoke(new Action<object>(UpdateProgressLoop), o);
                    return;
                }
                pageSelector.Items.Clear();
                // A null value converts to 0 and gives the single " 第0页" entry; a negative value
                // leaves the list empty.
                int num = Convert.ToInt32(o);
                if (num == 0)
                {
                    pageSelector.Items.Add(string.Format(" 第{0}页", 0, 0));
                    return;
                }
                int i = 1;
                // For num 3 the entries are " 第1页", " 第2页" and " 第3页"; the second format argument
                // never appears in the text.
                while (i <= num)
                {
                    pageSelector.Items.Add(string.Format(" 第{0}页", i, num));
                    i++;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.ToString());
            }
        }
    }
}
