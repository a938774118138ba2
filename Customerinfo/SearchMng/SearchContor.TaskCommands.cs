using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
        private void SubmitSelectedTasks(object o, EventArgs v)
        {
            try
            {
                string result = "";
                Thread tCreateTask;
                if (HasFocusedTask())
                {
                    MessageBox.Show("请选择当前工单所有子任务", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (MessageBox.Show("是否提交所选工单？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                {
                    return;
                }
                LayoutControls();
                StatusLabel2.Text = "准备搜索数据...";
                ArrayList array;
                int j = 0, totalsub = 0;
                List<MD_TaskInfo> taskarry = null;
                List<USubTaskNode> subTaskList = null;
                int k = 0;
                if (uTaskListFinish.m_intFocusType != 0)
                {
                    PageRange[1] = 2;
                    totalsub = 0;
                    for (j = 0; j < uTaskListFinish.Nodes.Count; j++)
                    {
                        UTaskNode node = (UTaskNode)uTaskListFinish.Nodes[j];
                        subTaskList = node.GetSelectSubTask();
                        if (subTaskList.Count == node.Nodes.Count)
                        {
                            uTaskListFinish.Nodes.RemoveAt(j);
                            for (k = 0; k < subTaskList.Count; k++)
                            {
                                result = result + subTaskList[k].GetSubTaskID().ToString() + ",";
                            }
                            break;
                        }
                        if (subTaskList.Count <= 0)
                            continue;
                        for (k = 0; k < subTaskList.Count; k++)
                        {
                            result = result + subTaskList[k].GetSubTaskID().ToString() + ",";
                            node.DelSubTaskByID(subTaskList[k].GetSubTaskID());
                            totalsub = totalsub + subTaskList[k].m_TaskInfo.FinishCount;
                        }
                        taskarry = node.m_TaskList;
                        taskarry[0].FinishCount = taskarry[0].FinishCount - totalsub;
                        taskarry[0].SearchCount = taskarry[0].SearchCount - totalsub;
                        node.m_intShowType = 0;
                        node.m_TaskList = taskarry;
                        node.ReflashTask();
                        break;
                    }
                }
                else
                {
                    PageRange[1] = 1;
                    array = new ArrayList();
                    for (j = 0; j < uTaskListFinish.Nodes.Count; j++)
                    {
                        if (((UTaskNode)uTaskListFinish.Nodes[j]).m_intIsSelected != 1)
                            continue;
                        result = result + ((UTaskNode)uTaskListFinish.Nodes[j]).GetRootTaskID().ToString() + ",";
                        array.Add(j);
                    }
                    for (j = 0; j < array.Count; j++)
                    {
                        uTaskListFinish.Nodes.RemoveAt((int)array[j] - j);
                    }
                }
                if (result != "")
                {
                    result = result.Substring(0, result.LastIndexOf(','));
                }
                PageRange[0] = 0;
                SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
                string[] sArray = new string[5];
                sArray[0] = result.ToString();
                sArray[1] = "LCXLS";
                sArray[2] = PageRange[1].ToString();
                sArray[3] = "LCXLS";
                sArray[4] = true.ToString();
                string strArray = string.Concat(sArray);
                tCreateTask = new Thread(new ParameterizedThreadStart(ParsePairArgs));
                tCreateTask.Start(strArray);
            }
            catch (Exception ee)
            {
                BindOperateEvents();
                MessageBox.Show(ee.Message + "\r\n堆栈：");
            }
        }

        private void OnRefreshClicked(object o, EventArgs v)
        {
            try
            {
                ExportSelectedData();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + "\r\n堆栈：");
            }
        }

        private void OnDeduplicateClicked(object o, EventArgs v)
        {
            try
            {
                InitDatabase();
                frmDeduplicateInfo frmDeduplicateInfo = new frmDeduplicateInfo();
                frmDeduplicateInfo.ShowDialog();
                if (frmDeduplicateInfo.m_delTotal <= 0)
                {
                    return;
                }
                ResetSearchState();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + "\r\n堆栈：");
            }
        }

        private void OnActionRequested(object o, EventArgs v)
        {
            FinishTasks();
        }

        private void RunBackgroundWork(object o, EventArgs v)
        {
            Thread tFill;
            try
            {
                LayoutControls();
                StatusLabel2.Text = "正在加载数据...";
                currentPage = 1;
                SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
                InitDatabase();
                tFill = new Thread(new ThreadStart(LoadData));
                tFill.Start();
            }
            catch (Exception ee)
            {
                BindOperateEvents();
                MessageBox.Show(ee.Message + "\r\n堆栈：");
            }
        }

        private void LoadTaskData(int taskId)
        {
            try
            {
                dbOperate db = new dbOperate();
                string keyColumn = "ID";
                string columns = "";
                string baseSql = string.Format("SELECT TOP 10000 * FROM T_TASK_FILENAME WHERE {0} > 0", keyColumn);
                string orderInfo = "";
                string condition = "";
                bool hasMore = true;
                int round = 0;
                while (hasMore)
                {
                    DataTable dataTable = new DataTable();
                    if (round == 0)
                    {
                        condition = string.Format(" AND TaskInfoID = {0} ORDER BY {1}", taskId, keyColumn);
                    }
                    else
                    {
                        condition = string.Format(" AND TaskInfoID = {0} AND {1} NOT IN ({2}) ORDER BY {1}", taskId, keyColumn, columns);
                    }
                    orderInfo = string.Format("{0}{1}", baseSql, condition);
                    dataTable = db.ExecuteQuery(orderInfo);
                    columns = BuildColumnList(dataTable, keyColumn);
                    round++;
                    if (dataTable.Rows.Count < 10000)
                    {
                        hasMore = false;
                    }
                    dataTable.Dispose();
                }
                BuildPageQuery(taskId);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + "\r\n堆栈：");
            }
        }
    }
}
