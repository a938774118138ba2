using Customerinfo.operateHelp;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Customerinfo
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    #region 窗体设计器生成的代码

    /// <summary>
    /// 窗体主体设计器
    /// </summary>
    public partial class frmCsMain : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.spacerPicture = new System.Windows.Forms.PictureBox();
            this.maxButton = new MaxButton();
            this.closeButton = new CloseButton();
            this.minimizeButton = new MinimizeButton();
            this.statusPicture = new System.Windows.Forms.PictureBox();
            this.skinPicture = new System.Windows.Forms.PictureBox();
            this.iconPictureRight = new System.Windows.Forms.PictureBox();
            this.settingButton = new SettingButton();
            this.rightBrowser = new System.Windows.Forms.WebBrowser();
            this.searchCenter = new Customerinfo.SearchMng.SearchCenter();
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mainSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.mainSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.helpPicture = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.titlePicture = new System.Windows.Forms.PictureBox();
            this.mainContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mainShowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSettingsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.mainUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainHelpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.closeComputerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainAboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchPicture = new System.Windows.Forms.PictureBox();
            this.leftBrowser = new System.Windows.Forms.WebBrowser();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewPanel = new System.Windows.Forms.Panel();
            this.trayShowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.trayHideItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayOptionsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.trayExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mainPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingButton)).BeginInit();
            this.mainContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titlePicture)).BeginInit();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.FromArgb(26, 127, 197);
            this.contentPanel.Controls.Add(this.minimizeButton);
            this.contentPanel.Controls.Add(this.closeButton);
            this.contentPanel.Controls.Add(this.searchPicture);
            this.contentPanel.Controls.Add(this.spacerPicture);
            this.contentPanel.Controls.Add(this.statusPicture);
            this.contentPanel.Controls.Add(this.maxButton);
            this.contentPanel.Controls.Add(this.settingButton);
            this.contentPanel.Controls.Add(this.iconPictureRight);
            this.contentPanel.Controls.Add(this.helpPicture);
            this.contentPanel.Controls.Add(this.skinPicture);
            this.contentPanel.Controls.Add(this.titlePicture);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentPanel.Location = new System.Drawing.Point(1, 1);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(900, 100);
            this.contentPanel.TabIndex = 0;
            this.contentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawBackground);
            this.contentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnContentPanelMouseDown);
            this.contentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnContentPanelMouseMove);
            this.contentPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndFormMove);
            // 
            // spacerPicture
            // 
            this.spacerPicture.BackColor = System.Drawing.Color.Transparent;
            this.spacerPicture.Image = ((System.Drawing.Image)(GetResourceObject24()));
            this.spacerPicture.Location = new System.Drawing.Point(789, 26);
            this.spacerPicture.Margin = new System.Windows.Forms.Padding(0);
            this.spacerPicture.Name = "spacerPicture";
            this.spacerPicture.Size = new System.Drawing.Size(87, 24);
            this.spacerPicture.TabIndex = 3;
            this.spacerPicture.TabStop = false;
            this.spacerPicture.Visible = false;
            this.spacerPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSpacerPictureMouseClick);
            this.spacerPicture.MouseLeave += new System.EventHandler(this.OnSpacerPictureMouseLeave);
            this.spacerPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSpacerPictureMouseMove);
            // 
            // maxButton
            // 
            this.maxButton.BackColor = System.Drawing.Color.Transparent;
            this.maxButton.Location = new System.Drawing.Point(845, 0);
            this.maxButton.Name = "maxButton";
            this.maxButton.Size = new System.Drawing.Size(28, 17);
            this.maxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.maxButton.TabIndex = 2;
            this.maxButton.TabStop = false;
            this.maxButton.Click += new System.EventHandler(this.OnMaxButtonClick);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Location = new System.Drawing.Point(873, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(29, 17);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 4;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.OnLogoutClick);
            // 
            // minimizeButton
            // 
            this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton.Location = new System.Drawing.Point(817, 0);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(28, 17);
            this.minimizeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.minimizeButton.TabIndex = 5;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.Click += new System.EventHandler(this.OnMinimizeClick);
            // 
            // statusPicture
            // 
            this.statusPicture.BackColor = System.Drawing.Color.FromArgb(26, 127, 197);
            this.statusPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusPicture.Image = ((System.Drawing.Image)(GetResourceObject04()));
            this.statusPicture.Location = new System.Drawing.Point(817, 53);
            this.statusPicture.Name = "statusPicture";
            this.statusPicture.Size = new System.Drawing.Size(75, 24);
            this.statusPicture.TabIndex = 3;
            this.statusPicture.TabStop = false;
            this.statusPicture.Click += new System.EventHandler(this.OpenOptionsOnClick);
            this.statusPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnStatusPictureMouseClick);
            this.statusPicture.MouseLeave += new System.EventHandler(this.OnStatusPictureMouseLeave);
            this.statusPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnStatusPictureMouseMove);
            // 
            // skinPicture
            // 
            this.skinPicture.BackColor = System.Drawing.Color.Transparent;
            this.skinPicture.Image = ((System.Drawing.Image)(GetResourceObject07()));
            this.skinPicture.Location = new System.Drawing.Point(397, 12);
            this.skinPicture.Name = "skinPicture";
            this.skinPicture.Size = new System.Drawing.Size(74, 82);
            this.skinPicture.TabIndex = 0;
            this.skinPicture.TabStop = false;
            this.skinPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSkinPictureMouseClick);
            this.skinPicture.MouseLeave += new System.EventHandler(this.OnSkinPictureMouseLeave);
            this.skinPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSkinPictureMouseMove);
            // 
            // iconPictureRight
            // 
            this.iconPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.iconPictureRight.Image = ((System.Drawing.Image)(GetResourceObject09()));
            this.iconPictureRight.Location = new System.Drawing.Point(649, 12);
            this.iconPictureRight.Name = "iconPictureRight";
            this.iconPictureRight.Size = new System.Drawing.Size(74, 82);
            this.iconPictureRight.TabIndex = 0;
            this.iconPictureRight.TabStop = false;
            this.iconPictureRight.Visible = false;
            this.iconPictureRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnIconPictureRightMouseClick);
            this.iconPictureRight.MouseLeave += new System.EventHandler(this.OnIconPictureRightMouseLeave);
            this.iconPictureRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnIconPictureRightMouseMove);
            // 
            // settingButton
            // 
            this.settingButton.BackColor = System.Drawing.Color.Transparent;
            this.settingButton.ContextMenuStrip = this.mainContextMenu;
            this.settingButton.Location = new System.Drawing.Point(789, 0);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(28, 17);
            this.settingButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.settingButton.TabIndex = 1;
            this.settingButton.TabStop = false;
            this.settingButton.XOffset = 0;
            this.settingButton.YOffset = -1411;
            // 
            // rightBrowser
            // 
            this.rightBrowser.Location = new System.Drawing.Point(42, 128);
            this.rightBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.rightBrowser.Name = "rightBrowser";
            this.rightBrowser.ScriptErrorsSuppressed = true;
            this.rightBrowser.Size = new System.Drawing.Size(250, 76);
            this.rightBrowser.TabIndex = 5;
            // 
            // searchCenter
            // 
            this.searchCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchCenter.Location = new System.Drawing.Point(0, 0);
            this.searchCenter.Margin = new System.Windows.Forms.Padding(0);
            this.searchCenter.Name = "searchCenter";
            this.searchCenter.Padding = new System.Windows.Forms.Padding(1);
            this.searchCenter.Size = new System.Drawing.Size(900, 500);
            this.searchCenter.TabIndex = 0;
            this.searchCenter.SetOptions += new Customerinfo.SearchMng.SearchCenter.mySetOptions(this.ShowOptionsFromMenu);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayShowItem,
            this.traySeparatorOne,
            this.trayHideItem,
            this.trayOptionsItem,
            this.trayUpdateItem,
            this.traySeparatorTwo,
            this.trayExitItem});
            this.trayMenu.Name = "addMenu";
            this.trayMenu.Size = new System.Drawing.Size(137, 126);
            // 
            // mainSeparatorOne
            // 
            this.mainSeparatorOne.Name = "mainSeparatorOne";
            this.mainSeparatorOne.Size = new System.Drawing.Size(149, 6);
            // 
            // mainSeparatorTwo
            // 
            this.mainSeparatorTwo.Name = "mainSeparatorTwo";
            this.mainSeparatorTwo.Size = new System.Drawing.Size(149, 6);
            // 
            // mainSeparatorThree
            // 
            this.mainSeparatorThree.Name = "toolStripSeparator3";
            this.mainSeparatorThree.Size = new System.Drawing.Size(149, 6);
            // 
            // traySeparatorOne
            // 
            this.traySeparatorOne.Name = "toolStripSeparator2";
            this.traySeparatorOne.Size = new System.Drawing.Size(133, 6);
            // 
            // traySeparatorTwo
            // 
            this.traySeparatorTwo.Name = "traySeparatorTwo";
            this.traySeparatorTwo.Size = new System.Drawing.Size(133, 6);
            // 
            // trayOptionsItem
            // 
            this.trayOptionsItem.Name = "trayOptionsItem";
            this.trayOptionsItem.Size = new System.Drawing.Size(136, 22);
            this.trayOptionsItem.Text = LookupByIndex(45222);
            this.trayOptionsItem.Click += new System.EventHandler(this.OnHomeClick);
            // 
            // helpPicture
            // 
            this.helpPicture.BackColor = System.Drawing.Color.Transparent;
            this.helpPicture.Image = ((System.Drawing.Image)(GetResourceObject08()));
            this.helpPicture.Location = new System.Drawing.Point(523, 12);
            this.helpPicture.Name = "helpPicture";
            this.helpPicture.Size = new System.Drawing.Size(74, 82);
            this.helpPicture.TabIndex = 0;
            this.helpPicture.TabStop = false;
            this.helpPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnHelpPictureMouseClick);
            this.helpPicture.MouseLeave += new System.EventHandler(this.OnHelpPictureMouseLeave);
            this.helpPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnHelpPictureMouseMove);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = GetPanelBackColor();
            this.mainPanel.Controls.Add(this.searchCenter);
            this.mainPanel.Location = new System.Drawing.Point(298, 128);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(900, 500);
            this.mainPanel.TabIndex = 2;
            // 
            // titlePicture
            // 
            this.titlePicture.BackColor = System.Drawing.Color.Transparent;
            this.titlePicture.Image = ((System.Drawing.Image)(GetResourceObject10()));
            this.titlePicture.Location = new System.Drawing.Point(271, 12);
            this.titlePicture.Name = "titlePicture";
            this.titlePicture.Size = new System.Drawing.Size(74, 82);
            this.titlePicture.TabIndex = 0;
            this.titlePicture.TabStop = false;
            this.titlePicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTitlePictureMouseDown);
            this.titlePicture.MouseLeave += new System.EventHandler(this.UpdateTitleImage);
            this.titlePicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UpdateTitleImageOnMouse);
            // 
            // mainContextMenu
            // 
            this.mainContextMenu.BackColor = GetMenuBackColor();
            this.mainContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainShowItem,
            this.mainSeparatorOne,
            this.mainUpdateItem,
            this.mainSettingsItem,
            this.mainHelpItem,
            this.mainSeparatorThree,
            this.menuItemExtra,
            this.mainSeparatorTwo,
            this.closeComputerMenuItem,
            this.mainAboutItem,
            this.mainExitItem});
            this.mainContextMenu.Name = "menu";
            this.mainContextMenu.Size = new System.Drawing.Size(153, 198);
            // 
            // mainShowItem
            // 
            this.mainShowItem.BackColor = System.Drawing.Color.Transparent;
            this.mainShowItem.Image = ((System.Drawing.Image)(GetShowItemImage()));
            this.mainShowItem.Name = "mainShowItem";
            this.mainShowItem.Size = new System.Drawing.Size(152, 22);
            this.mainShowItem.Text = LookupByIndex(44410);
            this.mainShowItem.Click += new System.EventHandler(this.OnHomeClick);
            // 
            // mainSettingsItem
            // 
            this.mainSettingsItem.BackColor = System.Drawing.Color.Transparent;
            this.mainSettingsItem.Image = ((System.Drawing.Image)(GetSettingsItemImage()));
            this.mainSettingsItem.Name = "mainSettingsItem";
            this.mainSettingsItem.Size = new System.Drawing.Size(152, 22);
            this.mainSettingsItem.Text = LookupByIndex(44570);
            this.mainSettingsItem.Click += new System.EventHandler(this.OnCompressDatabaseClick);
            // 
            // menuItemExtra
            // 
            this.menuItemExtra.Name = "menuItemExtra";
            this.menuItemExtra.Size = new System.Drawing.Size(152, 22);
            this.menuItemExtra.Text = LookupByIndex(44710);
            this.menuItemExtra.Click += new System.EventHandler(this.ShowChangePassword);
            // 
            // mainUpdateItem
            // 
            this.mainUpdateItem.BackColor = System.Drawing.Color.Transparent;
            this.mainUpdateItem.Name = "mainUpdateItem";
            this.mainUpdateItem.Size = new System.Drawing.Size(152, 22);
            this.mainUpdateItem.Text = LookupByIndex(44512);
            this.mainUpdateItem.Click += new System.EventHandler(this.OnExitConfirmClick);
            // 
            // mainHelpItem
            // 
            this.mainHelpItem.BackColor = System.Drawing.Color.Transparent;
            this.mainHelpItem.Name = "mainHelpItem";
            this.mainHelpItem.Size = new System.Drawing.Size(152, 22);
            this.mainHelpItem.Text = LookupByIndex(44622);
            this.mainHelpItem.Click += new System.EventHandler(this.OnClearDatabaseClick);
            // 
            // closeComputerMenuItem
            // 
            this.closeComputerMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.closeComputerMenuItem.CheckOnClick = true;
            this.closeComputerMenuItem.Name = "closeComputerMenuItem";
            this.closeComputerMenuItem.Size = new System.Drawing.Size(152, 22);
            this.closeComputerMenuItem.Text = LookupByIndex(44810);
            this.closeComputerMenuItem.Click += new System.EventHandler(this.OnShutdownOptionChanged);
            // 
            // mainAboutItem
            // 
            this.mainAboutItem.BackColor = System.Drawing.Color.Transparent;
            this.mainAboutItem.Name = "mainAboutItem";
            this.mainAboutItem.Size = new System.Drawing.Size(152, 22);
            this.mainAboutItem.Text = LookupByIndex(44866);
            this.mainAboutItem.Click += new System.EventHandler(this.OpenManual);
            // 
            // mainExitItem
            // 
            this.mainExitItem.BackColor = System.Drawing.Color.Transparent;
            this.mainExitItem.Name = "mainExitItem";
            this.mainExitItem.Size = new System.Drawing.Size(152, 22);
            this.mainExitItem.Text = LookupByIndex(44908);
            this.mainExitItem.Click += new System.EventHandler(this.ShowAboutBox);
            // 
            // searchPicture
            // 
            this.searchPicture.BackColor = System.Drawing.Color.FromArgb(26, 127, 197);
            this.searchPicture.Image = ((System.Drawing.Image)(GetResourceObject19()));
            this.searchPicture.Location = new System.Drawing.Point(730, 70);
            this.searchPicture.Margin = new System.Windows.Forms.Padding(0);
            this.searchPicture.Name = "searchPicture";
            this.searchPicture.Size = new System.Drawing.Size(75, 24);
            this.searchPicture.TabIndex = 3;
            this.searchPicture.TabStop = false;
            this.searchPicture.Click += new System.EventHandler(this.OnSearchPictureClick);
            this.searchPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSearchPictureMouseClick);
            this.searchPicture.MouseLeave += new System.EventHandler(this.OnSearchPictureMouseLeave);
            this.searchPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSearchPictureMouseMove);
            // 
            // leftBrowser
            // 
            this.leftBrowser.Location = new System.Drawing.Point(17, 298);
            this.leftBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.leftBrowser.Name = "leftBrowser";
            this.leftBrowser.ScriptErrorsSuppressed = true;
            this.leftBrowser.Size = new System.Drawing.Size(250, 250);
            this.leftBrowser.TabIndex = 4;
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.Name = "menu";
            this.trayContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // viewPanel
            // 
            this.viewPanel.BackColor = GetMenuBackColor();
            this.viewPanel.Location = new System.Drawing.Point(42, 227);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(200, 65);
            this.viewPanel.TabIndex = 3;
            // 
            // trayShowItem
            // 
            this.trayShowItem.Name = "trayShowItem";
            this.trayShowItem.Size = new System.Drawing.Size(136, 22);
            this.trayShowItem.Text = LookupByIndex(45106);
            this.trayShowItem.Click += new System.EventHandler(this.OnTrayIconDoubleClick);
            // 
            // trayHideItem
            // 
            this.trayHideItem.Name = "trayHideItem";
            this.trayHideItem.Size = new System.Drawing.Size(136, 22);
            this.trayHideItem.Text = LookupByIndex(45186);
            this.trayHideItem.Click += new System.EventHandler(this.OnTrayHideClick);
            // 
            // trayUpdateItem
            // 
            this.trayUpdateItem.Name = "trayUpdateItem";
            this.trayUpdateItem.Size = new System.Drawing.Size(136, 22);
            this.trayUpdateItem.Text = LookupByIndex(44866);
            this.trayUpdateItem.Click += new System.EventHandler(this.OpenUserGuide);
            // 
            // trayExitItem
            // 
            this.trayExitItem.Name = "trayExitItem";
            this.trayExitItem.Size = new System.Drawing.Size(136, 22);
            this.trayExitItem.Text = LookupByIndex(45320);
            this.trayExitItem.Click += new System.EventHandler(this.OnExitMenuClick);
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(GetAppIcon()));
            this.trayIcon.Visible = true;
            this.trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BeginFormMove);
            this.trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnBlankMouseDown);
            // 
            // frmCsMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Magenta;
            this.BackgroundImage = ((System.Drawing.Image)(GetResourceObject02()));
            this.ClientSize = new System.Drawing.Size(902, 602);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.rightBrowser);
            this.Controls.Add(this.leftBrowser);
            this.Controls.Add(this.viewPanel);
            this.Controls.Add(this.contentPanel);
            this.Icon = ((System.Drawing.Icon)(GetAppIcon()));
            this.Name = "frmCsMain";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "项目管理";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCsMain_FormClosing);
            this.Load += new System.EventHandler(this.FormLoaded);
            this.SizeChanged += new System.EventHandler(this.LayoutTitleButtons);
            this.mainPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingButton)).EndInit();
            this.mainContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titlePicture)).EndInit();
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private NotifyIcon trayIcon;
        private Panel contentPanel;
        private PictureBox iconPictureRight;
        private PictureBox skinPicture;
        private PictureBox statusPicture;
        private PictureBox titlePicture;
        private WebBrowser rightBrowser;
        private SearchMng.SearchCenter searchCenter;
        private ContextMenuStrip trayMenu;
        private ToolStripSeparator mainSeparatorOne;
        private ToolStripSeparator mainSeparatorTwo;
        private PictureBox spacerPicture;
        private PictureBox helpPicture;
        private Panel mainPanel;
        private operateHelp.CloseButton closeButton;
        private operateHelp.MinimizeButton minimizeButton;
        private operateHelp.MaxButton maxButton;
        private operateHelp.SettingButton settingButton;
        private ContextMenuStrip mainContextMenu;
        private ToolStripMenuItem mainShowItem;
        private ToolStripMenuItem mainSettingsItem;
        private ToolStripMenuItem menuItemExtra;
        private ToolStripMenuItem mainUpdateItem;
        private ToolStripMenuItem mainHelpItem;
        private ToolStripSeparator mainSeparatorThree;
        private ToolStripMenuItem closeComputerMenuItem;
        private ToolStripMenuItem mainAboutItem;
        private ToolStripMenuItem mainExitItem;
        private PictureBox searchPicture;
        private WebBrowser leftBrowser;
        private ContextMenuStrip trayContextMenu;
        private Panel viewPanel;
        private ToolStripMenuItem trayShowItem;
        private ToolStripSeparator traySeparatorOne;
        private ToolStripMenuItem trayHideItem;
        private ToolStripMenuItem trayOptionsItem;
        private ToolStripMenuItem trayUpdateItem;
        private ToolStripSeparator traySeparatorTwo;
        private ToolStripMenuItem trayExitItem;
        #endregion

    }
}
