using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BasicInfo;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>The dialog's lost constructor, designer part and small helpers.</summary>
    public partial class frmExportData : FormBase
    {
        public frmExportData()
        {
            InitializeComponent();
            Database = new dbOperate();
            ExportRows = ConfigUtil.getExportFileds();
            m_querySql = "1=1";
        }

        #region 字符串表
        private static string UvK5NkKliB7lnFFEcLB(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }

        private static string GetString(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }

        private static string DecodeString(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }
        #endregion

        #region 辅助方法
        private static object ExecuteQueryText(dbOperate db, string sql)
        {
            return db.ExecuteQuery(sql);
        }

        private static object ExecuteScalarQuery(dbOperate db, string sql)
        {
            return db.GetSingle(sql);
        }

        private static int ExecuteSqlCommand(dbOperate db, string sql)
        {
            return db.ExecuteSql(sql);
        }

        private string GetText(Control control)
        {
            return control.Text;
        }

        private void SetText(Control control, string text)
        {
            control.Text = text;
        }

        private void SetVisile(Control control, bool visible)
        {
            control.Visible = visible;
        }

        private void SetDock(Control control, DockStyle dock)
        {
            control.Dock = dock;
        }

        private void PerFormTabBtnClick(TabPageButton button)
        {
            button.SetSelectedStatus();
        }

        private void SetTabBtnUnSelected(TabPageButton button)
        {
            button.SetUnSelectedStatus();
        }

        private void ShowMessages(string text)
        {
            MessageBox.Show(text);
        }

        private string NullPromptAndErroInfo(string error, string prompt)
        {
            return string.IsNullOrEmpty(error) ? prompt : prompt + "\r\n" + error;
        }

        private string GetErrorMessages(Exception e)
        {
            return e.Message;
        }

        private DialogResult MessageBoxShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>True when the file exists and another program holds it open.</summary>
        private bool IsFileOpen(string path)
        {
            if (!File.Exists(path))
                return false;
            try
            {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        private void DeleteFile(string path)
        {
            File.Delete(path);
        }

        private void WorkThreadStart(Thread thread)
        {
            thread.Start();
        }

        private void SetInfomation(string info, string action)
        {
            UpLoadConfigHelp.addBehaviors(info, action);
        }
        #endregion

        #region 窗体布局
        private void InitializeComponent()
        {
            this.components = new Container();
            this.TitleBarPanel = new TitlePanel();
            this.btnMinimize = new MinimizeButton();
            this.closeButton = new CloseButton();
            this.MainPanel = new Panel();
            this.FirstTabButton = new TabPageButton();
            this.ThirdTabButton = new TabPageButton();
            this.SecondTabButton = new TabPageButton();
            this.panelBasicPath = new Panel();
            this.lblBasicPath = new Label();
            this.PathTextBox = new TextBox();
            this.lnkChangePath = new LinkLabel();
            this.lnkSelectFields = new LinkLabel();
            this.textPicButton9 = new TextPicButton();
            this.textPicButton10 = new TextPicButton();
            this.textPicButton11 = new TextPicButton();
            this.lblExportTotal = new Label();
            this.lblTip = new Label();
            this.panelTemplatePath = new Panel();
            this.lblTemplatePath = new Label();
            this.ExportPathTextBox = new TextBox();
            this.textPicButton1 = new TextPicButton();
            this.textPicButton2 = new TextPicButton();
            this.textPicButton3 = new TextPicButton();
            this.SummaryPanel = new Panel();
            this.lblFileName = new Label();
            this.ExportNameTextBox = new TextBox();
            this.textPicButton4 = new TextPicButton();
            this.CsvFormatRadio = new RadioButton();
            this.ExcelFormatRadio = new RadioButton();
            this.textPicButton5 = new TextPicButton();
            this.panelFields = new Panel();
            this.ExportScopeGroup = new GroupBox();
            this.lnkSelectAll = new LinkLabel();
            this.lnkClearAll = new LinkLabel();
            this.lnkInvertSelect = new LinkLabel();
            this.lblRange = new Label();
            this.RadioSelected = new RadioButton();
            this.AllRecordsRadio = new RadioButton();
            this.FilterRadio = new RadioButton();
            this.HeaderCheckBox = new CheckBox();
            this.label3 = new Label();
            this.lblTemplate = new Label();
            this.FormatComboBox = new ComboBox();
            this.label4 = new Label();
            this.SearchTextBox = new TextBox();
            this.textPicButton6 = new TextPicButton();
            this.textPicButton7 = new TextPicButton();
            this.textPicButton8 = new TextPicButton();
            this.resultPanel = new Panel();
            this.ToolbarPanel = new Panel();
            this.label5 = new Label();
            this.FooterPanel = new Panel();
            this.ButtonCaptionLabel = new Label();
            this.PageLabel = new Label();
            this.OpenFolderLink = new LinkLabel();
            this.ExportNowLink = new LinkLabel();
            this.CancelLink = new LinkLabel();
            this.ButtonPanel = new Panel();
            this.label6 = new Label();
            this.HelpButton = new TextPicButton();
            this.ExportButton = new ActionButton();
            this.SuspendLayout();
            // 
            // TitleBarPanel
            // 
            this.TitleBarPanel.Controls.Add(this.btnMinimize);
            this.TitleBarPanel.Controls.Add(this.closeButton);
            this.TitleBarPanel.Dock = DockStyle.Top;
            this.TitleBarPanel.Size = new Size(562, 30);
            this.btnMinimize.BackColor = Color.Transparent;
            this.btnMinimize.Location = new Point(504, 0);
            this.btnMinimize.Size = new Size(28, 17);
            this.btnMinimize.Click += new EventHandler(this.OnMinimizeRequested);
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Location = new Point(532, 0);
            this.closeButton.Size = new Size(29, 17);
            this.closeButton.Click += new EventHandler(this.CloseDialog);
            // 
            // MainPanel: 三个页签
            // 
            this.MainPanel.BackColor = Color.Transparent;
            this.MainPanel.Controls.Add(this.FirstTabButton);
            this.MainPanel.Controls.Add(this.ThirdTabButton);
            this.MainPanel.Controls.Add(this.SecondTabButton);
            this.MainPanel.Dock = DockStyle.Top;
            this.MainPanel.Size = new Size(562, 30);
            this.FirstTabButton.Location = new Point(10, 0);
            this.FirstTabButton.Size = new Size(90, 30);
            this.FirstTabButton.Click += new EventHandler(this.tabBasic_Click);
            this.ThirdTabButton.Location = new Point(102, 0);
            this.ThirdTabButton.Size = new Size(90, 30);
            this.ThirdTabButton.Click += new EventHandler(this.tabTemplate_Click);
            this.SecondTabButton.Location = new Point(194, 0);
            this.SecondTabButton.Size = new Size(90, 30);
            this.SecondTabButton.Click += new EventHandler(this.ApplyFormLayout);
            // 
            // panelBasicPath: 第一页签, 文本导出
            // 
            this.panelBasicPath.BackColor = Color.Transparent;
            this.panelBasicPath.Controls.Add(this.lblBasicPath);
            this.panelBasicPath.Controls.Add(this.PathTextBox);
            this.panelBasicPath.Controls.Add(this.lnkChangePath);
            this.panelBasicPath.Controls.Add(this.lnkSelectFields);
            this.panelBasicPath.Controls.Add(this.textPicButton9);
            this.panelBasicPath.Controls.Add(this.textPicButton10);
            this.panelBasicPath.Controls.Add(this.textPicButton11);
            this.panelBasicPath.Controls.Add(this.lblExportTotal);
            this.panelBasicPath.Controls.Add(this.lblTip);
            this.panelBasicPath.Dock = DockStyle.Fill;
            this.lblBasicPath.AutoSize = true;
            this.lblBasicPath.Location = new Point(20, 24);
            this.lblBasicPath.Text = "保存路径：";
            this.PathTextBox.Location = new Point(90, 20);
            this.PathTextBox.Size = new Size(340, 21);
            this.PathTextBox.TextChanged += new EventHandler(this.SyncTextBoxesFromBackup);
            this.lnkChangePath.AutoSize = true;
            this.lnkChangePath.Location = new Point(440, 24);
            this.lnkChangePath.Text = "更改路径";
            this.lnkChangePath.Click += new EventHandler(this.ChooseBackupFile);
            this.lnkSelectFields.AutoSize = true;
            this.lnkSelectFields.Location = new Point(500, 24);
            this.lnkSelectFields.Text = "选择字段";
            this.lnkSelectFields.Click += new EventHandler(this.btnBasicFields_Click);
            this.lblExportTotal.AutoSize = true;
            this.lblExportTotal.Location = new Point(90, 52);
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = Color.DimGray;
            this.lblTip.Location = new Point(90, 72);
            this.textPicButton9.Location = new Point(90, 100);
            this.textPicButton9.Size = new Size(105, 33);
            this.textPicButton9.Text = "全部导出";
            this.textPicButton9.Click += new EventHandler(this.ShowTabOne);
            this.textPicButton10.Location = new Point(205, 100);
            this.textPicButton10.Size = new Size(105, 33);
            this.textPicButton10.Text = "导出选中";
            this.textPicButton10.Click += new EventHandler(this.ShowTabTwo);
            this.textPicButton11.Location = new Point(320, 100);
            this.textPicButton11.Size = new Size(105, 33);
            this.textPicButton11.Text = "按条件导出";
            this.textPicButton11.Click += new EventHandler(this.ShowTabThree);
            // 
            // panelTemplatePath: 第三页签, Excel导出
            // 
            this.panelTemplatePath.BackColor = Color.Transparent;
            this.panelTemplatePath.Controls.Add(this.lblTemplatePath);
            this.panelTemplatePath.Controls.Add(this.ExportPathTextBox);
            this.panelTemplatePath.Controls.Add(this.textPicButton1);
            this.panelTemplatePath.Controls.Add(this.textPicButton2);
            this.panelTemplatePath.Controls.Add(this.textPicButton3);
            this.panelTemplatePath.Dock = DockStyle.Fill;
            this.panelTemplatePath.Visible = false;
            this.lblTemplatePath.AutoSize = true;
            this.lblTemplatePath.Location = new Point(20, 24);
            this.lblTemplatePath.Text = "保存路径：";
            this.ExportPathTextBox.Location = new Point(90, 20);
            this.ExportPathTextBox.Size = new Size(340, 21);
            this.ExportPathTextBox.TextChanged += new EventHandler(this.SyncTextBoxesFromTarget);
            this.textPicButton1.Location = new Point(440, 14);
            this.textPicButton1.Size = new Size(105, 33);
            this.textPicButton1.Text = "浏览";
            this.textPicButton1.Click += new EventHandler(this.ChooseTargetFile);
            this.textPicButton2.Location = new Point(205, 100);
            this.textPicButton2.Size = new Size(105, 33);
            this.textPicButton2.Text = "选择字段";
            this.textPicButton2.Click += new EventHandler(this.btnTemplateFields_Click);
            this.textPicButton3.Location = new Point(320, 100);
            this.textPicButton3.Size = new Size(105, 33);
            this.textPicButton3.Text = "导出";
            this.textPicButton3.Click += new EventHandler(this.RunTargetExport);
            // 
            // SummaryPanel: 第二页签, CSV/名片导出
            // 
            this.SummaryPanel.BackColor = Color.Transparent;
            this.SummaryPanel.Controls.Add(this.lblFileName);
            this.SummaryPanel.Controls.Add(this.ExportNameTextBox);
            this.SummaryPanel.Controls.Add(this.textPicButton4);
            this.SummaryPanel.Controls.Add(this.CsvFormatRadio);
            this.SummaryPanel.Controls.Add(this.ExcelFormatRadio);
            this.SummaryPanel.Controls.Add(this.textPicButton5);
            this.SummaryPanel.Dock = DockStyle.Fill;
            this.SummaryPanel.Visible = false;
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new Point(20, 24);
            this.lblFileName.Text = "保存路径：";
            this.ExportNameTextBox.Location = new Point(90, 20);
            this.ExportNameTextBox.Size = new Size(340, 21);
            this.ExportNameTextBox.TextChanged += new EventHandler(this.SyncSourceText);
            this.textPicButton4.Location = new Point(440, 14);
            this.textPicButton4.Size = new Size(105, 33);
            this.textPicButton4.Text = "浏览";
            this.textPicButton4.Click += new EventHandler(this.ChooseSourceFile);
            this.CsvFormatRadio.AutoSize = true;
            this.CsvFormatRadio.Checked = true;
            this.CsvFormatRadio.Location = new Point(90, 56);
            this.CsvFormatRadio.Text = "CSV";
            this.CsvFormatRadio.CheckedChanged += new EventHandler(this.OnExportButtonClick);
            this.ExcelFormatRadio.AutoSize = true;
            this.ExcelFormatRadio.Location = new Point(180, 56);
            this.ExcelFormatRadio.Text = "vCard";
            this.ExcelFormatRadio.CheckedChanged += new EventHandler(this.OnExportMenuClick);
            this.textPicButton5.Location = new Point(320, 100);
            this.textPicButton5.Size = new Size(105, 33);
            this.textPicButton5.Text = "导出";
            this.textPicButton5.Click += new EventHandler(this.RunSourceExport);
            // 
            // panelFields: 选择导出字段、范围、格式
            // 
            this.panelFields.BackColor = Color.Transparent;
            this.panelFields.Controls.Add(this.ExportScopeGroup);
            this.panelFields.Controls.Add(this.lnkSelectAll);
            this.panelFields.Controls.Add(this.lnkClearAll);
            this.panelFields.Controls.Add(this.lnkInvertSelect);
            this.panelFields.Controls.Add(this.lblRange);
            this.panelFields.Controls.Add(this.RadioSelected);
            this.panelFields.Controls.Add(this.AllRecordsRadio);
            this.panelFields.Controls.Add(this.FilterRadio);
            this.panelFields.Controls.Add(this.HeaderCheckBox);
            this.panelFields.Controls.Add(this.label3);
            this.panelFields.Controls.Add(this.lblTemplate);
            this.panelFields.Controls.Add(this.FormatComboBox);
            this.panelFields.Controls.Add(this.label4);
            this.panelFields.Controls.Add(this.SearchTextBox);
            this.panelFields.Controls.Add(this.textPicButton6);
            this.panelFields.Controls.Add(this.textPicButton7);
            this.panelFields.Controls.Add(this.textPicButton8);
            this.panelFields.Dock = DockStyle.Fill;
            this.panelFields.Visible = false;
            this.ExportScopeGroup.Location = new Point(10, 24);
            this.ExportScopeGroup.Size = new Size(540, 250);
            this.lnkSelectAll.AutoSize = true;
            this.lnkSelectAll.Location = new Point(420, 6);
            this.lnkSelectAll.Text = "全选";
            this.lnkSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SelectAllControls);
            this.lnkClearAll.AutoSize = true;
            this.lnkClearAll.Location = new Point(460, 6);
            this.lnkClearAll.Text = "清空";
            this.lnkClearAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ClearAllControls);
            this.lnkInvertSelect.AutoSize = true;
            this.lnkInvertSelect.Location = new Point(500, 6);
            this.lnkInvertSelect.Text = "反选";
            this.lnkInvertSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.InvertControlSelection);
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new Point(20, 290);
            this.lblRange.Text = "导出范围：";
            this.RadioSelected.AutoSize = true;
            this.RadioSelected.Location = new Point(100, 288);
            this.RadioSelected.Text = "选中记录";
            this.AllRecordsRadio.AutoSize = true;
            this.AllRecordsRadio.Location = new Point(200, 288);
            this.AllRecordsRadio.Text = "全部记录";
            this.FilterRadio.AutoSize = true;
            this.FilterRadio.Location = new Point(300, 288);
            this.FilterRadio.Text = "筛选记录";
            this.HeaderCheckBox.AutoSize = true;
            this.HeaderCheckBox.Location = new Point(100, 320);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(120, 321);
            this.label3.Text = "导出标题";
            this.label3.Click += new EventHandler(this.OnSelectAllCheckedChanged);
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new Point(20, 354);
            this.lblTemplate.Text = "导出格式：";
            this.FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FormatComboBox.Items.AddRange(new object[] { UvK5NkKliB7lnFFEcLB(388), UvK5NkKliB7lnFFEcLB(936), UvK5NkKliB7lnFFEcLB(942), UvK5NkKliB7lnFFEcLB(948), UvK5NkKliB7lnFFEcLB(954) });
            this.FormatComboBox.Location = new Point(100, 350);
            this.FormatComboBox.Size = new Size(121, 20);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 388);
            this.label4.Text = "保存路径：";
            this.SearchTextBox.Location = new Point(100, 384);
            this.SearchTextBox.Size = new Size(330, 21);
            this.SearchTextBox.TextChanged += new EventHandler(this.SyncTextBoxesFromOutput);
            this.textPicButton6.Location = new Point(440, 378);
            this.textPicButton6.Size = new Size(105, 33);
            this.textPicButton6.Text = "浏览";
            this.textPicButton6.Click += new EventHandler(this.ChooseOutputFile);
            this.textPicButton7.Location = new Point(325, 430);
            this.textPicButton7.Size = new Size(105, 33);
            this.textPicButton7.Text = "导出";
            this.textPicButton7.Click += new EventHandler(this.RunSelectedExport);
            this.textPicButton8.Location = new Point(440, 430);
            this.textPicButton8.Size = new Size(105, 33);
            this.textPicButton8.Text = "返回";
            this.textPicButton8.Click += new EventHandler(this.btnFieldsReturn_Click);
            // 
            // resultPanel: 导出进度与结果
            // 
            this.resultPanel.BackColor = Color.White;
            this.resultPanel.Controls.Add(this.HelpButton);
            this.resultPanel.Controls.Add(this.ToolbarPanel);
            this.resultPanel.Controls.Add(this.FooterPanel);
            this.resultPanel.Controls.Add(this.ButtonPanel);
            this.resultPanel.Visible = false;
            this.ToolbarPanel.Controls.Add(this.label5);
            this.ToolbarPanel.Dock = DockStyle.Fill;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(150, 40);
            this.label5.Text = "正在导出数据，请稍候...";
            this.FooterPanel.Controls.Add(this.ButtonCaptionLabel);
            this.FooterPanel.Controls.Add(this.PageLabel);
            this.FooterPanel.Controls.Add(this.OpenFolderLink);
            this.FooterPanel.Controls.Add(this.ExportNowLink);
            this.FooterPanel.Controls.Add(this.CancelLink);
            this.FooterPanel.Dock = DockStyle.Fill;
            this.FooterPanel.Visible = false;
            this.ButtonCaptionLabel.AutoSize = true;
            this.ButtonCaptionLabel.Location = new Point(150, 30);
            this.PageLabel.AutoSize = true;
            this.PageLabel.Location = new Point(150, 55);
            this.OpenFolderLink.AutoSize = true;
            this.OpenFolderLink.Location = new Point(150, 80);
            this.OpenFolderLink.Text = "打开文件";
            this.OpenFolderLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenExportFolder);
            this.ExportNowLink.AutoSize = true;
            this.ExportNowLink.Location = new Point(230, 80);
            this.ExportNowLink.Text = "立即导出";
            this.ExportNowLink.Click += new EventHandler(this.ShowTabFour);
            this.CancelLink.AutoSize = true;
            this.CancelLink.Location = new Point(310, 80);
            this.CancelLink.Text = "关闭";
            this.CancelLink.Click += new EventHandler(this.CloseDialog);
            this.ButtonPanel.Controls.Add(this.label6);
            this.ButtonPanel.Dock = DockStyle.Fill;
            this.ButtonPanel.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(150, 40);
            this.label6.Text = "数据导出未完成。";
            this.HelpButton.Size = new Size(105, 33);
            this.HelpButton.Visible = false;
            this.HelpButton.Click += new EventHandler(this.OnActionButtonClick);
            // 
            // ExportButton: 导出时遮住窗体
            // 
            this.ExportButton.Alpha = 1;
            this.ExportButton.TransparentBG = true;
            this.ExportButton.Visible = false;
            this.ExportButton.Click += new EventHandler(this.HandleNoOp);
            // 
            // frmExportData
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(562, 262);
            this.Controls.Add(this.resultPanel);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.SummaryPanel);
            this.Controls.Add(this.panelTemplatePath);
            this.Controls.Add(this.panelBasicPath);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.TitleBarPanel);
            this.Name = "frmExportData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据导出";
            this.Load += new EventHandler(this.frmExportData_Load);
            this.Shown += new EventHandler(this.OnFormShown);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
