/*
 * Prepares and launches a search run in the search management control. RunSearch2 resets the
 * processed count and fills PublicData.UrlList from a local XML file or the server when needed. It
 * then walks the task tree in taskList and passes each selected, still-pending task or subtask to
 * UpdateRecordsForTask. That method marks the matching entry in listRecordList and copies the
 * task's data into the entry's subtask unit. Once the walk is done, RunSearch3 starts on a
 * background thread; UI changes are posted through BeginInvoke.
 */
using System;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using static Customerinfo.FormBase;
using static Customerinfo.frmLogin;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 搜索管理中心
    /// </summary>
    public partial class SearchCenter : UserControl
    {
        /// <summary>
        /// 更新任务对应的记录
        /// </summary>
        /// <param name="m">任务信息结构</param>
        private void UpdateRecordsForTask(MD_TaskInfo m)
        {
            try
            {
                List<ListRecord>.Enumerator record_list = listRecordList.GetEnumerator();
                while (record_list.MoveNext())
                {
                    // Finds the first record whose id equals the request id. If its thread status
                    // already equals either of the two checked values, the method returns with
                    // nothing changed. Because the second loop sets the first of those values,
                    // calling again for the same request returns here.
                    if (GetRecordId(record_list.Current) == GetRequestId(m))
                    {
                        if (AreStringsEqual(GetRecordThreadStatus(record_list.Current), GetObjectByIndex(31100))
                            || AreStringsEqual(GetRecordThreadStatus(record_list.Current), GetObjectByIndex(31112)))
                        {
                            return;
                        }
                        break;
                    }
                }

                // Sets the subtask node's status to 1 even when no record matched the request id.
                SetSubTaskNodeStatus(FindSubTaskNodeById(FindTaskNodeById(this.taskList, GetTaskId(m)), GetRequestId(m)), 1);
                // BeginInvoke queues both "-1" count updates on the buttons' UI thread without
                // waiting for them to run.
                if (IsButtonChecked(this.deleteSearchTaskButton))
                {
                    MyInvoke up = new MyInvoke(UpdateCountThread);
                    this.btn_TaskOver.BeginInvoke(up, new object[] { "-1" });
                    MyInvoke upd = new MyInvoke(UpdateCountThreads);
                    this.deleteSearchTaskButton.BeginInvoke(upd, new object[] { "-1" });
                }

                XmlControl xc = new XmlControl();
                // Takes a fresh enumerator so the second pass starts again from the first record.
                record_list = listRecordList.GetEnumerator();
                while (record_list.MoveNext())
                {
                    if (GetRecordId(record_list.Current) == GetRequestId(m))
                    {
                        SetRecordThreadStatus(record_list.Current, GetObjectByIndex(31100));
                        SetUnitRequestId(GetRecordSubTask(record_list.Current), GetRequestId(m));
                        SetUnitWholeResult(GetRecordSubTask(record_list.Current), GetTaskWholeResult(m));
                        SetUnitTaskId(GetRecordSubTask(record_list.Current), GetTaskId(m));
                        SetUnitOneKeyWord(GetRecordSubTask(record_list.Current), GetTaskOneKeyWord(m));
                        break;
                    }
                }

                // The email XML is fetched only while EmailXml is null, so after the first load it
                // is reused. LocalSet 1 reads a file under the startup path; any other value posts
                // to the server with method=writeEmail.
                if (PublicData.LocalSet == 1)
                {
                    if (PublicData.GetEmail == true)
                    {
                        if (PublicData.EmailXml == null)
                        {
                            PublicData.EmailXml = new XmlDocument();
                            LoadXmlDocument(PublicData.EmailXml, ConcatStrings(GetStartupPath(), GetObjectByIndex(32124)));
                        }
                    }
                }
                else
                {
                    if (PublicData.GetEmail == true)
                    {
                        if (PublicData.EmailXml == null)
                        {
                            PublicData.EmailXml = xc.POST(PublicData.Elrenix_ServerXMLURL + "?method=writeEmail");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so steps done before the failure, such as
                // the node status change, stay applied.
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(32246)));
            }
        }

        /// <summary>
        /// Marks the selected pending tasks and subtasks through UpdateRecordsForTask, then starts
        /// RunSearch3 on a background thread.
        /// </summary>
        private void RunSearch2()
        {
            try
            {
                // When Searching is 0, the result panel is refreshed asynchronously with an empty
                // argument.
                if (PublicData.Searching == 0)//搜索完成
                {
                    MyInvoke invoke = new MyInvoke(UpdateSearchPanel);
                    this.resultPanel2.BeginInvoke(invoke, new object[] { "" });
                }
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    ShowMessage(GetObjectByIndex(31900), GetObjectByIndex(31918));
                }
                this.ProcessedCount = 0;
                UpdateControlStates();

                // The URL list is loaded only when GetStringLength reports a length of exactly 1
                // for it.
                if (GetStringLength(PublicData.UrlList) == 1)
                {
                    XmlControl xc = new XmlControl();
                    XmlDocument urlXml = new XmlDocument();
                    if (PublicData.LocalSet == 1)
                    {
                        LoadXmlDocument(urlXml, ConcatStrings(GetStartupPath(), GetObjectByIndex(31936)));
                    }
                    else
                    {
                        urlXml = xc.POST(PublicData.Elrenix_ServerXMLURL + GetObjectByIndex(31978));
                    }
                    // Takes the text of a grandchild node of the loaded document as the new URL
                    // list.
                    PublicData.UrlList = (string)GetNodeText(SelectChildNode(SelectChildNode(urlXml, GetObjectByIndex(32020)), GetObjectByIndex(32040)));
                }

                // Focus type 0 means selection is read from task nodes; any other value reads it
                // from each subtask node.
                if (this.taskList.m_intFocusType == 0)
                {
                    for (int i1 = 0; i1 < GetNodeCount(GetTaskListNodes(this.taskList)); i1++)
                    {
                        UTaskNode taskNode = (UTaskNode)GetNodeAt(GetTaskListNodes(this.taskList), i1);
                        if (taskNode.m_intIsSelected != 1)
                        {
                            continue;
                        }
                        // A task with one subtask is processed only if both the task and its task
                        // info are in state 0, and the task then gets status 1. A task with no
                        // subtasks matches neither branch and is skipped.
                        if (GetNodeCount(GetSubTaskNodes(taskNode)) == 1
                            && GetTaskNodeStatus(taskNode) == 0
                            && GetTaskInfoState(((USubTaskNode)GetNodeAt(GetSubTaskNodes(taskNode), 0)).m_TaskInfo) == 0)
                        {
                            SetTaskNodeStatus(taskNode, 1);
                            UpdateRecordsForTask(((USubTaskNode)GetNodeAt(GetSubTaskNodes(taskNode), 0)).m_TaskInfo);
                        }
                        else if (GetNodeCount(GetSubTaskNodes(taskNode)) > 1)
                        {
                            // For a task with several subtasks, each pending one is updated and
                            // then set to 2, which replaces the 1 set inside UpdateRecordsForTask.
                            // For example, with three subtasks where the second has a nonzero
                            // status, only the first and third are updated.
                            SetTaskNodeStatus(taskNode, 2);
                            for (int j1 = 0; j1 < GetNodeCount(GetSubTaskNodes(taskNode)); j1++)
                            {
                                USubTaskNode subTaskNode = (USubTaskNode)GetNodeAt(GetSubTaskNodes(taskNode), j1);
                                if (GetSubTaskNodeStatus(subTaskNode) == 0
                                    && GetTaskInfoState(subTaskNode.m_TaskInfo) == 0)
                                {
                                    UpdateRecordsForTask(subTaskNode.m_TaskInfo);
                                    SetSubTaskNodeStatus(subTaskNode, 2);
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i1 = 0; i1 < GetNodeCount(GetTaskListNodes(this.taskList)); i1++)
                    {
                        UTaskNode taskNode = (UTaskNode)GetNodeAt(GetTaskListNodes(this.taskList), i1);
                        for (int j1 = 0; j1 < GetNodeCount(GetSubTaskNodes(taskNode)); j1++)
                        {
                            USubTaskNode subTaskNode = (USubTaskNode)GetNodeAt(GetSubTaskNodes(taskNode), j1);
                            if (subTaskNode.m_intIsSelected == 1)
                            {
                                // The parent task gets status 2 for every selected subtask, even
                                // one that is skipped because its status is not 0.
                                SetTaskNodeStatus(taskNode, 2);
                                if (GetSubTaskNodeStatus(subTaskNode) == 0)
                                {
                                    UpdateRecordsForTask(subTaskNode.m_TaskInfo);
                                }
                            }
                        }
                    }
                }

                while (this.hasPendingSearch)
                {
                }
                // Marked as a background thread so it does not keep the process alive when the
                // application exits.
                Thread searchThread = new Thread(new ThreadStart(RunSearch3));
                searchThread.IsBackground = true;
                searchThread.Start();
            }
            catch (Exception ex)
            {
                // The exception is logged only, so RunSearch3 is not started if anything above
                // throws.
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(32058)));
            }
        }
    }
}
