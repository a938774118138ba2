/*
 * The login window's designer part: constructor, controls and event wiring (as frmLogin.ControlWrappers.cs's
 * Attach* helpers show: Load, FormClosing, VisibleChanged, LinkClicked, KeyDown, Leave,
 * CheckedChanged, MouseUp, TextPicButton.Click), and the handler that acts on loginState once
 * AttemptLogin has hidden the progress panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmLogin
    {
        /// <summary>The update configuration file that CheckForUpdates2 reads.</summary>
        private string updateConfigPath;

        /// <summary>The server's tip from the last refused login.</summary>
        private string loginTip;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>User IDs are compared without surrounding blanks.</summary>
        private static string NormalizeUserId(string userId)
        {
            return userId.Trim();
        }

        private static void ResetInternalState()
        {
        }

        /// <summary>
        /// Runs when AttemptLogin's finally hides the progress panel: 1 opens the main window, -4
        /// ends the program, any refusal shows the server's tip with the login button as "back".
        /// </summary>
        private void OnLoginPanelVisibleChanged(object sender, EventArgs e)
        {
            if (this.loginPanel.Visible)
                return;
            this.cancelButton.Visible = false;
            this.loginButton.Visible = true;
            this.bottomPanel.Visible = true;
            this.bottomPanel.Dock = DockStyle.Bottom;
            switch (this.loginState)
            {
                case 1:
                    this.Hide();
                    new frmCsMain().Show();
                    break;
                case -4:
                    Application.Exit();
                    break;
                case -3:
                case -1:
                    this.loginState = -3;
                    this.statusLabel.Text = string.IsNullOrEmpty(this.loginTip) ? "登录未通过" : this.loginTip;
                    this.loginPanel2.Visible = true;
                    this.loginButton.Text = "返回";
                    break;
            }
        }

        private void OnPasswordKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.loginButton.Visible)
                this.OnLoginClick(sender, e);
        }

        private void OnInputLeave(object sender, EventArgs e)
        {
            this.messagePanel.Visible = false;
        }

        /// <summary>Auto-login needs a remembered password.</summary>
        private void OnAutoLoginCheckedChanged(object sender, EventArgs e)
        {
            if (this.autoLoginBox.Checked)
                this.rememberPasswordBox.Checked = true;
        }

        private void OnRememberCheckedChanged(object sender, EventArgs e)
        {
            if (!this.rememberPasswordBox.Checked)
                this.autoLoginBox.Checked = false;
        }

        private void OnLogoMouseDown(object sender, MouseEventArgs e)
        {
            this.topBlnMoving = e.Button == MouseButtons.Left;
            this.dragOffsetX = e.X;
            this.dragOffsetY = e.Y;
        }

        private void OnLogoMouseMove(object sender, MouseEventArgs e)
        {
            if (this.topBlnMoving)
                this.Location = new Point(this.Left + e.X - this.dragOffsetX, this.Top + e.Y - this.dragOffsetY);
        }

        private void OnLogoMouseUp(object sender, MouseEventArgs e)
        {
            this.topBlnMoving = false;
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            this.registerLink.LinkVisited = false;
            this.messagePanel.Visible = false;
            this.userIdBox.Focus();
        }

        private void OnServiceLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(PublicData.AgentInfo.SoftWeb))
                System.Diagnostics.Process.Start(PublicData.AgentInfo.SoftWeb);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.workerThread != null && this.workerThread.IsAlive)
                this.workerThread.Abort();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logoPanel = new Panel();
            this.titleLogoPicture = new PictureBox();
            this.titleLabel = new Label();
            this.closeButton = new CloseButton();
            this.minimizeButton = new MinimizeButton();
            this.contentPanel = new Panel();
            this.userIconPicture = new PictureBox();
            this.userNameLabel = new Label();
            this.userIdBox = new TextBox();
            this.passwordIconPicture = new PictureBox();
            this.passwordLabel = new Label();
            this.passwordBox = new TextBox();
            this.rememberPasswordBox = new CheckBox();
            this.autoLoginBox = new CheckBox();
            this.registerLink = new LinkLabel();
            this.serviceLink = new LinkLabel();
            this.messagePanel = new Panel();
            this.messageLabel = new Label();
            this.bottomPanel = new Panel();
            this.loginButton = new TextPicButton();
            this.helpButton = new Button();
            this.loginPanel = new Panel();
            this.footerPicture = new PictureBox();
            this.cancelButton = new TextPicButton();
            this.loginPanel2 = new Panel();
            this.statusLabel = new Label();
            this.logoPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.loginPanel.SuspendLayout();
            this.loginPanel2.SuspendLayout();
            this.SuspendLayout();

            this.logoPanel.BackColor = Color.Transparent;
            this.logoPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.logoPanel.Dock = DockStyle.Top;
            this.logoPanel.Size = new Size(400, 90);
            this.logoPanel.Name = "logoPanel";
            this.logoPanel.Controls.Add(this.titleLogoPicture);
            this.logoPanel.Controls.Add(this.titleLabel);
            this.logoPanel.Controls.Add(this.minimizeButton);
            this.logoPanel.Controls.Add(this.closeButton);
            this.logoPanel.MouseDown += new MouseEventHandler(this.OnLogoMouseDown);
            this.logoPanel.MouseMove += new MouseEventHandler(this.OnLogoMouseMove);
            AttachMouseUpHandler(this.logoPanel, new MouseEventHandler(this.OnLogoMouseUp));

            this.titleLogoPicture.Location = new Point(8, 6);
            this.titleLogoPicture.Size = new Size(20, 20);
            this.titleLogoPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.titleLogoPicture.Image = (Image)GetThirdResourceObject();
            this.titleLogoPicture.Name = "titleLogoPicture";

            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = Color.Transparent;
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(32, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = ConfigUtil.m_ProdName;

            this.minimizeButton.Location = new Point(343, 0);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Click += new EventHandler(this.OnMinimizeClicked);
            this.closeButton.Location = new Point(371, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new EventHandler(this.OnCloseClicked);

            this.contentPanel.BackColor = Color.Transparent;
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Controls.Add(this.messagePanel);
            this.contentPanel.Controls.Add(this.userIconPicture);
            this.contentPanel.Controls.Add(this.userNameLabel);
            this.contentPanel.Controls.Add(this.userIdBox);
            this.contentPanel.Controls.Add(this.passwordIconPicture);
            this.contentPanel.Controls.Add(this.passwordLabel);
            this.contentPanel.Controls.Add(this.passwordBox);
            this.contentPanel.Controls.Add(this.rememberPasswordBox);
            this.contentPanel.Controls.Add(this.autoLoginBox);
            this.contentPanel.Controls.Add(this.registerLink);
            this.contentPanel.Controls.Add(this.serviceLink);

            this.userIconPicture.Image = (Image)GetFourthResourceObject();
            this.userIconPicture.Location = new Point(40, 12);
            this.userIconPicture.Size = new Size(20, 20);
            this.userIconPicture.Name = "userIconPicture";
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new Point(64, 15);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Text = "账号";
            this.userIdBox.Location = new Point(110, 12);
            this.userIdBox.Size = new Size(200, 21);
            this.userIdBox.MaxLength = 50;
            this.userIdBox.Name = "userIdBox";
            this.userIdBox.TabIndex = 0;
            AttachLeaveHandler(this.userIdBox, new EventHandler(this.OnInputLeave));

            this.passwordIconPicture.Image = (Image)GetFifthResourceObject();
            this.passwordIconPicture.Location = new Point(40, 47);
            this.passwordIconPicture.Size = new Size(20, 20);
            this.passwordIconPicture.Name = "passwordIconPicture";
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(64, 50);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "密码";
            this.passwordBox.Location = new Point(110, 47);
            this.passwordBox.Size = new Size(200, 21);
            this.passwordBox.MaxLength = 50;
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.TabIndex = 1;
            AttachKeyDownHandler(this.passwordBox, new KeyEventHandler(this.OnPasswordKeyDown));
            AttachLeaveHandler(this.passwordBox, new EventHandler(this.OnInputLeave));

            this.rememberPasswordBox.AutoSize = true;
            this.rememberPasswordBox.BackColor = Color.Transparent;
            this.rememberPasswordBox.Location = new Point(110, 80);
            this.rememberPasswordBox.Name = "rememberPasswordBox";
            this.rememberPasswordBox.Text = "记住密码";
            this.rememberPasswordBox.TabIndex = 2;
            AttachCheckedChangedHandler(this.rememberPasswordBox, new EventHandler(this.OnRememberCheckedChanged));
            this.autoLoginBox.AutoSize = true;
            this.autoLoginBox.BackColor = Color.Transparent;
            this.autoLoginBox.Location = new Point(210, 80);
            this.autoLoginBox.Name = "autoLoginBox";
            this.autoLoginBox.Text = "自动登录";
            this.autoLoginBox.TabIndex = 3;
            AttachCheckedChangedHandler(this.autoLoginBox, new EventHandler(this.OnAutoLoginCheckedChanged));

            this.registerLink.AutoSize = true;
            this.registerLink.Location = new Point(318, 15);
            this.registerLink.Name = "registerLink";
            this.registerLink.Text = "注册账号";
            AttachLinkClickedHandler(this.registerLink, new LinkLabelLinkClickedEventHandler(this.OnRegisterLinkClicked));
            this.serviceLink.AutoSize = true;
            this.serviceLink.Location = new Point(318, 50);
            this.serviceLink.Name = "serviceLink";
            this.serviceLink.Text = "客服";
            this.serviceLink.Visible = false;
            this.serviceLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnServiceLinkClicked);

            this.messagePanel.BackColor = Color.LightYellow;
            this.messagePanel.Location = new Point(110, 44);
            this.messagePanel.Size = new Size(200, 24);
            this.messagePanel.Name = "messagePanel";
            this.messagePanel.Visible = false;
            this.messagePanel.Controls.Add(this.messageLabel);
            this.messageLabel.Dock = DockStyle.Fill;
            this.messageLabel.ForeColor = Color.Red;
            this.messageLabel.Name = "messageLabel";

            this.bottomPanel.BackColor = Color.Transparent;
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Size = new Size(400, 50);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Controls.Add(this.loginButton);
            this.bottomPanel.Controls.Add(this.helpButton);
            this.loginButton.Location = new Point(148, 8);
            this.loginButton.Size = new Size(105, 33);
            this.loginButton.Name = "loginButton";
            this.loginButton.Text = "登录";
            AttachTextPicButtonClickHandler(this.loginButton, new EventHandler(this.OnLoginClick));
            this.helpButton.Location = new Point(340, 14);
            this.helpButton.Size = new Size(50, 23);
            this.helpButton.Name = "helpButton";
            this.helpButton.Text = "?";
            this.helpButton.Click += new EventHandler(this.OnHelpClick);

            this.loginPanel.BackColor = Color.Transparent;
            this.loginPanel.Size = new Size(400, 50);
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.Visible = false;
            this.loginPanel.Controls.Add(this.footerPicture);
            this.loginPanel.Controls.Add(this.cancelButton);
            AttachVisibleChangedHandler(this.loginPanel, new EventHandler(this.OnLoginPanelVisibleChanged));
            this.footerPicture.Image = (Image)GetSixthResourceObject();
            this.footerPicture.Location = new Point(110, 15);
            this.footerPicture.Size = new Size(20, 20);
            this.footerPicture.Name = "footerPicture";
            this.cancelButton.Location = new Point(148, 8);
            this.cancelButton.Size = new Size(105, 33);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "取消";
            this.cancelButton.Visible = false;
            AttachTextPicButtonClickHandler(this.cancelButton, new EventHandler(this.OnCancelLogin));

            this.loginPanel2.BackColor = Color.Transparent;
            this.loginPanel2.Dock = DockStyle.Bottom;
            this.loginPanel2.Size = new Size(400, 30);
            this.loginPanel2.Name = "loginPanel2";
            this.loginPanel2.Visible = false;
            this.loginPanel2.Controls.Add(this.statusLabel);
            this.statusLabel.Dock = DockStyle.Fill;
            this.statusLabel.ForeColor = Color.Red;
            this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.statusLabel.Name = "statusLabel";

            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.loginPanel2);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.loginPanel);
            this.Controls.Add(this.logoPanel);
            SetIcon3(this, GetNinthResourceObject());
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ConfigUtil.m_ProdName;
            AttachLoadHandler(this, new EventHandler(this.frmLogin_Load));
            AttachFormClosingHandler(this, new FormClosingEventHandler(this.OnFormClosing));
            this.logoPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.loginPanel.ResumeLayout(false);
            this.loginPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
