/*
 * Sets up the customer search and export control. The constructor styles the buttons and tab
 * images, builds the grid columns, applies the display settings, layers the overlay panels and
 * loads the search configuration. The load handler then fills the file combo boxes, resets the
 * search state, loads the finished and pending task lists and points the embedded browsers at
 * their pages. It finishes by starting more loading on a thread-pool worker. Both methods catch
 * every exception and only log it, so a failure part way through leaves the control partly set up
 * rather than stopping the host form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

using System.Web;

using System.Xml;
using NPOI.HSSF.UserModel;
using static Customerinfo.FormBase;
using static Customerinfo.frmLogin;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 客户搜索导出类
    /// </summary>
    public partial class SearchCenter : System.Windows.Forms.UserControl
    {
        #region 变量
        private int PageIndex = 0;
        private int PageSize = 0;
        private string KeywordText = "";
        private string CityName = "";
        private string AreaName = "";
        /// <summary>
        /// Both of these arrays are fixed at two slots when the control is created.
        /// </summary>
        private int[] FirstGridFlags = new int[2];
        private int[] ColumnWidths = new int[2];
        private bool IsSearching = false;
        private DataSet leftData = new DataSet();
        private DataSet rightData = new DataSet();
        private int TotalCount = 0;
        private EngineControl engineControl = new EngineControl();
        private List<ListRecord> listRecordList = new List<ListRecord>();
        private bool hasPendingSearch = false;
        private int ProcessedCount = 0;
        private int SuccessCount = 0;
        private int ErrorCount = 0;
        private XmlDocument configXml = new XmlDocument();
        private int CurrentTaskIndex = 0;
        private string CurrentFileName = "";
        private System.ComponentModel.IContainer components = null;
        #endregion

        public SearchCenter()
        {
            // An exception here is only logged, so every control after the failing line keeps its
            // designer defaults.
            try
            {
                // This must run first, because it creates every control that the lines below
                // touch.
                InitializeComponent();

                // All three tab buttons get their images in the same way, each from its own
                // resource and with the same last argument.
                CreateTabPageImages(tabPageButton3, GetResourceA(), 2);
                CreateTabPageImages(TabButton, GetResourceB(), 2);
                CreateTabPageImages(pageTabButton, GetResourceC(), 2);
                // The three action buttons share one background image, and below they share the
                // active colour and PublicData.SYS_Font, while the other buttons use fontName and
                // the normal colour.
                PrimaryButton.BackgroundImage = (Image)GetResourceD();
                SecondaryButton.BackgroundImage = (Image)GetResourceD();
                CancelButton.BackgroundImage = (Image)GetResourceD();

                Color activeColor = Color.FromArgb(19, 111, 174);
                Color normalColor = Color.FromArgb(102, 118, 129);
                string fontName = (string)GetObjectByIndex(6004);

                SecondaryButton.Font = new System.Drawing.Font(PublicData.SYS_Font, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                SecondaryButton.ForeColor = activeColor;
                SecondaryButton.Text = (string)GetObjectByIndex(29498);
                PrimaryButton.Font = new System.Drawing.Font(PublicData.SYS_Font, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                PrimaryButton.ForeColor = activeColor;
                PrimaryButton.Text = (string)GetObjectByIndex(29520);
                CancelButton.Font = new System.Drawing.Font(PublicData.SYS_Font, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                CancelButton.ForeColor = activeColor;
                CancelButton.Text = (string)GetObjectByIndex(29536);

                SearchButton.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                SearchButton.ForeColor = normalColor;
                // The search button and the grid export button show the same text.
                SearchButton.Text = (string)GetObjectByIndex(6012);
                gridExportButton.Text = (string)GetObjectByIndex(6012);
                gridExportButton.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                gridExportButton.ForeColor = normalColor;

                // The eight text-picture buttons come in pairs sharing a text: 1 with 8, 3 with 7,
                // 4 with 6, and 2 with 5.
                textPicButton1.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton1.ForeColor = normalColor;
                textPicButton1.Text = (string)GetObjectByIndex(29552);
                textPicButton3.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton3.ForeColor = normalColor;
                textPicButton3.Text = (string)GetObjectByIndex(29560);
                textPicButton4.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton4.ForeColor = normalColor;
                textPicButton4.Text = (string)GetObjectByIndex(29570);
                textPicButton2.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton2.ForeColor = normalColor;
                textPicButton2.Text = (string)GetObjectByIndex(29580);
                textPicButton8.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton8.ForeColor = normalColor;
                textPicButton8.Text = (string)GetObjectByIndex(29552);
                textPicButton7.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton7.ForeColor = normalColor;
                textPicButton7.Text = (string)GetObjectByIndex(29560);
                textPicButton6.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton6.ForeColor = normalColor;
                textPicButton6.Text = (string)GetObjectByIndex(29570);
                textPicButton5.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                textPicButton5.ForeColor = normalColor;
                textPicButton5.Text = (string)GetObjectByIndex(29580);

                // The add and remove keyword buttons both get the same text.
                addKeywordButton.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                addKeywordButton.ForeColor = normalColor;
                addKeywordButton.Text = (string)GetObjectByIndex(29588);
                removeKeywordButton.Font = new System.Drawing.Font(fontName, 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
                removeKeywordButton.ForeColor = normalColor;
                removeKeywordButton.Text = (string)GetObjectByIndex(29588);

                // The labels move only when contactLabel6 already uses fontName; for example, a
                // width of 200 puts SubtitleLabel at x=200 and HeaderLabel at x=120, both at y=13.
                if (contactLabel6.Font.Name == fontName)
                {
                    SubtitleLabel.Location = new System.Drawing.Point(contactLabel6.Width / 2 + 100, 13);
                    HeaderLabel.Location = new System.Drawing.Point(contactLabel6.Width / 2 + 20, 13);
                    contactLabel6.Text = (string)GetObjectByIndex(29596);
                }

                // This centres advancedPanel in the control minus a 95-pixel strip of height; for
                // example, an 800x600 control and a 400x300 panel give x=(800-400)/2=200 and
                // y=(600-95-300)/2=102 with integer division.
                this.advancedPanel.Location = new System.Drawing.Point((this.Width - this.advancedPanel.Width) / 2, (this.Height - 95 - this.advancedPanel.Height) / 2);

                BuildGridColumns();
                ApplyQueryShowSettings();
                // Each BringToFront places its panel above the ones before it, so advancedPanel
                // ends on top, followed by FooterPanel, FilterPanel and OperationPanel.
                OperationPanel.BringToFront();
                FilterPanel.BringToFront();
                FooterPanel.BringToFront();
                advancedPanel.BringToFront();
                // This lets script in Browser's page call this control's public members through
                // window.external.
                Browser.ObjectForScripting = this;
                LoadSearchConfig();
            }
            catch (Exception ein)
            {
                // Only the message and a fixed suffix are logged, and the stack trace is dropped.
                WriteFileLog(ein.Message + GetObjectByIndex(29662));
            }
        }

        private void OnFormLoad(object o, EventArgs e)
        {
            try
            {
                // The load steps run in order: file lists first, then a reset of the search state,
                // then the task lists from a shared CommonOperateClass.
                headerUpButton.Visible = false;
                LoadFileComboBoxes();
                ResetSearchState();

                CommonOperateClass co = new CommonOperateClass();
                // One loader fills both lists, with third argument 1 for the finished list and 0
                // for the pending list, and its result is cast back and reassigned.
                uTaskListFinish = (UTaskList)LoadSearchTaskForList(co, uTaskListFinish, 1, 0);
                taskList = (UTaskList)LoadSearchTaskForList(co, taskList, 0, 0);

                PageSelector.SelectedIndex = 0;
                SecondaryPageSelector.SelectedIndex = 0;
                initListRecordList();
                setScreeningTips();

                // DelayMilliseconds must be set before the navigation below, because it is the
                // last value appended to the URL.
                DelayMilliseconds = ParseStringToInt(GetCommonInfoCount(co));
                // The task page URL joins the help base URL and fixed text pieces with the user ID
                // (URL-encoded using the encoding named by a text entry), the value ComputeUserMd5
                // returns for the stored password, the agent code, the unfinished task total and
                // the delay.
                taskBrowser.Navigate(PublicData.Elrenix_HelpUrl
                    + GetObjectByIndex(29720)
                    + HttpUtility.UrlEncode(PublicData.UserID, Encoding.GetEncoding((string)GetObjectByIndex(29744)))
                    + GetObjectByIndex(29758)
                    + ComputeUserMd5(new RegCheck(), PublicData.UserPassWord)
                    + GetObjectByIndex(29782)
                    + GetAgentCode(PublicData.AgentInfo)
                    + GetObjectByIndex(29808)
                    + GetUnfinishedTaskTotal(co)
                    + GetObjectByIndex(29830)
                    + DelayMilliseconds.ToString());

                // This runs only for one version name: a matching agent code, compared in lower
                // case, brings LoadingPanel forward, and any other agent hides it.
                if (ConfigUtil.m_versionName == (string)GetObjectByIndex(11960))
                {
                    if (((string)GetAgentCode(PublicData.AgentInfo)).ToLower() == (string)GetObjectByIndex(29856))
                    {
                        RegCheck rc = new RegCheck();
                        // UserType is compared with the encoded form of ElreNix plus souCode under
                        // souKev and souIV; on a mismatch, ElreNix is replaced and
                        // agreementBrowser opens a fixed page.
                        if (PublicData.UserType != (string)EncodeWithRegCheck(rc, PublicData.ElreNix + PublicData.souCode, PublicData.souKev, PublicData.souIV))
                        {
                            PublicData.ElreNix = (string)GetObjectByIndex(29876);
                            agreementBrowser.Navigate((string)GetObjectByIndex(29944));
                        }
                        LoadingPanel.BringToFront();
                    }
                    else
                    {
                        LoadingPanel.Visible = false;
                    }
                }

                string startupPath = (string)GetStartupPath();
                // When the path ends with the fixed text, only its last character is dropped,
                // whatever that text's length.
                string basePath = startupPath.EndsWith((string)GetObjectByIndex(5894)) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath;

                // Each browser navigates only while it has no document, and both get the same page
                // under the startup folder.
                if (noticeBrowser.Document == null)
                    noticeBrowser.Navigate(basePath + GetObjectByIndex(30088) + ConfigUtil.m_deltailName);

                if (helpBrowser.Document == null)
                    helpBrowser.Navigate(basePath + GetObjectByIndex(30088) + ConfigUtil.m_deltailName);

                // LoadInBackground starts with null state and runs alongside CheckVersionUpdate
                // and the UI thread, so any control access from there must go through Invoke.
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadInBackground), null);
                CheckVersionUpdate();
            }
            catch (Exception ein)
            {
                // The search state is reset again on failure, so a half-finished load does not
                // leave stale search flags.
                ResetSearchState();
                WriteFileLog(ein.Message + GetObjectByIndex(30108));
            }
        }
    }
}
