/*
 * Creates the form's child controls, sets their position, size, font, colour, image and text,
 * nests them into panels and connects their events to handler methods of the class. Layout is
 * suspended on each container before any property is set and resumed only at the end, so the many
 * property changes do not each trigger a layout pass. Every Name, Text and font family comes from
 * GetBoxedInt and every image from a resource getter, so the method holds no string literals.
 * Several panels share one area and start hidden, so this method fixes where they go and how they
 * stack, but not which one is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class frmDeduplicateInfo : FormBase
    {
        #region 窗体布局
        /// <summary>
        /// 窗体布局初始化
        /// </summary>
        private void InitializeLayout()
        {
            // All controls are constructed before any property is set, so each Controls.Add call
            // below can reference a child that already exists, whatever order the sections appear
            // in.
            this.titlePanel = new Customerinfo.operateHelp.TitlePanel();
            this.minimizeButton = new Customerinfo.operateHelp.MinimizeButton();
            this.closeButton = new Customerinfo.operateHelp.CloseButton();
            this.contentPanel2 = new System.Windows.Forms.Panel();
            this.deletePanel = new System.Windows.Forms.Panel();
            this.pathLabel = new System.Windows.Forms.Label();
            this.bannerPictureBox = new System.Windows.Forms.PictureBox();
            this.emptyPanel = new System.Windows.Forms.Panel();
            this.modeLabel = new System.Windows.Forms.Label();
            this.detailLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.keepPanel = new System.Windows.Forms.Panel();
            this.hintLabel2 = new System.Windows.Forms.Label();
            this.ruleLabel = new System.Windows.Forms.Label();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.actionButton = new Customerinfo.operateHelp.TextPicButton();
            this.operationControl = new Customerinfo.operateHelp.ActionButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.rulePanel = new System.Windows.Forms.Panel();
            this.keepFirstRadio = new System.Windows.Forms.RadioButton();
            this.keepLastRadio = new System.Windows.Forms.RadioButton();
            this.keepNoneRadio = new System.Windows.Forms.RadioButton();
            this.optionLabel = new System.Windows.Forms.Label();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.taskList = new Customerinfo.operateHelp.UTaskList();
            this.titleLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.footnoteLabel = new System.Windows.Forms.Label();
            this.removeLink = new System.Windows.Forms.LinkLabel();
            this.ignoreLink = new System.Windows.Forms.LinkLabel();
            this.detailLink = new System.Windows.Forms.LinkLabel();
            this.startButton = new Customerinfo.operateHelp.TextPicButton();
            this.cancelLink = new System.Windows.Forms.LinkLabel();
            this.fieldComboBox = new System.Windows.Forms.ComboBox();
            this.hintLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.selectAllBox = new System.Windows.Forms.CheckBox();
            this.resultPanel = new System.Windows.Forms.Panel();
            this.stopButton = new Customerinfo.operateHelp.TextPicButton();
            this.expandLink = new System.Windows.Forms.LinkLabel();
            this.totalLabel = new System.Windows.Forms.Label();
            // These five are plain Control instances. Each is given a zero size and a location
            // near the top-left corner, so none of them covers any visible area.
            this.headerControl = new System.Windows.Forms.Control();
            this.footerControl = new System.Windows.Forms.Control();
            this.toolbarControl = new System.Windows.Forms.Control();
            this.bodyControl = new System.Windows.Forms.Control();
            this.sideControl = new System.Windows.Forms.Control();
            // Layout is suspended on every container that receives children here, and on the form
            // itself. The picture-style controls are also put into ISupportInitialize batch mode
            // with BeginInit. The matching ResumeLayout and EndInit calls come at the end, after
            // all properties and children are in place.
            this.titlePanel.SuspendLayout();
            ((ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((ISupportInitialize)(this.closeButton)).BeginInit();
            this.contentPanel2.SuspendLayout();
            this.deletePanel.SuspendLayout();
            ((ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            this.emptyPanel.SuspendLayout();
            ((ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.keepPanel.SuspendLayout();
            ((ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.rulePanel.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.resultPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = (Image)GetResourceItemC();
            // The two window buttons become children of titlePanel, so their Locations below are
            // measured from the panel's corner, not the form's.
            this.titlePanel.Controls.Add(this.minimizeButton);
            this.titlePanel.Controls.Add(this.closeButton);
            // Docking to the top overrides the Location set next. The panel is placed inside the
            // form's 1-pixel Padding and stretched across the client width, 562 - 1 - 1 = 560,
            // which matches the width given here.
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(1, 1);
            // Name is set to the string that GetBoxedInt returns for this number. Every Name and
            // Text below follows the same pattern, so renaming the field in code leaves the Name
            // property unchanged.
            this.titlePanel.Name = (string)GetBoxedInt(10258);
            this.titlePanel.Size = new Size(560, 30);
            this.titlePanel.TabIndex = 3;
            // 
            // minimizeButton
            // 
            this.minimizeButton.BackColor = Color.Transparent;
            // At x 504 with width 28, the button ends at x 532, exactly where closeButton begins.
            this.minimizeButton.Location = new Point(504, 0);
            this.minimizeButton.Name = (string)GetBoxedInt(10274);
            this.minimizeButton.Size = new Size(28, 17);
            this.minimizeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.minimizeButton.TabIndex = 1;
            this.minimizeButton.TabStop = false;
            // Because the button starts hidden, OnMinimizeClick can only run after something makes
            // it visible.
            this.minimizeButton.Visible = false;
            this.minimizeButton.Click += new EventHandler(this.OnMinimizeClick);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Location = new Point(532, 0);
            this.closeButton.Name = (string)GetBoxedInt(10290);
            this.closeButton.Size = new Size(29, 17);
            this.closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            // Clicks on the close button go to OnCloseClick. TabStop is false on both window
            // buttons, so tabbing never moves focus onto them.
            this.closeButton.Click += new EventHandler(this.OnCloseClick);
            // 
            // contentPanel2
            // 
            this.contentPanel2.BackColor = Color.Transparent;
            // contentPanel2 holds three overlay panels and actionButton. The panel itself starts
            // hidden, so none of its children show until it is made visible, whatever their own
            // Visible values are.
            this.contentPanel2.Controls.Add(this.deletePanel);
            this.contentPanel2.Controls.Add(this.emptyPanel);
            this.contentPanel2.Controls.Add(this.keepPanel);
            this.contentPanel2.Controls.Add(this.actionButton);
            this.contentPanel2.Location = new Point(8, 229);
            this.contentPanel2.Name = (string)GetBoxedInt(10310);
            this.contentPanel2.Size = new Size(429, 148);
            this.contentPanel2.TabIndex = 0;
            this.contentPanel2.Visible = false;
            // 
            // deletePanel
            // 
            this.deletePanel.BackColor = Color.Transparent;
            this.deletePanel.Controls.Add(this.pathLabel);
            this.deletePanel.Controls.Add(this.bannerPictureBox);
            // deletePanel and emptyPanel share the location (38, 22) inside contentPanel2, and
            // keepPanel overlaps the same area. All three start hidden, so which one appears is
            // decided at run time, not here.
            this.deletePanel.Location = new Point(38, 22);
            this.deletePanel.Name = (string)GetBoxedInt(10342);
            this.deletePanel.Size = new Size(420, 100);
            this.deletePanel.TabIndex = 15;
            this.deletePanel.Visible = false;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            // GraphicsUnit.Pixel makes 14f a height in pixels rather than points. The family comes
            // from GetBoxedInt(10376), which the other labels in these overlay panels also use.
            this.pathLabel.Font = new Font((string)GetBoxedInt(10376), 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pathLabel.Location = new Point(124, 12);
            this.pathLabel.Name = (string)GetBoxedInt(10388);
            // pathLabel has AutoSize set, so it measures its text and replaces this Size. The
            // value 167 x 20 only holds until then.
            this.pathLabel.Size = new Size(167, 20);
            this.pathLabel.TabIndex = 25;
            this.pathLabel.Text = (string)GetBoxedInt(10404);
            // 
            // bannerPictureBox
            // 
            this.bannerPictureBox.Image = (Image)GetResourceItemD();
            // The picture sits at x 83 with width 36, so it ends at x 119, five pixels left of
            // pathLabel at x 124 in the same panel.
            this.bannerPictureBox.Location = new Point(83, 8);
            this.bannerPictureBox.Name = (string)GetBoxedInt(10432);
            this.bannerPictureBox.Size = new Size(36, 35);
            this.bannerPictureBox.TabIndex = 10;
            this.bannerPictureBox.TabStop = false;
            // 
            // emptyPanel
            // 
            this.emptyPanel.BackColor = Color.Transparent;
            this.emptyPanel.Controls.Add(this.modeLabel);
            this.emptyPanel.Controls.Add(this.detailLabel);
            this.emptyPanel.Controls.Add(this.logoPictureBox);
            this.emptyPanel.Location = new Point(38, 22);
            this.emptyPanel.Name = (string)GetBoxedInt(10448);
            this.emptyPanel.Size = new Size(452, 100);
            this.emptyPanel.TabIndex = 15;
            this.emptyPanel.Visible = false;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Font = new Font((string)GetBoxedInt(10376), 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            // modeLabel starts at x 146, right of logoPictureBox, which spans x 106 to 106 + 30 =
            // 136 in emptyPanel.
            this.modeLabel.Location = new Point(146, 6);
            this.modeLabel.Name = (string)GetBoxedInt(10486);
            this.modeLabel.Size = new Size(97, 20);
            this.modeLabel.TabIndex = 25;
            this.modeLabel.Text = (string)GetBoxedInt(10504);
            // 
            // detailLabel
            // 
            this.detailLabel.AutoSize = true;
            this.detailLabel.Font = new Font((string)GetBoxedInt(10376), 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            // detailLabel is drawn in DimGray at 12 pixels, smaller than the 14-pixel modeLabel
            // above it.
            this.detailLabel.ForeColor = Color.DimGray;
            this.detailLabel.Location = new Point(98, 46);
            this.detailLabel.Name = (string)GetBoxedInt(10522);
            this.detailLabel.Size = new Size(281, 17);
            this.detailLabel.TabIndex = 27;
            this.detailLabel.Text = (string)GetBoxedInt(10544);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = (Image)GetResourceItemE();
            this.logoPictureBox.Location = new Point(106, 2);
            this.logoPictureBox.Name = (string)GetBoxedInt(10600);
            this.logoPictureBox.Size = new Size(30, 32);
            this.logoPictureBox.TabIndex = 10;
            this.logoPictureBox.TabStop = false;
            // 
            // keepPanel
            // 
            this.keepPanel.BackColor = Color.Transparent;
            this.keepPanel.Controls.Add(this.hintLabel2);
            this.keepPanel.Controls.Add(this.ruleLabel);
            this.keepPanel.Controls.Add(this.iconPictureBox);
            // keepPanel starts at x 141, so its left edge lies beside operationControl, which
            // spans x 8 to 8 + 131 = 139 on the form.
            this.keepPanel.Location = new Point(141, 13);
            this.keepPanel.Name = (string)GetBoxedInt(10622);
            this.keepPanel.Size = new Size(304, 103);
            this.keepPanel.TabIndex = 15;
            this.keepPanel.Visible = false;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.Font = new Font((string)GetBoxedInt(10376), 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            // hintLabel2 sits at y 72, below iconPictureBox, which starts at y 47 in the same
            // panel.
            this.hintLabel2.Location = new Point(189, 72);
            this.hintLabel2.Name = (string)GetBoxedInt(10652);
            this.hintLabel2.Size = new Size(27, 17);
            this.hintLabel2.TabIndex = 26;
            this.hintLabel2.Text = (string)GetBoxedInt(6426);
            // 
            // ruleLabel
            // 
            this.ruleLabel.AutoSize = true;
            this.ruleLabel.Font = new Font((string)GetBoxedInt(10376), 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ruleLabel.Location = new Point(8, 16);
            this.ruleLabel.Name = (string)GetBoxedInt(10674);
            this.ruleLabel.Size = new Size(74, 20);
            this.ruleLabel.TabIndex = 25;
            this.ruleLabel.Text = (string)GetBoxedInt(6400);
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Image = (Image)GetResourceItemF();
            this.iconPictureBox.Location = new Point(10, 47);
            this.iconPictureBox.Name = (string)GetBoxedInt(10698);
            this.iconPictureBox.Size = new Size(208, 13);
            this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.iconPictureBox.TabIndex = 3;
            this.iconPictureBox.TabStop = false;
            // 
            // actionButton
            // 
            this.actionButton.BackColor = Color.Transparent;
            // The click on this TextPicButton is attached through the AddTextPicButtonClickHandler
            // helper, not the Click event, and leads to OnStartClick.
            this.actionButton.BackgroundImage = (Image)GetResourceItemG();
            // y 122 is below keepPanel's bottom edge at 13 + 103 = 116, so the button is not
            // covered by that panel.
            this.actionButton.Location = new Point(362, 122);
            this.actionButton.Name = (string)GetBoxedInt(10716);
            this.actionButton.Size = new Size(55, 22);
            this.actionButton.TabIndex = 9;
            AddTextPicButtonClickHandler(this.actionButton, new EventHandler(this.OnStartClick));
            // 
            // operationControl
            // 
            SetMyOpaAlpha(this.operationControl, 1);
            this.operationControl.Location = new Point(8, 37);
            this.operationControl.Name = (string)GetBoxedInt(10748);
            this.operationControl.Size = new Size(131, 85);
            this.operationControl.TabIndex = 5;
            this.operationControl.Text = (string)GetBoxedInt(10784);
            SetMyOpaTransparentBG(this.operationControl, true);
            this.operationControl.Visible = false;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = Color.White;
            // Controls.Add order sets z-order within contentPanel, and earlier children sit in
            // front. rulePanel is added first, so it is drawn above optionsGroupBox where the two
            // overlap.
            this.contentPanel.Controls.Add(this.rulePanel);
            this.contentPanel.Controls.Add(this.optionsGroupBox);
            this.contentPanel.Controls.Add(this.removeLink);
            this.contentPanel.Controls.Add(this.ignoreLink);
            this.contentPanel.Controls.Add(this.detailLink);
            this.contentPanel.Controls.Add(this.startButton);
            this.contentPanel.Controls.Add(this.cancelLink);
            this.contentPanel.Controls.Add(this.fieldComboBox);
            this.contentPanel.Controls.Add(this.hintLabel);
            this.contentPanel.Controls.Add(this.descriptionLabel);
            this.contentPanel.Controls.Add(this.selectAllBox);
            this.contentPanel.Location = new Point(56, 37);
            this.contentPanel.Name = (string)GetBoxedInt(10800);
            this.contentPanel.Size = new Size(560, 414);
            this.contentPanel.TabIndex = 4;
            // 
            // rulePanel
            // 
            this.rulePanel.BackColor = Color.FromArgb(195, 212, 226);
            // rulePanel and optionsGroupBox both start at (28, 37). The 26-pixel strip therefore
            // covers the top of the 272-pixel group box.
            this.rulePanel.Controls.Add(this.keepFirstRadio);
            this.rulePanel.Controls.Add(this.keepLastRadio);
            this.rulePanel.Controls.Add(this.keepNoneRadio);
            this.rulePanel.Controls.Add(this.optionLabel);
            this.rulePanel.Location = new Point(28, 37);
            this.rulePanel.Name = (string)GetBoxedInt(10830);
            this.rulePanel.Size = new Size(508, 26);
            this.rulePanel.TabIndex = 17;
            // 
            // keepFirstRadio
            // 
            this.keepFirstRadio.AutoSize = true;
            // The three radio buttons share rulePanel as their parent, so WinForms keeps at most
            // one of them checked. CheckedChanged fires both for the button being checked and for
            // the one being cleared, so switching the choice runs two of the three handlers.
            this.keepFirstRadio.Location = new Point(356, 5);
            this.keepFirstRadio.Name = (string)GetBoxedInt(10846);
            this.keepFirstRadio.Size = new Size(83, 16);
            // Tab order follows the left-to-right layout: keepNoneRadio at x 163 has index 17,
            // keepLastRadio at x 252 has 18, and keepFirstRadio at x 356 has 19.
            this.keepFirstRadio.TabIndex = 19;
            this.keepFirstRadio.TabStop = true;
            this.keepFirstRadio.Text = (string)GetBoxedInt(10874);
            this.keepFirstRadio.UseVisualStyleBackColor = true;
            // OnMoveDownClick also runs when this button is cleared. Only its Checked value tells
            // selection apart from deselection.
            this.keepFirstRadio.CheckedChanged += new EventHandler(this.OnMoveDownClick);
            // 
            // keepLastRadio
            // 
            this.keepLastRadio.AutoSize = true;
            this.keepLastRadio.Location = new Point(252, 6);
            this.keepLastRadio.Name = (string)GetBoxedInt(10888);
            this.keepLastRadio.Size = new Size(95, 16);
            this.keepLastRadio.TabIndex = 18;
            this.keepLastRadio.TabStop = true;
            this.keepLastRadio.Text = (string)GetBoxedInt(10922);
            this.keepLastRadio.UseVisualStyleBackColor = true;
            // OnMoveToTopClick is attached to keepLastRadio, and like the others it runs on both
            // checking and clearing.
            this.keepLastRadio.CheckedChanged += new EventHandler(this.OnMoveToTopClick);
            // 
            // keepNoneRadio
            // 
            this.keepNoneRadio.AutoSize = true;
            this.keepNoneRadio.Location = new Point(163, 6);
            this.keepNoneRadio.Name = (string)GetBoxedInt(10938);
            this.keepNoneRadio.Size = new Size(71, 16);
            this.keepNoneRadio.TabIndex = 17;
            this.keepNoneRadio.TabStop = true;
            this.keepNoneRadio.Text = (string)GetBoxedInt(10960);
            this.keepNoneRadio.UseVisualStyleBackColor = true;
            // OnMoveUpClick is attached to keepNoneRadio, the leftmost of the three options.
            this.keepNoneRadio.CheckedChanged += new EventHandler(this.OnMoveUpClick);
            // 
            // optionLabel
            // 
            this.optionLabel.AutoSize = true;
            this.optionLabel.BackColor = Color.Transparent;
            // Unlike the pixel-sized fonts above, this font is 9 points, and its last argument is
            // the GDI character set. At 96 DPI, 9 points render as 9 × 96 / 72 = 12 pixels, so
            // this text follows the display's point-to-pixel ratio.
            this.optionLabel.Font = new Font((string)GetBoxedInt(10376), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.optionLabel.ForeColor = Color.FromArgb(82, 100, 129);
            this.optionLabel.Location = new Point(6, 5);
            this.optionLabel.Name = (string)GetBoxedInt(10972);
            this.optionLabel.Size = new Size(140, 17);
            this.optionLabel.TabIndex = 16;
            this.optionLabel.Text = (string)GetBoxedInt(10988);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.BackgroundImage = (Image)GetLeftResourceObject();
            // The group box gets its background from GetLeftResourceObject and holds the task list
            // plus one row of three labels to its right.
            this.optionsGroupBox.Controls.Add(this.taskList);
            this.optionsGroupBox.Controls.Add(this.titleLabel);
            this.optionsGroupBox.Controls.Add(this.statusLabel);
            this.optionsGroupBox.Controls.Add(this.footnoteLabel);
            this.optionsGroupBox.Location = new Point(28, 37);
            this.optionsGroupBox.Name = (string)GetBoxedInt(11014);
            this.optionsGroupBox.Size = new Size(508, 272);
            this.optionsGroupBox.TabIndex = 14;
            this.optionsGroupBox.TabStop = false;
            // 
            // taskList
            // 
            this.taskList.BackColor = Color.White;
            // The list spans x 2 to 2 + 298 = 300, which leaves room from x 305 onward for the
            // labels at x 305, 380 and 399.
            this.taskList.Location = new Point(2, 33);
            this.taskList.Name = (string)GetBoxedInt(11036);
            this.taskList.Size = new Size(298, 229);
            this.taskList.TabIndex = 6;
            // Three UTaskList events are attached through helper methods. Node clicks go to
            // OnTaskNodeAction, sub-node clicks go to OnSubTaskNodeAction, and check changes go to
            // UpdateNodeCount.
            AddTaskListSearchClickHandler(this.taskList, new Customerinfo.operateHelp.UTaskList.UserHandler(this.OnTaskNodeAction));
            AddTaskListSubSearchClickHandler(this.taskList, new Customerinfo.operateHelp.UTaskList.SubUserHandler(this.OnSubTaskNodeAction));
            AddTaskListCheckChangeHandler(this.taskList, new Customerinfo.operateHelp.UTaskList.CHKchange(this.UpdateNodeCount));
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            // titleLabel and footnoteLabel share the family from GetBoxedInt(6004) at 14 pixels.
            // statusLabel between them uses a bold family from 11084 in blue, so the three read as
            // one line at y 46 to 47.
            this.titleLabel.Font = new Font((string)GetBoxedInt(6004), 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.titleLabel.Location = new Point(305, 47);
            this.titleLabel.Name = (string)GetBoxedInt(11060);
            this.titleLabel.Size = new Size(77, 14);
            this.titleLabel.TabIndex = 10;
            this.titleLabel.Text = (string)GetBoxedInt(11070);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new Font((string)GetBoxedInt(11084), 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.statusLabel.ForeColor = Color.FromArgb(0, 115, 221);
            this.statusLabel.Location = new Point(380, 46);
            this.statusLabel.Name = (string)GetBoxedInt(11098);
            this.statusLabel.Size = new Size(16, 16);
            this.statusLabel.TabIndex = 11;
            // statusLabel gets its starting Text from number 4978. Because it is AutoSize, its 16
            // x 16 size grows with longer text.
            this.statusLabel.Text = (string)GetBoxedInt(4978);
            // 
            // footnoteLabel
            // 
            this.footnoteLabel.AutoSize = true;
            this.footnoteLabel.Font = new Font((string)GetBoxedInt(6004), 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.footnoteLabel.Location = new Point(399, 47);
            this.footnoteLabel.Name = (string)GetBoxedInt(11136);
            this.footnoteLabel.Size = new Size(105, 14);
            this.footnoteLabel.TabIndex = 12;
            this.footnoteLabel.Text = (string)GetBoxedInt(11152);
            // 
            // removeLink
            // 
            this.removeLink.AutoSize = true;
            // The three links in the row at y 22 run left to right: detailLink at x 28, ignoreLink
            // at x 66, then removeLink at x 116. Their TabIndex values 7, 8 and 9 follow that
            // order.
            this.removeLink.LinkColor = Color.FromArgb(25, 126, 196);
            this.removeLink.Location = new Point(116, 22);
            this.removeLink.Name = (string)GetBoxedInt(11170);
            this.removeLink.Size = new Size(29, 12);
            this.removeLink.TabIndex = 9;
            this.removeLink.TabStop = true;
            this.removeLink.Text = (string)GetBoxedInt(11202);
            // removeLink's Click leads to ToggleAllTasks.
            this.removeLink.Click += new EventHandler(this.ToggleAllTasks);
            // 
            // ignoreLink
            // 
            this.ignoreLink.AutoSize = true;
            this.ignoreLink.LinkColor = Color.FromArgb(25, 126, 196);
            this.ignoreLink.Location = new Point(66, 22);
            this.ignoreLink.Name = (string)GetBoxedInt(11210);
            this.ignoreLink.Size = new Size(41, 12);
            this.ignoreLink.TabIndex = 8;
            this.ignoreLink.TabStop = true;
            this.ignoreLink.Text = (string)GetBoxedInt(11240);
            // ignoreLink's Click leads to UncheckAllTasks.
            this.ignoreLink.Click += new EventHandler(this.UncheckAllTasks);
            // 
            // detailLink
            // 
            this.detailLink.AutoSize = true;
            this.detailLink.LinkColor = Color.FromArgb(25, 126, 196);
            this.detailLink.Location = new Point(28, 22);
            this.detailLink.Name = (string)GetBoxedInt(11250);
            this.detailLink.Size = new Size(29, 12);
            this.detailLink.TabIndex = 7;
            this.detailLink.TabStop = true;
            this.detailLink.Text = (string)GetBoxedInt(11278);
            // detailLink's Click leads to CheckAllTasks.
            this.detailLink.Click += new EventHandler(this.CheckAllTasks);
            // 
            // startButton
            // 
            this.startButton.BackColor = Color.Transparent;
            // The button is 105 wide at x 228, so its centre is at 228 + 52 = 280, half of
            // contentPanel's 560 width. stopButton uses the same image getter and size.
            this.startButton.BackgroundImage = (Image)GetRightResourceImage();
            this.startButton.Location = new Point(228, 366);
            this.startButton.Name = (string)GetBoxedInt(11286);
            this.startButton.Size = new Size(105, 33);
            this.startButton.TabIndex = 5;
            // The click reaches OnDeduplicateRequested through the same helper used for the other
            // TextPicButtons.
            AddTextPicButtonClickHandler(this.startButton, new EventHandler(this.OnDeduplicateRequested));
            // 
            // cancelLink
            // 
            this.cancelLink.AutoSize = true;
            // The hand cursor is set explicitly. Font and colour are set on ForeColor, and
            // LinkColor is left unset.
            this.cancelLink.Cursor = Cursors.Hand;
            this.cancelLink.Font = new Font((string)GetBoxedInt(6004), 10f);
            this.cancelLink.ForeColor = Color.FromArgb(25, 126, 196);
            this.cancelLink.LinkArea = new LinkArea(0, 0);
            // x 340 is right of startButton's right edge at 228 + 105 = 333, so the link sits
            // beside the button on the same row.
            this.cancelLink.Location = new Point(340, 375);
            this.cancelLink.Name = (string)GetBoxedInt(11306);
            this.cancelLink.Size = new Size(91, 14);
            this.cancelLink.TabIndex = 4;
            this.cancelLink.Text = (string)GetBoxedInt(11332);
            // cancelLink's Click leads to ApplyCompactLayout.
            this.cancelLink.Click += new EventHandler(this.ApplyCompactLayout);
            // 
            // fieldComboBox
            // 
            this.fieldComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fieldComboBox.FormattingEnabled = true;
            this.fieldComboBox.Location = new Point(93, 320);
            this.fieldComboBox.Name = (string)GetBoxedInt(6804);
            this.fieldComboBox.Size = new Size(121, 20);
            this.fieldComboBox.TabIndex = 3;
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.ForeColor = SystemColors.ControlDark;
            this.hintLabel.Location = new Point(387, 324);
            this.hintLabel.Name = (string)GetBoxedInt(11348);
            this.hintLabel.Size = new Size(149, 12);
            this.hintLabel.TabIndex = 2;
            this.hintLabel.Text = (string)GetBoxedInt(11364);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            // Row y 320 to 324 runs descriptionLabel at x 34, fieldComboBox at x 93, selectAllBox
            // at x 296, then hintLabel at x 387.
            this.descriptionLabel.Location = new Point(34, 324);
            this.descriptionLabel.Name = (string)GetBoxedInt(11392);
            this.descriptionLabel.Size = new Size(53, 12);
            this.descriptionLabel.TabIndex = 2;
            this.descriptionLabel.Text = (string)GetBoxedInt(11408);
            // 
            // selectAllBox
            // 
            this.selectAllBox.AutoSize = true;
            this.selectAllBox.Location = new Point(296, 323);
            this.selectAllBox.Name = (string)GetBoxedInt(6766);
            this.selectAllBox.Size = new Size(96, 16);
            this.selectAllBox.TabIndex = 1;
            this.selectAllBox.Text = (string)GetBoxedInt(11420);
            this.selectAllBox.UseVisualStyleBackColor = true;
            // 
            // resultPanel
            // 
            this.resultPanel.BackColor = Color.White;
            // resultPanel is a second white panel at (8, 56) that contentPanel overlaps. Because
            // it is added to the form after contentPanel, it stays behind contentPanel.
            this.resultPanel.Controls.Add(this.stopButton);
            this.resultPanel.Controls.Add(this.expandLink);
            this.resultPanel.Controls.Add(this.totalLabel);
            this.resultPanel.Location = new Point(8, 56);
            this.resultPanel.Name = (string)GetBoxedInt(11436);
            this.resultPanel.Size = new Size(562, 189);
            this.resultPanel.TabIndex = 4;
            // 
            // stopButton
            // 
            this.stopButton.BackColor = Color.Transparent;
            this.stopButton.BackgroundImage = (Image)GetRightResourceImage();
            // At x 229 with width 105, the centre is 229 + 52 = 281, half of the panel's 562
            // width.
            this.stopButton.Location = new Point(229, 102);
            this.stopButton.Name = (string)GetBoxedInt(11458);
            this.stopButton.Size = new Size(105, 33);
            this.stopButton.TabIndex = 2;
            // stopButton's click leads to OnStartDeduplicate through the TextPicButton helper.
            AddTextPicButtonClickHandler(this.stopButton, new EventHandler(this.OnStartDeduplicate));
            // 
            // expandLink
            // 
            this.expandLink.AutoSize = true;
            this.expandLink.Cursor = Cursors.Hand;
            this.expandLink.Font = new Font((string)GetBoxedInt(6004), 10f);
            this.expandLink.ForeColor = Color.FromArgb(25, 126, 196);
            this.expandLink.LinkArea = new LinkArea(0, 0);
            // x 344 lies right of stopButton's right edge at 229 + 105 = 334. This mirrors
            // cancelLink's place next to startButton.
            this.expandLink.Location = new Point(344, 111);
            this.expandLink.Name = (string)GetBoxedInt(11502);
            this.expandLink.Size = new Size(63, 14);
            this.expandLink.TabIndex = 1;
            this.expandLink.Text = (string)GetBoxedInt(6592);
            // expandLink's Click leads to ApplyExpandedLayout, while cancelLink leads to
            // ApplyCompactLayout.
            this.expandLink.Click += new EventHandler(this.ApplyExpandedLayout);
            // 
            // totalLabel
            // 
            this.totalLabel.Font = new Font((string)GetBoxedInt(6004), 10f);
            this.totalLabel.ForeColor = SystemColors.ControlDarkDark;
            this.totalLabel.Location = new Point(61, 32);
            this.totalLabel.Name = (string)GetBoxedInt(11536);
            this.totalLabel.Size = new Size(481, 47);
            this.totalLabel.TabIndex = 0;
            this.totalLabel.Text = (string)GetBoxedInt(11552);
            // 
            // headerControl
            // 
            this.headerControl.Location = new Point(3, 3);
            this.headerControl.Name = (string)GetBoxedInt(11630);
            this.headerControl.Size = new Size(0, 0);
            this.headerControl.TabIndex = 0;
            this.headerControl.Text = (string)GetBoxedInt(11630);
            // 
            // footerControl
            // 
            this.footerControl.Location = new Point(3, 9);
            this.footerControl.Name = (string)GetBoxedInt(11650);
            this.footerControl.Size = new Size(0, 0);
            this.footerControl.TabIndex = 1;
            this.footerControl.Text = (string)GetBoxedInt(11650);
            // 
            // toolbarControl
            // 
            this.toolbarControl.Location = new Point(3, 15);
            this.toolbarControl.Name = (string)GetBoxedInt(11670);
            this.toolbarControl.Size = new Size(0, 0);
            this.toolbarControl.TabIndex = 2;
            this.toolbarControl.Text = (string)GetBoxedInt(11670);
            // 
            // bodyControl
            // 
            this.bodyControl.Location = new Point(3, 21);
            this.bodyControl.Name = (string)GetBoxedInt(11690);
            this.bodyControl.Size = new Size(0, 0);
            this.bodyControl.TabIndex = 3;
            this.bodyControl.Text = (string)GetBoxedInt(11690);
            // 
            // sideControl
            // 
            this.sideControl.Location = new Point(3, 3);
            this.sideControl.Name = (string)GetBoxedInt(11710);
            this.sideControl.Size = new Size(0, 0);
            this.sideControl.TabIndex = 0;
            this.sideControl.Text = (string)GetBoxedInt(11730);
            // 
            // frmDeduplicateInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = (Image)GetResourceItemB();
            // With ClientSize 562 x 449 and Padding 1, the docked title panel spans x 1 to 561 and
            // y 1 to 31.
            this.ClientSize = new Size(562, 449);
            // The order of Controls.Add sets the form's z-order. contentPanel2 is frontmost,
            // followed by operationControl, contentPanel and resultPanel, with titlePanel at the
            // back.
            this.Controls.Add(this.contentPanel2);
            this.Controls.Add(this.operationControl);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.resultPanel);
            this.Controls.Add(this.titlePanel);
            this.Name = (string)GetBoxedInt(11744);
            this.Padding = new Padding(1);
            // CenterParent centres the form over its owner when it is shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = (string)GetBoxedInt(11784);
            // OnFormClosing receives FormClosingEventArgs, whose Cancel property can keep the form
            // open.
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            // OnFormShown is attached through the AddFormLoadHandler helper, not by adding to an
            // event directly.
            AddFormLoadHandler(this, new EventHandler(this.OnFormShown));
            // ResumeLayout(false) releases each container without an immediate layout pass. The
            // PerformLayout call that follows then runs one pass with every child already in
            // place.
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((ISupportInitialize)(this.minimizeButton)).EndInit();
            ((ISupportInitialize)(this.closeButton)).EndInit();
            this.contentPanel2.ResumeLayout(false);
            this.deletePanel.ResumeLayout(false);
            this.deletePanel.PerformLayout();
            ((ISupportInitialize)(this.bannerPictureBox)).EndInit();
            this.emptyPanel.ResumeLayout(false);
            this.emptyPanel.PerformLayout();
            ((ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.keepPanel.ResumeLayout(false);
            this.keepPanel.PerformLayout();
            ((ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.rulePanel.ResumeLayout(false);
            this.rulePanel.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.resultPanel.ResumeLayout(false);
            this.resultPanel.PerformLayout();
            // The form resumes with false and no PerformLayout, so its own layout runs on the next
            // layout event, such as when the form is first shown.
            this.ResumeLayout(false);
        }
        #endregion
    }
}
