/*
 * Shows a feedback web page in a small window. On load it picks a board address by comparing the
 * stored user type with a RegCheck encoding, then navigates the browser with the user id, machine
 * code and user name. The close button and feedBackFinish both close it.
 */
using Customerinfo.operateHelp;
using Customerinfo.Properties;
using Customerinfo.SearchEngine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
namespace Customerinfo
{
    [ComVisible(true),PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public partial class frmFeedBack : FormBase
    {
        private IContainer components;
        private TitlePanel tpTitlePanel;
        private WebBrowser wbShow;
        private CloseButton cbClose;
        private MinimizeButton mbMinimize;

        private void frmFeedBack_Load(object sender, EventArgs e)
        {
            string str;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.FAbbackgrand;
            tpTitlePanel.Text = this.Text;
            str = "http://feedback.example/updatelog/MsgBoard.aspx?";
            bool flag = false;
            RegCheck check = new RegCheck();
            // A match makes flag false, which selects the Userboard page instead of MsgBoard.
            flag = !(PublicData.UserType == check.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV));
            if (!flag)
            {
                str = "http://feedback.example/updatelog/Userboard.aspx?";
            }
            this.wbShow.Navigate(string.Concat(new string[] { 
                str, "userid=", PublicData.UserID, "&usertype=", PublicData.UserType, "&jqbh=", PublicData.SoftCode, "&username=", Uri.EscapeDataString(PublicData.UserName ?? "")
             }));
        }

        /// <summary>
        /// Public, so callers outside the form can close it the same way the close button does.
        /// </summary>
        public void feedBackFinish()
        {
            this.Close();
        }

        private void cbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tpTitlePanel is added last, so it docks to the top first, and wbShow then fills the
        /// rest: 380 by 368 inside the 1-pixel padding.
        /// </summary>
        private void InitializeComponent()
        {
#pragma warning disable 612
#pragma warning disable 618
            this.Icon = global::Customerinfo.Properties.Resources.ShowToDateLogo1;
            this.tpTitlePanel = new Customerinfo.operateHelp.TitlePanel();
            this.mbMinimize = new Customerinfo.operateHelp.MinimizeButton();
            this.cbClose = new Customerinfo.operateHelp.CloseButton();
            this.wbShow = new System.Windows.Forms.WebBrowser();
            this.tpTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mbMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // tpTitlePanel
            // 
            this.tpTitlePanel.BackgroundImage = global::Customerinfo.Properties.Resources.close_btn_normal;
            this.tpTitlePanel.Controls.Add(this.mbMinimize);
            this.tpTitlePanel.Controls.Add(this.cbClose);
            this.tpTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpTitlePanel.Location = new System.Drawing.Point(1, 1);
            this.tpTitlePanel.Name = "tpTitlePanel";
            this.tpTitlePanel.Size = new System.Drawing.Size(380, 30);
            this.tpTitlePanel.TabIndex = 2;
            // 
            // mbMinimize
            // 
            this.mbMinimize.BackColor = System.Drawing.Color.Transparent;
            this.mbMinimize.Location = new System.Drawing.Point(325, 0);
            this.mbMinimize.Name = "mbMinimize";
            this.mbMinimize.Size = new System.Drawing.Size(28, 17);
            this.mbMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mbMinimize.TabIndex = 1;
            this.mbMinimize.TabStop = false;
            this.mbMinimize.Visible = false;
            // 
            // cbClose
            // 
            this.cbClose.BackColor = System.Drawing.Color.Transparent;
            this.cbClose.Location = new System.Drawing.Point(353, 0);
            this.cbClose.Name = "cbClose";
            this.cbClose.Size = new System.Drawing.Size(29, 17);
            this.cbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.cbClose.TabIndex = 0;
            this.cbClose.TabStop = false;
            this.cbClose.Click += new System.EventHandler(this.cbClose_Click);
            // 
            // wbShow
            // 
            this.wbShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbShow.IsWebBrowserContextMenuEnabled = false;
            this.wbShow.Location = new System.Drawing.Point(1, 31);
            this.wbShow.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbShow.Name = "wbShow";
            this.wbShow.ScriptErrorsSuppressed = true;
            this.wbShow.ScrollBarsEnabled = false;
            this.wbShow.Size = new System.Drawing.Size(380, 368);
            this.wbShow.TabIndex = 3;
            // 
            // frmFeedBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.FAbbackgrand;
            this.ClientSize = new System.Drawing.Size(382, 400);
            this.Controls.Add(this.wbShow);
            this.Controls.Add(this.tpTitlePanel);
            this.Name = "frmFeedBack";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "";
            this.Load += new System.EventHandler(this.frmFeedBack_Load);
            this.tpTitlePanel.ResumeLayout(false);
            this.tpTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mbMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClose)).EndInit();
            this.ResumeLayout(false);
#pragma warning restore 612
#pragma warning restore 618
        }
    }
}
