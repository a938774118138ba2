/*
 * The main form's partial class. On load it exposes the form to page script in rightBrowser and
 * picks a background image by comparing the agent code with a LookupByIndex value. It then applies
 * the skin and status image and switches to the main query panel. For that same agent code it
 * starts a thread that compares a date in a local XML config with one from a server XML document;
 * if the server's is newer, it launches an external process and saves the new date.
 * PlatFormTypeClick sets searchKeyword, and the title-image handlers read it to decide whether to
 * change the title picture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;
using System.Xml;
using Customerinfo.SearchEngine;
using Customerinfo.SearchMng;
using Customerinfo.operateHelp;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace Customerinfo
{
    /// <summary>
    /// description: 主窗体
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class frmCsMain : FormBase
    {
        #region 字段
        /// <summary>
        /// Win32 entry points that read and write window-class data for a handle; nIndex selects
        /// which class value is used.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        private System.Drawing.Image backgroundImage;

        /// <summary>
        /// 是否移动窗体
        /// </summary>
        public bool topBlnMoving;

        private int pageIndex;

        private int itemCount;

        private string searchKeyword;

        private string userName;

        private int exitState;

        private ComboBox CustomerComboBox;

        public string queryStr;

        private IWorkbook exportWorkbook;
        private FileStream logStream;

        #endregion

        #region Load
        /// <summary>
        /// 加载，设置背景图片并启动更新检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLoaded(object sender, System.EventArgs e)
        {
            // Any exception is logged with a suffix, so a failure partway through skips the
            // remaining steps, such as the skin, the panel switch and the update thread.
            try
            {
                // Page script in rightBrowser can call the form's public members only because the
                // class carries ComVisible(true).
                rightBrowser.ObjectForScripting = this;
                RunFlashBackTest(LookupByIndex(35126));

                // The agent code is trimmed and lower-cased first, so case and surrounding spaces
                // don't affect the match; the same comparison guards the update check.
                if (PublicData.AgentInfo.AgentCode.Trim().ToLower() == LookupByIndex(32594))
                {
                    contentPanel.BackgroundImage = (Image)GetResourceObject01();
                }
                else
                {
                    // The Substring below drops the last four characters, so "C:\app\bg.xyz"
                    // yields "C:\app\bg" as the second argument.
                    string imagePath = Application.StartupPath + LookupByIndex(35190);
                    Image agentImage = (Image)DecryptImageFile(imagePath
                        , imagePath.Substring(0, imagePath.Length - 4)
                        , LookupByIndex(35226));
                    contentPanel.BackgroundImage = agentImage;
                    // These two pictures are hidden only for agents that don't match the code
                    // above.
                    helpPicture.Visible = false;
                    searchPicture.Visible = false;
                }

                //设置皮肤
                this.BackgroundImage = (Image)GetResourceObject02();
                UpdateSearchStatusImage();
                // PlatFormTypeClick never reads its arguments, so passing nulls is harmless.
                PlatFormTypeClick(null, null);

                if (PublicData.AgentInfo.AgentCode.Trim().ToLower() == LookupByIndex(32594))
                {
                    // The check runs off the UI thread so loading doesn't wait on the network; the
                    // thread isn't marked background, so the process stays alive until it ends.
                    Thread updateThread = new Thread(new ThreadStart(CheckUpdateWorker));
                    updateThread.Start();
                }

                RunFlashBackTest(LookupByIndex(35236));
            }
            catch (Exception e3)
            {
                WriteLogEntry(e3.Message + LookupByIndex(35296));
            }
        }
        #endregion

        #region 更新检查
        /// <summary>
        /// 检查服务器上的新版本
        /// </summary>
        private void CheckUpdateWorker()
        {
            try
            {
                XmlDocument ds = new XmlDocument();
                string localDate = "";

                // When the startup path ends with the looked-up string, exactly one trailing
                // character is removed before the config suffix is appended.
                string configPath = (Application.StartupPath.EndsWith(LookupByIndex(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath) + LookupByIndex(35358);
                ds.Load(configPath);

                // If the date node is missing, it is created with a default date that becomes
                // localDate; the document is saved only if an update is launched below.
                if (ds.DocumentElement.SelectSingleNode(LookupByIndex(35384)) == null)
                {
                    XmlNode xnSons = ds.CreateNode(XmlNodeType.Element, LookupByIndex(35484), "");
                    xnSons.InnerText = LookupByIndex(35524);
                    ds[LookupByIndex(35454)].AppendChild(xnSons);
                    localDate = LookupByIndex(35524);
                }
                else
                {
                    localDate = ds[LookupByIndex(35454)][LookupByIndex(35484)].InnerText;
                }

                WebHtmlOperator webHtmlOperater = new WebHtmlOperator();
                string dsUrl = webHtmlOperater.ReadTextFromUrl(
                    null, PublicData.Elrenix_ServerXMLURL + LookupByIndex(35566)
                    , "Get"
                    , 0
                    , ""
                    , LookupByIndex(4418));

                // An empty reply from the server ends the check with nothing changed.
                if (dsUrl == "")
                    return;

                XmlDocument ds2 = new XmlDocument();
                ds2.LoadXml(dsUrl);
                // An absent element makes the indexer return null, so reading InnerText throws and
                // the error goes to the catch below.
                string updateUrl = ds2[LookupByIndex(35636)][LookupByIndex(35660)].InnerText;
                string remoteDate = ds2[LookupByIndex(35636)][LookupByIndex(35682)].InnerText;
                string updateInfo = ds2[LookupByIndex(35636)][LookupByIndex(35714)].InnerText;

                // An unparseable date makes Convert.ToDateTime throw, which is also caught; the
                // agent code is checked again here.
                if (Convert.ToDateTime(remoteDate) > Convert.ToDateTime(localDate)
                    && PublicData.AgentInfo.AgentCode.Trim().ToLower() == LookupByIndex(32594))
                {
                    string startupPath = Application.StartupPath.EndsWith(LookupByIndex(94))
                        ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                        : Application.StartupPath;

                    // The argument string is updateUrl, a separator, SoftCode, another separator
                    // and updateInfo, joined with no extra spaces.
                    Process.Start(startupPath + LookupByIndex(35738), string.Concat(new string[]
                    {
                        updateUrl,
                        LookupByIndex(35772),
                        PublicData.SoftCode,
                        LookupByIndex(35778),
                        updateInfo
                    }));

                    // The new date is stored only after Process.Start returns, so a launch that
                    // throws keeps the old date and the check repeats on the next start.
                    ds[LookupByIndex(35454)][LookupByIndex(35484)].InnerText = remoteDate;
                    ds.Save(configPath);
                    ds = null;
                }
            }
            catch (Exception e3)
            {
                // Here failures go to RunFlashBackTest with the full exception text rather than to
                // the log file.
                RunFlashBackTest(e3.ToString());
            }
        }
        #endregion

        #region 选项窗体
        /// <summary>
        /// 显示选项窗体
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void ShowOptionsFromMenu(object o, int t)
        {
            // The object argument is ignored; t is passed unchanged to the frmOptions constructor.
            ShowOptionsDialog(t);
        }

        private void ShowOptionsDialog(int t)
        {
            try
            {
                frmOptions FOpt = new frmOptions(t);

                // The status image, title image and screening tips are refreshed only when the
                // dialog closes with OK.
                if (FOpt.ShowDialog() == DialogResult.OK)
                {
                    UpdateSearchStatusImage();
                    UpdateTitleImage(null, null);
                    SetScreeningTips(searchCenter);
                }
            }
            catch (Exception e3)
            {
                WriteLogEntry(e3.Message + LookupByIndex(35786));
            }
        }

        /// <summary>
        /// 根据当前搜索任务模式设置状态图片
        /// </summary>
        private void UpdateSearchStatusImage()
        {
            try
            {
                // Only modes 2, 4 and 6 have images; any other value leaves the current status
                // image as it is.
                if (PublicData.SearchTaskModel == 2)
                {
                    this.statusPicture.Image = (Image)GetResourceObject03();
                }
                else if (PublicData.SearchTaskModel == 4)
                {
                    this.statusPicture.Image = (Image)GetResourceObject04();
                }
                else if (PublicData.SearchTaskModel == 6)
                {
                    this.statusPicture.Image = (Image)GetResourceObject05();
                }
            }
            catch (Exception e3)
            {
                WriteLogEntry(e3.Message + LookupByIndex(35848));
            }
        }

        /// <summary>
        /// 弹出选项窗体
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void OpenOptionsOnClick(object o, System.EventArgs t)
        {
            ShowOptionsDialog(0);
        }
        #endregion

        #region 初始化窗体中的相应控件
        /// <summary>
        /// 当系统托高按钮与相应位置偏移时进行调整
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void LayoutTitleButtons(object o, System.EventArgs t)
        {
            // The title buttons are anchored to the form's right edge: with Width 800 they sit at
            // x 771 (close), 744 (max), 715 (minimize) and 688 (setting). The pictures below use
            // fixed x positions.
            maxButton.Location = new Point(this.Width - 56, -1);
            minimizeButton.Location = new Point(this.Width - 85, -1);
            closeButton.Location = new Point(this.Width - 29, -1);
            settingButton.Location = new Point(this.Width - 112, -1);
            skinPicture.Location = new Point(434, 9);
            titlePicture.Location = new Point(320, 9);
            helpPicture.Location = new Point(548, 9);
            iconPictureRight.Location = new Point(634, 9);
            // With Width 800, statusPicture lands at x 623 and searchPicture at x 703, both at y
            // 66.
            statusPicture.Location = new Point(this.Width - 177, 66);
            searchPicture.Location = new Point(this.Width - 97, 66);
            // Every layout pass also makes the tray icon visible.
            trayIcon.Visible = true;
        }

        /// <summary>
        /// 切换到主查询面板
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void PlatFormTypeClick(object o, System.Windows.Forms.MouseEventArgs t)
        {
            rightBrowser.Visible = false;

            // This value marks the main query panel as active; both title-image handlers compare
            // against it.
            searchKeyword = LookupByIndex(35922);
            titlePicture.Image = (Image)GetResourceObject06();
            skinPicture.Image = (Image)GetResourceObject07();
            helpPicture.Image = (Image)GetResourceObject08();
            iconPictureRight.Image = (Image)GetResourceObject09();

            // Filling the client area and hiding leftBrowser and viewPanel leaves mainPanel as the
            // only visible content panel.
            this.mainPanel.Dock = DockStyle.Fill;
            mainPanel.Visible = true;
            leftBrowser.Visible = false;
            viewPanel.Visible = false;
        }

        /// <summary>
        /// 非主查询面板时更新标题图片
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void UpdateTitleImage(object o, System.EventArgs t)
        {
            // On the main panel the title image set in PlatFormTypeClick is kept.
            if (searchKeyword == LookupByIndex(35922))
            {
                return;
            }
            titlePicture.Image = (Image)GetResourceObject10();
        }

        /// <summary>
        /// 鼠标经过时，非主查询面板则更新标题图片
        /// </summary>
        /// <param name="o"></param>
        /// <param name="t"></param>
        private void UpdateTitleImageOnMouse(object o, System.Windows.Forms.MouseEventArgs t)
        {
            if (searchKeyword == LookupByIndex(35922))
            {
                return;
            }
            // Same guard as UpdateTitleImage, but it shows a different resource image.
            titlePicture.Image = (Image)GetResourceObject11();
        }
        #endregion
    }

}
