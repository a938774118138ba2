/*
 * Drives the password-change dialog. On load it fills the read-only account box from the shared
 * user ID, and it closes at once for one account that is matched against a decrypted string. The
 * confirm button checks the field lengths and that the last two entries match, shows a busy
 * picture and disables itself, then calls UserValidator.ChangePassword. On success the entered
 * password is written to PublicData.UserPassWord for the next login and the form closes. In either
 * outcome the service's tip message is shown when IsTip is 1.
 */
using Customerinfo.Properties;
using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;
using App.Security;

using System;
using System.Windows.Forms;
using System.Drawing;


namespace Customerinfo
{
    /// <summary>
    /// frmChangePassword 的摘要说明。
    /// </summary>
    public class frmChangePassword : FormBase
    {
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, and Dispose releases it only
        /// when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked title strip at the top of the form. It hosts closeButton and shows the form
        /// caption, which is copied into it on load.
        /// </summary>
        private Customerinfo.operateHelp.TitlePanel titlePanel;
        /// <summary>
        /// Control in the title strip whose click closes the dialog without any service call.
        /// </summary>
        private Customerinfo.operateHelp.CloseButton closeButton;
        private System.Windows.Forms.GroupBox groupBox;
        /// <summary>
        /// One of four red "*" labels at x=249, one beside each entry row. This one sits on the
        /// account row at y=51.
        /// </summary>
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNewmark;
        private System.Windows.Forms.Label lblPassword;
        /// <summary>
        /// Second password box, placed by position beside the "确认密码" label. Its text is compared
        /// with txtPasswordRestored and sent to the service, and it is also the value stored in
        /// PublicData.UserPassWord on success.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword;
        /// <summary>
        /// Third password box. In code it is used only in the equality check against txtPassword.
        /// </summary>
        private System.Windows.Forms.TextBox txtPasswordRestored;
        /// <summary>
        /// Holds the signed-in user ID; the box is disabled, so the user can see it but cannot edit
        /// it.
        /// </summary>
        private System.Windows.Forms.TextBox txtNewmark;
        /// <summary>
        /// First password box, placed by position beside the "新的密码" label. It must hold at least 6
        /// characters and is sent as the fourth service argument, but no check compares it with the
        /// other boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Cancel button. Its Click is wired to button2_Click.
        /// </summary>
        private Customerinfo.operateHelp.TextPicButton textPicButton1;
        /// <summary>
        /// Confirm button. Its Click is wired to button1_Click, which disables it while a request
        /// runs.
        /// </summary>
        private Customerinfo.operateHelp.TextPicButton textPicButton2;
        private System.Windows.Forms.Label lblTxtName;
        private System.Windows.Forms.Label lblTxtPassword;
        private System.Windows.Forms.Label lblTxtNewmark;
        /// <summary>
        /// Label on the third password row, to the left of txtPasswordRestored.
        /// </summary>
        private System.Windows.Forms.Label lblTxtPasswordRestored;
        /// <summary>
        /// Picture that is visible only while a change request is running; the finally block in
        /// button1_Click hides it again.
        /// </summary>
        private System.Windows.Forms.PictureBox lblJinXingZhong;

