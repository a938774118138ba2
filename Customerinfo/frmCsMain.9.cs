using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Media;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;
using Customerinfo.SearchEngine;

using Customerinfo.operateHelp;
using Customerinfo.SearchMng;
using BasicInfo.ComMng;
namespace Customerinfo
{
    [ComVisible(true)]
    public partial class frmCsMain : FormBase
    {
        #region 属性
        //引入相关的api函数 
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        static public extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        static public extern int GetClassLong(IntPtr hwnd, int nIndex);
        private Image backgroundImage;
        public bool topBlnMoving = false;
        int oldx;
        int dragStartY;

        string statusText;
        string pendingMessage;


        int exitMode;
        public string queryStr;
        ComboBox dataSourceComboBox;

         NPOI.SS.UserModel.IWorkbook workbook;
         System.IO.FileStream fs;
        #endregion

        private IContainer components;
        private Panel contentPanel;
        private Panel logoPanel;
        private PictureBox titleIcon;
        private PictureBox searchIcon;
        private PictureBox mailIcon;
        private PictureBox taskIcon;
        private SettingButton settingButton;
        private MaxButton maxButton;
        private PictureBox toolbarIcon;
        private PictureBox backIcon;
        private SearchCenter searchCenter;
        private ContextMenuStrip mainContextMenu;
        private ToolStripMenuItem openMenuItem;
        private ToolStripSeparator mainMenuSeparator;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripSeparator trayMenuSeparator;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem logoutMenuItem;
        private ContextMenuStrip trayContextMenu;
        private MinimizeButton minimizeButton;
        private CloseButton closeButton;
        private NotifyIcon trayIcon;
        private ContextMenuStrip notifyContextMenu;
        private ToolStripSeparator notifySeparator;
        private ToolStripMenuItem showMenuItem;
        private ToolStripMenuItem hideMenuItem;
        private ToolStripMenuItem checkUpdateMenuItem;
        private ToolStripMenuItem restartMenuItem;
        private ToolStripSeparator notifyMenuSeparator;
        private ToolStripMenuItem quitMenuItem;
        private Panel browserPanel;
        private WebBrowser mainBrowser;
        private WebBrowser secondaryBrowser;
        private ToolStripMenuItem openLinkMenuItem;
        private PictureBox sideIcon;
        private ToolStripSeparator browserMenuSeparator;
        private ToolStripMenuItem copyLinkMenuItem;

        private void InitializeMainView(object sender, EventArgs e)
        {
            try
            {
                if (!IsTextDifferent(ToLowerText(GetAgentCode(PublicData.AgentInfo)), FetchConfigValue(32594)))
                {
                    SetControlBackgroundImage(logoPanel, GetBundledResourceOne());
                }
                else
                {
                    string imagePath = (string)ConcatenateText(GetStartupPath2(), FetchConfigValue(34680));
                    Image logoImage = (Image)DecryptImageFile(imagePath, ExtractSubstring(imagePath, 0, imagePath.Length - 4), FetchConfigValue(34716));
                    SetControlBackgroundImage(logoPanel, logoImage);
                    SetControlVisible(mailIcon, false);
                    SetControlVisible(sideIcon, false);
                }
                SetScriptingObject(secondaryBrowser, this);
                SetControlBackgroundImage(this, GetBundledResourceSeventeen());
                OnLogoMouseClick(null, null);
                UpdateSearchTypeIcon();
                if (IsTextEqual(ToLowerText(GetAgentCode(PublicData.AgentInfo)), FetchConfigValue(32594)))
                {
                    Thread fetchThread = new Thread(new ThreadStart(FetchServerXml));
                    StartThread(fetchThread);
                }
            }
            catch (Exception ex)
            {
                WriteLogMessage(ConcatenateText(GetExceptionMessage2(ex), FetchConfigValue(34838)));
            }
        }

