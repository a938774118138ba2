using System;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top: the three page tabs (search page, searching tasks, results). Left: the searching and the finished task lists
        /// with their buttons. Right: the page of the selected tab. Hidden over all: the wait overlay and the small panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ParentPanel = new Panel(); this.ContentPanel = new Panel(); this.panel3 = new Panel(); this.panel4 = new Panel();
            this.SidePanel = new Panel(); this.HeaderPanel = new Panel(); this.panel7 = new Panel(); this.panel8 = new Panel();
            this.panel9 = new Panel(); this.panel10 = new Panel(); this.downPanel = new Panel(); this.panel12 = new Panel();
            this.panel13 = new Panel(); this.Xbu1Cucosm = new Panel(); this.panel15 = new Panel(); this.panel16 = new Panel();
            this.resultPanel2 = new Panel(); this.FilterPanel = new Panel(); this.FooterPanel = new Panel(); this.panel20 = new Panel();
            this.panel21 = new Panel(); this.OptionsPanel = new Panel(); this.PreviewPanel = new Panel(); this.QueryPanel = new Panel();
            this.panel25 = new Panel(); this.advancedPanel = new Panel(); this.panel27 = new Panel(); this.panel28 = new Panel();
            this.panel29 = new Panel(); this.panel30 = new Panel(); this.panel31 = new Panel(); this.LoadingPanel = new Panel();
            this.panel33 = new Panel(); this.panel34 = new Panel();
            this.Browser = new WebBrowser(); this.browser = new WebBrowser(); this.helpBrowser = new WebBrowser();
            this.noticeBrowser = new WebBrowser(); this.taskBrowser = new WebBrowser(); this.agreementBrowser = new WebBrowser();
            this.taskStopButton = new TaskStopBtn(); this.btn_TaskOver = new TaskOverBtn(); this.taskBeginBtn1 = new TaskBeginBtn();
            this.deleteSearchTaskButton = new DelSearchTaskBtn(); this.recordQCBtn1 = new RecordQCBtn(); this.delRecordBtn1 = new DelRecordBtn();
            this.recordGSFBtn1 = new RecordGSFBtn(); this.exRecordButton1 = new ExRecordButton(); this.taskHBBtn1 = new TaskHBBtn();
            this.delTaskButton1 = new DelTaskButton(); this.headerUpButton = new ToUpButton(); this.headerDownButton = new ToDownButton();
            this.footerUpButton = new ToUpButton(); this.footerDownButton = new ToDownButton();
            this.pageTabButton = new TabPageButton(); this.TabButton = new TabPageButton(); this.tabPageButton3 = new TabPageButton();
            this.taskList = new UTaskList(); this.uTaskListFinish = new UTaskList();
            this.textPicButton1 = new TextPicButton(); this.textPicButton2 = new TextPicButton(); this.textPicButton3 = new TextPicButton();
            this.textPicButton4 = new TextPicButton(); this.textPicButton5 = new TextPicButton(); this.textPicButton6 = new TextPicButton();
            this.textPicButton7 = new TextPicButton(); this.textPicButton8 = new TextPicButton(); this.PrimaryButton = new TextPicButton();
            this.SecondaryButton = new TextPicButton(); this.CancelButton = new TextPicButton(); this.SearchButton = new TextPicButton();
            this.gridExportButton = new TextPicButton(); this.addKeywordButton = new TextPicButton(); this.removeKeywordButton = new TextPicButton();
            this.PageSelector = new ComboBox(); this.SecondaryPageSelector = new ComboBox(); this.CategoryComboBox = new ComboBox();
            this.FilterComboBox = new ComboBox(); this.cmbStartFile = new ComboBox(); this.cmbFinishFile = new ComboBox();
            this.keywordBox = new TextBox(); this.codeBox = new TextBox();
            this.SelectAllCheckBox = new CheckBox(); this.CaseSensitiveCheckBox = new CheckBox(); this.ExactMatchCheckBox = new CheckBox();
            this.IncludeDeletedCheckBox = new CheckBox(); this.ShowDetailsCheckBox = new CheckBox(); this.IncludeArchivedCheckBox = new CheckBox();
            this.label1 = new Label(); this.statusLabel2 = new Label(); this.HeaderLabel = new Label(); this.SubtitleLabel = new Label();
            this.contactLabel6 = new Label(); this.TitleLabel2 = new Label(); this.label7 = new Label(); this.label8 = new Label();
            this.label9 = new Label(); this.label10 = new Label(); this.lblResultCount = new Label(); this.filterLabel = new Label();
            this.label13 = new Label(); this.label14 = new Label(); this.label15 = new Label(); this.label16 = new Label();
            this.countLabel = new Label(); this.CountLabel = new Label(); this.InfoLabel = new Label(); this.label20 = new Label();
            this.label21 = new Label(); this.label22 = new Label(); this.label23 = new Label(); this.label24 = new Label();
            this.label25 = new Label(); this.label26 = new Label(); this.label27 = new Label();
            this.linkLabel1 = new LinkLabel(); this.linkLabel2 = new LinkLabel();
            this.pictureBox1 = new PictureBox(); this.pictureBox2 = new PictureBox(); this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox(); this.pictureBox5 = new PictureBox(); this.pictureBox6 = new PictureBox();
            this.pictureBox7 = new PictureBox(); this.pictureBox8 = new PictureBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components); this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem(); this.toolStripMenuItem2 = new ToolStripMenuItem(); this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem(); this.toolStripMenuItem5 = new ToolStripMenuItem(); this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem(); this.toolStripMenuItem8 = new ToolStripMenuItem(); this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripMenuItem10 = new ToolStripMenuItem(); this.toolStripMenuItem11 = new ToolStripMenuItem(); this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.toolStripMenuItem13 = new ToolStripMenuItem(); this.toolStripMenuItem14 = new ToolStripMenuItem(); this.toolStripMenuItem15 = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripMenuItem(); this.toolStripMenuItem17 = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator(); this.toolStripSeparator2 = new ToolStripSeparator(); this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator(); this.toolStripSeparator5 = new ToolStripSeparator();
            this.OperationPanel = new ActionButton();
            this.leftGrid = new DataGridView(); this.rightGrid = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn(); this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn(); this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn(); this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn(); this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn(); this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn(); this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn(); this.dataGridViewImageColumn4 = new DataGridViewImageColumn();
            this.btnOk1 = new BtnOk(); this.contactQQ1 = new ContactQQ(); this.closeButton1 = new CloseButton();
            ((System.ComponentModel.ISupportInitialize)this.leftGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rightGrid).BeginInit();
            this.SuspendLayout();
            // 
            // ParentPanel: page tabs and the contact labels
            // 
            this.ParentPanel.Dock = DockStyle.Top;
            this.ParentPanel.Height = 32;
            this.ParentPanel.BackColor = Color.FromArgb(232, 242, 250);
            this.tabPageButton3.Name = "tabPageButton3"; this.tabPageButton3.Bounds = new Rectangle(306, 2, 90, 28);
            this.TabButton.Name = "TabButton"; this.TabButton.Bounds = new Rectangle(398, 2, 90, 28);
            this.pageTabButton.Name = "pageTabButton"; this.pageTabButton.Bounds = new Rectangle(490, 2, 90, 28);
            this.tabPageButton3.Selected = true;
            this.pictureBox1.Bounds = new Rectangle(6, 8, 16, 16);
            this.pictureBox1.Image = (Image)GetResourceI();
            this.label26.AutoSize = true; this.label26.Location = new Point(26, 9);
            this.label26.Text = ConfigUtil.m_ProdName;
            this.contactLabel6.AutoSize = true; this.contactLabel6.Location = new Point(600, 9);
            this.contactLabel6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.HeaderLabel.AutoSize = true; this.HeaderLabel.Location = new Point(680, 9);
            this.HeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SubtitleLabel.AutoSize = true; this.SubtitleLabel.Location = new Point(760, 9);
            this.SubtitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ParentPanel.Controls.AddRange(new Control[] { this.tabPageButton3, this.TabButton, this.pageTabButton, this.pictureBox1,
                this.label26, this.contactLabel6, this.HeaderLabel, this.SubtitleLabel });
            // 
            // panel7: the searching tasks (top) and the finished tasks (bottom)
            // 
            this.panel7.Dock = DockStyle.Left;
            this.panel7.Width = 300;
            this.panel9.Dock = DockStyle.Top; this.panel9.Height = 28;
            this.label1.AutoSize = true; this.label1.Location = new Point(4, 7); this.label1.Text = "搜索中的任务";
            this.taskBeginBtn1.Location = new Point(118, 3);
            this.taskStopButton.Location = new Point(178, 3);
            this.deleteSearchTaskButton.Location = new Point(238, 3);
            this.panel9.Controls.AddRange(new Control[] { this.label1, this.taskBeginBtn1, this.taskStopButton, this.deleteSearchTaskButton });
            this.taskList.Name = "taskList";
            this.taskList.Dock = DockStyle.Top; this.taskList.Height = 200;
            this.downPanel.Dock = DockStyle.Top; this.downPanel.Height = 10;
            this.headerUpButton.Location = new Point(150, 0);
            this.headerDownButton.Location = new Point(150, 0);
            this.downPanel.Controls.AddRange(new Control[] { this.headerUpButton, this.headerDownButton });
            this.panel15.Dock = DockStyle.Top; this.panel15.Height = 28;
            this.label7.AutoSize = true; this.label7.Location = new Point(4, 7); this.label7.Text = "已完成的任务";
            this.btn_TaskOver.Location = new Point(96, 3);
            this.taskHBBtn1.Location = new Point(152, 3);
            this.delTaskButton1.Location = new Point(228, 3);
            this.panel15.Controls.AddRange(new Control[] { this.label7, this.btn_TaskOver, this.taskHBBtn1, this.delTaskButton1 });
            this.uTaskListFinish.Name = "uTaskListFinish";
            this.uTaskListFinish.Dock = DockStyle.Fill;
            this.uTaskListFinish.ContextMenuStrip = this.contextMenuStrip3;
            this.Xbu1Cucosm.Dock = DockStyle.Bottom; this.Xbu1Cucosm.Height = 10;
            this.footerUpButton.Location = new Point(150, 0);
            this.footerDownButton.Location = new Point(150, 0);
            this.Xbu1Cucosm.Controls.AddRange(new Control[] { this.footerUpButton, this.footerDownButton });
            this.panel7.Controls.AddRange(new Control[] { this.uTaskListFinish, this.Xbu1Cucosm, this.panel15, this.downPanel, this.taskList, this.panel9 });
            // 
            // panel3: the search page (Browser) with the site page (browser) and the notice page (taskBrowser)
            // 
            this.panel3.Dock = DockStyle.Fill;
            this.Browser.Dock = DockStyle.Fill;
            this.panel4.Dock = DockStyle.Right; this.panel4.Width = 320;
            this.browser.Dock = DockStyle.Fill;
            this.panel21.Dock = DockStyle.Bottom; this.panel21.Height = 160;
            this.taskBrowser.Dock = DockStyle.Fill;
            this.panel21.Controls.Add(this.taskBrowser);
            this.panel4.Controls.AddRange(new Control[] { this.browser, this.panel21 });
            this.panel3.Controls.AddRange(new Control[] { this.Browser, this.panel4 });
            // 
            // SidePanel: the searching tab (right grid)
            // 
            this.SidePanel.Dock = DockStyle.Fill;
            this.SidePanel.Visible = false;
            this.panel10.Dock = DockStyle.Top; this.panel10.Height = 30;
            this.label8.AutoSize = true; this.label8.Location = new Point(4, 9); this.label8.Text = "关键字";
            this.codeBox.Bounds = new Rectangle(50, 5, 140, 21);
            this.cmbStartFile.DropDownStyle = ComboBoxStyle.DropDownList; this.cmbStartFile.Bounds = new Rectangle(196, 5, 110, 20);
            this.removeKeywordButton.Bounds = new Rectangle(312, 3, 60, 24);
            this.resultPanel2.Bounds = new Rectangle(380, 3, 200, 24);
            this.label9.AutoSize = true; this.label9.Location = new Point(4, 5); this.label9.Text = "正在搜索……";
            this.resultPanel2.Controls.Add(this.label9);
            this.panel10.Controls.AddRange(new Control[] { this.label8, this.codeBox, this.cmbStartFile, this.removeKeywordButton, this.resultPanel2 });
            this.rightGrid.Name = "rightGrid";
            this.rightGrid.Dock = DockStyle.Fill;
            this.rightGrid.AllowUserToAddRows = false;
            this.rightGrid.ReadOnly = true;
            this.rightGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.rightGrid.BackgroundColor = Color.White;
            this.rightGrid.ContextMenuStrip = this.contextMenuStrip2;
            this.rightGrid.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewImageColumn3, this.dataGridViewImageColumn4,
                this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn6,
                this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9 });
            this.noticeBrowser.Dock = DockStyle.Right; this.noticeBrowser.Width = 260;
            this.panel12.Dock = DockStyle.Bottom; this.panel12.Height = 30;
            this.textPicButton8.Bounds = new Rectangle(4, 3, 60, 24);
            this.textPicButton7.Bounds = new Rectangle(68, 3, 60, 24);
            this.textPicButton6.Bounds = new Rectangle(132, 3, 60, 24);
            this.textPicButton5.Bounds = new Rectangle(196, 3, 60, 24);
            this.SecondaryPageSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SecondaryPageSelector.Bounds = new Rectangle(262, 5, 130, 20);
            this.SecondaryPageSelector.Items.Add("0/0");
            this.panel12.Controls.AddRange(new Control[] { this.textPicButton8, this.textPicButton7, this.textPicButton6, this.textPicButton5, this.SecondaryPageSelector });
            this.SidePanel.Controls.AddRange(new Control[] { this.rightGrid, this.noticeBrowser, this.panel12, this.panel10 });
            // 
            // HeaderPanel: the results tab (left grid), its filters and record buttons
            // 
            this.HeaderPanel.Dock = DockStyle.Fill;
            this.HeaderPanel.Visible = false;
            this.panel13.Dock = DockStyle.Top; this.panel13.Height = 56;
            this.label10.AutoSize = true; this.label10.Location = new Point(4, 9); this.label10.Text = "关键字";
            this.keywordBox.Bounds = new Rectangle(50, 5, 140, 21);
            this.cmbFinishFile.DropDownStyle = ComboBoxStyle.DropDownList; this.cmbFinishFile.Bounds = new Rectangle(196, 5, 110, 20);
            this.addKeywordButton.Bounds = new Rectangle(312, 3, 60, 24);
            this.lblResultCount.AutoSize = true; this.lblResultCount.Location = new Point(380, 9); this.lblResultCount.Text = "筛选";
            this.FilterComboBox.DropDownStyle = ComboBoxStyle.DropDownList; this.FilterComboBox.Bounds = new Rectangle(414, 5, 90, 20);
            this.FilterComboBox.Items.AddRange(new object[] { "全部", "条件一", "条件二", "条件三", "条件四" });
            this.filterLabel.AutoSize = true; this.filterLabel.Location = new Point(512, 9); this.filterLabel.Text = "分类";
            this.CategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList; this.CategoryComboBox.Bounds = new Rectangle(546, 5, 90, 20);
            this.CategoryComboBox.Items.AddRange(new object[] { "全部", "分类" });
            CheckBox[] filters = { this.SelectAllCheckBox, this.CaseSensitiveCheckBox, this.ExactMatchCheckBox, this.IncludeDeletedCheckBox,
                this.ShowDetailsCheckBox, this.IncludeArchivedCheckBox };
            for (int i = 0; i < filters.Length; i++)
            {
                filters[i].AutoSize = true;
                filters[i].Location = new Point(4 + 100 * i, 32);
                filters[i].Text = "条件" + (i + 1);
            }
            this.panel13.Controls.AddRange(new Control[] { this.label10, this.keywordBox, this.cmbFinishFile, this.addKeywordButton, this.lblResultCount,
                this.FilterComboBox, this.filterLabel, this.CategoryComboBox });
            this.panel13.Controls.AddRange(filters);
            this.panel16.Dock = DockStyle.Top; this.panel16.Height = 30;
            this.recordQCBtn1.Location = new Point(4, 4);
            this.delRecordBtn1.Location = new Point(82, 4);
            this.recordGSFBtn1.Location = new Point(160, 4);
            this.exRecordButton1.Location = new Point(248, 4);
            this.PrimaryButton.Bounds = new Rectangle(330, 3, 80, 24);
            this.SecondaryButton.Bounds = new Rectangle(414, 3, 80, 24);
            this.CancelButton.Bounds = new Rectangle(498, 3, 80, 24);
            this.gridExportButton.Bounds = new Rectangle(582, 3, 60, 24);
            this.panel16.Controls.AddRange(new Control[] { this.recordQCBtn1, this.delRecordBtn1, this.recordGSFBtn1, this.exRecordButton1,
                this.PrimaryButton, this.SecondaryButton, this.CancelButton, this.gridExportButton });
            this.leftGrid.Name = "leftGrid";
            this.leftGrid.Dock = DockStyle.Fill;
            this.leftGrid.AllowUserToAddRows = false;
            this.leftGrid.ReadOnly = true;
            this.leftGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.leftGrid.BackgroundColor = Color.White;
            this.leftGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.leftGrid.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewImageColumn1, this.dataGridViewImageColumn2,
                this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn10 });
            this.helpBrowser.Dock = DockStyle.Right; this.helpBrowser.Width = 260;
            this.panel20.Dock = DockStyle.Bottom; this.panel20.Height = 30;
            this.textPicButton1.Bounds = new Rectangle(4, 3, 60, 24);
            this.textPicButton3.Bounds = new Rectangle(68, 3, 60, 24);
            this.textPicButton4.Bounds = new Rectangle(132, 3, 60, 24);
            this.textPicButton2.Bounds = new Rectangle(196, 3, 60, 24);
            this.PageSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PageSelector.Bounds = new Rectangle(262, 5, 130, 20);
            this.PageSelector.Items.Add("0/0");
            this.label27.AutoSize = true; this.label27.Location = new Point(400, 9);
            this.linkLabel1.AutoSize = true; this.linkLabel1.Location = new Point(520, 9); this.linkLabel1.Text = "设置";
            this.panel20.Controls.AddRange(new Control[] { this.textPicButton1, this.textPicButton3, this.textPicButton4, this.textPicButton2,
                this.PageSelector, this.label27, this.linkLabel1 });
            this.HeaderPanel.Controls.AddRange(new Control[] { this.leftGrid, this.helpBrowser, this.panel20, this.panel16, this.panel13 });
            // 
            // grid columns: row number, the mark image columns and the columns the mark and row code read
            // 
            this.dataGridViewTextBoxColumn1.Name = this.dataGridViewTextBoxColumn1.DataPropertyName = "UserName";
            this.dataGridViewTextBoxColumn1.HeaderText = "UserName"; this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn2.Name = this.dataGridViewTextBoxColumn2.DataPropertyName = BasicInfo.ConstValue.Constconstant_ID;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn3.Name = this.dataGridViewTextBoxColumn3.DataPropertyName = BasicInfo.ConstValue.Constconstant_ID;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn4.Name = this.dataGridViewTextBoxColumn4.DataPropertyName = "UserId";
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn6.Name = this.dataGridViewTextBoxColumn6.DataPropertyName = "Ctime";
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn7.Name = this.dataGridViewTextBoxColumn7.DataPropertyName = "CloTime";
            this.dataGridViewTextBoxColumn7.Visible = false;
            this.dataGridViewTextBoxColumn5.Name = this.dataGridViewTextBoxColumn5.DataPropertyName = (string)GetObjectByIndex(42016);
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn10.Name = this.dataGridViewTextBoxColumn10.DataPropertyName = (string)GetObjectByIndex(42036);
            this.dataGridViewTextBoxColumn10.Visible = false;
            this.dataGridViewTextBoxColumn8.Name = this.dataGridViewTextBoxColumn8.DataPropertyName = (string)GetObjectByIndex(41806);
            this.dataGridViewTextBoxColumn8.Visible = false;
            this.dataGridViewTextBoxColumn9.Name = this.dataGridViewTextBoxColumn9.DataPropertyName = (string)GetObjectByIndex(41832);
            this.dataGridViewTextBoxColumn9.Visible = false;
            this.dataGridViewImageColumn1.Name = (string)GetObjectByIndex(41954); this.dataGridViewImageColumn1.Width = 24;
            this.dataGridViewImageColumn2.Name = (string)GetObjectByIndex(41988); this.dataGridViewImageColumn2.Width = 24;
            this.dataGridViewImageColumn3.Name = (string)GetObjectByIndex(41760); this.dataGridViewImageColumn3.Width = 24;
            this.dataGridViewImageColumn4.Name = (string)GetObjectByIndex(41786); this.dataGridViewImageColumn4.Width = 24;
            // 
            // context menus: left grid, right grid, finished task list
            // 
            this.toolStripMenuItem1.Text = "全选"; this.toolStripMenuItem2.Text = "全不选"; this.toolStripMenuItem3.Text = "反选";
            this.toolStripMenuItem4.Text = "重新查询选中"; this.toolStripMenuItem5.Text = "刷新"; this.toolStripMenuItem6.Text = "导出";
            this.toolStripMenuItem7.Text = "合并任务"; this.toolStripMenuItem8.Text = "标记完成";
            this.toolStripMenuItem7.Visible = false; this.toolStripMenuItem8.Visible = false;
            this.toolStripMenuItem9.Text = "全选"; this.toolStripMenuItem10.Text = "全不选"; this.toolStripMenuItem11.Text = "反选";
            this.toolStripMenuItem12.Text = "重新查询选中"; this.toolStripMenuItem13.Text = "刷新"; this.toolStripMenuItem14.Text = "导出";
            this.toolStripMenuItem15.Text = "标记完成"; this.toolStripMenuItem16.Text = "合并任务"; this.toolStripMenuItem17.Text = "刷新";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3,
                this.toolStripSeparator1, this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripSeparator2, this.toolStripMenuItem6,
                this.toolStripSeparator3, this.toolStripMenuItem7, this.toolStripMenuItem8 });
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem9, this.toolStripMenuItem10, this.toolStripMenuItem11,
                this.toolStripSeparator4, this.toolStripMenuItem12, this.toolStripMenuItem13, this.toolStripMenuItem14 });
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem15, this.toolStripSeparator5, this.toolStripMenuItem16,
                this.toolStripMenuItem17 });
            // 
            // panel8: the pages; ContentPanel: task column and pages
            // 
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Controls.AddRange(new Control[] { this.panel3, this.SidePanel, this.HeaderPanel });
            this.ContentPanel.Dock = DockStyle.Fill;
            this.ContentPanel.Controls.AddRange(new Control[] { this.panel8, this.panel7 });
            // 
            // OperationPanel: the wait overlay; FilterPanel: the wait box over it
            // 
            this.OperationPanel.Alpha = 80;
            this.OperationPanel.TransparentBG = true;
            this.OperationPanel.BackColor = Color.DimGray;
            this.OperationPanel.Visible = false;
            this.FilterPanel.Size = new Size(260, 70);
            this.FilterPanel.BackColor = Color.White;
            this.FilterPanel.BorderStyle = BorderStyle.FixedSingle;
            this.FilterPanel.Visible = false;
            this.pictureBox2.Bounds = new Rectangle(10, 18, 32, 32);
            this.pictureBox2.Image = (Image)GetResourceG();
            this.statusLabel2.AutoSize = true; this.statusLabel2.Location = new Point(52, 27);
            this.FilterPanel.Controls.AddRange(new Control[] { this.pictureBox2, this.statusLabel2 });
            // 
            // FooterPanel: the query panel (title, options, preview)
            // 
            this.FooterPanel.Size = new Size(420, 200);
            this.FooterPanel.BackColor = Color.White;
            this.FooterPanel.BorderStyle = BorderStyle.FixedSingle;
            this.FooterPanel.Visible = false;
            this.TitleLabel2.AutoSize = true; this.TitleLabel2.Location = new Point(10, 8);
            this.OptionsPanel.Bounds = new Rectangle(10, 30, 398, 120);
            this.PreviewPanel.Bounds = new Rectangle(10, 30, 398, 120); this.PreviewPanel.Visible = false;
            this.QueryPanel.Bounds = new Rectangle(10, 30, 398, 120); this.QueryPanel.Visible = false;
            this.pictureBox4.Bounds = new Rectangle(4, 4, 32, 32);
            this.label13.AutoSize = true; this.label13.Location = new Point(44, 6);
            this.label14.AutoSize = true; this.label14.Location = new Point(44, 28);
            this.label15.AutoSize = true; this.label15.Location = new Point(44, 50);
            this.OptionsPanel.Controls.AddRange(new Control[] { this.pictureBox4, this.label13, this.label14, this.label15 });
            this.label16.AutoSize = true; this.label16.Location = new Point(4, 6);
            this.pictureBox3.Bounds = new Rectangle(4, 30, 390, 80);
            this.PreviewPanel.Controls.AddRange(new Control[] { this.label16, this.pictureBox3 });
            this.pictureBox5.Bounds = new Rectangle(4, 4, 32, 32);
            this.pictureBox6.Bounds = new Rectangle(40, 4, 32, 32);
            this.pictureBox7.Bounds = new Rectangle(76, 4, 32, 32);
            this.QueryPanel.Controls.AddRange(new Control[] { this.pictureBox5, this.pictureBox6, this.pictureBox7 });
            this.SearchButton.Bounds = new Rectangle(170, 160, 80, 26);
            this.FooterPanel.Controls.AddRange(new Control[] { this.TitleLabel2, this.OptionsPanel, this.PreviewPanel, this.QueryPanel, this.SearchButton });
            // 
            // advancedPanel: the auto de-duplication note
            // 
            this.advancedPanel.Size = new Size(300, 100);
            this.advancedPanel.BackColor = Color.White;
            this.advancedPanel.BorderStyle = BorderStyle.FixedSingle;
            this.advancedPanel.Visible = false;
            this.countLabel.AutoSize = true; this.countLabel.Location = new Point(10, 10);
            this.CountLabel.AutoSize = true; this.CountLabel.Location = new Point(10, 32);
            this.CountLabel.Visible = false;
            this.InfoLabel.AutoSize = true; this.InfoLabel.Location = new Point(10, 54);
            this.linkLabel2.AutoSize = true; this.linkLabel2.Location = new Point(240, 76); this.linkLabel2.Text = "知道了";
            this.panel25.Bounds = new Rectangle(0, 0, 0, 0);
            this.advancedPanel.Controls.AddRange(new Control[] { this.countLabel, this.CountLabel, this.InfoLabel, this.linkLabel2, this.panel25 });
            // 
            // LoadingPanel: the agreement page with its buttons
            // 
            this.LoadingPanel.Size = new Size(400, 240);
            this.LoadingPanel.BackgroundImage = (Image)GetResourceH();
            this.LoadingPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LoadingPanel.Visible = false;
            this.panel33.Dock = DockStyle.Top; this.panel33.Height = 22;
            this.label20.AutoSize = true; this.label20.Location = new Point(6, 4);
            this.closeButton1.Location = new Point(368, 2);
            this.closeButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel33.Controls.AddRange(new Control[] { this.label20, this.closeButton1 });
            this.agreementBrowser.Dock = DockStyle.Fill;
            this.panel34.Dock = DockStyle.Bottom; this.panel34.Height = 44;
            this.btnOk1.Location = new Point(60, 3);
            this.contactQQ1.Location = new Point(220, 3);
            this.panel34.Controls.AddRange(new Control[] { this.btnOk1, this.contactQQ1 });
            this.LoadingPanel.Controls.AddRange(new Control[] { this.agreementBrowser, this.panel34, this.panel33 });
            // spare panels and labels of the block, kept in the query panel
            Control[] spares = { this.panel27, this.panel28, this.panel29, this.panel30, this.panel31, this.label21, this.label22, this.label23,
                this.label24, this.label25, this.pictureBox8 };
            foreach (Control spare in spares)
            {
                spare.Visible = false;
            }
            this.QueryPanel.Controls.AddRange(spares);
            // 
            // wiring
            // 
            this.Load += new EventHandler(this.OnFormLoad);
            this.Resize += new EventHandler(this.LayoutControls);
            this.tabPageButton3.ButtonClick += new EventHandler(this.OnTabPageClick);
            this.TabButton.ButtonClick += new EventHandler(this.OnTabPageClick);
            this.pageTabButton.ButtonClick += new EventHandler(this.OnTabPageClick);
            this.taskList.OnSearchClick += new UTaskList.UserHandler(this.OnSearchingTaskClick);
            this.taskList.OnSubSearchClick += new UTaskList.SubUserHandler(this.OnSearchingSubTaskClick);
            this.uTaskListFinish.OnSearchClick += new UTaskList.UserHandler(this.OnFinishTaskClick);
            this.uTaskListFinish.OnSubSearchClick += new UTaskList.SubUserHandler(this.OnFinishSubTaskClick);
            this.taskBeginBtn1.Click += delegate { RunSearch2(); };
            this.taskStopButton.Click += delegate { ProcessSelectedTasks(); };
            this.btn_TaskOver.Click += new EventHandler(this.OnFinishClicked);
            this.taskHBBtn1.Click += new EventHandler(this.OnMergeTaskClick);
            this.delTaskButton1.Click += new EventHandler(this.OnDeleteFinishTaskClick);
            this.deleteSearchTaskButton.Click += new EventHandler(this.OnDeleteSearchTaskClick);
            this.exRecordButton1.Click += new EventHandler(this.OnSearchTabChecked);
            this.recordQCBtn1.Click += new EventHandler(this.OnDeduplicateClicked);
            this.headerUpButton.Click += new EventHandler(this.OnViewChanged);
            this.headerDownButton.Click += new EventHandler(this.OnViewChanged);
            this.footerUpButton.Click += new EventHandler(this.OnBlankChanged);
            this.footerDownButton.Click += new EventHandler(this.OnBlankChanged);
            this.textPicButton1.Click += new EventHandler(this.OnFirstPageClick);
            this.textPicButton3.Click += new EventHandler(this.OnPrevPageClick);
            this.textPicButton4.Click += new EventHandler(this.OnNextPageClick);
            this.textPicButton2.Click += new EventHandler(this.OnLastPageClick);
            this.textPicButton8.Click += new EventHandler(this.OnFirstPage);
            this.textPicButton7.Click += new EventHandler(this.OnPreviousPage);
            this.textPicButton6.Click += new EventHandler(this.OnNextPage);
            this.textPicButton5.Click += new EventHandler(this.OnLastPage);
            this.PageSelector.SelectedIndexChanged += new EventHandler(this.OnPageSizeChanged2);
            this.SecondaryPageSelector.SelectedIndexChanged += new EventHandler(this.OnPageSelectorChanged);
            this.CategoryComboBox.SelectedIndexChanged += new EventHandler(this.StartSearch);
            this.FilterComboBox.SelectedIndexChanged += new EventHandler(this.OnPageSizeChanged);
            this.SelectAllCheckBox.CheckedChanged += new EventHandler(this.HandleActionOne);
            this.CaseSensitiveCheckBox.CheckedChanged += new EventHandler(this.HandleActionTwo);
            this.ExactMatchCheckBox.CheckedChanged += new EventHandler(this.HandleActionThree);
            this.IncludeDeletedCheckBox.CheckedChanged += new EventHandler(this.HandleActionFour);
            this.ShowDetailsCheckBox.CheckedChanged += new EventHandler(this.HandleActionFive);
            this.IncludeArchivedCheckBox.CheckedChanged += new EventHandler(this.HandleActionSix);
            this.addKeywordButton.Click += new EventHandler(this.HandleActionSeven);
            this.removeKeywordButton.Click += new EventHandler(this.BeginSearch2);
            this.PrimaryButton.Click += new EventHandler(this.OnSelectAllClick);
            this.SecondaryButton.Click += new EventHandler(this.OnClearSelectionClick);
            this.CancelButton.Click += new EventHandler(this.OnToggleSelectionClick);
            this.gridExportButton.Click += new EventHandler(this.OnSelectAndProcessClick);
            this.SearchButton.Click += new EventHandler(this.OnRefreshClick);
            this.toolStripMenuItem1.Click += new EventHandler(this.OnSelectAllClick);
            this.toolStripMenuItem2.Click += new EventHandler(this.OnClearSelectionClick);
            this.toolStripMenuItem3.Click += new EventHandler(this.OnToggleSelectionClick);
            this.toolStripMenuItem4.Click += new EventHandler(this.OnSelectAndProcessClick);
            this.toolStripMenuItem5.Click += new EventHandler(this.OnRefreshClick);
            this.toolStripMenuItem6.Click += new EventHandler(this.OnSearchTabChecked);
            this.toolStripMenuItem9.Click += new EventHandler(this.OnSelectAllClick);
            this.toolStripMenuItem10.Click += new EventHandler(this.OnClearSelectionClick);
            this.toolStripMenuItem11.Click += new EventHandler(this.OnToggleSelectionClick);
            this.toolStripMenuItem12.Click += new EventHandler(this.OnSelectAndProcessClick);
            this.toolStripMenuItem13.Click += new EventHandler(this.OnRefreshClick);
            this.toolStripMenuItem14.Click += new EventHandler(this.OnSearchTabChecked);
            this.toolStripMenuItem15.Click += new EventHandler(this.OnFinishClicked);
            this.toolStripMenuItem16.Click += new EventHandler(this.OnMergeTaskClick);
            this.toolStripMenuItem17.Click += new EventHandler(this.OnLoadClicked);
            this.leftGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.OnLeftGridCellMouse);
            this.leftGrid.DataError += new DataGridViewDataErrorEventHandler(this.OnLeftGridDataError);
            this.leftGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.PaintLeftGridCell);
            this.leftGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.FormatLeftGridCell);
            this.rightGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.OnRightGridCellMouse);
            this.rightGrid.DataError += new DataGridViewDataErrorEventHandler(this.OnRightGridDataError);
            this.rightGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.PaintRightGridCell);
            this.rightGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.FormatRightGridCell);
            BindLinkClicked(this.linkLabel1, new LinkLabelLinkClickedEventHandler(this.OnLinkClicked));
            this.linkLabel2.Click += new EventHandler(this.ResetAutoDuplicate);
            this.btnOk1.Click += new EventHandler(this.HideProgressAndGrid);
            this.closeButton1.Click += new EventHandler(this.ResetPanelVisibility);
            this.contactQQ1.Click += new EventHandler(this.ShowInfo);
            // 
            // SearchCenter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 246, 249);
            this.Controls.AddRange(new Control[] { this.LoadingPanel, this.advancedPanel, this.FooterPanel, this.FilterPanel, this.OperationPanel,
                this.ContentPanel, this.ParentPanel });
            this.Name = "SearchCenter";
            this.Size = new Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)this.leftGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rightGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