        private void frmChangePassword_Load(object sender, System.EventArgs e)
        {
            // Reassigns the same background resource that InitializeComponent already sets.
            this.BackgroundImage = Customerinfo.Properties.Resources.vRCF4YxtVw;
            // Copies the form caption, set in InitializeComponent, into the custom title strip.
            this.titlePanel.Text = this.Text;
            // Reads the shared user ID on every load, so the box shows whoever is signed in when
            // the dialog opens.
            this.txtNewmark.Text = operateHelp.PublicData.UserID;

            // Lower-casing the ID makes the match case-insensitive, so an ID that differs only in
            // letter case is refused too; the dialog closes right after the message.
            if (this.txtNewmark.Text.ToLower() == CryptoUtil.DecryptString(33256))
            {
                MessageBox.Show(CryptoUtil.DecryptString(33268), "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        private void closeButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to textPicButton1; closes the dialog without sending anything.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确定修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Validation sits inside the try as well, so even an early return passes through
            // finally. Finally then hides the busy picture and enables the confirm button, which
            // are already in that state at that point.
            try
            {
                #region 参数验证

                // Checks run in order and stop at the first failure. The account box needs at
                // least 2 characters and the two password boxes at least 6, so a 5-character entry
                // such as "abcde" fails the second check and returns before any service call.
                if (this.txtNewmark.Text == "" || this.txtNewmark.Text.Length < 2)
                {
                    MessageBox.Show("原始密码长度不能小于2位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Each failed check returns with every box left as typed, so the user can
                    // correct the one field and click again.
                    return;
                }
                if (this.txtName.Text == "" || this.txtName.Text.Length < 6)
                {
                    MessageBox.Show("新密码长度不能小于6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (this.txtPassword.Text == "" || this.txtPassword.Text.Length < 6)
                {
                    MessageBox.Show("确认新密码长度不能小于6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Only these two boxes are compared with each other; each one has a MaxLength of
                // 16.
                if (this.txtPassword.Text != this.txtPasswordRestored.Text)
                {
                    MessageBox.Show("两次新密码输入不相同，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                #endregion

                // Disabling the confirm button prevents a second click until the finally block
                // enables it again.
                this.lblJinXingZhong.Visible = true;
                this.textPicButton2.Enabled = false;

                // A new validator is created on each click, and nothing from it is kept between
                // clicks.
                UserValidator usv = new UserValidator();
                // Passes, in this order: an empty first argument, the software code, the account
                // box text and the two entered passwords.
                Entity_Validator et = usv.ChangePassword("", operateHelp.PublicData.SoftCode, this.txtNewmark.Text, this.txtName.Text, this.txtPassword.Text);

                // An IsSuccess of 1 stores the password and closes the dialog; 0 leaves it open
                // for another try; any other value changes nothing.
                switch (et.IsSuccess)
                {
                    case 1:
                        {
                            if (et.IsTip == 1)
                            {
                                MessageBox.Show(et.TipMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                            }
                            //为登录页面赋值
                            operateHelp.PublicData.UserPassWord = this.txtPassword.Text;
                            // Close runs only after the password has been stored, so code that
                            // reads PublicData after the dialog ends sees the new value.
                            this.Close();
                            break;
                        }
                    // On 0 the dialog stays open and no box is cleared.
                    case 0:
                        {
                            if (et.IsTip == 1)
                            {
                                MessageBox.Show(et.TipMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to a fixed prefix. PublicData.UserPassWord is not
                // changed on this path, because the assignment only happens after a successful
                // call.
                MessageBox.Show("修改密码失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every path, including exceptions, which the catch reports to the user
                // in a message.
                this.lblJinXingZhong.Visible = false;
                this.textPicButton2.Enabled = true;
            }
        }

        #region InitializeComponent

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.titlePanel = new Customerinfo.operateHelp.TitlePanel();
            this.closeButton = new Customerinfo.operateHelp.CloseButton();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.lblTxtPasswordRestored = new System.Windows.Forms.Label();
            this.lblTxtNewmark = new System.Windows.Forms.Label();
            this.lblTxtPassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblNewmark = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblProvince = new System.Windows.Forms.Label();
            this.lblTxtName = new System.Windows.Forms.Label();
            this.txtPasswordRestored = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtNewmark = new System.Windows.Forms.TextBox();
            this.textPicButton1 = new Customerinfo.operateHelp.TextPicButton();
            this.textPicButton2 = new Customerinfo.operateHelp.TextPicButton();
            this.lblJinXingZhong = new System.Windows.Forms.PictureBox();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblJinXingZhong)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::Customerinfo.Properties.Resources.vPvZP2vNxA;
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(380, 30);
            this.titlePanel.TabIndex = 2;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Location = new System.Drawing.Point(351, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(29, 17);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // groupBox
            // 
            this.groupBox.BackColor = System.Drawing.Color.White;
            this.groupBox.Controls.Add(this.lblTxtPasswordRestored);
            this.groupBox.Controls.Add(this.lblTxtNewmark);
            this.groupBox.Controls.Add(this.lblTxtPassword);
            this.groupBox.Controls.Add(this.lblPassword);
            this.groupBox.Controls.Add(this.lblNewmark);
            this.groupBox.Controls.Add(this.lblName);
            this.groupBox.Controls.Add(this.lblProvince);
            this.groupBox.Controls.Add(this.lblTxtName);
            this.groupBox.Controls.Add(this.txtPasswordRestored);
            this.groupBox.Controls.Add(this.txtPassword);
            this.groupBox.Controls.Add(this.txtName);
            this.groupBox.Controls.Add(this.txtNewmark);
            this.groupBox.Location = new System.Drawing.Point(31, 42);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(321, 265);
            this.groupBox.TabIndex = 19;
            this.groupBox.TabStop = false;
            // 
            // lblTxtPasswordRestored
            // 
            this.lblTxtPasswordRestored.AutoSize = true;
            this.lblTxtPasswordRestored.Location = new System.Drawing.Point(30, 201);
            this.lblTxtPasswordRestored.Name = "lblTxtPasswordRestored";
            this.lblTxtPasswordRestored.Size = new System.Drawing.Size(77, 12);
            this.lblTxtPasswordRestored.TabIndex = 1;
            this.lblTxtPasswordRestored.Text = "注：带红";
            // 
            // lblTxtNewmark
            // 
            this.lblTxtNewmark.AutoSize = true;
            this.lblTxtNewmark.Location = new System.Drawing.Point(54, 151);
            this.lblTxtNewmark.Name = "lblTxtNewmark";
            this.lblTxtNewmark.Size = new System.Drawing.Size(53, 12);
            this.lblTxtNewmark.TabIndex = 1;
            this.lblTxtNewmark.Text = "确认密码";
            // 
            // lblTxtPassword
            // 
            this.lblTxtPassword.AutoSize = true;
            this.lblTxtPassword.Location = new System.Drawing.Point(42, 101);
            this.lblTxtPassword.Name = "lblTxtPassword";
            this.lblTxtPassword.Size = new System.Drawing.Size(65, 12);
            this.lblTxtPassword.TabIndex = 1;
            this.lblTxtPassword.Text = "新的密码";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = System.Drawing.Color.Red;
            this.lblPassword.Location = new System.Drawing.Point(249, 201);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(11, 12);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "*";
            // 
            // lblNewmark
            // 
            this.lblNewmark.AutoSize = true;
            this.lblNewmark.ForeColor = System.Drawing.Color.Red;
            this.lblNewmark.Location = new System.Drawing.Point(249, 151);
            this.lblNewmark.Name = "lblNewmark";
            this.lblNewmark.Size = new System.Drawing.Size(11, 12);
            this.lblNewmark.TabIndex = 1;
            this.lblNewmark.Text = "*";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.Red;
            this.lblName.Location = new System.Drawing.Point(249, 101);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(11, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "*";
            // 
            // lblProvince
            // 
            this.lblProvince.AutoSize = true;
            this.lblProvince.ForeColor = System.Drawing.Color.Red;
            this.lblProvince.Location = new System.Drawing.Point(249, 51);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(11, 12);
            this.lblProvince.TabIndex = 1;
            this.lblProvince.Text = "*";
            // 
            // lblTxtName
            // 
            this.lblTxtName.AutoSize = true;
            this.lblTxtName.Location = new System.Drawing.Point(54, 51);
            this.lblTxtName.Name = "lblTxtName";
            this.lblTxtName.Size = new System.Drawing.Size(53, 12);
            this.lblTxtName.TabIndex = 1;
            this.lblTxtName.Text = "原始密码";
            // 
            // txtPasswordRestored
            // 
            this.txtPasswordRestored.Location = new System.Drawing.Point(113, 197);
            this.txtPasswordRestored.MaxLength = 16;
            this.txtPasswordRestored.Name = "txtPasswordRestored";
            this.txtPasswordRestored.PasswordChar = '●';
            this.txtPasswordRestored.Size = new System.Drawing.Size(130, 21);
            this.txtPasswordRestored.TabIndex = 16;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(113, 147);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(130, 21);
            this.txtPassword.TabIndex = 10;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(113, 97);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '●';
            this.txtName.Size = new System.Drawing.Size(130, 21);
            this.txtName.TabIndex = 5;
            // 
            // txtNewmark
            // 
            this.txtNewmark.Enabled = false;
            this.txtNewmark.Location = new System.Drawing.Point(113, 47);
            this.txtNewmark.Name = "txtNewmark";
            this.txtNewmark.Size = new System.Drawing.Size(130, 21);
            this.txtNewmark.TabIndex = 0;
            // 
            // textPicButton1
            // 
            this.textPicButton1.BackColor = System.Drawing.Color.Transparent;
            this.textPicButton1.BackgroundImage = global::Customerinfo.Properties.Resources.SNXZVpNio7;
            this.textPicButton1.Location = new System.Drawing.Point(201, 338);
            this.textPicButton1.Name = "textPicButton1";
            this.textPicButton1.Size = new System.Drawing.Size(55, 22);
            this.textPicButton1.TabIndex = 26;
            this.textPicButton1.Click += new System.EventHandler(this.button2_Click);
            // 
            // textPicButton2
            // 
            this.textPicButton2.BackColor = System.Drawing.Color.Transparent;
            this.textPicButton2.BackgroundImage = global::Customerinfo.Properties.Resources.SNXZVpNio7;
            this.textPicButton2.Location = new System.Drawing.Point(124, 338);
            this.textPicButton2.Name = "textPicButton2";
            this.textPicButton2.Size = new System.Drawing.Size(55, 22);
            this.textPicButton2.TabIndex = 20;
            this.textPicButton2.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblJinXingZhong
            // 
            this.lblJinXingZhong.Image = global::Customerinfo.Properties.Resources.PvbU494m4I;
            this.lblJinXingZhong.Location = new System.Drawing.Point(68, 328);
            this.lblJinXingZhong.Name = "lblJinXingZhong";
            this.lblJinXingZhong.Size = new System.Drawing.Size(36, 35);
            this.lblJinXingZhong.TabIndex = 20;
            this.lblJinXingZhong.TabStop = false;
            this.lblJinXingZhong.Visible = false;
            // 
            // frmChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.vRCF4YxtVw;
            this.ClientSize = new System.Drawing.Size(382, 400);
            this.Controls.Add(this.lblJinXingZhong);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.textPicButton1);
            this.Controls.Add(this.textPicButton2);
            this.Controls.Add(this.titlePanel);
            this.Icon = global::Customerinfo.Properties.Resources.TwQcTDSigL;
            this.Name = "frmChangePassword";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "创建免费账号";
            this.Load += new System.EventHandler(this.frmChangePassword_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblJinXingZhong)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit dispose; the base form then
            // releases its own resources.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
