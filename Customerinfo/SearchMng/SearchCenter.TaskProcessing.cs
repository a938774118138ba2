/*
 * Starts and stops search records held in listRecordList and keeps the task tree nodes in step
 * with them. RunSearch3 counts the records already in the status at index 31112 and starts
 * eligible records until PublicData.RuningTaskNum is reached. Records that fail the finish-count
 * check are stopped through FilterRecords once the start loop is done. ProcessSelectedTasks reads
 * the selection in taskList and stops the matching records through FilterRecords, which also
 * refreshes PublicData.Searching.
 */
using BasicInfo;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using static Customerinfo.FormBase;
using static Customerinfo.frmLogin;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        private void RunSearch3()
        {
            try
            {
                // Only used below to build the value that UserType is compared against when the
                // finish count has reached 120.
                RegCheck regCheck = new RegCheck();

                // Cleared again after the start loop and in the finally block, so it is never left
                // set, even when an exception occurs.
                hasPendingSearch = true;
                // Counts records in the status at index 31112, which take up running slots. For
                // example, with RuningTaskNum 3 and two such records, at most one more record is
                // started below.
                int runingNum = 0;

                foreach (ListRecord listRecord in listRecordList)
                {
                    if (AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31112)))
                    {
                        runingNum++;
                    }
                }

                List<ListRecord> limitedList = new List<ListRecord>();
                if (runingNum < PublicData.RuningTaskNum)
                {
                    foreach (ListRecord listRecord in listRecordList)
                    {
                        // Once the limit is reached, each remaining record is skipped, and the
                        // loop still runs to the end of the list.
                        if (runingNum >= PublicData.RuningTaskNum)
                        {
                            continue;
                        }

                        // Only records in one of the two statuses at 31100 or 31112 go on to the
                        // start step.
                        if (!AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31100))
                            && !AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31112)))
                        {
                            continue;
                        }

                        var subTask = GetRecordSubTask(listRecord);

                        // With LocalSet 1, the XML is reloaded from the startup path on each pass.
                        // Otherwise it is fetched from the server URL only when the record has no
                        // document element yet, and the loaded document is stored on the record.
                        if (PublicData.LocalSet == 1)
                        {
                            LoadXmlDocument(GetRecordXmlDocument(listRecord), ConcatThreeStrings(GetStartupPath(), GetObjectByIndex(32306), GetSubTaskXmlName(subTask)));
                        }
                        else if (GetDocumentElement(GetRecordXmlDocument(listRecord)) == null)
                        {
                            XmlControl xmlDoc = new XmlControl();
                            SetRecordXmlDocument(listRecord, LoadXmlDocument(xmlDoc, ConcatThreeStrings(PublicData.Elrenix_ServerXMLURL, GetObjectByIndex(32338), GetSubTaskXmlName(subTask))));
                        }

                        // The record is allowed while its finish count is below 120, or when
                        // UserType equals the encoded CorPower/souCode value. For example, a count
                        // of 150 with a UserType that does not match goes to the limit branch.
                        bool isAllowed = GetSubTaskFinishCount(subTask) < 120
                            || !AreStringsNotEqual(PublicData.UserType, EncodeWithRegCheck(regCheck, ConcatStrings(PublicData.CorPower, PublicData.souCode), PublicData.souKev, PublicData.souIV));

                        // A negative finish count also ends in the limit branch, even when
                        // isAllowed is true.
                        if (isAllowed && GetSubTaskFinishCount(subTask) >= 0)
                        {
                            // The third argument is the inner text of a node two levels down in
                            // the record's XML document.
                            bool isStarted = StartEngineSearch(engineControl, GetSubTaskXmlName(subTask), PublicData.SearchTaskModel,
                                GetInnerText(SelectSingleNode(SelectSingleNode(GetRecordXmlDocument(listRecord), GetObjectByIndex(32020)), GetObjectByIndex(32376))));

                            // The status is read after StartEngineSearch, and only the listed
                            // statuses lead to a new slot being counted. A record already in the
                            // 31112 status is therefore not counted twice.
                            var state = GetRecordThreadStatus(listRecord);
                            if (isStarted && (AreStringsEqual(state, GetObjectByIndex(31100))
                                || AreStringsEqual(state, string.Empty)
                                || AreStringsEqual(state, GetObjectByIndex(31386))))
                            {
                                //更新状态
                                SetTaskNodeStatus(FindTaskNodeById(taskList, GetSubTaskRootId(subTask)), 2);
                                // Both the parent task node and the sub-task node are marked with
                                // status 2, using the root id and the sub-task id.
                                SetSubTaskNodeStatus(FindSubTaskNodeById(FindTaskNodeById(taskList, GetSubTaskRootId(subTask)), GetSubTaskId(subTask)), 2);
                                runingNum++;
                                AddEngineTask(engineControl, GetSubTaskXmlName(subTask));
                                OnRecordStarted(listRecord);
                            }
                        }
                        else
                        {
                            // SuccessCount and IsSearching are set only the first time, when
                            // SuccessCount is still 0.
                            OnSearchLimitReached();
                            if (SuccessCount == 0)
                            {
                                SuccessCount = 1;
                                IsSearching = true;
                            }
                            // These records are collected here and stopped after the loop, so
                            // their statuses do not change while the list is still being walked.
                            limitedList.Add(listRecord);
                        }
                    }

                    hasPendingSearch = false;

                    foreach (ListRecord listRecord in limitedList)
                    {
                        FilterRecords(GetRecordId(listRecord));
                    }

                    // No record was started or still running, so the lists are reloaded and the
                    // engine state is reset.
                    if (runingNum == 0)
                    {
                        ReloadAll();

                        // When called from a worker thread, the button texts are set through
                        // Invoke on the controls' UI thread.
                        if (deleteSearchTaskButton.InvokeRequired)
                        {
                            //停止按钮
                            taskStopButton.Invoke(new MyInvoke(SetTaskStopButtonText), GetObjectByIndex(6792));
                            //删除按钮
                            deleteSearchTaskButton.Invoke(new MyInvoke(SetDeleteButtonText), GetObjectByIndex(6792));
                        }

                        // A new EngineControl replaces the old one, and the static engineList is
                        // emptied, so later AddEngineTask calls start from a clean state.
                        engineControl = new EngineControl();
                        EngineControl.engineList = new List<Entity_EngineControl>();
                    }
                }

                // Runs only when nothing is running, and also when runingNum was already at the
                // limit before the start loop.
                if (PublicData.CloseComputer == 1 && runingNum == 0)
                {
                    ShoutDown.DoExitWin(1);//定时关机
                }
            }
            catch (Exception exp)
            {
                // Errors are only logged. The finally block still clears hasPendingSearch.
                WriteFileLog(ConcatStrings(GetExceptionMessage(exp), GetObjectByIndex(32406)));
            }
            finally
            {
                hasPendingSearch = false;
            }
        }

        private void ProcessSelectedTasks()
        {
            try
            {
                // When this flag is set, the click is reported before any records are stopped.
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    UploadClickEvent(GetObjectByIndex(32470), GetObjectByIndex(32486));
                }

                // Focus type 0 acts on selected task nodes. Any other value acts on the selected
                // sub-task nodes.
                if (taskList.m_intFocusType == 0)
                {
                    for (int i = 0; i < GetTaskListNodes(taskList).Count; i++)
                    {
                        UTaskNode taskNode = (UTaskNode)GetTaskListNodes(taskList)[i];
                        if (taskNode.m_intIsSelected == 1)
                        {
                            //更新状态
                            SetTaskNodeStatus(taskNode, 0);

                            // A task with a single sub-task stops it without checking the run
                            // list. With several sub-tasks, only those in the run list are stopped
                            // and reset.
                            if (GetSubTaskNodes(taskNode).Count == 1)
                            {
                                FilterRecords(GetTaskInfoId(((USubTaskNode)GetSubTaskNodes(taskNode)[0]).m_TaskInfo));
                            }
                            else if (GetSubTaskNodes(taskNode).Count > 1)
                            {
                                for (int j = 0; j < GetSubTaskNodes(taskNode).Count; j++)
                                {
                                    USubTaskNode subTaskNode = (USubTaskNode)GetSubTaskNodes(taskNode)[j];
                                    if (GetIsInRunList(subTaskNode) != 0)
                                    {
                                        FilterRecords(GetTaskInfoId(subTaskNode.m_TaskInfo));
                                        //更新状态
                                        SetSubTaskNodeStatus(subTaskNode, 0);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < GetTaskListNodes(taskList).Count; i++)
                    {
                        UTaskNode taskNode = (UTaskNode)GetTaskListNodes(taskList)[i];
                        int selectCount = 0;

                        for (int j = 0; j < GetSubTaskNodes(taskNode).Count; j++)
                        {
                            USubTaskNode subTaskNode = (USubTaskNode)GetSubTaskNodes(taskNode)[j];
                            // Selected sub-tasks that are in the run list are reset and stopped.
                            if (subTaskNode.m_intIsSelected == 1 && GetIsInRunList(subTaskNode) != 0)
                            {
                                //更新状态
                                SetSubTaskNodeStatus(subTaskNode, 0);
                                FilterRecords(GetTaskInfoId(subTaskNode.m_TaskInfo));
                            }
                            else
                            {
                                // Counts the sub-tasks that are not selected but are still in the
                                // run list. The parent task is reset only when this count is zero.
                                if (GetIsInRunList(subTaskNode) != 0)
                                {
                                    selectCount++;
                                }
                            }
                        }

                        if (selectCount == 0)
                        {
                            //更新状态
                            SetTaskNodeStatus(taskNode, 0);
                        }
                    }
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(32504)));
            }
        }

        /// <summary>
        /// Stops every record whose id equals recordId and then recalculates whether any search
        /// remains active.
        /// </summary>
        private void FilterRecords(int recordId)
        {
            try
            {
                int searching = 0;

                foreach (ListRecord listRecord in listRecordList)
                {
                    // A record in the 31100 status is moved to 31386. Its sub-task node is reset,
                    // and ReduceTask is called on the engine for its XML name.
                    if (AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31100)) && GetRecordId(listRecord) == recordId)
                    {
                        SetRecordThreadStatus(listRecord, GetObjectByIndex(31386));
                        SetSubTaskNodeStatus(FindSubTaskNodeById(FindTaskNodeById(taskList, GetSubTaskRootId(GetRecordSubTask(listRecord))), GetRecordId(listRecord)), 0);
                        OnRecordStopped(listRecord);
                        ReduceTask(engineControl, GetSubTaskXmlName(GetRecordSubTask(listRecord)));
                    }
                    else if (AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31112)) && GetRecordId(listRecord) == recordId)
                    {
                        SetRecordThreadStatus(listRecord, GetObjectByIndex(31386));
                        OnPendingRecordStopped(listRecord);
                    }

                    // This check runs after the update above, so a record stopped in this pass
                    // does not count as searching.
                    if (AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31112))
                        || AreStringsEqual(GetRecordThreadStatus(listRecord), GetObjectByIndex(31100)))
                    {
                        searching = 1;
                    }
                }

                // Set to 0 when the list is empty or no record is left in either active status,
                // and to 1 otherwise.
                PublicData.Searching = searching;
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                WriteFileLog(ConcatStrings(GetExceptionMessage(ex), GetObjectByIndex(32554)));
            }
        }

        private void ReservedHook()
        {
        }
    }
}
