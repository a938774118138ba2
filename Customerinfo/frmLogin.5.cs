/*
 * Login window: when the form loads it picks a background image based on the agent info, sets up
 * the window and starts a separate update-check thread. Pressing login copies the typed
 * credentials into PublicData, validates them and runs a registration check. It then swaps to a
 * loading view and runs LoginWorker on a background thread, which OnShown can abort. The
 * registration dialog hands new credentials back through FillCredentials.
 */
using System;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Net;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

namespace Customerinfo
{
    /// <summary>
    /// frmLogin
    /// </summary>
	public partial class frmLogin : FormBase
	{
		/// <summary>
		/// Set by ValidateLoginInput when a login attempt starts, and aborted by OnShown.
		/// </summary>
		private Thread loginThread;
		/// <summary>
		/// Compared with -3 in OnLoginClick and reset to 0 there.
		/// </summary>
		private int _errortimes = 0;

        string pendingUserName = "";
        string pendingPassword = "";
        string pendingVersion = "";
        string pendingPath = "";
        string pendingImagePath = "";
        Image backgroundImage;
        #region 检查升级
        /// <summary>
        /// 从服务器检查是否有更新
        /// </summary>
        private static void CheckForUpdate()
        {
            // Any failure, whether from building the URL or from either download, is logged and
            // shown, and then the whole application exits.
            try
            {
                string primaryPath = Application.StartupPath + "";
                string secondaryPath = Application.StartupPath + "";

                // 检查本地是否有更新版的程序被下载，如果有，还没执行，则避免重复下载更新
                if (File.Exists(primaryPath) && File.Exists(secondaryPath))
                    return;

                // If neither version-name test matches, baseUrl stays empty and only the relative
                // part is downloaded.
                string baseUrl = "";
                if (ConfigUtil.m_versionName.ToLower() == "")
                {
                    baseUrl = "";
                }
                else if (ConfigUtil.m_versionName.ToLower() == "")
                {
                    baseUrl = "";
                }

                // Substring(3) drops the first three characters of the escaped agent info. For
                // example, an escaped string of 10 characters keeps 7. One shorter than 3 throws,
                // which lands in the catch and exits.
                string secondaryUrl = "" + Uri.EscapeDataString(PublicData.AgentInfo).Substring(3) + "";
                string primaryUrl = "" + Uri.EscapeDataString(PublicData.AgentInfo).Substring(3) + "";

                // DownloadFile is synchronous, so the secondary file is fetched only after the
                // primary succeeds. A failed secondary download leaves only the primary file, so
                // the early-return test above will not skip the next check.
                WebClient webclient = new WebClient();

                string url = baseUrl + primaryUrl;
                webclient.DownloadFile(url, primaryPath);
                url = baseUrl + secondaryUrl;
                webclient.DownloadFile(url, secondaryPath);
            }
            catch (Exception ex)
            {
                LogHelper.CustomerInfoLog("检查更新异常：" + ex.Message);

                MessageBox.Show("检查更新异常：" + ex.Message);
                Application.Exit();
            }
        }

        #endregion
        #region 常规登录步骤

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // Default agents get the built-in background and a visible register link. Other
                // agents load a background image from the startup folder and have the link hidden.
                bool isDefaultAgent = !Uri.EscapeDataString(PublicData.AgentInfo).ToLower().Contains("");
                if (isDefaultAgent)
                {
                    backgroundPanel.BackgroundImage = Resource.LoginBackground;
                    registerLink.Visible = true;
                }
                else
                {
                    // Lets pending window messages run before the file is read.
                    Application.DoEvents();
                    string imagePath = Application.StartupPath + "";
                    // Image.FromFile throws if the file is missing. The catch then skips the logo,
                    // InitLoginWnd and the update thread.
                    Image agentImage = Image.FromFile(imagePath);
                    backgroundPanel.BackgroundImage = agentImage;
                    registerLink.Visible = false;
                }

                this.BackgroundImage = Resource.RLogo;
                changeBackPic((Bitmap)Resource.RLogo);
                InitLoginWnd();
                this.MaximizeBox = false;

