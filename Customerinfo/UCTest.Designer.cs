namespace Customerinfo
{
    using App.Security;
    using operateHelp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCTest : Form
    {
        private DataTable dataTable = null;
        private IContainer components = null;
        private CustomScrollbar2 hScroll;
        private DataGridView dgrd;
        private DataGridViewTextBoxColumn CreationDate;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn youleida;
        private DataGridViewTextBoxColumn userlevel;
        private DataGridViewTextBoxColumn CustomerSort;
        private DataGridViewTextBoxColumn editStatusName;
        private DataGridViewTextBoxColumn auditTime;
        private DataGridViewTextBoxColumn preStatusTime;
        private DataGridViewTextBoxColumn countfsF;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn QGH;
        private DataGridViewTextBoxColumn task_level;
        private DataGridViewTextBoxColumn LayerCount;
        private DataGridViewTextBoxColumn onSiteInspectionPerson;
        private DataGridViewTextBoxColumn onSiteInspectionCTime;
        private DataGridViewTextBoxColumn onSiteInspectionPTime;
        private DataGridViewTextBoxColumn ySdate;
        private DataGridViewTextBoxColumn taskMode;
        private DataGridViewTextBoxColumn photocount;
        private DataGridViewTextBoxColumn sheetmap;
        private DataGridViewTextBoxColumn Colorchart;
        private DataGridViewTextBoxColumn fpuploaddate;
        private DataGridViewTextBoxColumn Zc23;
        private DataGridViewTextBoxColumn Ec45;
        private DataGridViewTextBoxColumn KADate;
        private DataGridViewTextBoxColumn kadate_erp;
        private DataGridViewTextBoxColumn callDate;
        private DataGridViewTextBoxColumn home_page;
        private DataGridViewTextBoxColumn jiadangState;
        private DataGridViewTextBoxColumn chaoqi_date;
        private DataGridViewTextBoxColumn YSDescription;
        private DataGridViewTextBoxColumn projectRatio;
        private DataGridViewTextBoxColumn blockKind;
        private DataGridViewTextBoxColumn BusinessNewOrOld;
        private DataGridViewTextBoxColumn estimatedTime;
        private DataGridViewTextBoxColumn ifYuhuiCollection;
        private DataGridViewTextBoxColumn yuhuiCollection;
        private DataGridViewTextBoxColumn telephone;
        private DataGridViewTextBoxColumn HouseType;
        private DataGridViewTextBoxColumn Possession;
        private DataGridViewTextBoxColumn YugejiaoyuSigned;
        private DataGridViewTextBoxColumn chakanNote;
        private DataGridViewTextBoxColumn IsTextureMap;
        private CustomScrollbar vScroll;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem returnTask;
        private ToolStripMenuItem addNote;
        private ToolStripMenuItem inspect;
        private ToolStripMenuItem reCall;
        private UTaskList taskList;

        public UCTest()
        {
            this.InitializeComponent();
        }

        private void hScroll_Scroll(object sender, EventArgs e)
        {
            this.dgrd.HorizontalScrollingOffset = this.hScroll.Value;
            this.hScroll.Invalidate();
            Application.DoEvents();
        }

        private void AdjustScrollBars()
        {
            Rectangle display = new Rectangle(0, 0, this.dgrd.Columns.GetColumnsWidth(DataGridViewElementStates.Visible), this.dgrd.DisplayRectangle.Height);
            if (display.Width <= this.dgrd.Width)
            {
                this.hScroll.Visible = false;
            }
            else
            {
                this.hScroll.Visible = true;
            }
            this.hScroll.Minimum = 0;
            this.hScroll.Maximum = display.Width;
            this.hScroll.LargeChange = (this.hScroll.Maximum / this.hScroll.Width) + this.dgrd.Width;
            this.hScroll.SmallChange = 15;
            this.hScroll.Value = this.dgrd.HorizontalScrollingOffset;
            if (this.dgrd.PreferredSize.Height <= this.dgrd.DisplayRectangle.Height)
            {
                this.vScroll.Visible = false;
            }
            else
            {
                this.vScroll.Visible = true;
            }
            this.vScroll.Minimum = 0;
            this.vScroll.Maximum = this.dgrd.PreferredSize.Height;
            this.vScroll.LargeChange = (this.vScroll.Maximum / this.vScroll.Height) + this.dgrd.DisplayRectangle.Height;
            this.vScroll.SmallChange = 15;
            this.vScroll.Value = this.dgrd.VerticalScrollingOffset;
        }

        private void dgrd_Layout(object sender, LayoutEventArgs e)
        {
            this.AdjustScrollBars();
        }

        private void vScroll_Scroll(object sender, EventArgs e)
        {
            int offset = 0;
            foreach (DataGridViewRow row in this.dgrd.Rows)
            {
                if (!row.Visible)
                {
                    continue;
                }
                if (offset + row.Height > this.vScroll.Value)
                {
                    this.dgrd.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
                offset += row.Height;
            }
            this.vScroll.Invalidate();
            Application.DoEvents();
        }

        private void UCTest_Load(object sender, EventArgs e)
        {
            this.dataTable = new DataTable();
            this.dataTable.Columns.Add(LookupText(55286));
            this.dataTable.Columns.Add(LookupText(55304));
            this.dataTable.Columns.Add(LookupText(55324));
            this.dataTable.Columns.Add(LookupText(55344));
            this.dataTable.Columns.Add(LookupText(55364));
            for (int i = 0; i < 20; i++)
            {
                this.dataTable.Rows.Add(new object[] { 1, 2, 3, 4, 5 });
            }
            this.dgrd.DataSource = this.dataTable;
            this.AdjustScrollBars();
            List<MD_TaskInfo> allTaskList = new List<MD_TaskInfo>();
            allTaskList.Add(new MD_TaskInfo());
            allTaskList.Add(new MD_TaskInfo());
            allTaskList.Add(new MD_TaskInfo());
            this.taskList.addCT(allTaskList, 0);
            allTaskList = new List<MD_TaskInfo>();
            allTaskList.Add(new MD_TaskInfo());
            allTaskList.Add(new MD_TaskInfo());
            allTaskList.Add(new MD_TaskInfo());
            this.taskList.addCT(allTaskList, 0);
        }

        private void dgrd_Scroll(object sender, ScrollEventArgs e)
        {
            this.AdjustScrollBars();
        }

        private void taskList_OnSearchClick(object sender, EventArgs e, int index, UTaskNode node)
        {
        }

        private void taskList_OnSubSearchClick(object sender, EventArgs e, int index, USubTaskNode node)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string LookupText(int id)
        {
            return (string)CryptoUtil.DecryptString(id);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCTest));
            this.dgrd = new DataGridView();
            this.CreationDate = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.youleida = new DataGridViewImageColumn();
            this.userlevel = new DataGridViewTextBoxColumn();
            this.CustomerSort = new DataGridViewTextBoxColumn();
            this.editStatusName = new DataGridViewTextBoxColumn();
            this.auditTime = new DataGridViewTextBoxColumn();
            this.preStatusTime = new DataGridViewTextBoxColumn();
            this.countfsF = new DataGridViewTextBoxColumn();
            this.UserName = new DataGridViewTextBoxColumn();
            this.QGH = new DataGridViewTextBoxColumn();
            this.task_level = new DataGridViewTextBoxColumn();
            this.LayerCount = new DataGridViewTextBoxColumn();
            this.onSiteInspectionPerson = new DataGridViewTextBoxColumn();
            this.onSiteInspectionCTime = new DataGridViewTextBoxColumn();
            this.onSiteInspectionPTime = new DataGridViewTextBoxColumn();
            this.ySdate = new DataGridViewTextBoxColumn();
            this.taskMode = new DataGridViewTextBoxColumn();
            this.photocount = new DataGridViewTextBoxColumn();
            this.sheetmap = new DataGridViewTextBoxColumn();
            this.Colorchart = new DataGridViewTextBoxColumn();
            this.fpuploaddate = new DataGridViewTextBoxColumn();
            this.Zc23 = new DataGridViewTextBoxColumn();
            this.Ec45 = new DataGridViewTextBoxColumn();
            this.KADate = new DataGridViewTextBoxColumn();
            this.kadate_erp = new DataGridViewTextBoxColumn();
            this.callDate = new DataGridViewTextBoxColumn();
            this.home_page = new DataGridViewTextBoxColumn();
            this.jiadangState = new DataGridViewTextBoxColumn();
            this.chaoqi_date = new DataGridViewTextBoxColumn();
            this.YSDescription = new DataGridViewTextBoxColumn();
            this.projectRatio = new DataGridViewTextBoxColumn();
            this.blockKind = new DataGridViewTextBoxColumn();
            this.BusinessNewOrOld = new DataGridViewTextBoxColumn();
            this.estimatedTime = new DataGridViewTextBoxColumn();
            this.ifYuhuiCollection = new DataGridViewTextBoxColumn();
            this.yuhuiCollection = new DataGridViewTextBoxColumn();
            this.telephone = new DataGridViewTextBoxColumn();
            this.HouseType = new DataGridViewTextBoxColumn();
            this.Possession = new DataGridViewTextBoxColumn();
            this.YugejiaoyuSigned = new DataGridViewTextBoxColumn();
            this.chakanNote = new DataGridViewTextBoxColumn();
            this.IsTextureMap = new DataGridViewTextBoxColumn();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.returnTask = new ToolStripMenuItem();
            this.addNote = new ToolStripMenuItem();
            this.inspect = new ToolStripMenuItem();
            this.reCall = new ToolStripMenuItem();
            this.taskList = new UTaskList();
            this.vScroll = new CustomScrollbar();
            this.hScroll = new CustomScrollbar2();
            ((ISupportInitialize)this.dgrd).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            this.dgrd.AllowUserToAddRows = false;
            this.dgrd.AllowUserToResizeRows = false;
            this.dgrd.BackgroundColor = Color.White;
            this.dgrd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrd.Columns.AddRange(new DataGridViewColumn[] {
                this.CreationDate,
                this.dataGridViewImageColumn1,
                this.youleida,
                this.userlevel,
                this.CustomerSort,
                this.editStatusName,
                this.auditTime,
                this.preStatusTime,
                this.countfsF,
                this.UserName,
                this.QGH,
                this.task_level,
                this.LayerCount,
                this.onSiteInspectionPerson,
                this.onSiteInspectionCTime,
                this.onSiteInspectionPTime,
                this.ySdate,
                this.taskMode,
                this.photocount,
                this.sheetmap,
                this.Colorchart,
                this.fpuploaddate,
                this.Zc23,
                this.Ec45,
                this.KADate,
                this.kadate_erp,
                this.callDate,
                this.home_page,
                this.jiadangState,
                this.chaoqi_date,
                this.YSDescription,
                this.projectRatio,
                this.blockKind,
                this.BusinessNewOrOld,
                this.estimatedTime,
                this.ifYuhuiCollection,
                this.yuhuiCollection,
                this.telephone,
                this.HouseType,
                this.Possession,
                this.YugejiaoyuSigned,
                this.chakanNote,
                this.IsTextureMap });
            this.dgrd.ContextMenuStrip = this.contextMenuStrip;
            this.dgrd.GridColor = SystemColors.AppWorkspace;
            this.dgrd.Location = new Point(8, 8);
            this.dgrd.Name = LookupText(55384);
            this.dgrd.ReadOnly = true;
            this.dgrd.RowHeadersVisible = false;
            this.dgrd.RowTemplate.Height = 23;
            this.dgrd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrd.Size = new Size(600, 0xb3);
            this.dgrd.TabIndex = 2;
            this.dgrd.Scroll += new ScrollEventHandler(this.dgrd_Scroll);
            this.dgrd.Layout += new LayoutEventHandler(this.dgrd_Layout);
            this.CreationDate.DataPropertyName = "task_num";
            this.CreationDate.FillWeight = 50f;
            this.CreationDate.HeaderText = "编号";
            this.CreationDate.Name = "CreationDate";
            this.CreationDate.ReadOnly = true;
            this.CreationDate.Visible = false;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.ToolTipText = LookupText(55462);
            this.dataGridViewImageColumn1.Width = 50;
            this.youleida.HeaderText = "";
            this.youleida.Name = "youleida";
            this.youleida.ReadOnly = true;
            this.youleida.Resizable = DataGridViewTriState.True;
            this.youleida.SortMode = DataGridViewColumnSortMode.Automatic;
            this.youleida.ToolTipText = LookupText(55508);
            this.youleida.Width = 50;
            this.userlevel.DataPropertyName = "userLevel";
            this.userlevel.HeaderText = LookupText(55462);
            this.userlevel.Name = "userlevel";
            this.userlevel.ReadOnly = true;
            this.userlevel.Resizable = DataGridViewTriState.True;
            this.userlevel.Visible = false;
            this.CustomerSort.DataPropertyName = "INDP";
            this.CustomerSort.HeaderText = "无忧";
            this.CustomerSort.Name = "CustomerSort";
            this.CustomerSort.ReadOnly = true;
            this.CustomerSort.Resizable = DataGridViewTriState.True;
            this.CustomerSort.Visible = false;
            this.editStatusName.DataPropertyName = LookupText(55580);
            this.editStatusName.FillWeight = 50f;
            this.editStatusName.HeaderText = LookupText(55580);
            this.editStatusName.Name = "editStatusName";
            this.editStatusName.ReadOnly = true;
            this.editStatusName.Visible = false;
            this.auditTime.DataPropertyName = "UPDATE_TIME";
            this.auditTime.HeaderText = "审核时间";
            this.auditTime.Name = "auditTime";
            this.auditTime.ReadOnly = true;
            this.preStatusTime.DataPropertyName = "STATES_UPDATE_Time";
            this.preStatusTime.HeaderText = "状态时间";
            this.preStatusTime.Name = "preStatusTime";
            this.preStatusTime.ReadOnly = true;
            this.countfsF.DataPropertyName = "Issue_Times";
            this.countfsF.HeaderText = "下发次数";
            this.countfsF.Name = "countfsF";
            this.countfsF.ReadOnly = true;
            this.UserName.DataPropertyName = "CREATE_TIME";
            this.UserName.HeaderText = "信息生成时间";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.QGH.DataPropertyName = "ELEMENT_CODE";
            this.QGH.HeaderText = "QGH";
            this.QGH.Name = "QGH";
            this.QGH.ReadOnly = true;
            this.task_level.DataPropertyName = "TASK_LEVER";
            this.task_level.HeaderText = "优先级";
            this.task_level.Name = "task_level";
            this.task_level.ReadOnly = true;
            this.LayerCount.DataPropertyName = "SUM_LAY";
            this.LayerCount.HeaderText = "总层";
            this.LayerCount.Name = "LayerCount";
            this.LayerCount.ReadOnly = true;
            this.onSiteInspectionPerson.DataPropertyName = "CHACKERNAME";
            this.onSiteInspectionPerson.HeaderText = "勘察人";
            this.onSiteInspectionPerson.Name = "onSiteInspectionPerson";
            this.onSiteInspectionPerson.ReadOnly = true;
            this.onSiteInspectionCTime.DataPropertyName = "CHEKInspect_UPLOAD_Time";
            this.onSiteInspectionCTime.HeaderText = "勘察时间";
            this.onSiteInspectionCTime.Name = "onSiteInspectionCTime";
            this.onSiteInspectionCTime.ReadOnly = true;
            this.onSiteInspectionPTime.DataPropertyName = "Verify_UPLOAD_Time";
            this.onSiteInspectionPTime.HeaderText = "准入时间";
            this.onSiteInspectionPTime.Name = "onSiteInspectionPTime";
            this.onSiteInspectionPTime.ReadOnly = true;
            this.ySdate.DataPropertyName = "SY_DATE";
            this.ySdate.HeaderText = "预约时间";
            this.ySdate.Name = "ySdate";
            this.ySdate.ReadOnly = true;
            this.taskMode.DataPropertyName = "TaskModel";
            this.taskMode.HeaderText = "作业模式";
            this.taskMode.Name = "taskMode";
            this.taskMode.ReadOnly = true;
            this.photocount.DataPropertyName = "ystc_num";
            this.photocount.HeaderText = "已上传图层";
            this.photocount.Name = "photocount";
            this.photocount.ReadOnly = true;
            this.sheetmap.DataPropertyName = "YT_Texture_Map";
            this.sheetmap.HeaderText = "ZT";
            this.sheetmap.Name = "sheetmap";
            this.sheetmap.ReadOnly = true;
            this.Colorchart.DataPropertyName = "CF_Color_Map";
            this.Colorchart.HeaderText = "CT";
            this.Colorchart.Name = "Colorchart";
            this.Colorchart.ReadOnly = true;
            this.fpuploaddate.DataPropertyName = "FP_Upload_date";
            this.fpuploaddate.HeaderText = "最新方盘时间";
            this.fpuploaddate.Name = "fpuploaddate";
            this.fpuploaddate.ReadOnly = true;
            this.Zc23.DataPropertyName = LookupText(20310);
            this.Zc23.HeaderText = LookupText(20310);
            this.Zc23.Name = "Zc23";
            this.Zc23.ReadOnly = true;
            this.Zc23.Visible = false;
            this.Ec45.DataPropertyName = LookupText(20330);
            this.Ec45.HeaderText = LookupText(20330);
            this.Ec45.Name = "Ec45";
            this.Ec45.ReadOnly = true;
            this.Ec45.Visible = false;
            this.KADate.DataPropertyName = LookupText(20386);
            this.KADate.HeaderText = LookupText(20386);
            this.KADate.Name = "KADate";
            this.KADate.ReadOnly = true;
            this.KADate.Visible = false;
            this.kadate_erp.DataPropertyName = LookupText(20526);
            this.kadate_erp.HeaderText = LookupText(20526);
            this.kadate_erp.Name = "kadate_erp";
            this.kadate_erp.ReadOnly = true;
            this.kadate_erp.Visible = false;
            this.callDate.DataPropertyName = LookupText(20544);
            this.callDate.HeaderText = LookupText(20544);
            this.callDate.Name = "callDate";
            this.callDate.ReadOnly = true;
            this.callDate.Visible = false;
            this.home_page.DataPropertyName = LookupText(20604);
            this.home_page.HeaderText = LookupText(20604);
            this.home_page.Name = "home_page";
            this.home_page.ReadOnly = true;
            this.home_page.Visible = false;
            this.jiadangState.DataPropertyName = LookupText(20672);
            this.jiadangState.HeaderText = LookupText(20672);
            this.jiadangState.Name = "jiadangState";
            this.jiadangState.ReadOnly = true;
            this.jiadangState.Visible = false;
            this.chaoqi_date.DataPropertyName = LookupText(20796);
            this.chaoqi_date.HeaderText = LookupText(20796);
            this.chaoqi_date.Name = "chaoqi_date";
            this.chaoqi_date.ReadOnly = true;
            this.chaoqi_date.Visible = false;
            this.YSDescription.DataPropertyName = LookupText(20812);
            this.YSDescription.HeaderText = LookupText(20812);
            this.YSDescription.Name = "YSDescription";
            this.YSDescription.ReadOnly = true;
            this.YSDescription.Visible = false;
            this.projectRatio.DataPropertyName = LookupText(20836);
            this.projectRatio.HeaderText = LookupText(20836);
            this.projectRatio.Name = "projectRatio";
            this.projectRatio.ReadOnly = true;
            this.projectRatio.Visible = false;
            this.blockKind.DataPropertyName = LookupText(20852);
            this.blockKind.HeaderText = LookupText(20852);
            this.blockKind.Name = "blockKind";
            this.blockKind.ReadOnly = true;
            this.blockKind.Visible = false;
            this.BusinessNewOrOld.DataPropertyName = LookupText(20864);
            this.BusinessNewOrOld.HeaderText = LookupText(20864);
            this.BusinessNewOrOld.Name = "BusinessNewOrOld";
            this.BusinessNewOrOld.ReadOnly = true;
            this.BusinessNewOrOld.Visible = false;
            this.estimatedTime.DataPropertyName = LookupText(20880);
            this.estimatedTime.HeaderText = LookupText(20880);
            this.estimatedTime.Name = "estimatedTime";
            this.estimatedTime.ReadOnly = true;
            this.estimatedTime.Visible = false;
            this.ifYuhuiCollection.DataPropertyName = LookupText(20904);
            this.ifYuhuiCollection.HeaderText = LookupText(20904);
            this.ifYuhuiCollection.Name = "ifYuhuiCollection";
            this.ifYuhuiCollection.ReadOnly = true;
            this.ifYuhuiCollection.Visible = false;
            this.yuhuiCollection.DataPropertyName = LookupText(20926);
            this.yuhuiCollection.HeaderText = LookupText(20926);
            this.yuhuiCollection.Name = "yuhuiCollection";
            this.yuhuiCollection.ReadOnly = true;
            this.yuhuiCollection.Visible = false;
            this.telephone.DataPropertyName = LookupText(21056);
            this.telephone.HeaderText = LookupText(21056);
            this.telephone.Name = "telephone";
            this.telephone.ReadOnly = true;
            this.telephone.Visible = false;
            this.HouseType.DataPropertyName = LookupText(21076);
            this.HouseType.HeaderText = LookupText(21076);
            this.HouseType.Name = "HouseType";
            this.HouseType.ReadOnly = true;
            this.HouseType.Visible = false;
            this.Possession.DataPropertyName = LookupText(20934);
            this.Possession.HeaderText = LookupText(20934);
            this.Possession.Name = "Possession";
            this.Possession.ReadOnly = true;
            this.Possession.Visible = false;
            this.YugejiaoyuSigned.DataPropertyName = LookupText(20948);
            this.YugejiaoyuSigned.HeaderText = LookupText(20948);
            this.YugejiaoyuSigned.Name = "YugejiaoyuSigned";
            this.YugejiaoyuSigned.ReadOnly = true;
            this.YugejiaoyuSigned.Visible = false;
            this.chakanNote.DataPropertyName = LookupText(20972);
            this.chakanNote.HeaderText = LookupText(20972);
            this.chakanNote.Name = "chakanNote";
            this.chakanNote.ReadOnly = true;
            this.chakanNote.Visible = false;
            this.IsTextureMap.DataPropertyName = LookupText(20992);
            this.IsTextureMap.HeaderText = LookupText(20992);
            this.IsTextureMap.Name = "IsTextureMap";
            this.IsTextureMap.ReadOnly = true;
            this.IsTextureMap.Visible = false;
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.returnTask,
                this.addNote,
                this.inspect,
                this.reCall });
            this.contextMenuStrip.Name = LookupText(44346);
            this.contextMenuStrip.Size = new Size(193, 0x5c);
            this.returnTask.Name = LookupText(56674);
            this.returnTask.Size = new Size(0xc0, 0x16);
            this.returnTask.Text = LookupText(56674);
            this.addNote.Name = LookupText(56714);
            this.addNote.Size = new Size(0xc0, 0x16);
            this.addNote.Text = LookupText(56714);
            this.inspect.Name = LookupText(56754);
            this.inspect.Size = new Size(0xc0, 0x16);
            this.inspect.Text = LookupText(56754);
            this.reCall.Name = LookupText(56794);
            this.reCall.Size = new Size(0xc0, 0x16);
            this.reCall.Text = LookupText(56794);
            this.taskList.ContextMenuStrip = this.contextMenuStrip;
            this.taskList.Location = new Point(8, 193);
            this.taskList.Name = LookupText(56834);
            this.taskList.Size = new Size(268, 305);
            this.taskList.TabIndex = 4;
            this.taskList.OnSubSearchClick += new UTaskList.SubUserHandler(this.taskList_OnSubSearchClick);
            this.taskList.OnSearchClick += new UTaskList.UserHandler(this.taskList_OnSearchClick);
            this.vScroll.ChannelColor = Color.FromArgb(0x33, 0xa6, 3);
            this.vScroll.DownArrowImage = ((Image)resources.GetObject("sysVScrollBar_DownArrow.BackgroundImage"));
            this.vScroll.LargeChange = 10;
            this.vScroll.Location = new Point(0x307, 0x24);
            this.vScroll.Maximum = 100;
            this.vScroll.Minimum = 0;
            this.vScroll.MinimumSize = new Size(15, 0x56);
            this.vScroll.Name = LookupText(56924);
            this.vScroll.Size = new Size(15, 150);
            this.vScroll.SmallChange = 1;
            this.vScroll.TabIndex = 3;
            this.vScroll.ThumbBottomImage = ((Image)resources.GetObject("sysVScrollBar_ThumbBottom.BackgroundImage"));
            this.vScroll.ThumbBottomSpanImage = ((Image)resources.GetObject("sysVScrollBar_FloatThumbBottomSpan.BackgroundImage"));
            this.vScroll.ThumbMiddleImage = ((Image)resources.GetObject("sysVScrollBar_ThumbMiddle.BackgroundImage"));
            this.vScroll.ThumbTopImage = ((Image)resources.GetObject("sysVScrollBar_ThumbTop.BackgroundImage"));
            this.vScroll.ThumbTopSpanImage = ((Image)resources.GetObject("sysVScrollBar_FullThumbTopSpan.BackgroundImage"));
            this.vScroll.UpArrowImage = ((Image)resources.GetObject("sysVScrollBar_UpArrow.BackgroundImage"));
            this.vScroll.Value = 0;
            this.vScroll.Scroll += new EventHandler(this.vScroll_Scroll);
            this.hScroll.ChannelColor = Color.FromArgb(0x33, 0xa6, 3);
            this.hScroll.DownArrowImage = ((Image)resources.GetObject(LookupText(57376)));
            this.hScroll.LargeChange = 10;
            this.hScroll.Location = new Point(614, 37);
            this.hScroll.Maximum = 100;
            this.hScroll.Minimum = 0;
            this.hScroll.MinimumSize = new Size(15, 0x56);
            this.hScroll.Name = LookupText(57444);
            this.hScroll.Size = new Size(15, 150);
            this.hScroll.SmallChange = 1;
            this.hScroll.TabIndex = 0;
            this.hScroll.ThumbBottomImage = ((Image)resources.GetObject(LookupText(57482)));
            this.hScroll.ThumbBottomSpanImage = ((Image)resources.GetObject(LookupText(57554)));
            this.hScroll.ThumbMiddleImage = ((Image)resources.GetObject(LookupText(57634)));
            this.hScroll.ThumbTopImage = ((Image)resources.GetObject(LookupText(57706)));
            this.hScroll.ThumbTopSpanImage = ((Image)resources.GetObject(LookupText(57772)));
            this.hScroll.UpArrowImage = ((Image)resources.GetObject(LookupText(57846)));
            this.hScroll.Value = 0;
            this.hScroll.Scroll += new EventHandler(this.hScroll_Scroll);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(0x3c3, 0x1f5);
            this.Controls.Add(this.taskList);
            this.Controls.Add(this.vScroll);
            this.Controls.Add(this.dgrd);
            this.Controls.Add(this.hScroll);
            this.Name = LookupText(57910);
            this.Text = LookupText(57910);
            this.Load += new EventHandler(this.UCTest_Load);
            ((ISupportInitialize)this.dgrd).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
