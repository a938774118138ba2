/*
 * A COM-visible WinForms control for searching customer records that fills a data grid and a field
 * selector from the field list in ConfigUtil.m_AllFiledData. On load it builds the grid and
 * selector, prepares the database and first page, and points the embedded browser at a detail page
 * under the startup folder. Clicking a task node resets the search fields and page state and
 * stores the node's root task ID in PageRange. It then builds a query string for that task's first
 * page and runs LoadData on a new thread. PageRange and SearchKey are the state those two paths
 * share.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
	/// 功能：      查询客户资料界面
	/// </summary>	
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class SearchContor : UserControl
    {
        public SearchContor()
        {
            // Captions, fonts and colours are set after InitializeComponent, so they replace
            // anything the designer assigned to these five buttons.
            InitializeComponent();
            // Each button gets the default font family at 9 points with GDI character set 134, in
            // the same grey-blue colour (102, 118, 129).
            this.SearchTextButton.Font = new System.Drawing.Font(Control.DefaultFont.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.SearchTextButton.ForeColor = System.Drawing.Color.FromArgb(102, 118, 129);
            this.SearchTextButton.Text = "对象";
            this.PrintButton.Font = new System.Drawing.Font(Control.DefaultFont.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.PrintButton.ForeColor = System.Drawing.Color.FromArgb(102, 118, 129);
            this.PrintButton.Text = "内容";
            this.NextPageButton.Font = new System.Drawing.Font(Control.DefaultFont.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.NextPageButton.ForeColor = System.Drawing.Color.FromArgb(102, 118, 129);
            this.NextPageButton.Text = "备注";
            this.ResetButton.Font = new System.Drawing.Font(Control.DefaultFont.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.ResetButton.ForeColor = System.Drawing.Color.FromArgb(102, 118, 129);
            this.ResetButton.Text = "任务";
            this.SaveButton.Font = new System.Drawing.Font(Control.DefaultFont.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.SaveButton.ForeColor = System.Drawing.Color.FromArgb(102, 118, 129);
            this.SaveButton.Text = "查询";
        }

        /// <summary>
        /// Element 0 holds the root task ID of the loaded task and element 1 the page number; both
        /// start at 0 and are passed to BuildSearchSql.
        /// </summary>
        private int[] PageRange = new int[2];

        /// <summary>
        /// Holds the query text built from PageRange for the current task and page.
        /// </summary>
        private string SearchKey;

        /// <summary>
        /// Reset to 1 whenever a different task node is opened.
        /// </summary>
        private int currentPage;

        private int CurrentPage;

        private int PageSize;

        /// <summary>
        /// -1 means no grid row is selected.
        /// </summary>
        private int SelectedRow = -1;

        private System.Data.DataSet dataSet = new System.Data.DataSet();
        private System.Data.DataTable ResultTable = new System.Data.DataTable();

        //数据库操作
        private Customerinfo.operateHelp.dbOperate dataOperator = null;

        private System.ComponentModel.IContainer Components = null;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Panel ContentPanel;
        private Customerinfo.operateHelp.RecordQCBtn QcRecordButton;
        private Customerinfo.operateHelp.ExRecordButton ExportRecordButton;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Panel ToolPanel;
        private Customerinfo.operateHelp.ToUpButton MoveUpButton;
        private Customerinfo.operateHelp.ToDownButton MoveDownButton;
        private System.Windows.Forms.Panel TaskPanel;
        private System.Windows.Forms.Panel ActionPanel;
        private Customerinfo.operateHelp.DelTaskButton DeleteTaskButton;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Label StatusLabel;
        private Customerinfo.operateHelp.TextPicButton SearchTextButton;
        private Customerinfo.operateHelp.TextPicButton ResetButton;
        private Customerinfo.operateHelp.TextPicButton PrintButton;
        private Customerinfo.operateHelp.TextPicButton NextPageButton;
        private System.Windows.Forms.WebBrowser Browser;
        private System.Windows.Forms.ComboBox pageSelector;
        private System.Windows.Forms.TextBox searchTextBox;
        private Customerinfo.operateHelp.TextPicButton SaveButton;
        private System.Windows.Forms.ComboBox TemplateComboBox;
        public Customerinfo.operateHelp.UTaskList uTaskListFinish;
        private System.Windows.Forms.Panel ImagePanel;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label StatusLabel2;
        private System.Windows.Forms.ContextMenuStrip RecordMenu;
        private System.Windows.Forms.ToolStripMenuItem AddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RefreshMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SortMenuItem;
        private System.Windows.Forms.ToolStripSeparator FirstSeparator;
        private System.Windows.Forms.ToolStripSeparator SecondSeparator;
        private System.Windows.Forms.ToolStripSeparator ThirdSeparator;
        private System.Windows.Forms.ContextMenuStrip ColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem ShowColumnMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HideColumnMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MoveColumnMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResizeColumnMenuItem;
        private System.Windows.Forms.ToolStripSeparator FourthSeparator;
        private System.Windows.Forms.ToolStripMenuItem PinColumnMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnpinColumnMenuItem;
        private System.Windows.Forms.ContextMenuStrip GridMenu;
        private System.Windows.Forms.ToolStripMenuItem SelectAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator FifthSeparator;
        private System.Windows.Forms.ToolStripMenuItem CloseMenuItem;
        private Customerinfo.operateHelp.ActionButton OperationHelper;
        private System.Windows.Forms.Panel ListPanel;
        private System.Windows.Forms.Label TaskLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.DataGridView resultGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdColumn;
        private System.Windows.Forms.DataGridViewImageColumn StatusImageColumn;
        private System.Windows.Forms.DataGridViewImageColumn FlagImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkColumn;
        private Customerinfo.operateHelp.DataMovingButton DataMoveButton;
        private System.Windows.Forms.ComboBox PageComboBox;
        private Customerinfo.operateHelp.CyrafenRepeatButton RepeatButton;

        private void BuildGridColumns()
        {
            try
            {
                // Adds one text column per configured field, in list order, so the grid's column
                // order follows the configuration.
                foreach (filedData field in ConfigUtil.m_AllFiledData)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    // The alias becomes the column name, and DataPropertyName binds the column to
                    // the data column named field.Name.
                    column.Name = field.Alias;
                    column.DataPropertyName = field.Name;
                    // The "name" column is frozen so it stays visible while scrolling; ReadOnly
                    // and SortMode are not set for it, so it keeps their default values.
                    if (field.Name == @"name")
                    {
                        column.Frozen = true;
                    }
                    else
                    {
                        column.ReadOnly = true;
                        // Other columns are read-only and sort on header click only when ShowQuery
                        // is "1"; any other value, including null, makes them unsortable.
                        if (field.ShowQuery != "1")
                        {
                            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        else
                        {
                            column.SortMode = DataGridViewColumnSortMode.Automatic;
                        }
                    }
                    this.resultGrid.Columns.AddRange(new DataGridViewColumn[] { column });
                }
            }
            catch (System.Exception excep)
            {
                // Only the message is kept, so callers get a plain Exception without the original
                // type or stack trace.
                throw new Exception(excep.Message);
            }
        }

        private void LoadTemplateList()
        {
            try
            {
                DataTable templateTable;
                templateTable = new DataTable();
                // The combo box shows show_name (the alias) and returns real_name (the field name)
                // as its SelectedValue.
                templateTable.Columns.Add("show_name");
                templateTable.Columns.Add("real_name");
                List<filedData> fields = ConfigUtil.m_AllFiledData;
                // Items are cleared before the DataSource is assigned, because a bound ComboBox
                // rejects direct changes to its item list.
                this.TemplateComboBox.Items.Clear();
                DataRow row;
                // A blank first row lets index 0 mean no field is chosen.
                row = templateTable.NewRow();
                row["show_name"] = "";
                row["real_name"] = "";
                templateTable.Rows.Add(row);
                foreach (filedData field in fields)
                {
                    // Only fields with ShowQuery "1" are offered; for example, name("1"),
                    // phone("0") and city("1") give the items "", name's alias and city's alias.
                    if (field.ShowQuery != "1")
                        continue;
                    row = templateTable.NewRow();
                    row["show_name"] = field.Alias;
                    row["real_name"] = field.Name;
                    templateTable.Rows.Add(row);
                }
                this.TemplateComboBox.DataSource = templateTable;
                this.TemplateComboBox.DisplayMember = "show_name";
                this.TemplateComboBox.ValueMember = "real_name";
                // Selects the blank row, so no field is chosen at start.
                this.TemplateComboBox.SelectedIndex = 0;
            }
            catch (System.Exception excep)
            {
                throw new Exception(excep.Message);
            }
        }
        
        //界面加载函数
        private void OnControlLoad(Object sender, System.EventArgs e)
        {
            try
            {
                this.ContentPanel.Dock = DockStyle.Fill;
                // Set before the setup calls below run.
                PublicData.DataNum = 2000;
                // Columns are built before any data is loaded, so bound data finds existing
                // columns through their DataPropertyName.
                BuildGridColumns();
                LoadTemplateList();
                InitDatabase();
                LoadPageData();
                // Navigates only while the browser has no document, so a repeated load does not
                // reload the page.
                if (this.Browser.Document == null)
                {
                    // Removes a trailing backslash so that "C:\App\" and "C:\App" both give
                    // "C:\App\ConfigInfo\" plus the detail file name.
                    string startupPath = Application.StartupPath.EndsWith("\\") ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath;
                    this.Browser.Navigate(startupPath + "\\ConfigInfo\\" + ConfigUtil.m_deltailName);
                }
            }
            catch (System.Exception excep)
            {
                // Setup failures are reported with a tag naming the class and handler instead of
                // being passed to the caller.
                MessageBox.Show(excep.Message + @"[SearchContor][SearchContor_Load]");
            }
        }

        private void OnTaskNodeClick(Object sender, System.EventArgs e, int task_type, UTaskNode taskNode)
        {
            try
            {
                // Task types 1, 2 and -1 are ignored completely.
                if (task_type == 1 || task_type == 2 || task_type == -1)
                    return;

                // Both branches show the first task's name. An empty m_TaskList makes the index
                // throw, which the catch below reports.
                if (uTaskListFinish.m_intFocusType != 0 || taskNode.m_TaskList.Count <= 1)
                    this.TaskLabel.Text = taskNode.m_TaskList[0].TaskName;
                else
                    this.TaskLabel.Text = taskNode.m_TaskList[0].TaskName;

                // Clicking the node that is already loaded stops here after updating the label.
                // Because PageRange[0] starts at 0, a first node whose root ID is 0 also stops
                // here and loads nothing.
                if (taskNode.GetRootTaskID() == PageRange[0])
                    return;

                // The layout and search fields are reset and the page counter cleared before the
                // new task ID is stored.
                LayoutControls();
                ResetSearchFields();
                currentPage = 1;
                InitDatabase();
                // PageRange is updated before BuildSearchSql so the query targets the new task's
                // first page.
                PageRange[0] = taskNode.GetRootTaskID();
                PageRange[1] = 1;
                SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);

                // LoadData runs on a new foreground thread, so the process stays alive until it
                // finishes. Exceptions thrown on that thread are not caught by this try block.
                System.Threading.Thread loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(LoadData));
                loadThread.Start();
            }
            catch (System.Exception excep)
            {
                //显示错误
                BindOperateEvents();
                // BindOperateEvents is called before the message is shown whenever an exception is
                // thrown above.
                MessageBox.Show(excep.Message + @"[SearchContor][showTaskNode]");
            }
        }

    }
}
