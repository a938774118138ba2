using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using BasicInfo;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// The search centre's state and the members its parts call that no file held.
    /// Left grid (results tab, pageTabButton): CurrentPage/pageCount/FirstTotalCount/FirstWhereClause, FirstGridFlags = {task id, 1 root | 2 sub}.
    /// Right grid (searching tab, TabButton): FailedCount2 (page)/SearchTotalPages/RetryCount/ResponseText, ColumnWidths = {task id, 1 | 2}.
    /// </summary>
    public partial class SearchCenter : UserControl
    {
        #region 状态
        private int CurrentPage = 0;
        private int pageCount = 0;
        private int FirstTotalCount = 0;
        private string FirstWhereClause = "";
        private int FailedCount2 = 0;
        private int SearchTotalPages = 0;
        private int RetryCount = 0;
        private string ResponseText = "";
        private int MaxRecords = 0;
        private int MinRecords = 0;
        private DataSet RegisteredCapitalData;
        private int DelayMilliseconds = 0;
        private string SearchSource = "";
        private string ConfigValue = "";
        private string CurrentUrl = "";
        private string SiteRegion = "";
        private string ExportPath = "";
        private int RecordCount = 0;
        private string[] KeywordList;
        private string[] CategoryList;
        private string[] IndustryList;
        private string IndustryName = "";
        private string DataFileName = "";
        private string ExtraInfo = "";
        private string ServerAddress = "";
        private string SearchUrl = "";
        #endregion

        #region 任务列表、页签
        /// <summary>
        /// 页签：显示所选页签的页面
        /// </summary>
        private void OnTabPageClick(object sender, EventArgs e)
        {
            TabPageButton[] tabs = { tabPageButton3, TabButton, pageTabButton };
            Panel[] pages = { panel3, SidePanel, HeaderPanel };
            for (int i = 0; i < tabs.Length; i++)
            {
                if (tabs[i] == sender)
                {
                    tabs[i].SetSelectedStatus();
                    pages[i].Visible = true;
                }
                else
                {
                    tabs[i].SetUnSelectedStatus();
                    pages[i].Visible = false;
                }
            }
        }

        private void OnSearchingTaskClick(object sender, EventArgs e, int intType, UTaskNode objTask)
        {
            if (intType == 0)
                ShowTaskRecords(TabButton, objTask.GetRootTaskID(), 1);
        }

        private void OnSearchingSubTaskClick(object sender, EventArgs e, int intType, USubTaskNode objSubTask)
        {
            if (intType == 0)
                ShowTaskRecords(TabButton, objSubTask.GetSubTaskID(), 2);
        }

        private void OnFinishTaskClick(object sender, EventArgs e, int intType, UTaskNode objTask)
        {
            if (intType == 0)
                ShowTaskRecords(pageTabButton, objTask.GetRootTaskID(), 1);
        }

        private void OnFinishSubTaskClick(object sender, EventArgs e, int intType, USubTaskNode objSubTask)
        {
            if (intType == 0)
                ShowTaskRecords(pageTabButton, objSubTask.GetSubTaskID(), 2);
        }

        /// <summary>
        /// 选中任务：切到它的页签，查询它的记录（1 根任务，2 子任务）
        /// </summary>
        private void ShowTaskRecords(TabPageButton tab, int taskId, int taskType)
        {
            OnTabPageClick(tab, EventArgs.Empty);
            if (tab == pageTabButton)
            {
                FirstGridFlags[0] = taskId;
                FirstGridFlags[1] = taskType;
                BeginLoading();
            }
            else
            {
                ColumnWidths[0] = taskId;
                ColumnWidths[1] = taskType;
                BeginSearch2(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 为搜索中的每个子任务建一个采集记录
        /// </summary>
        private void initListRecordList()
        {
            listRecordList = new List<ListRecord>();
            foreach (UTaskNode node in taskList.Nodes)
            {
                for (int i = 1; i < node.m_TaskList.Count; i++)
                {
                    MD_TaskInfo task = node.m_TaskList[i];
                    ListRecord record = new ListRecord();
                    record.ID = task.ID;
                    record.SubTask.ID = task.ID;
                    record.SubTask.RootID = node.GetRootTaskID();
                    record.SubTask.TaskName = task.TaskName;
                    record.SubTask.XMLName = task.WebsiteName;
                    record.SubTask.SearchCount = task.SearchCount;
                    record.SubTask.FinishCount = task.FinishCount;
                    record.SubTask.IsFinish = task.IsFinish;
                    record.OneRecordCompleted += OnOneRecordCompleted;
                    record.Error += OnRecordError;
                    record.Finished += OnRecordFinished;
                    record.Completed += OnRecordCompleted;
                    listRecordList.Add(record);
                }
            }
        }

        /// <summary>
        /// 去掉编号重复的采集记录，保留第一个
        /// </summary>
        private void RemoveDuplicateTasks()
        {
            List<int> ids = new List<int>();
            listRecordList.RemoveAll(delegate (ListRecord record)
            {
                if (ids.Contains(record.ID))
                    return true;
                ids.Add(record.ID);
                return false;
            });
        }

        /// <summary>
        /// 显示当前的筛选条件个数（设置后由主窗口调用）
        /// </summary>
        public void setScreeningTips()
        {
            bool[] checks = { PublicData.chkLinkMan, PublicData.chklegalperson, PublicData.chkPhone, PublicData.chkMobile,
                PublicData.chkFax, PublicData.chkAddress, PublicData.chkEmail, PublicData.chkComSite };
            int count = 0;
            foreach (bool check in checks)
            {
                if (check)
                    count++;
            }
            PublicData.m_chkScreeningCount = count;
            label27.Text = "筛选条件：" + count + " 项";
        }
        #endregion

        #region 查询
        private int GetCondition(string where)
        {
            return BusinessUtil.QueryTotal(where);
        }

        private DataSet GetData(string where)
        {
            return BusinessUtil.QueryDataBySelectTaskId(where);
        }

        private DataSet GetPageDataSet(DataSet ds, int page)
        {
            return BusinessUtil.GetTempDsTask(ds, page);
        }

        /// <summary>
        /// 检索行为信息（右侧表格）
        /// </summary>
        private void LoadDataSet()
        {
            try
            {
                RetryCount = GetCondition(ResponseText);
                SearchTotalPages = BusinessUtil.GetPageCount(RetryCount, PublicData.DataNum);
                rightData = GetData(ResponseText);
                RefreshSecondaryPages();
            }
            catch (Exception ex)
            {
                LayoutSearchPanels();
                WriteFileLog(ex.Message + "SearchCenter/LoadDataSet/");
            }
        }

        private void LoadInBackground(object state)
        {
            LayoutSearchPanels();
        }

        /// <summary>
        /// 重新查询前删除选中的记录
        /// </summary>
        private bool SendTaskSe(string ids)
        {
            return BusinessUtil.DelSelectTaskByIds(ids);
        }

        private void UpdateGridFlags(int[] flags)
        {
            BusinessUtil.UpdateFinishData(flags);
        }

        private void UpdateColumnWidths(int[] flags)
        {
            BusinessUtil.UpdateSearchingData(flags);
        }

        /// <summary>
        /// 关联网站初始化：保存页面给出的网站数据，打开第一个网站
        /// </summary>
        private void InitializeSearch(int count, string[] ivs, string[] keys, string[] sites, string[] urls, string[] paths, int[] postFlags, string[] postParas, string[][] urlLists)
        {
            m_strArray1 = ivs;
            m_strArray2 = keys;
            m_strArray3 = sites;
            m_strArray4 = urls;
            m_strArray5 = paths;
            m_iArray1 = postFlags;
            m_PostPara = postParas;
            m_strArray6 = urlLists[0];
            if (count > 0)
                OpenSubWeb(urls[0] + paths[0]);
        }
        #endregion

        #region 按钮状态
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsButtonChecked(object o)
        {
            return ((Control)o).Enabled;
        }

        private void UpdateCountThread(object o)
        {
            btn_TaskOver.setEnable(o.ToString() != "-1");
        }

        private void UpdateCountThreads(object o)
        {
            deleteSearchTaskButton.setEnable(o.ToString() != "-1");
        }

        private void SetTaskStopButtonText(object o)
        {
            taskStopButton.Text = o.ToString();
            btn_TaskOver.setEnable(true);
        }

        private void SetDeleteButtonText(object o)
        {
            deleteSearchTaskButton.Text = o.ToString();
            deleteSearchTaskButton.setEnable(true);
        }
        #endregion

        #region 采集记录
        private void OnRecordStarted(ListRecord record)
        {
            record.Start();
        }

        private void OnRecordStopped(ListRecord record)
        {
            record.Stop();
        }

        private void OnPendingRecordStopped(ListRecord record)
        {
            record.Stop();
        }

        /// <summary>
        /// 采集到一条记录：任务结点和子任务结点的完成数加一
        /// </summary>
        private void OnOneRecordCompleted(object sender, DataEventArgs e)
        {
            try
            {
                ProcessedCount++;
                FindTaskNodeById(taskList, GetSubTaskRootId(GetRecordSubTask(sender))).addFinishCount(GetSubTaskId(GetRecordSubTask(sender)));
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/OnOneRecordCompleted/");
            }
        }

        private void OnRecordError(object sender, EventArgs e)
        {
            ErrorCount++;
        }

        /// <summary>
        /// 子任务完成
        /// </summary>
        private void OnRecordFinished(object sender, EventArgs e)
        {
            try
            {
                FindSubTaskNodeById(FindTaskNodeById(taskList, GetSubTaskRootId(GetRecordSubTask(sender))), GetRecordId(sender)).SetFinish();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "SearchCenter/OnRecordFinished/");
            }
        }

        /// <summary>
        /// 采集线程结束：开始等待中的子任务，都结束后恢复按钮、按设置关机
        /// </summary>
        private void OnRecordCompleted(object sender, EventArgs e)
        {
            while (this.hasPendingSearch)
            {
            }
            RunSearch3();
        }

        private void OnSearchLimitReached()
        {
            WriteFileLog("SearchCenter: 未注册用户每个子任务最多采集120条");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordId(object o)
        {
            return ((ListRecord)o).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRecordThreadStatus(object o)
        {
            return ((ListRecord)o).oThreadStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordThreadStatus(object o, object v)
        {
            ((ListRecord)o).oThreadStatus = (string)v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Entity_SubTask GetRecordSubTask(object o)
        {
            return ((ListRecord)o).SubTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XmlDocument GetRecordXmlDocument(object o)
        {
            return ((ListRecord)o).XMLdocument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordXmlDocument(object o, object v)
        {
            ((ListRecord)o).XMLdocument = (XmlDocument)v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSubTaskXmlName(object o)
        {
            return ((Entity_SubTask)o).XMLName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSubTaskFinishCount(object o)
        {
            return ((Entity_SubTask)o).FinishCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSubTaskRootId(object o)
        {
            return ((Entity_SubTask)o).RootID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSubTaskId(object o)
        {
            return ((Entity_SubTask)o).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnitRequestId(object o, int v)
        {
            ((Entity_SubTask)o).ID = v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnitTaskId(object o, int v)
        {
            ((Entity_SubTask)o).RootID = v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnitOneKeyWord(object o, string v)
        {
            ((Entity_SubTask)o).TaskName = v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnitWholeResult(object o, int v)
        {
            ((Entity_SubTask)o).SearchCount = v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartEngineSearch(object o, string webName, int searchModel, string taskValue)
        {
            return ((EngineControl)o).JudgeBeginTask(webName, searchModel, taskValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddEngineTask(object o, string webName)
        {
            return ((EngineControl)o).TaskCumulate(webName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReduceTask(object o, string webName)
        {
            return ((EngineControl)o).TaskReduce(webName);
        }
        #endregion

        #region 任务结点
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Control.ControlCollection GetTaskListNodes(object o)
        {
            return ((UTaskList)o).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Control.ControlCollection GetSubTaskNodes(object o)
        {
            return ((UTaskNode)o).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object o)
        {
            return ((Control.ControlCollection)o).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeAt(object o, int index)
        {
            return ((Control.ControlCollection)o)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskNodeStatus(object o)
        {
            return ((UTaskNode)o).GetTaskStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTaskNodeStatus(object o, int v)
        {
            ((UTaskNode)o).SetTaskStatus(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSubTaskNodeStatus(object o)
        {
            return ((USubTaskNode)o).GetTaskStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubTaskNodeStatus(object o, int v)
        {
            ((USubTaskNode)o).SetTaskStatus(v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIsInRunList(object o)
        {
            return ((USubTaskNode)o).GetTaskStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static UTaskNode FindTaskNodeById(object o, int id)
        {
            return ((UTaskList)o).FindTaskNode(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static USubTaskNode FindSubTaskNodeById(object o, int id)
        {
            return ((UTaskNode)o).FindSubTaskNode(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskInfoState(object o)
        {
            return ((MD_TaskInfo)o).TaskStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskInfoId(object o)
        {
            return ((MD_TaskInfo)o).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRequestId(object o)
        {
            return ((MD_TaskInfo)o).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskId(object o)
        {
            return ((MD_TaskInfo)o).ParentID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetTaskOneKeyWord(object o)
        {
            return ((MD_TaskInfo)o).TaskName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTaskWholeResult(object o)
        {
            return ((MD_TaskInfo)o).SearchCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadSearchTaskForList(object co, object list, int listType, int showType)
        {
            return ((CommonOperateClass)co).LoadSearchTask((UTaskList)list, listType, showType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommonInfoCount(object co)
        {
            return ((CommonOperateClass)co).GetCommonInfoCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnfinishedTaskTotal(object co)
        {
            return ((CommonOperateClass)co).GetUnfinishedTaskTotal();
        }
        #endregion

        #region 表格、控件
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateTabPageImages(object o, object image, int orderType)
        {
            ((TabPageButton)o).CreateImages((Image)image, orderType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFiledDataWidth(object o)
        {
            return ((filedData)o).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetFiledDataDgvShow(object o)
        {
            return ((filedData)o).DgvShow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetFiledDataShowQuery(object o)
        {
            return ((filedData)o).ShowQuery;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object o, int index)
        {
            ((ListControl)o).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetFirstMarkImage()
        {
            return (Image)GetResourceE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetSecondMarkImage()
        {
            return (Image)GetResourceF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMarkSelectionColor()
        {
            return Color.FromArgb(202, 232, 255);
        }

        /// <summary>
        /// 以对话框显示窗体
        /// </summary>
        private DialogResult SetFrmStyle(object o)
        {
            return ((Form)o).ShowDialog();
        }

        /// <summary>
        /// 数据去重（同 SearchContor.OnDeduplicateClicked）：有删除时重置筛选条件
        /// </summary>
        private void OnDeduplicateClicked(object o, EventArgs v)
        {
            try
            {
                frmDeduplicateInfo frmDeduplicateInfo = new frmDeduplicateInfo();
                SetFrmStyle(frmDeduplicateInfo);
                if (frmDeduplicateInfo.m_delTotal <= 0)
                {
                    return;
                }
                ResetSearchState();
            }
            catch (Exception ex)
            {
                WriteFileLog(ex.Message + "去重出现异常");
            }
        }
        #endregion

        #region 通用
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectByIndex(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseStringToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        private static string EnCode(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// 子串位置，从 1 起，没有为 0
        /// </summary>
        private int istr(string text, string find)
        {
            return text.IndexOf(find) + 1;
        }

        private void WriteFileLog(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }

        private void WriteActionLog(string message, string kind)
        {
            ClassFileLog.WriteLog(kind + "：" + message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Customerinfo.FormBase.ShowMessage(text, caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UploadClickEvent(object name, object value)
        {
            UpLoadConfigHelp.addBehaviors((string)name, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeWithRegCheck(object regCheck, object text, object key, object iv)
        {
            return ((RegCheck)regCheck).Encode((string)text, (string)key, (string)iv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeUserMd5(object regCheck, object text)
        {
            return ((RegCheck)regCheck).UserMd5((string)text);
        }

        #endregion

        #region Xml、网页
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlDocument(XmlDocument document, object path)
        {
            document.Load((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadXmlDocument(XmlControl control, object url)
        {
            return control.POST((string)url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlFile(object document, object path)
        {
            ((XmlDocument)document).Load((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXmlFile(object document, object path)
        {
            ((XmlDocument)document).Save((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentElement(object document)
        {
            return ((XmlDocument)document).DocumentElement;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSingleNode(object node, object xpath)
        {
            return ((XmlNode)node).SelectSingleNode((string)xpath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectChildNode(object node, object xpath)
        {
            return ((XmlNode)node).SelectSingleNode((string)xpath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectNode(object node, object xpath)
        {
            return ((XmlNode)node).SelectSingleNode((string)xpath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeText(object node)
        {
            return ((XmlNode)node).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeText(object node, object text)
        {
            ((XmlNode)node).InnerText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetInnerText(object node)
        {
            return ((XmlNode)node).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBrowserDocument(object browser)
        {
            return ((WebBrowser)browser).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NavigateBrowser(object browser, object url)
        {
            ((WebBrowser)browser).Navigate((string)url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllElements(object document)
        {
            return ((HtmlDocument)document).All;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindElement(object elements, object name)
        {
            return ((HtmlElementCollection)elements)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindElementById(object document, object id)
        {
            return ((HtmlDocument)document).GetElementById((string)id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildElementsByTag(object element, object tag)
        {
            return ((HtmlElement)element).GetElementsByTagName((string)tag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementAt(object elements, int index)
        {
            return ((HtmlElementCollection)elements)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementIdentifier(object element)
        {
            return ((HtmlElement)element).Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetElementText(object element)
        {
            return ((HtmlElement)element).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementAttribute(object element, object name)
        {
            return ((HtmlElement)element).GetAttribute((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementAttribute(object element, object name, object value)
        {
            ((HtmlElement)element).SetAttribute((string)name, (string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeElementMember(object element, object name)
        {
            return ((HtmlElement)element).InvokeMember((string)name);
        }
        #endregion
    }
}