        private void FetchServerXml()
        {
            try
            {
                XmlDocument localDoc = new XmlDocument();
                string localDate;
                object startupDir = TextEndsWith(GetStartupPath2(), FetchConfigValue(94))
                    ? ExtractSubstring(GetStartupPath2(), 0, ((string)GetStartupPath2()).Length - 1)
                    : GetStartupPath2();
                LoadXmlFile(localDoc, ConcatenateText(startupDir, FetchConfigValue(34900)));
                if (SelectXmlNode(GetXmlRootElement(localDoc), FetchConfigValue(34926)) == null)
                {
                    XmlNode dateNode = (XmlNode)CreateXmlNodeOfType(localDoc, XmlNodeType.Element, FetchConfigValue(35026), "");
                    SetXmlNodeText(dateNode, FetchConfigValue(35066));
                    AppendXmlChild(GetXmlAttributeValue(localDoc, FetchConfigValue(34996)), dateNode);
                    localDate = (string)FetchConfigValue(35066);
                }
                else
                {
                    localDate = (string)GetXmlNodeText(GetXmlAttributeValue(GetXmlAttributeValue(localDoc, FetchConfigValue(34996)), FetchConfigValue(35026)));
                }

                WebHtmlOperator htmlOperator = new WebHtmlOperator();
                string serverXml = (string)FetchRemoteHtml(htmlOperator, null, ConcatenateText(PublicData.Elrenix_ServerXMLURL, FetchConfigValue(35108)), FetchConfigValue(35164), 0, "", FetchConfigValue(4418));
                if (!IsTextDifferent(serverXml, ""))
                {
                    return;
                }

                XmlDocument serverDoc = new XmlDocument();
                LoadXmlString(serverDoc, serverXml);
                string serverPrefix = (string)GetXmlNodeText(GetXmlAttributeValue(GetXmlAttributeValue(serverDoc, FetchConfigValue(35178)), FetchConfigValue(35202)));
                string serverDate = (string)GetXmlNodeText(GetXmlAttributeValue(GetXmlAttributeValue(serverDoc, FetchConfigValue(35178)), FetchConfigValue(35224)));
                string serverSuffix = (string)GetXmlNodeText(GetXmlAttributeValue(GetXmlAttributeValue(serverDoc, FetchConfigValue(35178)), FetchConfigValue(35256)));

                if (IsLaterThan(ParseDateTime(serverDate), ParseDateTime(localDate))
                    && IsTextEqual(ToLowerText(GetAgentCode(PublicData.AgentInfo)), FetchConfigValue(32594)))
                {
                    string[] arguments = new string[5];
                    arguments[0] = serverPrefix;
                    arguments[1] = (string)FetchConfigValue(35314);
                    arguments[2] = PublicData.SoftCode;
                    arguments[3] = (string)FetchConfigValue(35320);
                    arguments[4] = serverSuffix;
                    StartProcessWithArguments(ConcatenateText(startupDir, FetchConfigValue(35280)), ConcatenateStringArray(arguments));
                    SetXmlNodeText(GetXmlAttributeValue(GetXmlAttributeValue(localDoc, FetchConfigValue(34996)), FetchConfigValue(35026)), serverDate);
                    SaveXmlFile(localDoc, ConcatenateText(startupDir, FetchConfigValue(34900)));
                    localDoc = null;
                }
            }
            catch (Exception)
            {
            }
        }

        private void ShowOptionsFromMenu(object sender, int pageIndex)
        {
            ShowOptionsDialog(pageIndex);
        }

        private void ShowOptionsDialog(int pageIndex)
        {
            try
            {
                frmOptions options = new frmOptions(pageIndex);
                if (ShowFormDialog(options) == DialogResult.OK)
                {
                    UpdateSearchTypeIcon();
                    UpdateLogoImage(null, null);
                    RefreshScreeningTips(searchCenter);
                }
            }
            catch (Exception ex)
            {
                WriteLogMessage(ConcatenateText(GetExceptionMessage2(ex), FetchConfigValue(35328)));
            }
        }

        private void UpdateSearchTypeIcon()
        {
            try
            {
                if (PublicData.SearchTaskModel == 2)
                {
                    SetPictureBoxImage(toolbarIcon, GetBundledResourceTwo());
                }
                else if (PublicData.SearchTaskModel == 4)
                {
                    SetPictureBoxImage(toolbarIcon, GetBundledResourceThree());
                }
                else if (PublicData.SearchTaskModel == 6)
                {
                    SetPictureBoxImage(toolbarIcon, GetBundledResourceFour());
                }
            }
            catch (Exception ex)
            {
                WriteLogMessage(ConcatenateText(GetExceptionMessage2(ex), FetchConfigValue(35390)));
            }
        }

        private void OnOptionsClick(object sender, EventArgs e)
        {
            ShowOptionsDialog(0);
        }

        private void ArrangeTitleControls(object sender, EventArgs e)
        {
            SetControlLocation(closeButton, new Point(GetControlWidth(this) - 29, -1));
            SetControlLocation(maxButton, new Point(GetControlWidth(this) - 56, -1));
            SetControlLocation(minimizeButton, new Point(GetControlWidth(this) - 85, -1));
            SetControlLocation(settingButton, new Point(GetControlWidth(this) - 112, -1));
            SetControlLocation(titleIcon, new Point(320, 9));
            SetControlLocation(taskIcon, new Point(434, 9));
            SetControlLocation(mailIcon, new Point(548, 9));
            SetControlLocation(searchIcon, new Point(634, 9));
            SetControlLocation(toolbarIcon, new Point(GetControlWidth(this) - 177, 66));
            SetControlLocation(sideIcon, new Point(GetControlWidth(this) - 97, 66));
            SetNotifyIconVisible(trayIcon, true);
        }

        private void OnLogoMouseClick(object sender, MouseEventArgs e)
        {
            statusText = (string)FetchConfigValue(35464);
            SetPictureBoxImage(titleIcon, GetBundledResourceFive());
            SetPictureBoxImage(taskIcon, GetBundledResourceSix());
            SetPictureBoxImage(mailIcon, GetBundledResourceSeven());
            SetPictureBoxImage(searchIcon, GetBundledResourceEight());
            SetControlDock(contentPanel, DockStyle.Fill);
            SetControlVisible(contentPanel, true);
            SetControlVisible(mainBrowser, false);
            SetControlVisible(secondaryBrowser, false);
            SetControlVisible(browserPanel, false);
        }

        private void UpdateLogoImage(object sender, EventArgs e)
        {
            if (IsTextDifferent(statusText, FetchConfigValue(35464)))
            {
                return;
            }
            SetPictureBoxImage(titleIcon, GetBundledResourceNine());
        }

        private void OnLogoMouseUp(object sender, MouseEventArgs e)
        {
            if (IsTextDifferent(statusText, FetchConfigValue(35464)))
            {
                return;
            }
            SetPictureBoxImage(titleIcon, GetBundledResourceTen());
        }
    }
}
