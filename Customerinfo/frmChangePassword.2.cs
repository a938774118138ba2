/*
 * Shows the signed-in user's ID and lets them change their password. On load, the form puts
 * PublicData.UserID into a disabled box and closes at once if that ID matches a resource string.
 * Clicking OK runs the entry checks in order and stops at the first one that fails. If all pass,
 * it shows a busy picture, disables OK and calls UserValidator.ChangePassword. The result's
 * IsSuccess and IsTip fields decide which message appears and whether PublicData.UserPassWord is
 * updated and the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using Customerinfo.Properties;

namespace Customerinfo
{
    public class frmChangePassword : FormBase
    {
        private IContainer components;
        private TitlePanel tpTitle;
        private CloseButton cbClose;
        private GroupBox gbMain;
        private Label label3;
        private Label label4;
        private Label label1;
        private Label lblUserIDTip;
        private TextBox txtTrueWord;
        private TextBox txtUserPassWord;
        private TextBox txtOldPassword;
        private TextBox txtUserID;
        private TextPicButton tbCancel;
        private TextPicButton tpbOK;
        private Label label6;
        private Label lblOldPasswordTip;
        private Label lblPasswordTip;
        private Label label5;
        private PictureBox picPassword;

        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void tbChangePassword_Load(object o, System.EventArgs t)
        {
            this.BackgroundImage = (Image)Resources.te6lwGEu9O();
            this.tpTitle.Text = this.Text;
            this.txtUserID.Text = PublicData.UserID;
            // Only the ID is lowercased before comparing. An ID that differs from the resource
            // string only in case still matches, but the resource string itself is used exactly as
            // returned.
            if (this.txtUserID.Text.ToLower() == GetResourceString(33256))
            {
                MessageBox.Show(GetResourceString(33268), Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                this.Close();
            }
        }

        private void btnChange_Click(object o, System.EventArgs t)
        {
            try
            {
                // txtUserID is disabled and filled from PublicData.UserID, so in practice this
                // rejects an ID shorter than two characters, such as "a".
                if (( "" == this.txtUserID.Text ) || this.txtUserID.Text.Length < 2)
                {
                    MessageBox.Show(Resources.PasswordTipLenth, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Old and new passwords need at least 6 characters, and their boxes cap input at
                // 16, so accepted lengths run from 6 to 16. For example, a 5-character "abc12"
                // stops here.
                if (("" == this.txtOldPassword.Text) || this.txtOldPassword.Text.Length < 6)
                {
                    MessageBox.Show(Resources.PasswordTrueTipLenth, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (("" == this.txtUserPassWord.Text) || this.txtUserPassWord.Text.Length < 6)
                {
                    MessageBox.Show(Resources.PasswordNewTipLenth, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The comparison is ordinal, so case counts. The confirmation is not
                // length-checked itself, but it passes only if it equals the already-checked new
                // password.
                if (this.txtUserPassWord.Text != this.txtTrueWord.Text)
                {
                    MessageBox.Show(Resources.PasswordTwiceSame, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The busy picture and disabled OK stay in place only while the call runs. The
                // finally block restores both on every path, including after Close on success.
                this.picPassword.Visible = true;
                this.tpbOK.Enabled = false;
                this.Refresh();
                UserValidator userValidator = new UserValidator();
                // Passes the connection string from the resource manager, the soft code, the ID,
                // the old password and the new password, in that order.
                Entity_Validator entity_Validator = userValidator.ChangePassword(Resources.ResourceManager.GetString("SearchEngineConnectionString"), PublicData.SoftCode, this.txtUserID.Text, this.txtOldPassword.Text, this.txtUserPassWord.Text);
                // A result of 0 shows the optional tip and leaves the form open for another try. A
                // result of 1 also stores the new password and closes. Any other value does
                // nothing.
                switch (entity_Validator.IsSuccess)
                {
                    case 0:
                        if (entity_Validator.IsTip == 1)
                        {
                            MessageBox.Show(entity_Validator.TipMessage, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        }
                        break;
                    case 1:
                        if (entity_Validator.IsTip == 1)
                        {
                            MessageBox.Show(entity_Validator.TipMessage, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                        }
                        PublicData.UserPassWord = this.txtUserPassWord.Text;
                        this.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.TipCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                 this.picPassword.Visible = false;
                  this.tpbOK.Enabled = true;
            }
        }

        private void tbClose_Click(object o, System.EventArgs t)
        {
            this.Close();
        }

        private void label2_Click(object o, System.EventArgs t)
        {
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control name and caption in InitializeComponent is looked up through this by
        /// numeric id.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return global::Resources2.StringTable.qtFW5IfTa6(id);
        }

        /// <summary>
        /// Wires cbClose to label2_Click, tbCancel to tbClose_Click, tpbOK to btnChange_Click and
        /// Load to tbChangePassword_Load. picPassword starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
			this.Icon = (System.Drawing.Icon)Resources.lylljBKwEg();
			this.tpTitle = new Customerinfo.operateHelp.TitlePanel();
			this.cbClose = new Customerinfo.operateHelp.CloseButton();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblOldPasswordTip = new System.Windows.Forms.Label();
			this.lblPasswordTip = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblUserIDTip = new System.Windows.Forms.Label();
			this.txtTrueWord = new System.Windows.Forms.TextBox();
			this.txtUserPassWord = new System.Windows.Forms.TextBox();
			this.txtOldPassword = new System.Windows.Forms.TextBox();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.tbCancel = new Customerinfo.operateHelp.TextPicButton();
			this.tpbOK = new Customerinfo.operateHelp.TextPicButton();
			this.picPassword = new System.Windows.Forms.PictureBox();
			this.tpTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbClose)).BeginInit();
			this.gbMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPassword)).BeginInit();
			this.SuspendLayout();
			this.tpTitle.BackgroundImage = (System.Drawing.Image)Resources.nnt0VvLgYb();
			this.tpTitle.Controls.Add(this.cbClose);
			this.tpTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.tpTitle.Location = new System.Drawing.Point(1, 1);
			this.tpTitle.Name = GetResourceString(32692);
			this.tpTitle.Size = new System.Drawing.Size(380, 30);
			this.tpTitle.TabIndex = 2;
			this.cbClose.BackColor = System.Drawing.Color.Transparent;
			this.cbClose.Location = new System.Drawing.Point(351, 0);
			this.cbClose.Name = GetResourceString(32724);
			this.cbClose.Size = new System.Drawing.Size(29, 17);
			this.cbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.cbClose.TabIndex = 0;
			this.cbClose.TabStop = false;
			this.cbClose.Click += new System.EventHandler(this.label2_Click);
			this.gbMain.BackColor = System.Drawing.Color.White;
			this.gbMain.Controls.Add(this.label3);
			this.gbMain.Controls.Add(this.label4);
			this.gbMain.Controls.Add(this.label1);
			this.gbMain.Controls.Add(this.label6);
			this.gbMain.Controls.Add(this.lblOldPasswordTip);
			this.gbMain.Controls.Add(this.lblPasswordTip);
			this.gbMain.Controls.Add(this.label5);
			this.gbMain.Controls.Add(this.lblUserIDTip);
			this.gbMain.Controls.Add(this.txtTrueWord);
			this.gbMain.Controls.Add(this.txtUserPassWord);
			this.gbMain.Controls.Add(this.txtOldPassword);
			this.gbMain.Controls.Add(this.txtUserID);
			this.gbMain.Location = new System.Drawing.Point(31, 42);
			this.gbMain.Name = GetResourceString(33516);
			this.gbMain.Size = new System.Drawing.Size(321, 265);
			this.gbMain.TabIndex = 19;
			this.gbMain.TabStop = false;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 201);
			this.label3.Name = GetResourceString(33538);
			this.label3.Size = new System.Drawing.Size(77, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = GetResourceString(33554);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(54, 151);
			this.label4.Name = GetResourceString(33570);
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = GetResourceString(33586);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(42, 101);
			this.label1.Name = GetResourceString(33598);
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = GetResourceString(33614);
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(249, 201);
			this.label6.Name = GetResourceString(33628);
			this.label6.Size = new System.Drawing.Size(11, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = GetResourceString(33644);
			this.lblOldPasswordTip.AutoSize = true;
			this.lblOldPasswordTip.ForeColor = System.Drawing.Color.Red;
			this.lblOldPasswordTip.Location = new System.Drawing.Point(249, 151);
			this.lblOldPasswordTip.Name = GetResourceString(33650);
			this.lblOldPasswordTip.Size = new System.Drawing.Size(11, 12);
			this.lblOldPasswordTip.TabIndex = 1;
			this.lblOldPasswordTip.Text = GetResourceString(33644);
			this.lblPasswordTip.AutoSize = true;
			this.lblPasswordTip.ForeColor = System.Drawing.Color.Red;
			this.lblPasswordTip.Location = new System.Drawing.Point(249, 101);
			this.lblPasswordTip.Name = GetResourceString(33666);
			this.lblPasswordTip.Size = new System.Drawing.Size(11, 12);
			this.lblPasswordTip.TabIndex = 1;
			this.lblPasswordTip.Text = GetResourceString(33644);
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(249, 51);
			this.label5.Name = GetResourceString(33682);
			this.label5.Size = new System.Drawing.Size(11, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = GetResourceString(33644);
			this.lblUserIDTip.AutoSize = true;
			this.lblUserIDTip.Location = new System.Drawing.Point(54, 51);
			this.lblUserIDTip.Name = GetResourceString(33698);
			this.lblUserIDTip.Size = new System.Drawing.Size(53, 12);
			this.lblUserIDTip.TabIndex = 1;
			this.lblUserIDTip.Text = GetResourceString(33714);
			this.txtTrueWord.Location = new System.Drawing.Point(113, 197);
			this.txtTrueWord.MaxLength = 16;
			this.txtTrueWord.Name = GetResourceString(33726);
			this.txtTrueWord.PasswordChar = '●';
			this.txtTrueWord.Size = new System.Drawing.Size(130, 21);
			this.txtTrueWord.TabIndex = 16;
			this.txtUserPassWord.Location = new System.Drawing.Point(113, 147);
			this.txtUserPassWord.MaxLength = 16;
			this.txtUserPassWord.Name = GetResourceString(33752);
			this.txtUserPassWord.PasswordChar = '●';
			this.txtUserPassWord.Size = new System.Drawing.Size(130, 21);
			this.txtUserPassWord.TabIndex = 10;
			this.txtOldPassword.Location = new System.Drawing.Point(113, 97);
			this.txtOldPassword.MaxLength = 16;
			this.txtOldPassword.Name = GetResourceString(33776);
			this.txtOldPassword.PasswordChar = '●';
			this.txtOldPassword.Size = new System.Drawing.Size(130, 21);
			this.txtOldPassword.TabIndex = 5;
			this.txtUserID.Enabled = false;
			this.txtUserID.Location = new System.Drawing.Point(113, 47);
			this.txtUserID.Name = GetResourceString(33794);
			this.txtUserID.Size = new System.Drawing.Size(130, 21);
			this.txtUserID.TabIndex = 0;
			this.tbCancel.BackColor = System.Drawing.Color.Transparent;
			this.tbCancel.BackgroundImage = (System.Drawing.Image)Resources.UBm0MG5dT9();
			this.tbCancel.Location = new System.Drawing.Point(201, 338);
			this.tbCancel.Name = GetResourceString(33816);
			this.tbCancel.Size = new System.Drawing.Size(55, 22);
			this.tbCancel.TabIndex = 26;
			this.tbCancel.Click += new System.EventHandler(this.tbClose_Click);
			this.tpbOK.BackColor = System.Drawing.Color.Transparent;
			this.tpbOK.BackgroundImage = (System.Drawing.Image)Resources.UBm0MG5dT9();
			this.tpbOK.Location = new System.Drawing.Point(124, 338);
			this.tpbOK.Name = GetResourceString(32760);
			this.tpbOK.Size = new System.Drawing.Size(55, 22);
			this.tpbOK.TabIndex = 20;
			this.tpbOK.Click += new System.EventHandler(this.btnChange_Click);
			this.picPassword.Image = (System.Drawing.Image)Resources.jOkZwNoEN1();
			this.picPassword.Location = new System.Drawing.Point(68, 328);
			this.picPassword.Name = GetResourceString(32402);
			this.picPassword.Size = new System.Drawing.Size(36, 35);
			this.picPassword.TabIndex = 20;
			this.picPassword.TabStop = false;
			this.picPassword.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.BackgroundImage = (System.Drawing.Image)Resources.te6lwGEu9O();
			this.ClientSize = new System.Drawing.Size(382, 400);
			this.Controls.Add(this.picPassword);
			this.Controls.Add(this.gbMain);
			this.Controls.Add(this.tbCancel);
			this.Controls.Add(this.tpbOK);
			this.Controls.Add(this.tpTitle);
			this.Name = GetResourceString(33838);
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Text = GetResourceString(33876);
			this.Load += new System.EventHandler(this.tbChangePassword_Load);
			this.tpTitle.ResumeLayout(false);
			this.tpTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbClose)).EndInit();
			this.gbMain.ResumeLayout(false);
			this.gbMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPassword)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
