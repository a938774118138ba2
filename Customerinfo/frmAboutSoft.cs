/*
 * Builds an About dialog with a title bar and a content panel of labels, then fills in their texts
 * when the form loads, from Application.ProductVersion and PublicData.AgentInfo. Every fixed
 * string, including control names, comes through GetLocalizedText by numeric id. Both the confirm
 * button and the close button close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Security;
using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;

namespace Customerinfo {
    /// <summary>
    /// Inherits FormBase and draws its own caption strip, panTitle, with custom minimize and close
    /// controls, above the content panel pan.
    /// </summary>
    public class frmAboutSoft : FormBase {
        private System.ComponentModel.IContainer components;
        private TitlePanel panTitle;
        /// <summary>
        /// pan is added to the form before panTitle, so the top-docked panTitle is laid out first
        /// and pan fills the 560 by 310 area left below it.
        /// </summary>
        private Panel pan;
        private PictureBox pic_HB;
        private Label lbl_Version;
        private Label lbl_Company_e;
        private Label lbl_Name_en;
        private Label lbl_Tel_en;
        private Label lbl_Fax_en;
        private Label lbl_Web;
        private Label lbl_Email;
        private TextPicButton btn_Ensure;
        /// <summary>
        /// InitializeComponent creates this button with Visible set to false, so the title strip
        /// shows only btn_Close.
        /// </summary>
        private MinimizeButton btn_Minimize;
        private CloseButton btn_Close;

        /// <summary>
        /// InitializeComponent builds every control and hooks Load, so the labels show their
        /// designer texts until frmAboutSoft_Load replaces them.
        /// </summary>
        public frmAboutSoft() {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the result of CryptoUtil.DecryptString cast to string, so the cast throws if
        /// that call yields another type.
        /// </summary>
        private static string GetLocalizedText(int id) {
            // Passes the id through unchanged and caches nothing, so each call resolves the id
            // again, including the font id 32566 that InitializeComponent looks up once per label.
            return CryptoUtil.DecryptString(id);
        }

        private void btn_Ensure_Click(object o, EventArgs t) {
            // Close sets no DialogResult, so a caller using ShowDialog gets Cancel from this
            // button, the same as from btn_Close.
            Close();
        }

        private void btn_Minimize_Click(object o, EventArgs t) {
        }

        private void btn_Close_Click(object o, EventArgs t) {
            // Has the same effect as btn_Ensure_Click. Neither handler sets a result, so a caller
            // cannot tell which button was used.
            Close();
        }

        /// <summary>
        /// Load fires after InitializeComponent has set the designer texts, so these assignments
        /// replace them. Any exception is swallowed, for example a null AgentInfo field reaching
        /// Trim. Labels set before the failure keep their new text and the rest keep their designer
        /// values.
        /// </summary>
        private void frmAboutSoft_Load(object o, EventArgs t) {
            try {
                // This is the first step in the try. If the resource load throws, the catch skips
                // every label update and the designer texts stay.
                BackgroundImage = (Image)Properties.Resources.sRXF7Y5Wqm();
                lbl_Company_e.Text = GetLocalizedText(32582) + Application.ProductVersion.ToString();
                // Only AgentCode is lower-cased before the comparison. Any code that does not
                // match takes the branded path.
                if (PublicData.AgentInfo.AgentCode.ToLower() != GetLocalizedText(32594)) {
                    // Trim makes a whitespace-only value count as blank. A blank field hides its
                    // label instead of leaving the designer text on screen.
                    if (PublicData.AgentInfo.SoftAliasName.Trim() != "") {
                        // Only the trimmed value is shown. An alias of "  abc " appears as "abc",
                        // and lbl_Version auto-sizes from its designer width of 0.
                        lbl_Version.Text = PublicData.AgentInfo.SoftAliasName.Trim();
                    } else {
                        lbl_Version.Visible = false;
                    }
                    if (PublicData.AgentInfo.SoftWeb.Trim() != "") {
                        // The localized prefix is followed by the trimmed value. The same
                        // prefix-plus-trim pattern repeats for the phone, name, fax and email
                        // labels.
                        lbl_Web.Text = GetLocalizedText(32614) + PublicData.AgentInfo.SoftWeb.Trim();
                    } else {
                        lbl_Web.Visible = false;
                    }
                    if (PublicData.AgentInfo.Tele.Trim() != "") {
                        lbl_Tel_en.Text = GetLocalizedText(32628) + PublicData.AgentInfo.Tele.Trim();
                    } else {
                        lbl_Tel_en.Visible = false;
                    }
                    if (PublicData.AgentInfo.Name.Trim() != "") {
                        lbl_Name_en.Text = GetLocalizedText(32642) + PublicData.AgentInfo.Name.Trim();
                    } else {
                        lbl_Name_en.Visible = false;
                    }
                    if (PublicData.AgentInfo.fax.Trim() != "") {
                        lbl_Fax_en.Text = GetLocalizedText(32654) + PublicData.AgentInfo.fax.Trim();
                    } else {
                        lbl_Fax_en.Visible = false;
                    }
                    if (PublicData.AgentInfo.email.Trim() != "") {
                        lbl_Email.Text = GetLocalizedText(32668) + PublicData.AgentInfo.email.Trim();
                    } else {
                        lbl_Email.Visible = false;
                    }
                } else {
                    // On this path the contact labels stay visible with their designer texts.
                    lbl_Version.Text = GetLocalizedText(32682);
                }
            } catch (Exception) {
            }
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit dispose and when it is not null.
            // base.Dispose always runs.
            bool flag = components != null;
            // A false disposing means the call came from finalization, where managed members such
            // as components must not be touched.
            if (disposing && flag) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended on each container until all its properties are set. Controls
        /// added earlier sit in front, so pic_HB, added last, lies behind the labels.
        /// </summary>
        private void InitializeComponent() {
            panTitle = new TitlePanel();
            btn_Minimize = new MinimizeButton();
            btn_Close = new CloseButton();
            pan = new System.Windows.Forms.Panel();
            btn_Ensure = new TextPicButton();
            lbl_Company_e = new System.Windows.Forms.Label();
            lbl_Web = new System.Windows.Forms.Label();
            lbl_Email = new System.Windows.Forms.Label();
            lbl_Fax_en = new System.Windows.Forms.Label();
            lbl_Tel_en = new System.Windows.Forms.Label();
            lbl_Name_en = new System.Windows.Forms.Label();
            lbl_Version = new System.Windows.Forms.Label();
            pic_HB = new System.Windows.Forms.PictureBox();
            panTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btn_Minimize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btn_Close).BeginInit();
            pan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_HB).BeginInit();
            SuspendLayout();
            panTitle.BackgroundImage = (Image)Customerinfo.Properties.Resources.vPvZP2vNxA();
            panTitle.Controls.Add(btn_Minimize);
            panTitle.Controls.Add(btn_Close);
            panTitle.Dock = System.Windows.Forms.DockStyle.Top;
            panTitle.Location = new System.Drawing.Point(1, 1);
            panTitle.Name = GetLocalizedText(32692);
            panTitle.Size = new System.Drawing.Size(560, 30);
            panTitle.TabIndex = 4;
            btn_Minimize.BackColor = System.Drawing.Color.Transparent;
            btn_Minimize.Location = new System.Drawing.Point(504, 0);
            btn_Minimize.Name = GetLocalizedText(32708);
            btn_Minimize.Size = new System.Drawing.Size(28, 17);
            btn_Minimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btn_Minimize.TabIndex = 1;
            btn_Minimize.TabStop = false;
            btn_Minimize.Visible = false;
            btn_Minimize.Click += new System.EventHandler(btn_Minimize_Click);
            btn_Close.BackColor = System.Drawing.Color.Transparent;
            btn_Close.Location = new System.Drawing.Point(532, 0);
            btn_Close.Name = GetLocalizedText(32724);
            btn_Close.Size = new System.Drawing.Size(29, 17);
            btn_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btn_Close.TabIndex = 0;
            btn_Close.TabStop = false;
            btn_Close.Click += new System.EventHandler(btn_Close_Click);
            pan.BackgroundImage = (Image)Customerinfo.Properties.Resources.FWqFof5pfQ();
            pan.Controls.Add(btn_Ensure);
            pan.Controls.Add(lbl_Company_e);
            pan.Controls.Add(lbl_Web);
            pan.Controls.Add(lbl_Email);
            pan.Controls.Add(lbl_Fax_en);
            pan.Controls.Add(lbl_Tel_en);
            pan.Controls.Add(lbl_Name_en);
            pan.Controls.Add(lbl_Version);
            pan.Controls.Add(pic_HB);
            pan.Dock = System.Windows.Forms.DockStyle.Fill;
            pan.Location = new System.Drawing.Point(1, 31);
            pan.Name = GetLocalizedText(32744);
            pan.Size = new System.Drawing.Size(560, 310);
            pan.TabIndex = 5;
            btn_Ensure.BackColor = System.Drawing.Color.Transparent;
            btn_Ensure.BackgroundImage = (Image)Customerinfo.Properties.Resources.SNXZVpNio7();
            btn_Ensure.Location = new System.Drawing.Point(485, 272);
            btn_Ensure.Name = GetLocalizedText(32760);
            btn_Ensure.Size = new System.Drawing.Size(55, 22);
            btn_Ensure.TabIndex = 8;
            btn_Ensure.Click += new System.EventHandler(btn_Ensure_Click);
            lbl_Company_e.AutoSize = true;
            lbl_Company_e.BackColor = System.Drawing.Color.Transparent;
            lbl_Company_e.Font = new System.Drawing.Font(Customerinfo.operateHelp.PublicData.SYS_Font_EN, 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Company_e.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Company_e.Location = new System.Drawing.Point(189, 65);
            lbl_Company_e.Name = GetLocalizedText(32784);
            lbl_Company_e.Size = new System.Drawing.Size(81, 16);
            lbl_Company_e.TabIndex = 7;
            lbl_Company_e.Text = GetLocalizedText(32808);
            lbl_Web.AutoSize = true;
            lbl_Web.BackColor = System.Drawing.Color.Transparent;
            lbl_Web.Font = new System.Drawing.Font(GetLocalizedText(32566), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbl_Web.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Web.Location = new System.Drawing.Point(60, 220);
            lbl_Web.Name = GetLocalizedText(32834);
            lbl_Web.Size = new System.Drawing.Size(210, 14);
            lbl_Web.TabIndex = 7;
            lbl_Web.Text = GetLocalizedText(32850);
            lbl_Email.AutoSize = true;
            lbl_Email.BackColor = System.Drawing.Color.Transparent;
            lbl_Email.Font = new System.Drawing.Font(GetLocalizedText(32566), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbl_Email.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Email.Location = new System.Drawing.Point(60, 197);
            lbl_Email.Name = GetLocalizedText(32906);
            lbl_Email.Size = new System.Drawing.Size(175, 14);
            lbl_Email.TabIndex = 7;
            lbl_Email.Text = GetLocalizedText(32936);
            lbl_Fax_en.AutoSize = true;
            lbl_Fax_en.BackColor = System.Drawing.Color.Transparent;
            lbl_Fax_en.Font = new System.Drawing.Font(GetLocalizedText(32566), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbl_Fax_en.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Fax_en.Location = new System.Drawing.Point(60, 174);
            lbl_Fax_en.Name = GetLocalizedText(32982);
            lbl_Fax_en.Size = new System.Drawing.Size(161, 14);
            lbl_Fax_en.TabIndex = 7;
            lbl_Fax_en.Text = GetLocalizedText(33008);
            lbl_Tel_en.AutoSize = true;
            lbl_Tel_en.BackColor = System.Drawing.Color.Transparent;
            lbl_Tel_en.Font = new System.Drawing.Font(GetLocalizedText(32566), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbl_Tel_en.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Tel_en.Location = new System.Drawing.Point(60, 151);
            lbl_Tel_en.Name = GetLocalizedText(33050);
            lbl_Tel_en.Size = new System.Drawing.Size(147, 14);
            lbl_Tel_en.TabIndex = 7;
            lbl_Tel_en.Text = GetLocalizedText(33080);
            lbl_Name_en.AutoSize = true;
            lbl_Name_en.BackColor = System.Drawing.Color.Transparent;
            lbl_Name_en.Font = new System.Drawing.Font(GetLocalizedText(32566), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lbl_Name_en.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Name_en.Location = new System.Drawing.Point(60, 128);
            lbl_Name_en.Name = GetLocalizedText(33118);
            lbl_Name_en.Size = new System.Drawing.Size(231, 14);
            lbl_Name_en.TabIndex = 7;
            lbl_Name_en.Text = GetLocalizedText(33146);
            lbl_Version.AutoSize = true;
            lbl_Version.BackColor = System.Drawing.Color.Transparent;
            lbl_Version.Font = new System.Drawing.Font(Customerinfo.operateHelp.PublicData.SYS_Font, 18f, System.Drawing.FontStyle.Bold);
            lbl_Version.ForeColor = System.Drawing.Color.FromArgb(66, 76, 81);
            lbl_Version.Location = new System.Drawing.Point(48, 50);
            lbl_Version.Name = GetLocalizedText(33182);
            lbl_Version.Size = new System.Drawing.Size(0, 31);
            lbl_Version.TabIndex = 7;
            pic_HB.BackColor = System.Drawing.Color.Transparent;
            pic_HB.BackgroundImage = (Image)Customerinfo.Properties.Resources.eNpUM7DuwF();
            pic_HB.Location = new System.Drawing.Point(344, 50);
            pic_HB.Name = GetLocalizedText(32402);
            pic_HB.Size = new System.Drawing.Size(197, 204);
            pic_HB.TabIndex = 6;
            pic_HB.TabStop = false;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackgroundImage = (Image)Customerinfo.Properties.Resources.sRXF7Y5Wqm();
            ClientSize = new System.Drawing.Size(562, 342);
            Controls.Add(pan);
            Controls.Add(panTitle);
            Icon = (Icon)Customerinfo.Properties.Resources.TwQcTDSigL();
            Name = GetLocalizedText(33208);
            Padding = new System.Windows.Forms.Padding(1);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = GetLocalizedText(33236);
            Load += new System.EventHandler(frmAboutSoft_Load);
            panTitle.ResumeLayout(false);
            panTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btn_Minimize).EndInit();
            ((System.ComponentModel.ISupportInitialize)btn_Close).EndInit();
            pan.ResumeLayout(false);
            pan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pic_HB).EndInit();
            ResumeLayout(false);
        }
    }
}