                // This thread is not marked as background, so it can keep the process running
                // until it finishes.
                Thread updateThread = new Thread(new ThreadStart(CheckUpdateWorker));
                updateThread.Start();
            }
            catch (Exception ex)
            {
                LogHelper.CustomerInfoLog(ex.Message + "");
                MessageBox.Show(ex.Message);
            }
        }

        private void OnRegisterLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmUserReg regFrm = new frmUserReg();

            // The registration dialog returns credentials through this delegate. ShowDialog blocks
            // until the dialog closes.
            regFrm.RRegPara = new frmUserReg.ReturnPara(FillCredentials);

            regFrm.ShowDialog();
        }

        private void OnLoginClick(object sender, EventArgs e)
        {
            try
            {
                LogHelper.WriteCustomerInfoLog("");
                // Credentials are stored before validation, so even empty input overwrites the
                // shared values.
                PublicData.UserID = userIdTextBox.Text;
                PublicData.UserPassWord = passwordTextBox.Text;

                // In this branch the panels return to the login view and the counter is cleared,
                // without validating or logging in.
                if (_errortimes == -3)
                {
                    loginButton.Text = "";
                    bottomPanel.Visible = true;
                    bottomPanel.Dock = DockStyle.Bottom;
                    loginPanel.Visible = false;
                    loadingPanel.Visible = false;
                    _errortimes = 0;
                }
                else
                {
                    LogHelper.WriteCustomerInfoLog("");
                    ValidateLoginInput();
                }
            }
            catch (Exception ex)
            {
                LogHelper.CustomerInfoLog("系统出现异常，业务无法使用！" + ex.Message);
            }
        }

        private void ValidateLoginInput()
        {
            try
            {
                // Whitespace-only ids count as empty. The field is cleared and the error panel is
                // placed beside the id box at (110,44). A missing password uses (110,79).
                if (userIdTextBox.Text.Trim() == "" || userIdTextBox.Text.Trim().Length == 0)
                {
                    errorPanel.Visible = true;
                    userIdTextBox.Text = "";
                    errorLabel.Visible = true;
                    errorPanel.Location = new Point(110, 44);
                    errorLabel.Text = "";
                    userIdTextBox.Focus();
                    return;
                }

                // Only a whitespace test is made here. The password itself is never trimmed.
                if (passwordTextBox.Text.Trim().Length == 0)
                {
                    errorPanel.Visible = true;
                    errorLabel.Visible = true;
                    errorPanel.Location = new Point(110, 79);
                    errorLabel.Text = "";
                    passwordTextBox.Focus();
                    return;
                }

                // The normalized id is written back before SaveUserSettings, so the normalized
                // form is what gets saved.
                userIdTextBox.Text = NormalizeUserId(userIdTextBox.Text.Trim());
                SaveUserSettings();

                // Two specific results stop the login with a message box. Any other result lets
                // the login go ahead.
                RegCheck regCheck = new RegCheck();
                string checkResult = regCheck.CheckRegister();
                LogHelper.WriteCustomerInfoLog("");

                if (checkResult == "")
                {
                    MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (checkResult == "")
                {
                    MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The view switches to loading: login controls are hidden and cancel is shown, so
                // the user can't start a second attempt.
                bottomPanel.Visible = false;
                loginPanel.Visible = false;
                loginButton.Visible = false;
                loadingPanel.Visible = true;
                cancelButton.Visible = true;
                bottomPanel.Visible = false;
                loadingPanel.Dock = DockStyle.Bottom;

                // As a background thread, LoginWorker will not keep the process alive after the
                // form closes. It runs off the UI thread.
                loginThread = new Thread(new ThreadStart(LoginWorker));
                loginThread.IsBackground = true;
                loginThread.Start();
            }
            catch (Exception ex)
            {
                LogHelper.CustomerInfoLog(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            try
            {
                bottomPanel.Visible = true;
                bottomPanel.Dock = DockStyle.Bottom;
                cancelButton.Visible = false;
                loginButton.Visible = true;
                loadingPanel.Visible = false;
                // The controls are reset before Abort, so the login view comes back even if Abort
                // throws. Only ThreadAbortException is caught here, so any other exception leaves
                // this handler.
                loginThread.Abort();
            }
            catch (ThreadAbortException ex)
            {
                LogHelper.CustomerInfoLog(ex.Message + "");
            }
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnMinimizeClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion
        #region 在登录界面触发其他事件
        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }

        //填充数据
        private void FillCredentials(string user, string pwd)
        {
            // Both boxes are filled even when the values are empty. Save-password is checked only
            // when a user name was returned.
            userIdTextBox.Text = user;
            passwordTextBox.Text = pwd;

            if (user.Length <= 0)
            {
                return;
            }

            savePasswordCheckBox.Checked = true;
        }
        #endregion

        public bool topBlnMoving;
        int mouseOffsetX, mouseOffsetY;

        private System.ComponentModel.IContainer components;
        private Panel backgroundPanel;
        private Panel bottomPanel;
        private Panel contentPanel;
        private TextBox passwordTextBox;
        private TextBox userIdTextBox;
        private CheckBox autoLoginCheckBox;
        private CheckBox savePasswordCheckBox;
        private LinkLabel forgotPasswordLink;
        private LinkLabel registerLink;
        private PictureBox logoPictureBox;
        private PictureBox bannerPictureBox;
        private TextPicButton loginButton;
        private CloseButton closeButton;
        private MinimizeButton minimizeButton;
        private TextPicButton cancelButton;
        private Panel loginPanel;
        private Panel loadingPanel;
        private Label titleLabel;
        private Label statusLabel;
        private Label versionLabel;
        private PictureBox iconPictureBox;
        private PictureBox footerPictureBox;
        private Label messageLabel;
        private Button submitButton;
        private Label errorLabel;
        private Panel errorPanel;
    }
}
