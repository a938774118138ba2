/*
 * Builds the control's UI: creates panels, grid, menus and buttons, nests them, wires their
 * events, then resumes suspended layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Collections.Generic;
using System.Runtime.CompilerServices;



namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
		/// <summary>
		/// Layout stays suspended until every child is added, so docking is computed once at the
		/// end.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.Components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ContentPanel = new System.Windows.Forms.Panel();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.resultGrid = new System.Windows.Forms.DataGridView();
			this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StatusImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.FlagImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RecordMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
			this.AddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FirstSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.RefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.PrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ThirdSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.SortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FooterPanel = new System.Windows.Forms.Panel();
			this.SaveButton = new Customerinfo.operateHelp.TextPicButton();
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.TemplateComboBox = new System.Windows.Forms.ComboBox();
			this.pageSelector = new System.Windows.Forms.ComboBox();
			this.ResetButton = new Customerinfo.operateHelp.TextPicButton();
			this.PrintButton = new Customerinfo.operateHelp.TextPicButton();
			this.NextPageButton = new Customerinfo.operateHelp.TextPicButton();
			this.SearchTextButton = new Customerinfo.operateHelp.TextPicButton();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.ToolPanel = new System.Windows.Forms.Panel();
			this.MoveUpButton = new Customerinfo.operateHelp.ToUpButton();
			this.MoveDownButton = new Customerinfo.operateHelp.ToDownButton();
			this.TaskPanel = new System.Windows.Forms.Panel();
			this.Browser = new System.Windows.Forms.WebBrowser();
			this.ActionPanel = new System.Windows.Forms.Panel();
			this.ListPanel = new System.Windows.Forms.Panel();
			this.TaskLabel = new System.Windows.Forms.Label();
			this.DescriptionLabel = new System.Windows.Forms.Label();
			this.uTaskListFinish = new Customerinfo.operateHelp.UTaskList();
			this.GridMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
			this.SelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FifthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.CloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteTaskButton = new Customerinfo.operateHelp.DelTaskButton();
			this.ColumnMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
			this.ShowColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HideColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoveColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ResizeColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FourthSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.PinColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UnpinColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ImagePanel = new System.Windows.Forms.Panel();
			this.StatusLabel2 = new System.Windows.Forms.Label();
			this.LogoPictureBox = new System.Windows.Forms.PictureBox();
			this.HeaderPanel = new System.Windows.Forms.Panel();
			this.RepeatButton = new Customerinfo.operateHelp.CyrafenRepeatButton();
			this.PageComboBox = new System.Windows.Forms.ComboBox();
			this.DataMoveButton = new Customerinfo.operateHelp.DataMovingButton();
			this.ExportRecordButton = new Customerinfo.operateHelp.ExRecordButton();
			this.QcRecordButton = new Customerinfo.operateHelp.RecordQCBtn();
			this.OperationHelper = new Customerinfo.operateHelp.ActionButton();
			this.ContentPanel.SuspendLayout();
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
			this.RecordMenu.SuspendLayout();
			this.FooterPanel.SuspendLayout();
			this.ToolPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MoveUpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MoveDownButton)).BeginInit();
			this.TaskPanel.SuspendLayout();
			this.ActionPanel.SuspendLayout();
			this.ListPanel.SuspendLayout();
			this.GridMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).BeginInit();
			this.ColumnMenu.SuspendLayout();
			this.ImagePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
			this.HeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RepeatButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataMoveButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExportRecordButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.QcRecordButton)).BeginInit();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.ButtonPanel);
			this.ContentPanel.Controls.Add(this.TaskPanel);
			this.ContentPanel.Controls.Add(this.ActionPanel);
			this.ContentPanel.Location = new System.Drawing.Point(39, 38);
			this.ContentPanel.Margin = new System.Windows.Forms.Padding(1);
			this.ContentPanel.Name = (string)this.ResolveString(46718);
			this.ContentPanel.Size = new System.Drawing.Size(845, 418);
			this.ContentPanel.TabIndex = 2;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.resultGrid);
			this.ButtonPanel.Controls.Add(this.FooterPanel);
			this.ButtonPanel.Controls.Add(this.ToolPanel);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ButtonPanel.Location = new System.Drawing.Point(301, 0);
			this.ButtonPanel.Name = (string)this.ResolveString(46756);
			this.ButtonPanel.Size = new System.Drawing.Size(544, 214);
			this.ButtonPanel.TabIndex = 3;
			// 
			// resultGrid
			// 
			this.resultGrid.AllowUserToAddRows = false;
			this.resultGrid.AllowUserToDeleteRows = false;
			this.resultGrid.BackgroundColor = this.GetPanelBackColor();
			this.resultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = this.GetHeaderBackColor();
			dataGridViewCellStyle1.Font = new System.Drawing.Font("ms reference sans serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(230, 239, 254);
			dataGridViewCellStyle1.SelectionForeColor = this.GetHeaderSelectionForeColor();
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.resultGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.resultGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.IdColumn,
				this.StatusImageColumn,
				this.FlagImageColumn,
				this.NameColumn,
				this.DateColumn,
				this.AmountColumn,
				this.RemarkColumn});
			this.resultGrid.ContextMenuStrip = this.RecordMenu;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = this.GetCellBackColor();
			dataGridViewCellStyle2.Font = new System.Drawing.Font("ms reference sans serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(230, 239, 254);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.resultGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.resultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultGrid.EnableHeadersVisualStyles = false;
			this.resultGrid.GridColor = System.Drawing.Color.FromArgb(228, 237, 254);
			this.resultGrid.Location = new System.Drawing.Point(0, 0);
			this.resultGrid.Name = (string)this.ResolveString(0);
			this.resultGrid.ReadOnly = true;
			this.resultGrid.RowHeadersVisible = false;
			this.resultGrid.RowTemplate.Height = 23;
			this.resultGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.resultGrid.Size = new System.Drawing.Size(544, 168);
			this.resultGrid.TabIndex = 3;
			this.resultGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ResultGridCellFormatting);
			this.resultGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellMouseClick);
			this.resultGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnCellPainting);
			this.resultGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
			// 
			// IdColumn
			// 
			this.IdColumn.DataPropertyName = (string)this.ResolveString(6020);
			this.IdColumn.FillWeight = 50F;
			this.IdColumn.HeaderText = (string)this.ResolveString(7878);
			this.IdColumn.Name = (string)this.ResolveString(46810);
			this.IdColumn.ReadOnly = true;
			this.IdColumn.Visible = false;
			// 
			// StatusImageColumn
			// 
			this.StatusImageColumn.HeaderText = "";
			this.StatusImageColumn.Name = (string)this.ResolveString(41954);
			this.StatusImageColumn.ReadOnly = true;
			this.StatusImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.StatusImageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.StatusImageColumn.ToolTipText = (string)this.ResolveString(46826);
			this.StatusImageColumn.Width = 15;
			// 
			// FlagImageColumn
			// 
			this.FlagImageColumn.HeaderText = "";
			this.FlagImageColumn.Name = (string)this.ResolveString(41988);
			this.FlagImageColumn.ReadOnly = true;
			this.FlagImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.FlagImageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.FlagImageColumn.ToolTipText = (string)this.ResolveString(46838);
			this.FlagImageColumn.Width = 15;
			// 
			// NameColumn
			// 
			this.NameColumn.DataPropertyName = (string)this.ResolveString(41576);
			this.NameColumn.HeaderText = (string)this.ResolveString(46850);
			this.NameColumn.Name = (string)this.ResolveString(46858);
			this.NameColumn.ReadOnly = true;
			this.NameColumn.Width = 55;
			// 
			// DateColumn
			// 
			this.DateColumn.DataPropertyName = (string)this.ResolveString(46876);
			this.DateColumn.HeaderText = (string)this.ResolveString(46888);
			this.DateColumn.Name = (string)this.ResolveString(46900);
			this.DateColumn.ReadOnly = true;
			this.DateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.DateColumn.Visible = false;
			// 
			// AmountColumn
			// 
			this.AmountColumn.DataPropertyName = (string)this.ResolveString(46920);
			this.AmountColumn.HeaderText = (string)this.ResolveString(46838);
			this.AmountColumn.Name = (string)this.ResolveString(42036);
			this.AmountColumn.ReadOnly = true;
			this.AmountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.AmountColumn.Visible = false;
			// 
			// RemarkColumn
			// 
			this.RemarkColumn.DataPropertyName = (string)this.ResolveString(46940);
			this.RemarkColumn.FillWeight = 50F;
			this.RemarkColumn.HeaderText = (string)this.ResolveString(46940);
			this.RemarkColumn.Name = (string)this.ResolveString(46956);
			this.RemarkColumn.ReadOnly = true;
			this.RemarkColumn.Visible = false;
			// 
			// RecordMenu
			// 
			this.RecordMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.AddMenuItem,
				this.EditMenuItem,
				this.DeleteMenuItem,
				this.FirstSeparator,
				this.RefreshMenuItem,
				this.ExportMenuItem,
				this.SecondSeparator,
				this.PrintMenuItem,
				this.ViewMenuItem,
				this.ThirdSeparator,
				this.SortMenuItem});
			this.RecordMenu.Name = (string)this.ResolveString(46980);
			this.RecordMenu.Size = new System.Drawing.Size(140, 198);
			// 
			// AddMenuItem
			// 
			this.AddMenuItem.Name = (string)this.ResolveString(47018);
			this.AddMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// EditMenuItem
			// 
			this.EditMenuItem.Name = (string)this.ResolveString(47064);
			this.EditMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// DeleteMenuItem
			// 
			this.DeleteMenuItem.Name = (string)this.ResolveString(47114);
			this.DeleteMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// FirstSeparator
			// 
			this.FirstSeparator.Name = (string)this.ResolveString(47164);
			this.FirstSeparator.Size = new System.Drawing.Size(136, 6);
			// 
			// RefreshMenuItem
			// 
			this.RefreshMenuItem.Name = (string)this.ResolveString(47206);
			this.RefreshMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// ExportMenuItem
			// 
			this.ExportMenuItem.Name = (string)this.ResolveString(47264);
			this.ExportMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// SecondSeparator
			// 
			this.SecondSeparator.Name = (string)this.ResolveString(47334);
			this.SecondSeparator.Size = new System.Drawing.Size(136, 6);
			// 
			// PrintMenuItem
			// 
			this.PrintMenuItem.Name = (string)this.ResolveString(53326);
			this.PrintMenuItem.Size = new System.Drawing.Size(139, 22);
			// 
			// ViewMenuItem
			// 
			this.ViewMenuItem.Name = (string)this.ResolveString(47376);
			this.ViewMenuItem.Size = new System.Drawing.Size(139, 22);
			this.ViewMenuItem.Text = (string)this.ResolveString(47404);
			this.ViewMenuItem.Click += new System.EventHandler(this.OnRefreshClicked);
			// 
			// ThirdSeparator
			// 
			this.ThirdSeparator.Name = (string)this.ResolveString(47424);
			this.ThirdSeparator.Size = new System.Drawing.Size(136, 6);
			// 
			// SortMenuItem
			// 
			this.SortMenuItem.Name = (string)this.ResolveString(47466);
			this.SortMenuItem.Size = new System.Drawing.Size(139, 22);
			this.SortMenuItem.Text = (string)this.ResolveString(47484);
			// 
			// FooterPanel
			// 
			this.FooterPanel.BackColor = this.GetPanelBackColor();
			this.FooterPanel.Controls.Add(this.SaveButton);
			this.FooterPanel.Controls.Add(this.searchTextBox);
			this.FooterPanel.Controls.Add(this.TemplateComboBox);
			this.FooterPanel.Controls.Add(this.pageSelector);
			this.FooterPanel.Controls.Add(this.ResetButton);
			this.FooterPanel.Controls.Add(this.PrintButton);
			this.FooterPanel.Controls.Add(this.NextPageButton);
			this.FooterPanel.Controls.Add(this.SearchTextButton);
			this.FooterPanel.Controls.Add(this.StatusLabel);
			this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.FooterPanel.Location = new System.Drawing.Point(0, 168);
			this.FooterPanel.Name = (string)this.ResolveString(10830);
			this.FooterPanel.Size = new System.Drawing.Size(544, 36);
			this.FooterPanel.TabIndex = 2;
			// 
			// SaveButton
			// 
			this.SaveButton.BackColor = this.GetButtonBackColor();
			this.SaveButton.BackgroundImage = (System.Drawing.Image)LoadResourceObjectA();
			this.SaveButton.Location = new System.Drawing.Point(165, 7);
			this.SaveButton.Name = (string)this.ResolveString(50114);
			this.SaveButton.Size = new System.Drawing.Size(55, 22);
			this.SaveButton.TabIndex = 4;
			this.SaveButton.Click += new System.EventHandler(this.RunBackgroundWork);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Location = new System.Drawing.Point(79, 7);
			this.searchTextBox.Name = (string)this.ResolveString(47500);
			this.searchTextBox.Size = new System.Drawing.Size(82, 21);
			this.searchTextBox.TabIndex = 3;
			// 
			// TemplateComboBox
			// 
			this.TemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TemplateComboBox.FormattingEnabled = true;
			this.TemplateComboBox.Location = new System.Drawing.Point(4, 8);
			this.TemplateComboBox.Name = (string)this.ResolveString(47532);
			this.TemplateComboBox.Size = new System.Drawing.Size(73, 20);
			this.TemplateComboBox.TabIndex = 2;
			// 
			// pageSelector
			// 
			this.pageSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pageSelector.FormattingEnabled = true;
			this.pageSelector.Items.AddRange(new object[] {
				this.ResolveString(6426)});
			this.pageSelector.Location = new System.Drawing.Point(517, 8);
			this.pageSelector.Name = (string)this.ResolveString(47562);
			this.pageSelector.Size = new System.Drawing.Size(60, 20);
			this.pageSelector.TabIndex = 2;
			this.pageSelector.SelectedIndexChanged += new System.EventHandler(this.OnComboChanged);
			// 
			// ResetButton
			// 
			this.ResetButton.BackColor = this.GetButtonBackColor();
			this.ResetButton.BackgroundImage = (System.Drawing.Image)LoadResourceObjectA();
			this.ResetButton.Location = new System.Drawing.Point(429, 7);
			this.ResetButton.Name = (string)this.ResolveString(50148);
			this.ResetButton.Size = new System.Drawing.Size(55, 22);
			this.ResetButton.TabIndex = 1;
			this.ResetButton.Click += new System.EventHandler(this.OnLastPage);
			// 
			// PrintButton
			// 
			this.PrintButton.BackColor = this.GetButtonBackColor();
			this.PrintButton.BackgroundImage = (System.Drawing.Image)LoadResourceObjectA();
			this.PrintButton.Location = new System.Drawing.Point(322, 7);
			this.PrintButton.Name = (string)this.ResolveString(50186);
			this.PrintButton.Size = new System.Drawing.Size(55, 22);
			this.PrintButton.TabIndex = 1;
			this.PrintButton.Click += new System.EventHandler(this.OnPreviousPage);
			// 
			// NextPageButton
			// 
			this.NextPageButton.BackColor = this.GetButtonBackColor();
			this.NextPageButton.BackgroundImage = (System.Drawing.Image)LoadResourceObjectA();
			this.NextPageButton.Location = new System.Drawing.Point(376, 7);
			this.NextPageButton.Name = (string)this.ResolveString(50222);
			this.NextPageButton.Size = new System.Drawing.Size(55, 22);
			this.NextPageButton.TabIndex = 1;
			this.NextPageButton.Click += new System.EventHandler(this.OnNextPage);
			// 
			// SearchTextButton
			// 
			this.SearchTextButton.BackColor = this.GetButtonBackColor();
			this.SearchTextButton.BackgroundImage = (System.Drawing.Image)LoadResourceObjectA();
			this.SearchTextButton.Location = new System.Drawing.Point(269, 7);
			this.SearchTextButton.Name = (string)this.ResolveString(50260);
			this.SearchTextButton.Size = new System.Drawing.Size(55, 22);
			this.SearchTextButton.TabIndex = 1;
			this.SearchTextButton.Click += new System.EventHandler(this.OnPageReset);
			// 
			// StatusLabel
			// 
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.StatusLabel.Location = new System.Drawing.Point(485, 10);
			this.StatusLabel.Name = (string)this.ResolveString(47592);
			this.StatusLabel.Size = new System.Drawing.Size(32, 17);
			this.StatusLabel.TabIndex = 0;
			this.StatusLabel.Text = (string)this.ResolveString(47630);
			// 
			// ToolPanel
			// 
			this.ToolPanel.BackgroundImage = (System.Drawing.Image)LoadResourceObjectB();
			this.ToolPanel.Controls.Add(this.MoveUpButton);
			this.ToolPanel.Controls.Add(this.MoveDownButton);
			this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ToolPanel.Location = new System.Drawing.Point(0, 204);
			this.ToolPanel.Name = (string)this.ResolveString(10258);
			this.ToolPanel.Size = new System.Drawing.Size(544, 10);
			this.ToolPanel.TabIndex = 0;
			// 
			// MoveUpButton
			// 
			this.MoveUpButton.BackColor = this.GetButtonBackColor();
			this.MoveUpButton.Location = new System.Drawing.Point(283, 0);
			this.MoveUpButton.Name = (string)this.ResolveString(50300);
			this.MoveUpButton.Size = new System.Drawing.Size(34, 10);
			this.MoveUpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.MoveUpButton.TabIndex = 1;
			this.MoveUpButton.TabStop = false;
			this.MoveUpButton.Click += new System.EventHandler(this.OnBottomPanelDock);
			// 
			// MoveDownButton
			// 
			this.MoveDownButton.BackColor = this.GetButtonBackColor();
			this.MoveDownButton.Location = new System.Drawing.Point(283, 0);
			this.MoveDownButton.Name = (string)this.ResolveString(50330);
			this.MoveDownButton.Size = new System.Drawing.Size(34, 10);
			this.MoveDownButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.MoveDownButton.TabIndex = 0;
			this.MoveDownButton.TabStop = false;
			this.MoveDownButton.Click += new System.EventHandler(this.OnBottomPanelUndock);
			// 
			// TaskPanel
			// 
			this.TaskPanel.Controls.Add(this.Browser);
			this.TaskPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.TaskPanel.Location = new System.Drawing.Point(301, 214);
			this.TaskPanel.Name = (string)this.ResolveString(47638);
			this.TaskPanel.Size = new System.Drawing.Size(544, 204);
			this.TaskPanel.TabIndex = 4;
			// 
			// Browser
			// 
			this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Browser.IsWebBrowserContextMenuEnabled = false;
			this.Browser.Location = new System.Drawing.Point(0, 0);
			this.Browser.MinimumSize = new System.Drawing.Size(20, 20);
			this.Browser.Name = (string)this.ResolveString(47694);
			this.Browser.ScriptErrorsSuppressed = true;
			this.Browser.Size = new System.Drawing.Size(544, 204);
			this.Browser.TabIndex = 0;
			// 
			// ActionPanel
			// 
			this.ActionPanel.BackColor = this.GetPanelBackColor();
			this.ActionPanel.BackgroundImage = (System.Drawing.Image)LoadResourceObjectC();
			this.ActionPanel.Controls.Add(this.ListPanel);
			this.ActionPanel.Controls.Add(this.uTaskListFinish);
			this.ActionPanel.Controls.Add(this.DeleteTaskButton);
			this.ActionPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.ActionPanel.Location = new System.Drawing.Point(0, 0);
			this.ActionPanel.Name = (string)this.ResolveString(47716);
			this.ActionPanel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.ActionPanel.Size = new System.Drawing.Size(301, 418);
			this.ActionPanel.TabIndex = 2;
			// 
			// ListPanel
			// 
			this.ListPanel.BackgroundImage = (System.Drawing.Image)LoadResourceObjectD();
			this.ListPanel.Controls.Add(this.TaskLabel);
			this.ListPanel.Controls.Add(this.DescriptionLabel);
			this.ListPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ListPanel.Location = new System.Drawing.Point(0, 358);
			this.ListPanel.Name = (string)this.ResolveString(26910);
			this.ListPanel.Size = new System.Drawing.Size(300, 60);
			this.ListPanel.TabIndex = 14;
			// 
			// TaskLabel
			// 
			this.TaskLabel.BackColor = this.GetButtonBackColor();
			this.TaskLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.TaskLabel.ForeColor = GetControlDarkDarkColor();
			this.TaskLabel.Location = new System.Drawing.Point(4, 27);
			this.TaskLabel.Name = (string)this.ResolveString(47762);
			this.TaskLabel.Size = new System.Drawing.Size(290, 35);
			this.TaskLabel.TabIndex = 0;
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.AutoSize = true;
			this.DescriptionLabel.BackColor = this.GetButtonBackColor();
			this.DescriptionLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.DescriptionLabel.ForeColor = GetControlDarkDarkColor();
			this.DescriptionLabel.Location = new System.Drawing.Point(4, 9);
			this.DescriptionLabel.Name = (string)this.ResolveString(21092);
			this.DescriptionLabel.Size = new System.Drawing.Size(68, 17);
			this.DescriptionLabel.TabIndex = 0;
			this.DescriptionLabel.Text = (string)this.ResolveString(47800);
			// 
			// uTaskListFinish
			// 
			this.uTaskListFinish.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
			this.uTaskListFinish.BackColor = this.GetButtonBackColor();
			this.uTaskListFinish.ContextMenuStrip = this.GridMenu;
			this.uTaskListFinish.Location = new System.Drawing.Point(1, 37);
			this.uTaskListFinish.Name = (string)this.ResolveString(38484);
			this.uTaskListFinish.Size = new System.Drawing.Size(297, 309);
			this.uTaskListFinish.TabIndex = 10;
			AttachSearchClick(this.uTaskListFinish, new Customerinfo.operateHelp.UTaskList.UserHandler(this.OnTaskNodeClick));
			AttachSubSearchClick(this.uTaskListFinish, new Customerinfo.operateHelp.UTaskList.SubUserHandler(this.ProcessSubTask));
			// 
			// GridMenu
			// 
			this.GridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.SelectAllMenuItem,
				this.FifthSeparator,
				this.CloseMenuItem});
			this.GridMenu.Name = (string)this.ResolveString(48302);
			this.GridMenu.Size = new System.Drawing.Size(149, 54);
			// 
			// SelectAllMenuItem
			// 
			this.SelectAllMenuItem.Name = (string)this.ResolveString(48362);
			this.SelectAllMenuItem.Size = new System.Drawing.Size(148, 22);
			this.SelectAllMenuItem.Text = (string)this.ResolveString(48388);
			this.SelectAllMenuItem.Click += new System.EventHandler(this.SubmitSelectedTasks);
			// 
			// FifthSeparator
			// 
			this.FifthSeparator.Name = (string)this.ResolveString(48400);
			this.FifthSeparator.Size = new System.Drawing.Size(145, 6);
			// 
			// CloseMenuItem
			// 
			this.CloseMenuItem.Name = (string)this.ResolveString(48442);
			this.CloseMenuItem.Size = new System.Drawing.Size(148, 22);
			this.CloseMenuItem.Text = (string)this.ResolveString(48468);
			this.CloseMenuItem.Click += new System.EventHandler(this.OnControlLoad2);
			// 
			// DeleteTaskButton
			// 
			this.DeleteTaskButton.BackColor = this.GetButtonBackColor();
			this.DeleteTaskButton.Location = new System.Drawing.Point(47, 10);
			this.DeleteTaskButton.Name = (string)this.ResolveString(50392);
			this.DeleteTaskButton.Size = new System.Drawing.Size(75, 21);
			this.DeleteTaskButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.DeleteTaskButton.TabIndex = 0;
			this.DeleteTaskButton.TabStop = false;
			this.DeleteTaskButton.Click += new System.EventHandler(this.SubmitSelectedTasks);
			// 
			// ColumnMenu
			// 
			this.ColumnMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ShowColumnMenuItem,
				this.HideColumnMenuItem,
				this.MoveColumnMenuItem,
				this.ResizeColumnMenuItem,
				this.FourthSeparator,
				this.PinColumnMenuItem,
				this.UnpinColumnMenuItem});
			this.ColumnMenu.Name = (string)this.ResolveString(48302);
			this.ColumnMenu.Size = new System.Drawing.Size(149, 142);
			// 
			// ShowColumnMenuItem
			// 
			this.ShowColumnMenuItem.Name = (string)this.ResolveString(49092);
			this.ShowColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			// 
			// HideColumnMenuItem
			// 
			this.HideColumnMenuItem.Name = (string)this.ResolveString(49138);
			this.HideColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			// 
			// MoveColumnMenuItem
			// 
			this.MoveColumnMenuItem.Name = (string)this.ResolveString(49182);
			this.MoveColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			// 
			// ResizeColumnMenuItem
			// 
			this.ResizeColumnMenuItem.Name = (string)this.ResolveString(49230);
			this.ResizeColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			// 
			// FourthSeparator
			// 
			this.FourthSeparator.Name = (string)this.ResolveString(49260);
			this.FourthSeparator.Size = new System.Drawing.Size(145, 6);
			// 
			// PinColumnMenuItem
			// 
			this.PinColumnMenuItem.Name = (string)this.ResolveString(49302);
			this.PinColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			this.PinColumnMenuItem.Text = (string)this.ResolveString(49330);
			this.PinColumnMenuItem.Visible = false;
			// 
			// UnpinColumnMenuItem
			// 
			this.UnpinColumnMenuItem.Name = (string)this.ResolveString(49346);
			this.UnpinColumnMenuItem.Size = new System.Drawing.Size(148, 22);
			this.UnpinColumnMenuItem.Text = (string)this.ResolveString(48468);
			// 
			// ImagePanel
			// 
			this.ImagePanel.BackColor = this.GetPanelBackColor();
			this.ImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImagePanel.Controls.Add(this.StatusLabel2);
			this.ImagePanel.Controls.Add(this.LogoPictureBox);
			this.ImagePanel.Location = new System.Drawing.Point(4, 117);
			this.ImagePanel.Name = (string)this.ResolveString(20102);
			this.ImagePanel.Size = new System.Drawing.Size(226, 67);
			this.ImagePanel.TabIndex = 5;
			this.ImagePanel.Visible = false;
			// 
			// StatusLabel2
			// 
			this.StatusLabel2.AutoSize = true;
			this.StatusLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.StatusLabel2.Location = new System.Drawing.Point(10, 16);
			this.StatusLabel2.Name = (string)this.ResolveString(20484);
			this.StatusLabel2.Size = new System.Drawing.Size(90, 20);
			this.StatusLabel2.TabIndex = 3;
			this.StatusLabel2.Text = (string)this.ResolveString(43412);
			// 
			// LogoPictureBox
			// 
			this.LogoPictureBox.Image = (System.Drawing.Image)LoadResourceObjectE();
			this.LogoPictureBox.Location = new System.Drawing.Point(10, 39);
			this.LogoPictureBox.Name = (string)this.ResolveString(27180);
			this.LogoPictureBox.Size = new System.Drawing.Size(211, 15);
			this.LogoPictureBox.TabIndex = 2;
			this.LogoPictureBox.TabStop = false;
			// 
			// HeaderPanel
			// 
			this.HeaderPanel.BackgroundImage = (System.Drawing.Image)LoadResourceObjectF();
			this.HeaderPanel.Controls.Add(this.RepeatButton);
			this.HeaderPanel.Controls.Add(this.PageComboBox);
			this.HeaderPanel.Controls.Add(this.DataMoveButton);
			this.HeaderPanel.Controls.Add(this.ExportRecordButton);
			this.HeaderPanel.Controls.Add(this.QcRecordButton);
			this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeaderPanel.Location = new System.Drawing.Point(1, 1);
			this.HeaderPanel.Margin = new System.Windows.Forms.Padding(1);
			this.HeaderPanel.Name = (string)this.ResolveString(50042);
			this.HeaderPanel.Size = new System.Drawing.Size(898, 35);
			this.HeaderPanel.TabIndex = 0;
			// 
			// RepeatButton
			// 
			this.RepeatButton.BackColor = this.GetButtonBackColor();
			this.RepeatButton.Location = new System.Drawing.Point(203, 7);
			this.RepeatButton.Name = (string)this.ResolveString(53352);
			this.RepeatButton.Size = new System.Drawing.Size(88, 21);
			this.RepeatButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.RepeatButton.TabIndex = 9;
			this.RepeatButton.TabStop = false;
			this.RepeatButton.Click += new System.EventHandler(this.OnOpenRepeatClick);
			// 
			// PageComboBox
			// 
			this.PageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PageComboBox.FormattingEnabled = true;
			this.PageComboBox.Location = new System.Drawing.Point(14, 7);
			this.PageComboBox.Name = (string)this.ResolveString(53388);
			this.PageComboBox.Size = new System.Drawing.Size(161, 20);
			this.PageComboBox.TabIndex = 8;
			this.PageComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFilterSelectionChanged);
			// 
			// DataMoveButton
			// 
			this.DataMoveButton.BackColor = this.GetButtonBackColor();
			this.DataMoveButton.Location = new System.Drawing.Point(306, 8);
			this.DataMoveButton.Name = (string)this.ResolveString(53422);
			this.DataMoveButton.Size = new System.Drawing.Size(75, 21);
			this.DataMoveButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.DataMoveButton.TabIndex = 6;
			this.DataMoveButton.TabStop = false;
			this.DataMoveButton.Click += new System.EventHandler(this.OnSearchRequested);
			// 
			// ExportRecordButton
			// 
			this.ExportRecordButton.BackColor = this.GetButtonBackColor();
			this.ExportRecordButton.Location = new System.Drawing.Point(405, 8);
			this.ExportRecordButton.Name = (string)this.ResolveString(20434);
			this.ExportRecordButton.Size = new System.Drawing.Size(75, 21);
			this.ExportRecordButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ExportRecordButton.TabIndex = 5;
			this.ExportRecordButton.TabStop = false;
			this.ExportRecordButton.Click += new System.EventHandler(this.OnRefreshClicked);
			// 
			// QcRecordButton
			// 
			this.QcRecordButton.BackColor = this.GetButtonBackColor();
			this.QcRecordButton.Location = new System.Drawing.Point(495, 8);
			this.QcRecordButton.Name = (string)this.ResolveString(51188);
			this.QcRecordButton.Size = new System.Drawing.Size(75, 21);
			this.QcRecordButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.QcRecordButton.TabIndex = 4;
			this.QcRecordButton.TabStop = false;
			this.QcRecordButton.Click += new System.EventHandler(this.OnDeduplicateClicked);
			// 
			// OperationHelper
			// 
			SetAlpha(this.OperationHelper, 1);
			this.OperationHelper.BackColor = GetControlColor();
			this.OperationHelper.Location = new System.Drawing.Point(4, 42);
			this.OperationHelper.Name = (string)this.ResolveString(10784);
			this.OperationHelper.Size = new System.Drawing.Size(85, 18);
			this.OperationHelper.TabIndex = 25;
			this.OperationHelper.Text = (string)this.ResolveString(10784);
			SetTransparentBackground(this.OperationHelper, true);
			this.OperationHelper.Visible = false;
			// 
			// SearchContor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.OperationHelper);
			this.Controls.Add(this.ContentPanel);
			this.Controls.Add(this.ImagePanel);
			this.Controls.Add(this.HeaderPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = (string)this.ResolveString(53460);
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(900, 500);
			this.Load += new System.EventHandler(this.OnControlLoad);
			this.ContentPanel.ResumeLayout(false);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
			this.RecordMenu.ResumeLayout(false);
			this.FooterPanel.ResumeLayout(false);
			this.FooterPanel.PerformLayout();
			this.ToolPanel.ResumeLayout(false);
			this.ToolPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MoveUpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MoveDownButton)).EndInit();
			this.TaskPanel.ResumeLayout(false);
			this.ActionPanel.ResumeLayout(false);
			this.ActionPanel.PerformLayout();
			this.ListPanel.ResumeLayout(false);
			this.ListPanel.PerformLayout();
			this.GridMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DeleteTaskButton)).EndInit();
			this.ColumnMenu.ResumeLayout(false);
			this.ImagePanel.ResumeLayout(false);
			this.ImagePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
			this.HeaderPanel.ResumeLayout(false);
			this.HeaderPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RepeatButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataMoveButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExportRecordButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.QcRecordButton)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
