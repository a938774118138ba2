/*
 * Shows one root task (m_TaskList[0]) as a row with a status icon, name, date, website text and
 * finish/search counts, above a collapsible FlowLayoutPanel that holds one USubTaskNode per
 * further list entry. The constructor calls InitComponents, which calls ReflashTask, which fills
 * the labels and calls CreateSubTask(0) to build the child rows collapsed. Mouse presses on most
 * parts of the row go to pic_Flag_MouseDown, which raises OnSearchClick with a code built from
 * Ctrl/Shift. Clicks on a child row go to sobjUSearch_OnSearchClick, which updates the child
 * selection and raises both events. The count methods start a worker thread and hand the root
 * label update to the UI thread through BeginInvoke. Once the children are built, panel child i
 * matches m_TaskList[i + 1], and DelSubTaskByID and the count workers rely on that match.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace  Customerinfo.operateHelp
{

    /// <summary>
    /// A UserControl for one task row, placed by its host and driven through the public methods and
    /// the three events below.
    /// </summary>
    public class UTaskNode : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns the live child collection of flowLayoutPanel1, not a copy. CreateSubTask fills
        /// it only with USubTaskNode controls, and FindSubTaskNode casts every entry to that type.
        /// </summary>
        public Control.ControlCollection Nodes
        {
            get { return flowLayoutPanel1.Controls; }
        }

        /// <summary>
        /// Built in InitComponents from a resource bitmap. SetTaskStatus reads images 0 to 2 from
        /// it for pic_Flag, so it must exist before ReflashTask runs.
        /// </summary>
        private ImageList listIcons_Toolbar;        //状态图标
        private ImageList imageList2;               //按钮图标
       
        /// <summary>
        /// Built lazily on the first ReflashTask. CreateSubTask uses image 0 for the collapsed
        /// state and image 1 for the expanded state of btn_Other.
        /// </summary>
        private ImageList imList_state;             //状态图标

        /// <summary>
        /// Running totals shown in btn_SearchCount and btn_FinishCount. ReflashTask seeds them from
        /// the root task, and AddRootSearchCount and AddRootFinishCount raise them on the UI
        /// thread.
        /// </summary>
        private int intSumSearchCount;              //总搜索次数
        private int intSumFinishCount;              //总完成次数
        /// <summary>
        /// Is 0 until CreateSubTask builds the child rows, then 1. ReflashTask resets it to 0 after
        /// disposing the old rows, so the next CreateSubTask rebuilds them from the current list.
        /// </summary>
        private int intSubTaskLoaded;               //子任务是否已加载
        /// <summary>
        /// Anchor child, set by a plain click or by a Ctrl click that selects. A Shift click
        /// selects the range between this node and the clicked one.
        /// </summary>
        private USubTaskNode objSelectSubTask;
        /// <summary>
        /// Index 0 is the root task and entries from 1 on are its sub-tasks. Almost every method
        /// reads [0], so an empty list makes them throw; the catch blocks then log and either
        /// return or rethrow.
        /// </summary>
        public List<MD_TaskInfo> m_TaskList;
        /// <summary>
        /// Set to 1 by SetSelectTask and to 0 by SetUnSelectTask.
        /// </summary>
        public int m_intIsSelected;//是否书选状态
        /// <summary>
        /// When 1, chkFinished is shown and a press anywhere on the row except btn_Other toggles
        /// it.
        /// </summary>
        public int m_intShowType;//展示形式，1：搜索结果展示，0：普通展示，默认0

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pic_Flag;
        private System.Windows.Forms.PictureBox btn_Other;
        private System.Windows.Forms.Label lbl_TaskName;
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.Label lbl_webSiteName;
        private System.Windows.Forms.Label btn_FinishCount;
        private System.Windows.Forms.Label lbl_Separator;
        private System.Windows.Forms.Label btn_SearchCount;
        private System.Windows.Forms.Label Other_Message_Label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chkFinished;
        private System.Windows.Forms.Panel panel1;

        #region 事件处理


        /// <summary>
        /// 表示处理操作的方法（UserControl 类）。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="intType">类型</param>
        /// <param name="objTask">UTask对象</param>
        public delegate void UserHandler(object sender, System.EventArgs e, int intType, UTaskNode objTask);

        /// <summary>
        /// 搜索父级任务
        /// </summary>
        public event UserHandler OnSearchClick;

        /// <summary>
        /// 搜索子级任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="intType"></param>
        /// <param name="objSubTask"></param>
        public delegate void SubUserHandler(object sender, System.EventArgs e, int intType, USubTaskNode objSubTask);
        /// <summary>
        /// Handlers must be attached before any child row is clicked, because the event is invoked
        /// directly. With none attached, the call throws, the catch logs it, and OnSearchClick is
        /// not raised for that click.
        /// </summary>
        public event SubUserHandler OnSubSearchClick;




        /// <summary>
        /// 代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="checkedValue"></param>
        public delegate void CHKchange(object sender, System.EventArgs e, bool checkedValue, UTaskNode objSubTask);
        /// <summary>
        /// 是否选择子状态改变
        /// </summary>
        public event CHKchange OnCHKchange;

        #endregion


        #region 初始化设置
        /// <summary>
        /// UTask 类的新实例。
        /// </summary>
        /// <param name="objList">父级任务和子任务的搜索关键词</param>
        /// <param name="type">展示形式，1：搜索结果展示，0：普通展示，默认0</param>
        public UTaskNode(System.Collections.Generic.List<MD_TaskInfo> objList, int type)
        {
            // State starts cleared. m_intShowType is set to 0 here and then replaced by the type
            // argument in InitComponents.
            intSumSearchCount = 0;
            intSumFinishCount = 0;
            intSubTaskLoaded = 0;
            objSelectSubTask = null;
            m_intIsSelected = 0;
            m_intShowType = 0;
            // Must run before InitComponents, because ReflashTask writes to the labels and panels
            // this call creates.
            InitializeComponent();
            InitComponents(objList, type);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void InitComponents(List<MD_TaskInfo> e, int o)
        {
            // Any failure here, such as an empty list reaching m_TaskList[0], is only logged, and
            // the row stays partly filled.
            try
            {
                m_TaskList = e;
                // The icon lists are built before ReflashTask because SetTaskStatus indexes
                // listIcons_Toolbar straight away.
                listIcons_Toolbar = ImageHelper.GetImageListByAverage(Properties.Resources.BitmapResource30(), 3, 2);
                imageList2 = ImageHelper.GetImageListByAverage(Properties.Resources.BitmapResource24(), 3, 2);
                // Set before ReflashTask because its last step decides chkFinished visibility from
                // this value.
                this.m_intShowType = o;
                this.ReflashTask();
            }
            catch (Exception ex)
            {
                //逻辑错误记录
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }


        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent; it does nothing.
        /// </summary>
        private void UTask_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加子任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchSubTask_Click(object sender, EventArgs e)
        {
            // Click handler of btn_Other, which works as a toggle. A visible list passes 0 and
            // collapses, a hidden one passes 1 and expands. Because btn_Other also has
            // pic_Flag_MouseDown on MouseDown, the press raises OnSearchClick before this Click
            // runs.
            this.CreateSubTask(flowLayoutPanel1.Visible == true ? 0 : 1);
        }

        #region 外部接口


        /// <summary>
        /// 重显任务信息
        /// </summary>
        public void ReflashTask()
        {
            // Rebuilds the whole row from m_TaskList. Call it after changing the list from outside
            // so the labels and child rows match it again.
            try
            {
                //状态：开始，暂停，删除，完成
                this.SetTaskStatus(this.m_TaskList[0].TaskStatus);
                // Disposes the child rows from the last to the first before Clear, because Clear
                // only detaches them.
                for (int i = this.flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
                    this.flowLayoutPanel1.Controls[i].Dispose();
                this.flowLayoutPanel1.Controls.Clear();
                this.intSubTaskLoaded = 0;
                //任务名
                this.lbl_TaskName.Text = (this.m_TaskList[0].TaskName.Length > 14 ? this.m_TaskList[0].TaskName.Substring(0, 14) : this.m_TaskList[0].TaskName);
                this.lbl_TaskName.Tag = this.m_TaskList[0].TaskName;
                // Built only once, so later refreshes reuse the same list.
                if (imList_state == null)
                    imList_state = ImageHelper.GetImageListByAverage(Properties.Resources.BitmapResource23(), 2, 2);
                // With one sub-task (Count 2), its website name is shown; with none, the text is
                // empty. With Count 4 the text becomes "共3个网站" (Count - 1) and btn_Other gets the
                // collapsed image.
                if (this.m_TaskList.Count <= 2)
                {
                    //网站名
                    this.lbl_webSiteName.Text = this.m_TaskList.Count > 1 ? this.m_TaskList[1].WebsiteName : "";
                }
                else
                {
                    this.btn_Other.Image = imList_state.Images[0];
                    this.lbl_webSiteName.Text = "共" + Convert.ToString(this.m_TaskList.Count - 1) + "个网站";
                }
                //更新日期
                this.lbl_Date.Text = this.m_TaskList[0].CreateDateTime.GetDateTimeFormats('g')[0].ToString();//'g' -> '2009/6/15 13:45'
                // A zero search count hides both counts and the separator and shows
                // Other_Message_Label instead. AddRootSearchCount reverses this once a search
                // count arrives.
                if (this.m_TaskList[0].SearchCount != 0)
                {
                    this.lbl_Separator.Visible = true;
                    this.btn_SearchCount.Visible = true;
                    this.btn_FinishCount.Visible = true;
                    this.Other_Message_Label.Visible = false;
                }
                else
                {
                    this.lbl_Separator.Visible = false;
                    this.btn_FinishCount.Visible = false;
                    this.btn_SearchCount.Visible = false;
                    this.Other_Message_Label.Visible = true;
                }
                // The label texts and the running totals both start from the root's stored counts.
                this.btn_SearchCount.Text = this.m_TaskList[0].SearchCount.ToString();
                this.intSumSearchCount = this.m_TaskList[0].SearchCount;
                this.btn_FinishCount.Text = this.m_TaskList[0].FinishCount.ToString();
                this.intSumFinishCount = this.m_TaskList[0].FinishCount;
                // The expander is shown only for two or more sub-tasks. With exactly one, the list
                // cannot be opened through btn_Other.
                this.btn_Other.Visible = this.m_TaskList.Count > 2;
                // Builds the child rows and leaves the control collapsed at 69 px.
                this.CreateSubTask(0);
                this.chkFinished.Visible = (this.m_intShowType == 1);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 创建子任务
        /// </summary>
        public void CreateSubTask(int type)
        {
            // type 0 collapses the list and any other value expands it. The child rows are built
            // on the first call after a refresh.
            USubTaskNode objUSearch = null;
            try
            {
                if (this.intSubTaskLoaded == 0)
                {
                    // Starts at 1 to skip the root, so panel index i holds m_TaskList[i + 1]. Each
                    // row's clicks are sent to sobjUSearch_OnSearchClick.
                    for (int i = 1; i < this.m_TaskList.Count; i++)
                    {
                        objUSearch = new USubTaskNode(this.m_TaskList[i]);
                        objUSearch.OnSearchClick += new USubTaskNode.UserHandler(sobjUSearch_OnSearchClick);
                        this.flowLayoutPanel1.Controls.Add(objUSearch);
                    }
                    this.intSubTaskLoaded = 1;
                }
                if (type == 0)
                {
                    // 69 px is the collapsed height, equal to the designer Size.
                    this.Height = 69;
                    this.flowLayoutPanel1.Visible = false;
                    // Relies on ReflashTask having built imList_state; before that, this line
                    // throws and the catch logs it.
                    this.btn_Other.Image = imList_state.Images[0];
                }
                else
                {
                    // Uses 20 px per sub-task. For Count 4 (3 sub-tasks) the panel is 60 px and
                    // the control is 129 px.
                    this.flowLayoutPanel1.Height = 20 * (this.m_TaskList.Count - 1);
                    this.Height = 69 + this.flowLayoutPanel1.Height;
                    this.flowLayoutPanel1.Visible = true;
                    this.btn_Other.Image = imList_state.Images[1];
                }
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 获取放置的父级关键词ID
        /// </summary>
        /// <returns></returns>
        public int GetRootTaskID()
        {
            try
            {
                // With an empty list the index throws, and the error is logged and rethrown to the
                // caller.
                return this.m_TaskList[0].ID;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }
        }

        /// <summary>
        /// 获取选种的节点
        /// </summary>
        /// <returns></returns>
        public List<USubTaskNode> GetSelectSubTask()
        {
            try
            {
                USubTaskNode objNode = null;
                List<USubTaskNode> objList = new List<USubTaskNode>();
                // A collapsed list returns an empty result, even if some child rows are still
                // marked selected.
                if (!this.flowLayoutPanel1.Visible)
                {
                    return objList;
                }
                for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                {
                    // The cast assumes every panel child is a USubTaskNode, which CreateSubTask
                    // ensures.
                    objNode = (USubTaskNode)this.flowLayoutPanel1.Controls[i];
                    if (objNode.m_intIsSelected == 1)
                        objList.Add(objNode);
                }
                return objList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }
        }

        /// <summary>
        /// 获取焦点行
        /// </summary>
        /// <returns></returns>
        public USubTaskNode GetFoucsSubTask()
        {
            try
            {
                // Returns null while the list is collapsed. Otherwise it returns the anchor set by
                // the last plain or Ctrl click, or null if none has happened since construction.
                bool blnIsVisable = flowLayoutPanel1.Visible;
                if (blnIsVisable == false)
                {
                    return null;
                }
                return objSelectSubTask;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }
        }

        /// <summary>
        /// 删除指定的子事件
        /// </summary>
        public void DelSubTaskByID(int ID)
        {
            USubTaskNode objSubTask = null;
            try
            {
                // Removes only the first sub-task with this ID. The search starts at 1, so the
                // root is never removed.
                for (int i = 1; i < this.m_TaskList.Count; i++)
                {
                    if (this.m_TaskList[i].ID == ID)
                    {
                        this.m_TaskList.RemoveAt(i);
                        break;
                    }
                }
                // The panel is searched only when the rows exist. Otherwise removing the list
                // entry is enough, because the next CreateSubTask builds from the list.
                if (this.intSubTaskLoaded == 1)
                {
                    for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                    {
                        objSubTask = (USubTaskNode)this.flowLayoutPanel1.Controls[i];
                        if (objSubTask.m_TaskInfo.ID == ID)
                        {
                            this.flowLayoutPanel1.Controls.RemoveAt(i);
                            // The height is recomputed from the list, which is already shorter.
                            // With Count 3 left it becomes 40 px. The control's own height changes
                            // only while the list is shown.
                            this.flowLayoutPanel1.Height = 20 * (this.m_TaskList.Count - 1);
                            if (this.flowLayoutPanel1.Visible)
                                this.Height = 69 + this.flowLayoutPanel1.Height;
                            objSubTask = null;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 设置搜索任务状态图标
        /// </summary>
        /// <param name="type"></param>
        public void SetTaskStatus(int type)
        {
            try
            {
                // Values 0 to 2 choose the icon by index. Any other value keeps the current icon
                // but is still stored on the root task below.
                switch (type)
                {
                    case 0:
                        this.pic_Flag.Image = this.listIcons_Toolbar.Images[0];
                        break;
                    case 1:
                        this.pic_Flag.Image = this.listIcons_Toolbar.Images[1];
                        break;
                    case 2:
                        this.pic_Flag.Image = this.listIcons_Toolbar.Images[2];
                        break;
                    default:
                        break;
                }
                this.m_TaskList[0].TaskStatus = type;
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 获取状态信息
        /// </summary>
        /// <returns></returns>
        public int GetTaskStatus()
        {
            try
            {
                // Returns the value last stored by SetTaskStatus or read from the data. An empty
                // list is logged and rethrown.
                return this.m_TaskList[0].TaskStatus;
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }
        }

        /// <summary>
        /// 设置行选中
        /// </summary>
        public void SetSelectTask()
        {
            int intSonTaskCount;
            int intIndex;
            USubTaskNode objSubTask;
            try
            {
                // Marks the row selected, swaps the two background bitmaps and recolours every
                // child row. A child whose panel1 is already (255, 255, 203) keeps that colour;
                // all other children get (202, 232, 255).
                this.m_intIsSelected = 1;
                this.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource25();
                this.panel1.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource26();
                intSonTaskCount = this.flowLayoutPanel1.Controls.Count;
                for (intIndex = 0; intIndex < intSonTaskCount; intIndex++)
                {
                    objSubTask = (USubTaskNode)this.flowLayoutPanel1.Controls[intIndex];
                    objSubTask.BackColor = Color.FromArgb(202, 232, 255);
                    if (objSubTask.panel1.BackColor != Color.FromArgb(255, 255, 203))
                    {
                        objSubTask.panel1.BackColor = Color.FromArgb(202, 232, 255);
                    }
                }
                // Refresh repaints at once so the new backgrounds show without waiting for the
                // next paint.
                this.Refresh();
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }


        /// <summary>
        /// 设置行取消选中
        /// </summary>
        public void SetUnSelectTask()
        {
            int intChileTaskCount, intIndex;
            USubTaskNode objSubTask;
            try
            {
                // Unlike SetSelectTask, this resets every child panel1, including any set to (255,
                // 255, 203).
                this.m_intIsSelected = 0;
                this.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource28();
                this.panel1.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource29();
                intChileTaskCount = this.flowLayoutPanel1.Controls.Count;
                for (intIndex = 0; intIndex < intChileTaskCount; intIndex++)
                {
                    objSubTask = (USubTaskNode)this.flowLayoutPanel1.Controls[intIndex];
                    objSubTask.BackColor = Color.FromArgb(242, 246, 249);
                    objSubTask.panel1.BackColor = Color.FromArgb(242, 246, 249);
                }
                this.Refresh();
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 设置完成状态
        /// </summary>
        /// <param name="blnChk"></param>
        public void SetCheckStatus(bool blnChk)
        {
            // Setting Checked raises CheckedChanged when the value changes, which in turn raises
            // OnCHKchange.
            this.chkFinished.Checked = blnChk;
        }
        /// <summary>
        /// 获取完成状态
        /// </summary>
        /// <returns></returns>
        public bool GetCheckStatus()
        {
            return this.chkFinished.Checked;
        }

        /// <summary>
        /// 搜索子任务
        /// </summary>
        /// <param name="SubTaskID"></param>
        /// <returns></returns>
        public USubTaskNode FindSubTaskNode(int SubTaskID)
        {
            USubTaskNode objNodeResult = null;
            try
            {
                // Returns the first child whose GetSubTaskID matches, or null if none does or the
                // rows are not built yet.
                foreach (USubTaskNode objNode in Nodes)
                {
                    if (objNode.GetSubTaskID() == SubTaskID)
                    {
                        objNodeResult = objNode;
                        break;
                    }
                }
                return objNodeResult;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }
        }

        /// <summary>
        /// 任务完成
        /// </summary>
        /// <returns></returns>
        public void SetFinish()
        {
            try
            {
                // Only marks the data object; nothing on screen changes.
                m_TaskList[0].IsFinish = 1;

            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 增加完成次数
        /// </summary>
        /// <param name="intSubTaskID"></param>
        public void addFinishCount(int intSubTaskID)
        {
            try
            {
                // The work runs on a new thread that takes the sub-task ID as its single object
                // argument.
                Thread objThread = new Thread(new ParameterizedThreadStart(addSearchCountT));
                objThread.Start(intSubTaskID);

            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        private void addSearchCountT(object obj)
        {
            try
            {
                int intSubTaskID = (int)obj;
                // The root count is posted to the UI thread before the ID lookup, so it rises even
                // when no sub-task matches.
                MyInvoke objd = new MyInvoke(AddRootFinishCount);
                this.btn_FinishCount.BeginInvoke(objd);
                int intX = 1;
                // Starts at 1 to skip the root. If no ID matches, intX ends equal to Count and the
                // method returns.
                for (; intX < m_TaskList.Count; intX++)
                {
                    if (m_TaskList[intX].ID == intSubTaskID)
                    {
                        break;
                    }
                }
                if (intX >= m_TaskList.Count)
                {
                    return;
                }
                // Without built rows, only the data object is updated. Otherwise panel index intX
                // - 1 holds the row for task intX.
                if (intSubTaskLoaded != 1)
                {
                    MD_TaskInfo objTaskInfo = m_TaskList[intX];
                    objTaskInfo.FinishCount = objTaskInfo.FinishCount + 1;
                }
                else
                {
                    USubTaskNode objSubTask = (USubTaskNode)flowLayoutPanel1.Controls[intX - 1];
                    objSubTask.addFinishCount();
                }

            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        private void AddRootFinishCount()
        {
            try
            {
                // The label shows the total plus one before the field is raised. A total of 5
                // gives label "6", field 6, and the root FinishCount also goes up by one.
                this.btn_FinishCount.Text = Convert.ToString(this.intSumFinishCount + 1);
                this.intSumFinishCount++;
                MD_TaskInfo objTaskInfo = m_TaskList[0];
                objTaskInfo.FinishCount = objTaskInfo.FinishCount + 1;
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 增加子级搜索次数
        /// </summary>
        public void addZSFinishCount(int intSubTaskID, int intZSCount)
        {
            try
            {
                // Both values are packed into one string because ParameterizedThreadStart passes a
                // single object. ID 12 with count 3 becomes "12;3".
                String str = intSubTaskID + ";" + intZSCount;
                Thread objThread = new Thread(new ParameterizedThreadStart(addSearchCountZST));
                objThread.Start(str);

            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        private void addSearchCountZST(object obj)
        {
            try
            {
                // Split again on ';', where [0] is the sub-task ID and [1] is the count.
                String[] strArr = ((string)obj).Split(';');

                int intSubTaskID = Convert.ToInt32(strArr[0]);
                MyZSInvoke objd = new MyZSInvoke(AddRootSearchCount);
                // The count string is posted to the UI thread, where AddRootSearchCount adds it to
                // the root total.
                this.btn_SearchCount.BeginInvoke(objd, new object[] { strArr[1] });
                int intX = 1;
                for (; intX < m_TaskList.Count; intX++)
                {
                    if (m_TaskList[intX].ID == intSubTaskID)
                    {
                        break;
                    }
                }
                if (intX >= m_TaskList.Count)
                {
                    return;
                }
                if (intSubTaskLoaded != 1)
                {
                    // The root total adds the count, but an unbuilt sub-task has its SearchCount
                    // replaced by it. Root 10 with "12;3" ends at 13, and sub-task 12 is set to 3.
                    m_TaskList[intX].SearchCount = Convert.ToInt32(strArr[1]);
                }
                else
                {
                    USubTaskNode objSubTask = (USubTaskNode)flowLayoutPanel1.Controls[intX - 1];
                    objSubTask.addZSFinishCount(Convert.ToInt32(strArr[1]));
                }
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// Adds the count to the field and to the root data, then always shows the counts and hides
        /// Other_Message_Label, since a search has now been recorded.
        /// </summary>
        private void AddRootSearchCount(object obj)
        {
            try
            {
                this.intSumSearchCount = this.intSumSearchCount + Convert.ToInt32(obj);
                MD_TaskInfo objTaskInfo = m_TaskList[0];
                objTaskInfo.SearchCount = objTaskInfo.SearchCount + Convert.ToInt32(obj);
                this.lbl_Separator.Visible = true;
                this.btn_SearchCount.Visible = true;
                this.btn_FinishCount.Visible = true;
                this.Other_Message_Label.Visible = false;
                this.btn_SearchCount.Text = Convert.ToString(this.intSumSearchCount);
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        #endregion

        #region 界面显示事件处理

        /// <summary>
        /// 代理
        /// </summary>
        public delegate void MyDelInvoke(object obj);
        /// <summary>
        /// Signatures for the BeginInvoke calls: MyInvoke for AddRootFinishCount and MyZSInvoke for
        /// AddRootSearchCount.
        /// </summary>
        public delegate void MyInvoke();
        public delegate void MyZSInvoke(object obj);
        /// <summary>
        /// Handles a click on a child row. intType 1 or -1 toggles the clicked row, 2 selects a
        /// range from the anchor, and anything else selects only the clicked row.
        /// </summary>
        private void sobjUSearch_OnSearchClick(object sender, EventArgs e, int intType, USubTaskNode objUSearch)
        {
            USubTaskNode objUSearch2;
            int intBound;
            try
            {
                // A Shift click with no anchor yet is treated as a plain click (type 0), which
                // then sets the anchor.
                if (this.objSelectSubTask == null && intType == 2)
                {
                    intType = 0;
                }
                // A Ctrl toggle moves the anchor only when it selects a row; deselecting leaves
                // the anchor where it was.
                if (intType == 1 || intType == -1)
                {
                    if (objUSearch.m_intIsSelected != 0)
                    {
                        objUSearch.SetUnSelectTask();
                    }
                    else
                    {
                        objUSearch.SetSelectTask();
                        this.objSelectSubTask = objUSearch;
                    }
                }
                else if (intType == 2)
                {
                    // Walks the rows in order, counting in intBound the boundary rows (the clicked
                    // row and the anchor). Rows seen while intBound is 1 are selected and rows
                    // outside are deselected. With rows A to E, anchor B and click on D: A is
                    // deselected, C is selected, and E is deselected.
                    if (objUSearch != this.objSelectSubTask)
                    {
                        intBound = 0;
                        for (int intX = 0; intX < this.flowLayoutPanel1.Controls.Count; intX++)
                        {
                            objUSearch2 = (USubTaskNode)this.flowLayoutPanel1.Controls[intX];
                            if (objUSearch2 == objUSearch || objUSearch2 == this.objSelectSubTask)
                            {
                                intBound++;
                            }
                            else if (intBound == 1)
                            {
                                if (objUSearch2.m_intIsSelected == 0)
                                    objUSearch2.SetSelectTask();
                            }
                            else if (objUSearch2.m_intIsSelected == 1)
                            {
                                objUSearch2.SetUnSelectTask();
                            }
                        }
                        // The anchor row keeps its state and the anchor does not move, so further
                        // Shift clicks stay measured from it.
                        if (objUSearch.m_intIsSelected == 0)
                        {
                            objUSearch.SetSelectTask();
                        }
                    }
                }
                else
                {
                    // A plain click deselects every other row, selects the clicked one if needed,
                    // and makes it the anchor.
                    for (int intX = 0; intX < this.flowLayoutPanel1.Controls.Count; intX++)
                    {
                        objUSearch2 = (USubTaskNode)this.flowLayoutPanel1.Controls[intX];
                        if (objUSearch2 != objUSearch)
                        {
                            if (objUSearch2.m_intIsSelected == 1)
                                objUSearch2.SetUnSelectTask();
                        }
                        else if (objUSearch2.m_intIsSelected == 0)
                        {
                            objUSearch2.SetSelectTask();
                        }
                    }
                    this.objSelectSubTask = objUSearch;
                }
                // First the child event carries the final type, then the parent event is raised
                // with type -2 and this control.
                OnSubSearchClick(sender, e, intType, objUSearch);
                OnSearchClick(sender, e, -2, this);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }
        /// <summary>
        /// 选择任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_Flag_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared MouseDown handler for the row and most of its parts. No modifier gives 0,
            // Ctrl gives 1, Shift gives 2 and Ctrl+Shift gives -1, the same codes
            // sobjUSearch_OnSearchClick reads.
            int intType;
            bool blnChkCtrlKey;
            try
            {
                intType = 0;
                blnChkCtrlKey = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                if (blnChkCtrlKey)
                {
                    intType = 1;
                }
                bool blnShiftKey = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
                if (blnShiftKey)
                {
                    if (intType == 1)
                    {
                        intType = -1;
                    }
                    else
                    {
                        intType = 2;
                    }
                }
                // In search-result mode a press toggles chkFinished, whose CheckedChanged raises
                // OnCHKchange before OnSearchClick below. btn_Other is left out because its press
                // is for expanding.
                if (m_intShowType == 1 && sender != this.btn_Other)
                {
                    chkFinished.Checked = !chkFinished.Checked;
                }
                OnSearchClick(sender, e, intType, this);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        /// <summary>
        /// 选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFinished_CheckedChanged(object sender, EventArgs e)
        {
            bool blnCheked;
            try
            {
                // Sends the new checked state and this row to OnCHKchange. If no handler is
                // attached, the call throws and is logged.
                blnCheked = chkFinished.Checked;
                OnCHKchange(sender, e, blnCheked, this);
            }
            catch (System.Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when present, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Creates and places the row parts and wires their events. MouseDown of the row, pic_Flag,
        /// btn_Other, the labels (except the separator and Other_Message_Label) and panel1 all go
        /// to pic_Flag_MouseDown. flowLayoutPanel1 and panel1 are both docked to the bottom, with
        /// panel1 at the very bottom (y 59) and the sub-task list just above it (y 49).
        /// Other_Message_Label shares the separator's position and replaces the counts while no
        /// search is recorded.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_Flag = new System.Windows.Forms.PictureBox();
            this.btn_Other = new System.Windows.Forms.PictureBox();
            this.lbl_TaskName = new System.Windows.Forms.Label();
            this.lbl_Date = new System.Windows.Forms.Label();
            this.lbl_webSiteName = new System.Windows.Forms.Label();
            this.btn_FinishCount = new System.Windows.Forms.Label();
            this.lbl_Separator = new System.Windows.Forms.Label();
            this.btn_SearchCount = new System.Windows.Forms.Label();
            this.Other_Message_Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkFinished = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Flag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Other)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Flag
            // 
            this.pic_Flag.BackColor = System.Drawing.Color.Transparent;
            this.pic_Flag.Location = new System.Drawing.Point(19, 9);
            this.pic_Flag.Name = "pic_Flag";
            this.pic_Flag.Size = new System.Drawing.Size(17, 17);
            this.pic_Flag.TabIndex = 0;
            this.pic_Flag.TabStop = false;
            this.pic_Flag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // btn_Other
            // 
            this.btn_Other.BackColor = System.Drawing.Color.Transparent;
            this.btn_Other.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Other.Location = new System.Drawing.Point(22, 39);
            this.btn_Other.Name = "btn_Other";
            this.btn_Other.Size = new System.Drawing.Size(11, 11);
            this.btn_Other.TabIndex = 1;
            this.btn_Other.TabStop = false;
            this.btn_Other.Visible = false;
            this.btn_Other.Click += new System.EventHandler(this.SearchSubTask_Click);
            this.btn_Other.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // lbl_TaskName
            // 
            this.lbl_TaskName.AutoSize = true;
            this.lbl_TaskName.Font = new System.Drawing.Font(PublicData.SYS_Font, 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_TaskName.Location = new System.Drawing.Point(36, 8);
            this.lbl_TaskName.Name = "lbl_TaskName";
            this.lbl_TaskName.Size = new System.Drawing.Size(107, 19);
            this.lbl_TaskName.TabIndex = 2;
            this.lbl_TaskName.Text = "任务名称";
            this.lbl_TaskName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // lbl_Date
            // 
            this.lbl_Date.AutoSize = true;
            this.lbl_Date.Font = new System.Drawing.Font(PublicData.SYS_Font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Date.ForeColor = System.Drawing.Color.FromArgb(139, 139, 139);
            this.lbl_Date.Location = new System.Drawing.Point(170, 9);
            this.lbl_Date.Name = "lbl_Date";
            this.lbl_Date.Size = new System.Drawing.Size(109, 17);
            this.lbl_Date.TabIndex = 3;
            this.lbl_Date.Text = "更新日期";
            this.lbl_Date.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // lbl_webSiteName
            // 
            this.lbl_webSiteName.AutoSize = true;
            this.lbl_webSiteName.Font = new System.Drawing.Font(PublicData.SYS_Font, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_webSiteName.ForeColor = System.Drawing.Color.FromArgb(139, 139, 139);
            this.lbl_webSiteName.Location = new System.Drawing.Point(39, 36);
            this.lbl_webSiteName.Name = "lbl_webSiteName";
            this.lbl_webSiteName.Size = new System.Drawing.Size(120, 17);
            this.lbl_webSiteName.TabIndex = 4;
            this.lbl_webSiteName.Text = "网站名称";
            this.lbl_webSiteName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // btn_FinishCount
            // 
            this.btn_FinishCount.Font = new System.Drawing.Font(PublicData.SYS_Font_EN, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btn_FinishCount.ForeColor = System.Drawing.Color.FromArgb(255, 150, 0);
            this.btn_FinishCount.Location = new System.Drawing.Point(155, 38);
            this.btn_FinishCount.Name = "btn_FinishCount";
            this.btn_FinishCount.Size = new System.Drawing.Size(56, 12);
            this.btn_FinishCount.TabIndex = 5;
            this.btn_FinishCount.Text = "0";
            this.btn_FinishCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_FinishCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // lbl_Separator
            // 
            this.lbl_Separator.AutoSize = true;
            this.lbl_Separator.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Separator.Location = new System.Drawing.Point(206, 38);
            this.lbl_Separator.Name = "lbl_Separator";
            this.lbl_Separator.Size = new System.Drawing.Size(11, 12);
            this.lbl_Separator.TabIndex = 6;
            this.lbl_Separator.Text = "/";
            // 
            // Other_Message_Label
            // 
            this.Other_Message_Label.AutoSize = true;
            this.Other_Message_Label.Font = new System.Drawing.Font(PublicData.SYS_Font_EN, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Other_Message_Label.ForeColor = System.Drawing.Color.FromArgb(255, 150, 0);
            this.Other_Message_Label.Location = new System.Drawing.Point(206, 38);
            this.Other_Message_Label.Name = "Other_Message_Label";
            this.Other_Message_Label.Size = new System.Drawing.Size(90, 12);
            this.Other_Message_Label.TabIndex = 11;
            this.Other_Message_Label.Text = "未搜索";
            this.Other_Message_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SearchCount
            // 
            this.btn_SearchCount.Font = new System.Drawing.Font(PublicData.SYS_Font_EN, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btn_SearchCount.ForeColor = System.Drawing.Color.FromArgb(2, 155, 221);
            this.btn_SearchCount.Location = new System.Drawing.Point(217, 38);
            this.btn_SearchCount.Name = "btn_SearchCount";
            this.btn_SearchCount.Size = new System.Drawing.Size(56, 12);
            this.btn_SearchCount.TabIndex = 7;
            this.btn_SearchCount.Text = "0";
            this.btn_SearchCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_SearchCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource27();
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 49);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(280, 10);
            this.flowLayoutPanel1.TabIndex = 8;
            this.flowLayoutPanel1.Visible = false;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // chkFinished
            // 
            this.chkFinished.AutoSize = true;
            this.chkFinished.Location = new System.Drawing.Point(5, 11);
            this.chkFinished.Name = "chkFinished";
            this.chkFinished.Size = new System.Drawing.Size(15, 14);
            this.chkFinished.TabIndex = 9;
            this.chkFinished.UseVisualStyleBackColor = true;
            this.chkFinished.Visible = false;
            this.chkFinished.CheckedChanged += new System.EventHandler(this.chkFinished_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource29();
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 59);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 10);
            this.panel1.TabIndex = 10;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            // 
            // UTaskNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Customerinfo.operateHelp.Properties.Resources.BitmapResource28();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_SearchCount);
            this.Controls.Add(this.lbl_Separator);
            this.Controls.Add(this.btn_FinishCount);
            this.Controls.Add(this.Other_Message_Label);
            this.Controls.Add(this.lbl_webSiteName);
            this.Controls.Add(this.lbl_Date);
            this.Controls.Add(this.lbl_TaskName);
            this.Controls.Add(this.btn_Other);
            this.Controls.Add(this.pic_Flag);
            this.Controls.Add(this.chkFinished);
            this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Name = "UTaskNode";
            this.Size = new System.Drawing.Size(280, 69);
            this.Load += new System.EventHandler(this.UTask_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_Flag_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Flag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Other)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
