/*
 * Builds the options window's nested panels, checkboxes and radio buttons, then wires their
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;


namespace Customerinfo
{
    public partial class frmOptions : FormBase
    {
        /// <summary>
        /// Layout is suspended during setup; fuchsia BackColor matches TransparencyKey, so exposed
        /// background shows through.
        /// </summary>
        private void InitializeComponent()
        {
            this.titlePanel = new Customerinfo.operateHelp.TitlePanel();
            this.minimizeButton = new Customerinfo.operateHelp.MinimizeButton();
            this.closeButton = new Customerinfo.operateHelp.CloseButton();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.secondTabButton = new Customerinfo.operateHelp.TabPageButton();
            this.thirdTabButton = new Customerinfo.operateHelp.TabPageButton();
            this.firstTabButton = new Customerinfo.operateHelp.TabPageButton();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.searchTabButton = new Customerinfo.operateHelp.TextPicButton();
            this.generalTabButton = new Customerinfo.operateHelp.TextPicButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.autoDuplicateCheck = new System.Windows.Forms.CheckBox();
            this.checkOptionZero = new System.Windows.Forms.CheckBox();
            this.minimizeIcon = new System.Windows.Forms.PictureBox();
            this.closeIcon = new System.Windows.Forms.PictureBox();
            this.logoPicture = new System.Windows.Forms.PictureBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.autoDuplicateLabel = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.pathHintLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.idWindowLabel = new System.Windows.Forms.Label();
            this.searchTabLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.localModeRadio = new System.Windows.Forms.RadioButton();
            this.optionNoneRadio = new System.Windows.Forms.RadioButton();
            this.hybridModeRadio = new System.Windows.Forms.RadioButton();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.basicGroup = new System.Windows.Forms.GroupBox();
            this.checkOptionFour = new System.Windows.Forms.CheckBox();
            this.checkOptionFive = new System.Windows.Forms.CheckBox();
            this.checkOptionSix = new System.Windows.Forms.CheckBox();
            this.checkOptionSeven = new System.Windows.Forms.CheckBox();
            this.checkOptionEight = new System.Windows.Forms.CheckBox();
            this.checkOptionNine = new System.Windows.Forms.CheckBox();
            this.checkOptionTen = new System.Windows.Forms.CheckBox();
            this.checkOptionEleven = new System.Windows.Forms.CheckBox();
            this.detailTitleLabel = new System.Windows.Forms.Label();
            this.detailHintLabel = new System.Windows.Forms.Label();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.generalGroup = new System.Windows.Forms.GroupBox();
            this.checkOptionTwelve = new System.Windows.Forms.CheckBox();
            this.checkOptionThirteen = new System.Windows.Forms.CheckBox();
            this.duplicateGroup = new System.Windows.Forms.GroupBox();
            this.radioOptionFive = new System.Windows.Forms.RadioButton();
            this.radioOptionSix = new System.Windows.Forms.RadioButton();
            this.radioOptionSeven = new System.Windows.Forms.RadioButton();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondTabButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdTabButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTabButton)).BeginInit();
            this.leftPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            this.optionsPanel.SuspendLayout();
            this.basicGroup.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.generalGroup.SuspendLayout();
            this.duplicateGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::Customerinfo.Properties.Resources.titleBackground;
            this.titlePanel.Controls.Add(this.minimizeButton);
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Size = new System.Drawing.Size(560, 30);
            this.titlePanel.TabIndex = 3;
            // 
            // minimizeButton
            // 
            this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton.Location = new System.Drawing.Point(504, 0);
            this.minimizeButton.Size = new System.Drawing.Size(28, 17);
            this.minimizeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.minimizeButton.TabIndex = 1;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Visible = false;
            this.minimizeButton.Click += new System.EventHandler(this.OnMinimizeClick);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Location = new System.Drawing.Point(532, 0);
            this.closeButton.Size = new System.Drawing.Size(29, 17);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // headerPanel
            // 
            this.headerPanel.BackgroundImage = global::Customerinfo.Properties.Resources.tabBarBackground;
            this.headerPanel.Controls.Add(this.secondTabButton);
            this.headerPanel.Controls.Add(this.thirdTabButton);
            this.headerPanel.Controls.Add(this.firstTabButton);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(1, 31);
            this.headerPanel.Size = new System.Drawing.Size(560, 35);
            this.headerPanel.TabIndex = 4;
            // 
            // secondTabButton
            // 
            this.secondTabButton.BackColor = System.Drawing.Color.Transparent;
            this.secondTabButton.ForeColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.secondTabButton.Location = new System.Drawing.Point(249, 0);
            this.secondTabButton.Size = new System.Drawing.Size(125, 35);
            this.secondTabButton.TabIndex = 0;
            this.secondTabButton.TabStop = false;
            this.secondTabButton.Click += new System.EventHandler(this.OnThirdTabClick);
            // 
            // thirdTabButton
            // 
            this.thirdTabButton.BackColor = System.Drawing.Color.Transparent;
            this.thirdTabButton.ForeColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.thirdTabButton.Location = new System.Drawing.Point(124, 0);
            this.thirdTabButton.Size = new System.Drawing.Size(125, 35);
            this.thirdTabButton.TabIndex = 0;
            this.thirdTabButton.TabStop = false;
            this.thirdTabButton.Click += new System.EventHandler(this.OnSecondTabClick);
            // 
            // firstTabButton
            // 
            this.firstTabButton.BackColor = System.Drawing.Color.Transparent;
            this.firstTabButton.ForeColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.firstTabButton.Location = new System.Drawing.Point(-1, 0);
            this.firstTabButton.Size = new System.Drawing.Size(125, 35);
            this.firstTabButton.TabIndex = 0;
            this.firstTabButton.TabStop = false;
            this.firstTabButton.Click += new System.EventHandler(this.OnFirstTabClick);
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.White;
            this.leftPanel.Controls.Add(this.searchTabButton);
            this.leftPanel.Controls.Add(this.generalTabButton);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.leftPanel.Location = new System.Drawing.Point(1, 296);
            this.leftPanel.Size = new System.Drawing.Size(560, 45);
            this.leftPanel.TabIndex = 5;
            // 
            // searchTabButton
            // 
            this.searchTabButton.BackColor = System.Drawing.Color.Transparent;
            this.searchTabButton.BackgroundImage = global::Customerinfo.Properties.Resources.buttonBackground;
            this.searchTabButton.Location = new System.Drawing.Point(479, 2);
            this.searchTabButton.Size = new System.Drawing.Size(55, 22);
            this.searchTabButton.TabIndex = 0;
            this.searchTabButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // generalTabButton
            // 
            this.generalTabButton.BackColor = System.Drawing.Color.Transparent;
            this.generalTabButton.BackgroundImage = global::Customerinfo.Properties.Resources.buttonBackground;
            this.generalTabButton.Location = new System.Drawing.Point(407, 2);
            this.generalTabButton.Size = new System.Drawing.Size(55, 22);
            this.generalTabButton.TabIndex = 0;
            this.generalTabButton.Click += new System.EventHandler(this.OnApplyClick);
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.White;
            this.contentPanel.Controls.Add(this.autoDuplicateCheck);
            this.contentPanel.Controls.Add(this.checkOptionZero);
            this.contentPanel.Controls.Add(this.minimizeIcon);
            this.contentPanel.Controls.Add(this.closeIcon);
            this.contentPanel.Controls.Add(this.logoPicture);
            this.contentPanel.Controls.Add(this.statusLabel);
            this.contentPanel.Controls.Add(this.autoDuplicateLabel);
            this.contentPanel.Controls.Add(this.pathLabel);
            this.contentPanel.Controls.Add(this.pathHintLabel);
            this.contentPanel.Controls.Add(this.titleLabel);
            this.contentPanel.Controls.Add(this.idWindowLabel);
            this.contentPanel.Controls.Add(this.searchTabLabel);
            this.contentPanel.Controls.Add(this.versionLabel);
            this.contentPanel.Controls.Add(this.footerPanel);
            this.contentPanel.Controls.Add(this.localModeRadio);
            this.contentPanel.Controls.Add(this.optionNoneRadio);
            this.contentPanel.Controls.Add(this.hybridModeRadio);
            this.contentPanel.Location = new System.Drawing.Point(14, 190);
            this.contentPanel.Size = new System.Drawing.Size(261, 179);
            this.contentPanel.TabIndex = 6;
            // 
            // autoDuplicateCheck
            // 
            this.autoDuplicateCheck.AutoSize = true;
            this.autoDuplicateCheck.Location = new System.Drawing.Point(267, 185);
            this.autoDuplicateCheck.Size = new System.Drawing.Size(72, 16);
            this.autoDuplicateCheck.TabIndex = 5;
            this.autoDuplicateCheck.Text = "麦捷隆卡";
            this.autoDuplicateCheck.UseVisualStyleBackColor = true;
            this.autoDuplicateCheck.Visible = false;
            // 
            // checkOptionZero
            // 
            this.checkOptionZero.AutoSize = true;
            this.checkOptionZero.Location = new System.Drawing.Point(79, 185);
            this.checkOptionZero.Size = new System.Drawing.Size(72, 16);
            this.checkOptionZero.TabIndex = 4;
            this.checkOptionZero.Text = "深发卡";
            this.checkOptionZero.UseVisualStyleBackColor = true;
            // 
            // minimizeIcon
            // 
            this.minimizeIcon.Image = global::Customerinfo.Properties.Resources.hintIconBottom;
            this.minimizeIcon.Location = new System.Drawing.Point(99, 128);
            this.minimizeIcon.Size = new System.Drawing.Size(16, 16);
            this.minimizeIcon.TabIndex = 3;
            this.minimizeIcon.TabStop = false;
            // 
            // closeIcon
            // 
            this.closeIcon.Image = global::Customerinfo.Properties.Resources.hintIconMiddle;
            this.closeIcon.Location = new System.Drawing.Point(99, 79);
            this.closeIcon.Size = new System.Drawing.Size(16, 16);
            this.closeIcon.TabIndex = 3;
            this.closeIcon.TabStop = false;
            // 
            // logoPicture
            // 
            this.logoPicture.Image = global::Customerinfo.Properties.Resources.hintIconTop;
            this.logoPicture.Location = new System.Drawing.Point(99, 32);
            this.logoPicture.Size = new System.Drawing.Size(16, 16);
            this.logoPicture.TabIndex = 3;
            this.logoPicture.TabStop = false;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.ForeColor = System.Drawing.Color.Gray;
            this.statusLabel.Location = new System.Drawing.Point(157, 187);
            this.statusLabel.Size = new System.Drawing.Size(101, 12);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "客户登记界面:";
            // 
            // autoDuplicateLabel
            // 
            this.autoDuplicateLabel.AutoSize = true;
            this.autoDuplicateLabel.ForeColor = System.Drawing.Color.Gray;
            this.autoDuplicateLabel.Location = new System.Drawing.Point(345, 187);
            this.autoDuplicateLabel.Size = new System.Drawing.Size(125, 12);
            this.autoDuplicateLabel.TabIndex = 2;
            this.autoDuplicateLabel.Text = "卡号读入时弹出对话框:";
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.ForeColor = System.Drawing.Color.Gray;
            this.pathLabel.Location = new System.Drawing.Point(180, 132);
            this.pathLabel.Size = new System.Drawing.Size(281, 12);
            this.pathLabel.TabIndex = 2;
            this.pathLabel.Text = "开户节点和解挂之前若有新户号，则弹出户号选择窗口";
            // 
            // pathHintLabel
            // 
            this.pathHintLabel.AutoSize = true;
            this.pathHintLabel.ForeColor = System.Drawing.Color.Gray;
            this.pathHintLabel.Location = new System.Drawing.Point(180, 83);
            this.pathHintLabel.Size = new System.Drawing.Size(275, 12);
            this.pathHintLabel.TabIndex = 2;
            this.pathHintLabel.Text = "集团客户编号:";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.ForeColor = System.Drawing.Color.Gray;
            this.titleLabel.Location = new System.Drawing.Point(180, 34);
            this.titleLabel.Size = new System.Drawing.Size(317, 12);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = "户名如果全是中文，输入姓名则简称自动为姓名的首拼音";
            // 
            // idWindowLabel
            // 
            this.idWindowLabel.AutoSize = true;
            this.idWindowLabel.Location = new System.Drawing.Point(121, 132);
            this.idWindowLabel.Size = new System.Drawing.Size(53, 12);
            this.idWindowLabel.TabIndex = 2;
            this.idWindowLabel.Text = "弹出证件号码窗口:";
            // 
            // searchTabLabel
            // 
            this.searchTabLabel.AutoSize = true;
            this.searchTabLabel.Location = new System.Drawing.Point(121, 83);
            this.searchTabLabel.Size = new System.Drawing.Size(53, 12);
            this.searchTabLabel.TabIndex = 2;
            this.searchTabLabel.Text = "证件类型";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(121, 34);
            this.versionLabel.Size = new System.Drawing.Size(53, 12);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "户名提示";
            // 
            // footerPanel
            // 
            this.footerPanel.BackColor = System.Drawing.Color.Silver;
            this.footerPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.footerPanel.ForeColor = System.Drawing.Color.Gray;
            this.footerPanel.Location = new System.Drawing.Point(34, 167);
            this.footerPanel.Size = new System.Drawing.Size(495, 1);
            this.footerPanel.TabIndex = 1;
            // 
            // localModeRadio
            // 
            this.localModeRadio.AutoSize = true;
            this.localModeRadio.Location = new System.Drawing.Point(78, 130);
            this.localModeRadio.Size = new System.Drawing.Size(14, 13);
            this.localModeRadio.TabIndex = 0;
            this.localModeRadio.UseVisualStyleBackColor = true;
            // 
            // optionNoneRadio
            // 
            this.optionNoneRadio.AutoSize = true;
            this.optionNoneRadio.ForeColor = System.Drawing.Color.Black;
            this.optionNoneRadio.Location = new System.Drawing.Point(78, 82);
            this.optionNoneRadio.Size = new System.Drawing.Size(14, 13);
            this.optionNoneRadio.TabIndex = 0;
            this.optionNoneRadio.UseVisualStyleBackColor = true;
            // 
            // hybridModeRadio
            // 
            this.hybridModeRadio.AutoSize = true;
            this.hybridModeRadio.Location = new System.Drawing.Point(78, 34);
            this.hybridModeRadio.Size = new System.Drawing.Size(14, 13);
            this.hybridModeRadio.TabIndex = 0;
            this.hybridModeRadio.UseVisualStyleBackColor = true;
            // 
            // optionsPanel
            // 
            this.optionsPanel.BackColor = System.Drawing.Color.White;
            this.optionsPanel.Controls.Add(this.basicGroup);
            this.optionsPanel.Controls.Add(this.detailTitleLabel);
            this.optionsPanel.Controls.Add(this.detailHintLabel);
            this.optionsPanel.Location = new System.Drawing.Point(342, 81);
            this.optionsPanel.Size = new System.Drawing.Size(356, 239);
            this.optionsPanel.TabIndex = 6;
            // 
            // basicGroup
            // 
            this.basicGroup.Controls.Add(this.checkOptionFour);
            this.basicGroup.Controls.Add(this.checkOptionFive);
            this.basicGroup.Controls.Add(this.checkOptionSix);
            this.basicGroup.Controls.Add(this.checkOptionSeven);
            this.basicGroup.Controls.Add(this.checkOptionEight);
            this.basicGroup.Controls.Add(this.checkOptionNine);
            this.basicGroup.Controls.Add(this.checkOptionTen);
            this.basicGroup.Controls.Add(this.checkOptionEleven);
            this.basicGroup.ForeColor = System.Drawing.Color.FromArgb(25, 126, 196);
            this.basicGroup.Location = new System.Drawing.Point(14, 26);
            this.basicGroup.Size = new System.Drawing.Size(535, 135);
            this.basicGroup.TabIndex = 0;
            this.basicGroup.TabStop = false;
            this.basicGroup.Text = "基本设置";
            // 
            // checkOptionFour
            // 
            this.checkOptionFour.AutoSize = true;
            this.checkOptionFour.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionFour.Location = new System.Drawing.Point(386, 84);
            this.checkOptionFour.Size = new System.Drawing.Size(48, 16);
            this.checkOptionFour.TabIndex = 0;
            this.checkOptionFour.Text = "集团户";
            this.checkOptionFour.UseVisualStyleBackColor = true;
            // 
            // checkOptionFive
            // 
            this.checkOptionFive.AutoSize = true;
            this.checkOptionFive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionFive.Location = new System.Drawing.Point(386, 35);
            this.checkOptionFive.Size = new System.Drawing.Size(72, 16);
            this.checkOptionFive.TabIndex = 0;
            this.checkOptionFive.Text = "";
            this.checkOptionFive.UseVisualStyleBackColor = true;
            // 
            // checkOptionSix
            // 
            this.checkOptionSix.AutoSize = true;
            this.checkOptionSix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionSix.Location = new System.Drawing.Point(266, 84);
            this.checkOptionSix.Size = new System.Drawing.Size(72, 16);
            this.checkOptionSix.TabIndex = 0;
            this.checkOptionSix.Text = "小客户户";
            this.checkOptionSix.UseVisualStyleBackColor = true;
            // 
            // checkOptionSeven
            // 
            this.checkOptionSeven.AutoSize = true;
            this.checkOptionSeven.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionSeven.Location = new System.Drawing.Point(266, 35);
            this.checkOptionSeven.Size = new System.Drawing.Size(72, 16);
            this.checkOptionSeven.TabIndex = 0;
            this.checkOptionSeven.Text = "联动";
            this.checkOptionSeven.UseVisualStyleBackColor = true;
            // 
            // checkOptionEight
            // 
            this.checkOptionEight.AutoSize = true;
            this.checkOptionEight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionEight.Location = new System.Drawing.Point(146, 84);
            this.checkOptionEight.Size = new System.Drawing.Size(48, 16);
            this.checkOptionEight.TabIndex = 0;
            this.checkOptionEight.Text = "VIP户";
            this.checkOptionEight.UseVisualStyleBackColor = true;
            // 
            // checkOptionNine
            // 
            this.checkOptionNine.AutoSize = true;
            this.checkOptionNine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionNine.Location = new System.Drawing.Point(26, 84);
            this.checkOptionNine.Size = new System.Drawing.Size(72, 16);
            this.checkOptionNine.TabIndex = 0;
            this.checkOptionNine.Text = "证件号相同";
            this.checkOptionNine.UseVisualStyleBackColor = true;
            // 
            // checkOptionTen
            // 
            this.checkOptionTen.AutoSize = true;
            this.checkOptionTen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionTen.Location = new System.Drawing.Point(146, 35);
            this.checkOptionTen.Size = new System.Drawing.Size(84, 16);
            this.checkOptionTen.TabIndex = 0;
            this.checkOptionTen.Text = "";
            this.checkOptionTen.UseVisualStyleBackColor = true;
            // 
            // checkOptionEleven
            // 
            this.checkOptionEleven.AutoSize = true;
            this.checkOptionEleven.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionEleven.Location = new System.Drawing.Point(26, 35);
            this.checkOptionEleven.Size = new System.Drawing.Size(72, 16);
            this.checkOptionEleven.TabIndex = 0;
            this.checkOptionEleven.Text = "客户名相同";
            this.checkOptionEleven.UseVisualStyleBackColor = true;
            // 
            // detailTitleLabel
            // 
            this.detailTitleLabel.AutoSize = true;
            this.detailTitleLabel.ForeColor = System.Drawing.Color.Red;
            this.detailTitleLabel.Location = new System.Drawing.Point(26, 195);
            this.detailTitleLabel.Size = new System.Drawing.Size(245, 12);
            this.detailTitleLabel.TabIndex = 1;
            this.detailTitleLabel.Text = "其他设置(须再次开户，录日记账后方能生效) :";
            // 
            // detailHintLabel
            // 
            this.detailHintLabel.AutoSize = true;
            this.detailHintLabel.ForeColor = System.Drawing.Color.FromArgb(25, 126, 196);
            this.detailHintLabel.Location = new System.Drawing.Point(26, 175);
            this.detailHintLabel.Size = new System.Drawing.Size(533, 12);
            this.detailHintLabel.TabIndex = 1;
            this.detailHintLabel.Text = "";
            // 
            // searchPanel
            // 
            this.searchPanel.BackColor = System.Drawing.Color.White;
            this.searchPanel.Controls.Add(this.generalGroup);
            this.searchPanel.Controls.Add(this.duplicateGroup);
            this.searchPanel.Location = new System.Drawing.Point(17, 72);
            this.searchPanel.Size = new System.Drawing.Size(534, 231);
            this.searchPanel.TabIndex = 6;
            // 
            // generalGroup
            // 
            this.generalGroup.Controls.Add(this.checkOptionTwelve);
            this.generalGroup.Controls.Add(this.checkOptionThirteen);
            this.generalGroup.ForeColor = System.Drawing.Color.FromArgb(25, 126, 196);
            this.generalGroup.Location = new System.Drawing.Point(55, 19);
            this.generalGroup.Size = new System.Drawing.Size(452, 67);
            this.generalGroup.TabIndex = 1;
            this.generalGroup.TabStop = false;
            this.generalGroup.Text = "";
            // 
            // checkOptionTwelve
            // 
            this.checkOptionTwelve.AutoSize = true;
            this.checkOptionTwelve.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionTwelve.Location = new System.Drawing.Point(244, 31);
            this.checkOptionTwelve.Size = new System.Drawing.Size(72, 16);
            this.checkOptionTwelve.TabIndex = 2;
            this.checkOptionTwelve.Text = "证件号相同";
            this.checkOptionTwelve.UseVisualStyleBackColor = true;
            this.checkOptionTwelve.CheckedChanged += new System.EventHandler(this.ApplyDefaultChecks);
            // 
            // checkOptionThirteen
            // 
            this.checkOptionThirteen.AutoSize = true;
            this.checkOptionThirteen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkOptionThirteen.Location = new System.Drawing.Point(53, 31);
            this.checkOptionThirteen.Size = new System.Drawing.Size(72, 16);
            this.checkOptionThirteen.TabIndex = 1;
            this.checkOptionThirteen.Text = "超长警告";
            this.checkOptionThirteen.UseVisualStyleBackColor = true;
            this.checkOptionThirteen.CheckedChanged += new System.EventHandler(this.SyncCheckboxStates);
            // 
            // duplicateGroup
            // 
            this.duplicateGroup.Controls.Add(this.radioOptionFive);
            this.duplicateGroup.Controls.Add(this.radioOptionSix);
            this.duplicateGroup.Controls.Add(this.radioOptionSeven);
            this.duplicateGroup.ForeColor = System.Drawing.Color.FromArgb(25, 126, 196);
            this.duplicateGroup.Location = new System.Drawing.Point(55, 105);
            this.duplicateGroup.Size = new System.Drawing.Size(452, 115);
            this.duplicateGroup.TabIndex = 1;
            this.duplicateGroup.TabStop = false;
            this.duplicateGroup.Text = "常规设置";
            // 
            // radioOptionFive
            // 
            this.radioOptionFive.AutoSize = true;
            this.radioOptionFive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioOptionFive.Location = new System.Drawing.Point(34, 55);
            this.radioOptionFive.Size = new System.Drawing.Size(347, 16);
            this.radioOptionFive.TabIndex = 0;
            this.radioOptionFive.TabStop = true;
            this.radioOptionFive.Text = "客户登记界面简称域(第一栏)默认简称首拼音的缩写";
            this.radioOptionFive.UseVisualStyleBackColor = true;
            // 
            // radioOptionSix
            // 
            this.radioOptionSix.AutoSize = true;
            this.radioOptionSix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioOptionSix.Location = new System.Drawing.Point(34, 22);
            this.radioOptionSix.Size = new System.Drawing.Size(359, 16);
            this.radioOptionSix.TabIndex = 0;
            this.radioOptionSix.TabStop = true;
            this.radioOptionSix.Text = "普通设置(新增客户打开普通窗口，进账支取普通窗口)";
            this.radioOptionSix.UseVisualStyleBackColor = true;
            // 
            // radioOptionSeven
            // 
            this.radioOptionSeven.AutoSize = true;
            this.radioOptionSeven.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioOptionSeven.Location = new System.Drawing.Point(34, 88);
            this.radioOptionSeven.Size = new System.Drawing.Size(107, 16);
            this.radioOptionSeven.TabIndex = 0;
            this.radioOptionSeven.TabStop = true;
            this.radioOptionSeven.Text = "";
            this.radioOptionSeven.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.formBackground;
            this.ClientSize = new System.Drawing.Size(562, 342);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.titlePanel);
            this.Icon = global::Customerinfo.Properties.Resources.formIcon;
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondTabButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdTabButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTabButton)).EndInit();
            this.leftPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.basicGroup.ResumeLayout(false);
            this.basicGroup.PerformLayout();
            this.searchPanel.ResumeLayout(false);
            this.generalGroup.ResumeLayout(false);
            this.generalGroup.PerformLayout();
            this.duplicateGroup.ResumeLayout(false);
            this.duplicateGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
