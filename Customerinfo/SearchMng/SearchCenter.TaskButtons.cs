/*
 * Handles the task-list buttons on the search control: marking selected tasks finished, deleting
 * finished or in-progress tasks, and switching tabs. The shared helper CollectSelectedTaskIds
 * builds a comma-separated id string and removes the selected entries from the on-screen list. It
 * also stores in FirstGridFlags[1] whether root tasks (1) or subtasks (2) were picked, and callers
 * read that flag right after calling it. Marking finished sends a "+"-joined string to a worker
 * thread for the server call, while both delete handlers reload their lists in a finally block.
 */
using Customerinfo.operateHelp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static Customerinfo.FormBase;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        private void OnFinishClicked(object o, EventArgs v)
        {
            try
            {
                string strGU = "";
                // With neither a focused task nor a focused subtask there is nothing to act on, so
                // the user is warned and the handler stops.
                if (uTaskListFinish.m_FocusTask == null && uTaskListFinish.m_FocusSub == null)
                {
                    MessageBox.Show((string)GetObjectByIndex(31454), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (MessageBox.Show("此机会已提交整合，请再次确认是否标记完成?", (string)GetObjectByIndex(6584), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return;
                }
                // Layout, match count and the first flag are reset before the selection is read
                // and removed from the list.
                ArrangeControls();
                statusLabel2.Text = "匹配总计:0";
                FirstGridFlags[0] = 0;
                // Besides returning the ids, this removes the selected nodes from uTaskListFinish
                // and sets FirstGridFlags[1], which is read two lines down.
                CollectSelectedTaskIds(uTaskListFinish, out strGU);
                // Builds "ids+type+True"; ProcessPlusDelimitedArgs uses only the first two parts
                // after splitting on '+'.
                string[] strArray = new string[5];
                strArray[0] = strGU.ToString();
                strArray[1] = "+";
                strArray[2] = FirstGridFlags[1].ToString();
                strArray[3] = "+";
                strArray[4] = true.ToString();
                string strData = string.Concat(strArray);
                // The server call runs on a new thread, so this handler returns without waiting
                // for FinishTask.
                Thread thread = new Thread(new ParameterizedThreadStart(ProcessPlusDelimitedArgs));
                thread.Start(strData);
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), "标记完成报错"));
            }
        }

        /// <summary>
        /// 删除已完成列表中选中的任务，再按数据表重新加载列表
        /// </summary>
        private void OnDeleteFinishTaskClick(object o, EventArgs v)
        {
            try
            {
                try
                {
                    string ids;
                    CollectSelectedTaskIds(uTaskListFinish, out ids);
                    // "y" means root tasks were selected (flag 1 set by CollectSelectedTaskIds);
                    // otherwise subtask ids are passed with "n".
                    BusinessUtil.DelFinishTaskById(ids, FirstGridFlags[1] == 1 ? "y" : "n");
                }
                finally
                {
                    // The list is reloaded even if collecting or deleting threw, because the
                    // helper may already have removed nodes from the display.
                    InitializeTasks();
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), "删除任务报错"));
            }
        }

        /// <summary>
        /// 删除搜索中列表中选中的任务，再按数据表重新加载列表
        /// </summary>
        private void OnDeleteSearchTaskClick(object o, EventArgs v)
        {
            try
            {
                try
                {
                    string ids;
                    // The flag is saved here and restored after isRoot is read, so this delete
                    // leaves FirstGridFlags[1] as it was before the helper changed it.
                    int shownType = FirstGridFlags[1];
                    CollectSelectedTaskIds(taskList, out ids);
                    string isRoot = FirstGridFlags[1] == 1 ? "y" : "n";
                    FirstGridFlags[1] = shownType;
                    BusinessUtil.DelSearchingTaskById(ids, isRoot);
                }
                finally
                {
                    ReloadAll();
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), "删除任务报错"));
            }
        }

        /// <summary>
        /// Throws a new Exception carrying only the message of any error; the caller's outer catch
        /// logs it.
        /// </summary>
        private void CollectSelectedTaskIds(UTaskList o, out string v)
        {
            ArrayList arrayList;
            try
            {
                v = "";
                IList taskNodes = GetTaskListNodes(o);
                if (o.m_intFocusType == 0)
                {
                    // Focus type 0 means whole root tasks are selected: every selected node's root
                    // id is collected, and all of those nodes are removed.
                    FirstGridFlags[1] = 1;
                    arrayList = new ArrayList();
                    for (int i = 0; i < taskNodes.Count; i++)
                    {
                        UTaskNode node = (UTaskNode)taskNodes[i];
                        if (node.m_intIsSelected == 1)
                        {
                            v = v + node.GetRootTaskID().ToString() + ",";
                            arrayList.Add(i);
                        }
                    }
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        // Each earlier removal shifts later nodes down by one, so the i-th stored
                        // index is reduced by i; selected indices 1 and 3 become RemoveAt(1), then
                        // RemoveAt(2).
                        taskNodes.RemoveAt(Convert.ToInt32(arrayList[i]) - i);
                    }
                }
                else
                {
                    // Subtask mode handles only the first node that has selected subtasks; both
                    // branches below end with break.
                    FirstGridFlags[1] = 2;
                    for (int i = 0; i < taskNodes.Count; i++)
                    {
                        UTaskNode node = (UTaskNode)taskNodes[i];
                        List<USubTaskNode> list = node.GetSelectSubTask();
                        if (list.Count < 1)
                        {
                            continue;
                        }
                        // When every subtask of the node is selected, the whole node is dropped
                        // instead of removing its subtasks one by one.
                        if (list.Count == node.Nodes.Count)
                        {
                            taskNodes.RemoveAt(i);
                            for (int num = 0; num < list.Count; num++)
                            {
                                v = v + list[num].GetSubTaskID().ToString() + ",";
                            }
                            break;
                        }
                        if (list.Count > 0)
                        {
                            int removedCount = 0;
                            for (int k = 0; k < list.Count; k++)
                            {
                                int subTaskId = list[k].GetSubTaskID();
                                v = v + subTaskId.ToString() + ",";
                                node.DelSubTaskByID(subTaskId);
                                // Sums the finish counts of the removed subtasks; with counts 3
                                // and 2, a parent FinishCount of 10 drops to 5.
                                removedCount += list[k].m_TaskInfo.FinishCount;
                            }
                            List<MD_TaskInfo> tasklist = node.m_TaskList;
                            // SearchCount is lowered by the same amount only for the list type
                            // named by this resource string; FinishCount is always lowered.
                            if (o.m_strListType == (string)GetObjectByIndex(38484))
                            {
                                tasklist[0].SearchCount = tasklist[0].SearchCount - removedCount;
                            }
                            tasklist[0].FinishCount = tasklist[0].FinishCount - removedCount;
                            node.m_intShowType = 0;
                            node.m_TaskList = tasklist;
                            node.ReflashTask();
                            node.SetSelectTask();
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(v))
                {
                    // Cuts the trailing comma, turning "12,15," into "12,15"; an empty result
                    // stays empty.
                    v = v.Substring(0, v.LastIndexOf(','));
                }
            }
            catch (Exception ex)
            {
                throw new Exception((string)GetExceptionMessage(ex));
            }
        }

        private void ProcessPlusDelimitedArgs(object o)
        {
            try
            {
                // Splits on '+'; the id part holds comma-joined ids, so only the separators added
                // by OnFinishClicked split it.
                string[] strArray = o.ToString().Split('+');
                string data = HttpUtility.UrlEncode(strArray[0]);
                InterfaceHelp.FinishTask(data, strArray[1]);
                ResetFilters();
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), "标记完成报错"));
                MessageBox.Show("提交时服务器无响应，请再次重试!", (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnSearchTabChecked(object o, EventArgs v)
        {
            try
            {
                // While PublicData.Searching is 1 the tab action is refused with a message and
                // nothing else runs.
                if (PublicData.Searching == 1)
                {
                    MessageBox.Show((string)GetObjectByIndex(37630), (string)GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (pageTabButton.Selected)
                {
                    ExportFirstGridRows();
                }
                else if (TabButton.Selected)
                {
                    ShowTabButtonPage();
                }
            }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(38594)));
            }
        }
    }
}
