/*
 * Runs a WinForms dialog where the user picks a field to check for duplicate records and builds a
 * filter from that choice. The constructor lays out the controls, then fills the field combo from
 * alias/name pairs returned by ConfigUtil. The combo's selection is shared state: its Alias feeds
 * the summary label and its Name becomes the bracketed column in the filter text. Two layout
 * handlers swap between a compact result panel and an expanded content panel. Small updater
 * methods change single controls, and the Wire methods call them through Control.Invoke so they
 * run on the UI thread.
 */
namespace Customerinfo.SearchMng
{
    using Customerinfo.operateHelp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class frmDeduplicateInfo : FormBase
    {
        private dbOperate dataAccess = new dbOperate();
        private Thread WorkerThread;
        private bool isRunning;
        private int currentIndex;
        private string reportPath;
        private string currentKey;
        public int m_delTotal = 0;
        /// <summary>
        /// Counter that WireEventHandlers sets back to zero after its UI updates; WireRuleHandlers
        /// leaves it unchanged.
        /// </summary>
        private int dedupCount = 0;
        private CommonOperateClass commonOperate;
        private IContainer components = null;
        private TitlePanel titlePanel;
        private Panel contentPanel;
        private ComboBox fieldComboBox;
        private Label hintLabel;
        private Label descriptionLabel;
        private CheckBox selectAllBox;
        private Panel resultPanel;
        private Label totalLabel;
        private LinkLabel selectLink;
        private LinkLabel cancelLink;
        private TextPicButton startButton;
        private TextPicButton stopButton;
        private MinimizeButton minimizeButton;
        private CloseButton closeButton;
        private UTaskList taskList;
        private Control headerControl;
        private Control footerControl;
        private Control toolbarControl;
        private Control bodyControl;
        private Control sideControl;
        private LinkLabel removeLink;
        private LinkLabel ignoreLink;
        private LinkLabel detailLink;
        private Label titleLabel;
        private Label statusLabel;
        private Label footnoteLabel;
        private Panel contentPanel2;
        private PictureBox iconPictureBox;
        private TextPicButton actionButton;
        private PictureBox logoPictureBox;
        private PictureBox bannerPictureBox;
        private ActionButton operationControl;
        private GroupBox optionsGroupBox;
        private Label optionLabel;
        private Panel rulePanel;
        private Panel keepPanel;
        private Label ruleLabel;
        private Panel deletePanel;
        private Label pathLabel;
        private Panel emptyPanel;
        private Label modeLabel;
        private Label detailLabel;
        private Label hintLabel2;
        private RadioButton keepFirstRadio;
        private RadioButton keepLastRadio;
        private RadioButton keepNoneRadio;
        private LinkLabel expandLink;
        private bool selectedTasksOnly;

        public frmDeduplicateInfo()
        {
            // Controls must exist before the loaders below touch fieldComboBox, so layout comes
            // first. A failure while loading is written to the file log rather than thrown, so the
            // form is still created with whatever loaded before the error.
            InitializeLayout();
            try
            {
                this.commonOperate = new CommonOperateClass();
                LoadTaskList();
                PopulateFieldCombo(LoadRepeatFields());
                LoadSettings();
            }
            catch (Exception exception)
            {
                WriteFileLog(exception.Message);
            }
        }

        private void PopulateFieldCombo(List<filedData> o)
        {
            try
            {
                // Binding happens only while the combo has no items, so a second call keeps the
                // first list. Each filedData becomes one row: Alias is the text the user sees, and
                // Name is what SelectedValue returns to RunDedupeCommand.
                if (this.fieldComboBox.Items.Count == 0)
                {
                    this.fieldComboBox.Items.Clear();
                    DataTable dataTable = new DataTable();
                    dataTable.Columns.Add("Alias");
                    dataTable.Columns.Add("Name");
                    foreach (filedData filedData in o)
                    {
                        DataRow dataRow = dataTable.NewRow();
                        dataRow["Alias"] = filedData.Alias;
                        dataRow["Name"] = filedData.Name;
                        dataTable.Rows.Add(dataRow);
                    }
                    this.fieldComboBox.DataSource = dataTable;
                    this.fieldComboBox.DisplayMember = "Alias";
                    this.fieldComboBox.ValueMember = "Name";
                }
            }
            catch (Exception exception)
            {
                // Rethrown so the caller's catch, in the constructor, logs the message.
                throw new Exception(exception.Message);
            }
        }

        private List<filedData> LoadRepeatFields()
        {
            try
            {
                // An empty list still binds, leaving the combo on a table with no rows.
                List<filedData> repeatFileds = ConfigUtil.getRepeatFileds();
                return repeatFileds;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
        }

        private void OnFormShown(object o, EventArgs v)
        {
            try
            {
                this.BackgroundImage = (Image)GetResourceItemA();
                // 0x232 by 0xca is 562 by 202 pixels, the same compact size ApplyCompactLayout
                // sets. ApplyExpandedLayout keeps the width and grows the height to 0x1c4, which
                // is 452.
                this.ClientSize = new Size(0x232, 0xca);
                this.contentPanel.Visible = false;
                this.resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.resultPanel.Visible = true;
                // fieldComboBox.Text is the Alias of the current selection, so the label shows the
                // chosen field's display text.
                this.totalLabel.Text = "请选择查重字段：        字段信息总计 " + this.fieldComboBox.Text.ToString() + " 个。";
            }
            catch (Exception exception)
            {
                // Errors are logged with a fixed location tag instead of being raised, so the form
                // still appears.
                WriteFileLog(exception.Message + "\r\n错误位置：ctlTabPageFrom_Load");
            }
        }

        private void RunDedupeCommand(string o)
        {
            try
            {
                string str = "";
                // SelectedValue is the Name column of the bound row. With no selection it is null,
                // ToString throws, and the catch logs the error.
                string str2 = this.fieldComboBox.SelectedValue.ToString();
                // When selectAllBox is checked, a condition excluding rows whose chosen column
                // equals the fixed marker text is placed in front of the rest of the string.
                if (this.selectAllBox.Checked)
                {
                    str = "[" + str2 + "]<>'#无效数据#'";
                }
                // For example, with the box unchecked and o = "1,2", str becomes " analyse id not
                // in ( 1,2 upd_sha1(sha1in) maxdopnum 4 )".
                string[] textArray1 = new string[] { str, " analyse id not in ( ", o, " upd_sha1(sha1in) maxdopnum 4 )" };
                str = string.Concat(textArray1);
                if (this.selectAllBox.Checked)
                {
                    str = "[" + str2 + "]<>'#无效数据#' and " + str;
                }
            }
            catch (Exception exception)
            {
                WriteFileLog(exception.Message + "\r\n错误位置：Deduplicates");
            }
        }

        private void ApplyCompactLayout(object o, EventArgs v)
        {
            // Shows resultPanel filling the client area and hides contentPanel.
            // ApplyExpandedLayout does the reverse and also switches the background image.
            this.BackgroundImage = (Image)GetResourceItemA();
            this.ClientSize = new Size(0x232, 0xca);
            this.contentPanel.Visible = false;
            this.resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultPanel.Visible = true;
        }

        private void ApplyExpandedLayout(object o, EventArgs v)
        {
            this.BackgroundImage = (Image)GetResourceItemB();
            this.ClientSize = new Size(0x232, 0x1c4);
            this.resultPanel.Visible = false;
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Visible = true;
        }

        private void OnCloseClick(object o, EventArgs v)
        {
            base.Close();
        }

        private void UpdateCloseButton(object o)
        {
            // Returns without changing anything when called from a thread other than the
            // control's. The Wire methods reach this updater through Control.Invoke, which runs it
            // on the UI thread, where InvokeRequired is false.
            if (this.closeButton.InvokeRequired)
            {
                return;
            }
            this.closeButton.Enabled = true;
        }

        private void ShowEmptyPanel(object o)
        {
            if (this.emptyPanel.InvokeRequired)
            {
                return;
            }
            this.emptyPanel.Visible = true;
        }

        private void UpdateKeepPanel(object o)
        {
            if (this.keepPanel.InvokeRequired)
            {
                return;
            }
            this.keepPanel.Visible = false;
        }

        private void UpdateDeletePanel(object o)
        {
            if (this.deletePanel.InvokeRequired)
            {
                return;
            }
            this.deletePanel.Visible = true;
        }

        private void UpdateStatusLabel(object o)
        {
            if (this.hintLabel2.InvokeRequired)
            {
                return;
            }
            // o must not be null, because ToString is called on it.
            this.hintLabel2.Text = o.ToString();
        }

        private void ShowHintLabel(object o)
        {
            if (this.hintLabel2.InvokeRequired)
            {
                return;
            }
            this.hintLabel2.Visible = true;
        }

        private void UpdateDetailLabel(object o)
        {
            if (this.detailLabel.InvokeRequired)
            {
                return;
            }
            // The string form of o replaces the label text, so a null argument throws here as
            // well.
            this.detailLabel.Text = o.ToString();
        }

        private void UpdateGroupPanel(object o)
        {
            if (this.contentPanel2.InvokeRequired)
            {
                return;
            }
            this.contentPanel2.Visible = false;
        }

        private void UpdateOverlayPanel(object o)
        {
            if (this.operationControl.InvokeRequired)
            {
                return;
            }
            this.operationControl.Visible = false;
        }

        private void UpdateActionButton(object o)
        {
            if (this.actionButton.InvokeRequired)
            {
                return;
            }
            this.actionButton.Text = "?";
        }

        private void WireEventHandlers()
        {
            // Each Invoke blocks the calling thread until the UI thread has run the updater. The
            // changes therefore apply in this order: the action button text is set, keepPanel is
            // hidden, emptyPanel is shown and the close button is enabled. These updaters ignore
            // the empty-string argument.
            DedupContext start = new DedupContext(this.UpdateActionButton);
            this.actionButton.Invoke(start, new object[] { "" });
            DedupContext thread2 = new DedupContext(this.UpdateKeepPanel);
            this.keepPanel.Invoke(thread2, new object[] { "" });
            DedupContext thread3 = new DedupContext(this.ShowEmptyPanel);
            this.emptyPanel.Invoke(thread3, new object[] { "" });
            DedupContext thread4 = new DedupContext(this.UpdateCloseButton);
            this.closeButton.Invoke(thread4, new object[] { "" });
            // The reset runs on the calling thread after all four UI updates have finished.
            this.dedupCount = 0;
        }

        private void WireRuleHandlers()
        {
            // Runs the same sequence as WireEventHandlers, except that deletePanel is shown
            // instead of emptyPanel and dedupCount is not reset.
            DedupContext start = new DedupContext(this.UpdateActionButton);
            this.actionButton.Invoke(start, new object[] { "" });
            DedupContext thread2 = new DedupContext(this.UpdateKeepPanel);
            this.keepPanel.Invoke(thread2, new object[] { "" });
            DedupContext thread3 = new DedupContext(this.UpdateDeletePanel);
            this.deletePanel.Invoke(thread3, new object[] { "" });
            DedupContext thread4 = new DedupContext(this.UpdateCloseButton);
            this.closeButton.Invoke(thread4, new object[] { "" });
        }
    }
}
