/*
 * Starts deduplication runs from this form, saves two user choices to AppConfig.xml, and checks or
 * unchecks task nodes in bulk. Both start handlers set selectedTasksOnly, switch the layout to the
 * operation view, save settings, read reportPath from fieldComboBox and then run RunDeduplication
 * on a new background thread. The selective path also builds currentKey from the checked nodes
 * before that. LoadSettings and SaveSettings read and write the same UserMode "add" and "DealMode"
 * elements, so selectAllBox and fieldComboBox keep their values between sessions. The check
 * helpers all walk GetTaskNodes(taskList) through GetArrangedControlsEnumerator.
 */
namespace Customerinfo.SearchMng
{
  using Customerinfo.operateHelp;
  using System;
  using System.Collections;
  using System.Drawing;
  using System.Threading;
  using System.Windows.Forms;
  using System.Xml;

  public partial class frmDeduplicateInfo : FormBase
  {
    /// <summary>
    /// Switches the form from the selection view to the operation view before a worker starts.
    /// operationControl and contentPanel2 go directly under titlePanel and fill the rest of the
    /// form, the close button is disabled, and dedupCount is reset to zero so each run counts from
    /// scratch.
    /// </summary>
    private void ArrangeLayout()
    {
        this.deletePanel.Visible = false;
        this.emptyPanel.Visible = false;
        this.keepPanel.Visible = true;
        this.hintLabel2.Visible = false;
        this.operationControl.Location = new Point(0, this.titlePanel.Height);
        this.operationControl.Width = this.Width - this.closeButton.Width;
        this.operationControl.Height = this.Height - this.titlePanel.Height;
        this.operationControl.Visible = true;
        this.ruleLabel.Text = "不在允许的操作期限内，操作已停止！";
        this.closeButton.Enabled = false;
        this.contentPanel2.Width = this.Width;
        this.contentPanel2.Height = this.Height - this.titlePanel.Height;
        this.contentPanel2.Location = new Point(0, this.titlePanel.Height);
        this.contentPanel2.Visible = true;
        // Places the button one button-size in from the bottom-right corner, for example a 600x400
        // panel with an 80x25 button gives (440, 350).
        this.actionButton.Location = new Point(this.contentPanel2.Width - (2 * this.actionButton.Width), this.contentPanel2.Height - (2 * this.actionButton.Height));
        this.actionButton.Text = "进行去重";
        this.actionButton.Visible = true;
        this.hintLabel2.Text = "正在加载需要去重的单位内容，请稍候...";
        this.dedupCount = 0;
    }

    /// <summary>
    /// Only hides the hint label and action button and sets ruleLabel; it does not undo the panel
    /// changes made by ArrangeLayout.
    /// </summary>
    private void ResetControls()
    {
        this.ruleLabel.Text = "单位没有填写性质或账户使用时间，";
        this.hintLabel2.Visible = false;
        this.actionButton.Visible = false;
    }

    /// <summary>
    /// Runs over all tasks: unlike OnDeduplicateRequested, it sets selectedTasksOnly to false and
    /// leaves currentKey unchanged.
    /// </summary>
    private void OnStartDeduplicate(object sender, EventArgs e)
    {
        try
        {
            // RunDedupeCommand is called when this flag is set, but the handler does not return
            // afterwards, so the run below still starts.
            if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
            {
                RunDedupeCommand("请先登录系统！");
            }

            this.selectedTasksOnly = false;
            this.ArrangeLayout();
            this.SaveSettings();
            // SelectedValue.ToString throws if nothing is selected; the catch then logs it and no
            // thread starts, while ArrangeLayout has already disabled the close button.
            this.reportPath = this.fieldComboBox.SelectedValue.ToString();
            // A background thread does not keep the process alive on exit; WorkerThread is
            // replaced on every start.
            this.WorkerThread = new Thread(new ThreadStart(this.RunDeduplication));
            this.WorkerThread.IsBackground = true;
            this.WorkerThread.Start();
        }
        catch (Exception ex)
        {
            // Failures are not rethrown: rule handlers are wired again and the message is logged
            // with a tag.
            WireRuleHandlers();
            WriteFileLog(ex.Message + "加载初始化时错误【79133】");
        }
    }

