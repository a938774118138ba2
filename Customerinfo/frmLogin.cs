/*
 * Runs the login window: on load it picks branding images by agent code, restores remembered
 * settings and starts a separate update thread. A login click copies the typed credentials into
 * PublicData, then validates them and the machine's registration code. If they pass, it swaps the
 * button panel for a progress panel and runs AttemptLogin on a background thread that the cancel
 * button aborts. loginState and workerThread are the state these handlers share. The registration
 * dialog fills the credential boxes back through a callback.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

namespace Customerinfo
{
    public partial class frmLogin : FormBase
    {
        /// <summary>
        /// Set by ValidateLogin and aborted by OnCancelLogin; it stays null until a login has
        /// passed validation.
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// OnLoginClick treats -3 as a request to return to the idle layout, which it does by
        /// setting this back to 0; any other value starts validation.
        /// </summary>
        private int loginState;

        private string serverAddress;

        private string clientVersion;

        private string sessionToken;

        private string loginUrl;

        private string hardwareCode;

        private System.Drawing.Image backgroundImage;

        public bool topBlnMoving;

        private int dragOffsetX;

        private int dragOffsetY;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel logoPanel;

        private System.Windows.Forms.Panel bottomPanel;

        private System.Windows.Forms.Panel contentPanel;

        private System.Windows.Forms.TextBox passwordBox;

        private System.Windows.Forms.TextBox userIdBox;

        private System.Windows.Forms.CheckBox autoLoginBox;

        private System.Windows.Forms.CheckBox rememberPasswordBox;

        private System.Windows.Forms.LinkLabel registerLink;

        private System.Windows.Forms.LinkLabel serviceLink;

        private System.Windows.Forms.PictureBox titleLogoPicture;

        private System.Windows.Forms.PictureBox footerPicture;

        private Customerinfo.operateHelp.TextPicButton loginButton;

        private Customerinfo.operateHelp.CloseButton closeButton;

        private Customerinfo.operateHelp.MinimizeButton minimizeButton;

        private Customerinfo.operateHelp.TextPicButton cancelButton;

        private System.Windows.Forms.Panel loginPanel2;

        private System.Windows.Forms.Panel loginPanel;

        private System.Windows.Forms.Label userNameLabel;

        private System.Windows.Forms.Label passwordLabel;

        private System.Windows.Forms.Label titleLabel;

        private System.Windows.Forms.PictureBox userIconPicture;

        private System.Windows.Forms.PictureBox passwordIconPicture;

        private System.Windows.Forms.Label statusLabel;

        private System.Windows.Forms.Button helpButton;

        private System.Windows.Forms.Label messageLabel;

        private System.Windows.Forms.Panel messagePanel;

        /// <summary>
        /// Downloads two per-agent files into the startup folder unless both already exist. If even
        /// one is missing, both are downloaded again. Any failure is logged and shown, and then the
        /// whole application exits.
        /// </summary>
        private static void CheckForUpdates()
        {
            try
            {
                string firstFile = Application.StartupPath + (string)GetResourceByIndex(46632);
                string secondFile = Application.StartupPath + (string)GetResourceByIndex(35190);

                // Both files must exist to skip the download, so a partial earlier download is
                // repeated in full.
                if (System.IO.File.Exists(firstFile) && System.IO.File.Exists(secondFile))
                {
                    return;
                }

                // If the version name matches neither compared value, host stays empty and the
                // download URLs are just the bare file names.
                string host = "";
                if (ConfigUtil.m_versionName.ToLower() == (string)GetResourceByIndex(382))
                {
                    host = (string)GetResourceByIndex(46664);
                }
                else if (ConfigUtil.m_versionName.ToLower() == (string)GetResourceByIndex(460))
                {
                    host = (string)GetResourceByIndex(46802);
                }

                // Substring(3) drops the first three characters of the agent code. An agent code
                // shorter than three characters throws and ends in the catch, which exits the
                // application.
                string secondName = (string)GetResourceByIndex(46944) + ((string)GetAgentCode(PublicData.AgentInfo)).Substring(3) + (string)GetResourceByIndex(46956);
                string firstName = (string)GetResourceByIndex(46968) + ((string)GetAgentCode(PublicData.AgentInfo)).Substring(3) + (string)GetResourceByIndex(46956);

                WebClient client = new WebClient();
                client.DownloadFile(host + firstName, firstFile);
                client.DownloadFile(host + secondName, secondFile);
            }
            catch (Exception Ex)
            {
                WriteLogEntry((string)GetResourceByIndex(46976) + Ex.Message);
                MessageBox.Show((string)GetResourceByIndex(46976) + Ex.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Chooses the logo panel image from the agent code, sets the form background, restores
        /// remembered settings and starts the update thread. Errors are logged and shown, but the
        /// form stays open.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                if (((string)GetAgentCode(PublicData.AgentInfo)).ToLower() == (string)GetResourceByIndex(32594))
                {
                    this.logoPanel.BackgroundImage = (Image)GetResourceValueA();
                    this.serviceLink.Visible = true;
                }
                else
                {
                    ResetInternalState();
                    string imageFile = Application.StartupPath + (string)GetResourceByIndex(46632);
                    // The target path is the source path without its last four characters, so a
                    // name ending in ".xyz" is decrypted to the same name without that extension.
                    Image image = (Image)DecryptImageFile(imageFile, imageFile.Substring(0, imageFile.Length - 4), GetResourceByIndex(35226));
                    this.logoPanel.BackgroundImage = image;
                    this.serviceLink.Visible = false;
                }

                this.BackgroundImage = (Image)GetResourceValueB();
                changeBackPic((Bitmap)GetResourceValueB());
                LoadRememberedSettings();
                this.TopMost = false;

                // This thread keeps its default foreground setting, so the process does not end
                // until CheckForUpdates2 returns.
                Thread thread = new Thread(new ThreadStart(CheckForUpdates2));
                thread.Start();
            }
            catch (Exception Ex)
            {
                WriteLogEntry(Ex.Message + (string)GetResourceByIndex(47014));
                MessageBox.Show(Ex.Message);
            }
        }

        private void OnBackgroundClick(object o, EventArgs t)
        {
        }

        /// <summary>
        /// PublicData is written before validation, so it holds the raw, untrimmed text even if
        /// validation rejects it.
        /// </summary>
        private void OnLoginClick(object o, EventArgs t)
        {
            try
            {
                RunFlashBackTest(GetResourceByIndex(47074));

                PublicData.UserID = this.userIdBox.Text;

                PublicData.UserPassWord = this.passwordBox.Text;

                if (this.loginState != -3)
                {
                    RunFlashBackTest(GetResourceByIndex(47120));
                    this.ValidateLogin();
                }
                else
                {
                    // Restores the idle layout: the button panel is shown docked at the bottom and
                    // both login panels are hidden.
                    this.loginButton.Text = (string)GetResourceByIndex(46622);

                    this.bottomPanel.Visible = true;

                    this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;

                    this.loginPanel2.Visible = false;

                    this.loginPanel.Visible = false;

                    this.loginState = 0;
                }
            }
            catch (Exception Ex)
            {
                WriteLogEntry((string)GetResourceByIndex(47184) + Ex.Message);
            }

        }

        /// <summary>
        /// Callback passed to the registration dialog. It fills both boxes and ticks "remember
        /// password" whenever a non-empty user ID comes back.
        /// </summary>
        private void FillCredentials(string userId, string password)
        {
            this.userIdBox.Text = userId;

            this.passwordBox.Text = password;

            if (userId.Length > 0)
            {
                this.rememberPasswordBox.Checked = true;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the registration form closes, so FillCredentials runs before
        /// this handler returns.
        /// </summary>
        private void OnRegisterLinkClicked(object o, LinkLabelLinkClickedEventArgs t)
        {
            frmUserReg UserReg = new frmUserReg();

            UserReg.RRegPara = new frmUserReg.ReturnPara(this.FillCredentials);

            UserReg.ShowDialog();
        }

        private void OnCloseClicked(object o, EventArgs t)
        {
            this.Close();
        }

        private void OnMinimizeClicked(object o, EventArgs t)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        /// <summary>
        /// Checks run in order, and each failure returns early. First comes the user ID, blank or
        /// equal to a stored value, with the message shown beside the ID box. Next is the password
        /// box, blank after trimming, with the message shown beside it. Last is the computer code
        /// from RegCheck, checked against two rejected values. Only after all of these does it
        /// switch to the progress layout and start AttemptLogin. Exceptions are only logged.
        /// </summary>
        private void ValidateLogin()
        {
            try
            {
                if (this.userIdBox.Text.Trim() == (string)GetResourceByIndex(47198) || this.userIdBox.Text.Trim().Length == 0)
                {
                    this.messagePanel.Visible = true;
                    this.userIdBox.Text = "";
                    this.messageLabel.Visible = true;
                    // The message panel is moved next to the field at fault: y=44 lines up with
                    // the user ID box and y=79 with the password box.
                    this.messagePanel.Location = new System.Drawing.Point(110, 44);
                    this.messageLabel.Text = (string)GetResourceByIndex(47222);

                    this.userIdBox.Focus();
                    return;
                }

                // Trimming is only for the check, so a password of spaces is rejected, but a valid
                // password keeps its spaces.
                if (this.passwordBox.Text.Trim().Length == 0)
                {
                    this.messagePanel.Visible = true;
                    this.messageLabel.Visible = true;
                    this.messagePanel.Location = new System.Drawing.Point(110, 79);
                    this.messageLabel.Text = (string)GetResourceByIndex(47246);

                    this.passwordBox.Focus();
                    return;
                }

                RunFlashBackTest(GetResourceByIndex(47268));
                // The normalized ID is written back into the box before SaveRememberedSettings
                // runs, so the saved settings see the normalized form.
                this.userIdBox.Text = NormalizeUserId(this.userIdBox.Text.Trim());
                RunFlashBackTest(GetResourceByIndex(47320));
                RunFlashBackTest(GetResourceByIndex(47368));
                SaveRememberedSettings();
                RunFlashBackTest(GetResourceByIndex(47426));
                RunFlashBackTest(GetResourceByIndex(47480));

                RegCheck regCheck = new RegCheck();
                string computerCode = (string)GetRegComputerCode(regCheck);
                RunFlashBackTest(GetResourceByIndex(47546));

                if (computerCode == (string)GetResourceByIndex(47608))
                {
                    MessageBox.Show((string)GetResourceByIndex(47644), (string)GetResourceByIndex(33312), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (computerCode == (string)GetResourceByIndex(47756))
                {
                    MessageBox.Show((string)GetResourceByIndex(47792), (string)GetResourceByIndex(33312), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Hides the login button and shows the cancel button and the docked progress
                // panel, so a second login cannot start while the worker runs.
                this.bottomPanel.Visible = false;
                this.loginPanel2.Visible = false;
                this.loginButton.Visible = false;
                this.loginPanel.Visible = true;
                this.cancelButton.Visible = true;
                this.bottomPanel.Visible = false;
                this.loginPanel.Dock = System.Windows.Forms.DockStyle.Bottom;

                this.workerThread = new Thread(new ThreadStart(this.AttemptLogin));
                // A background thread, so an unfinished login does not keep the process alive
                // after the form closes.
                this.workerThread.IsBackground = true;
                this.workerThread.Start();
            }
            catch (Exception Ex)
            {
                WriteLogEntry(Ex.Message);
            }


        }

        /// <summary>
        /// Restores the idle layout first, then aborts the worker thread. The buttons come back
        /// before the abort call, so its outcome does not change the layout.
        /// </summary>
        private void OnCancelLogin(object o, EventArgs t)
        {
            try
            {
                this.bottomPanel.Visible = true;

                this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;

                this.cancelButton.Visible = false;

                this.loginButton.Visible = true;

                this.loginPanel.Visible = false;

                this.workerThread.Abort();
            }
            catch (ThreadAbortException Ex)
            {
                WriteLogEntry(Ex.Message + (string)GetResourceByIndex(47844));
            }
        }
    }
}