    private void OnDeduplicateRequested(object sender, EventArgs e)
    {
        try
        {
            // With no pending nodes the handler shows a message and returns before any layout or
            // thread change.
            if (!HasPendingNodes())
            {
                MessageBox.Show("去重操作成功完成10213！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
            {
                RunDedupeCommand("请先选择要归并的内容！");
            }

            this.selectedTasksOnly = true;
            this.ArrangeLayout();
            // If no node is checked, GetSelectedTaskIds throws, so the catch below runs after
            // ArrangeLayout and no worker starts.
            this.currentKey = this.GetSelectedTaskIds();
            this.reportPath = this.fieldComboBox.SelectedValue.ToString();
            this.SaveSettings();
            this.WorkerThread = new Thread(new ThreadStart(this.RunDeduplication));
            this.WorkerThread.IsBackground = true;
            this.WorkerThread.Start();
        }
        catch (Exception ex)
        {
            WireRuleHandlers();
            WriteFileLog(ex.Message + "初始化业务时错误！【100526】");
        }
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    /// RunSearchTaskLoad is called with -1 and 1 and its result is cast to UTaskList; any error is
    /// rethrown as a plain Exception holding only the message, so the original type and stack trace
    /// are lost.
    /// </summary>
    private void LoadTaskList()
    {
        try
        {
            CommonOperateClass operate = new CommonOperateClass();
            this.taskList = (UTaskList)RunSearchTaskLoad(operate, this.taskList, -1, 1);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    private void LoadSettings()
    {
        try
        {
            XmlDocument document = new XmlDocument();
            // Without a resolver the loader fetches no external DTDs or entities.
            document.XmlResolver = null;
            string startupPath = Application.StartupPath;
            // Only a trailing "/" is trimmed before "\\AppConfig.xml" is appended, for example
            // "C:\\App/" becomes "C:\\App\\AppConfig.xml".
            document.Load((startupPath.EndsWith("/") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\AppConfig.xml");
            // Matches case-insensitively, so the "True" that SaveSettings writes reads back as
            // checked.
            this.selectAllBox.Checked = document["AppConfig"]["UserMode"]["add"].InnerText.ToLower() == "true";
            // A missing or non-numeric DealMode throws here; the catch logs it and currentIndex
            // keeps its previous value.
            this.fieldComboBox.SelectedIndex = Convert.ToInt16(document["AppConfig"]["UserMode"]["DealMode"].InnerText.ToLower());
            this.currentIndex = this.fieldComboBox.SelectedIndex;
        }
        catch (Exception ex)
        {
            WriteFileLog(ex.Message + "【127369】");
        }
    }

    /// <summary>
    /// Loads the same file, overwrites the two elements and saves it in place, so other content is
    /// kept. Errors are only logged, so a start handler still launches its run.
    /// </summary>
    private void SaveSettings()
    {
        try
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            string startupPath = Application.StartupPath;
            string settingsPath = (startupPath.EndsWith("/") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\AppConfig.xml";
            document.Load(settingsPath);
            document["AppConfig"]["UserMode"]["add"].InnerText = this.selectAllBox.Checked.ToString();
            document["AppConfig"]["UserMode"]["DealMode"].InnerText = this.fieldComboBox.SelectedIndex.ToString();
            document.Save(settingsPath);
        }
        catch (Exception ex)
        {
            WriteFileLog(ex.Message + "【第118956】");
        }
    }

    private void OnTaskNodeAction(object sender, EventArgs e, int index, UTaskNode node)
    {
    }

    private void OnSubTaskNodeAction(object sender, EventArgs e, int index, USubTaskNode node)
    {
    }

    /// <summary>
    /// Maps codes 1 to 8 to fixed labels; 0 and any other value give the same default label.
    /// </summary>
    private string GetStatusText(int code)
    {
        switch (code)
        {
            case 0:
                return "未指定";
            case 1:
                return "01 毕(结)业证书";
            case 2:
                return "02 职业(技术)资格证";
            case 3:
                return "21 在学";
            case 4:
                return "04 上岗证";
            case 5:
                return "05 并网工程技术人员上岗证";
            case 6:
                return "06 高压电工进网作业许可证";
            case 7:
                return "07 结业";
            case 8:
                return "08 学位证";
            default:
                return "未指定";
        }
    }

    /// <summary>
    /// Checks every node; like foreach, the enumerator is disposed in finally when it implements
    /// IDisposable.
    /// </summary>
    private void CheckAllTasks(object sender, EventArgs e)
    {
        try
        {
            IEnumerator enumerator = (IEnumerator)GetArrangedControlsEnumerator(GetTaskNodes(this.taskList));
            try
            {
                while (enumerator.MoveNext())
                {
                    UTaskNode node = (UTaskNode)enumerator.Current;
                    SetTaskNodeCheckStatus(node, true);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }
        catch (Exception ex)
        {
            WriteFileLog(ex.Message + "【139845】");
        }
    }

    private void UncheckAllTasks(object sender, EventArgs e)
    {
        try
        {
            IEnumerator enumerator = (IEnumerator)GetArrangedControlsEnumerator(GetTaskNodes(this.taskList));
            try
            {
                while (enumerator.MoveNext())
                {
                    UTaskNode node = (UTaskNode)enumerator.Current;
                    SetTaskNodeCheckStatus(node, false);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }
        catch (Exception ex)
        {
            WriteFileLog(ex.Message + "【第142925条】");
        }
    }

    /// <summary>
    /// Inverts each node on its own, so mixed states stay mixed, only flipped.
    /// </summary>
    private void ToggleAllTasks(object sender, EventArgs e)
    {
        try
        {
            IEnumerator enumerator = (IEnumerator)GetArrangedControlsEnumerator(GetTaskNodes(this.taskList));
            try
            {
                while (enumerator.MoveNext())
                {
                    UTaskNode node = (UTaskNode)enumerator.Current;
                    SetTaskNodeCheckStatus(node, !GetTaskNodeCheckStatus(node));
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }
        catch (Exception ex)
        {
            WriteFileLog(ex.Message + "【第150952条】");
        }
    }

    /// <summary>
    /// Joins the root ids of checked nodes with "、", for example ids 3 and 7 give "3、7、", which is
    /// trimmed to "3、7".
    /// </summary>
    private string GetSelectedTaskIds()
    {
        try
        {
            string separator = "、";
            string ids = "";
            IEnumerator enumerator = (IEnumerator)GetArrangedControlsEnumerator(GetTaskNodes(this.taskList));
            try
            {
                while (enumerator.MoveNext())
                {
                    UTaskNode node = (UTaskNode)enumerator.Current;
                    if (GetTaskNodeCheckStatus(node))
                    {
                        ids = ids + GetTaskNodeRootId(node).ToString() + separator;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            // With no checked node, LastIndexOf returns -1 and Substring throws, which surfaces as
            // the rethrown Exception below.
            ids = ids.Substring(0, ids.LastIndexOf(separator, StringComparison.Ordinal));
            return ids;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
  }
}
