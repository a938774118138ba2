/*
 * Shows a fixed-size feedback window that is mostly a borderless web page. On load it decides
 * whether the user counts as an administrator and builds the page's query string from session
 * data. Both the close button and the public feedBackFinish method close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Media;
using System.Runtime.InteropServices;
using Customerinfo.Properties;
using Customerinfo.operateHelp;
using System.Security.Permissions;
using Customerinfo.SearchEngine;

namespace Customerinfo
{
    [ComVisibleAttribute(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class frmFeedBack : FormBase
    {
        private IContainer components;
        private TitlePanel tpFrm;
        private WebBrowser wbContent;
        private CloseButton xbtnClose;
        private MinimizeButton xbtnMinimize;

        public frmFeedBack()
        {
            InitializeComponent();
        }

        private void frmFeedBack_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.FeedBackBG;
            // The title panel copies the form's Text, which InitializeComponent sets, so the
            // caption matches the window title.
            this.tpFrm.Text = this.Text;

            RegCheck objCheck;
            objCheck = new RegCheck();
            string strURL;
            string Admin = "0";
            // Admin becomes "1" only when UserType equals this encoding; any other value sends
            // "0".
            if (PublicData.UserType == objCheck.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV))
            {
                Admin = "1";
            }
            strURL = "http://203.0.113.10:13014/ConsumerInformation/Default2.aspx?u=";

            // Only UserName is escaped, and a null name is sent as an empty value; the other parts
            // are appended unchanged.
            this.wbContent.Navigate(strURL + PublicData.UserID + "&p=" + Admin+"&c=" + PublicData.SoftCode + "&user=" + Uri.EscapeDataString(PublicData.UserName ?? ""));

        }

        /// <summary>
        /// Does the same as the close button, but is public so it can be called from outside the
        /// form.
        /// </summary>
        public void feedBackFinish()
        {
            this.Close();
        }
        private void xbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Methods [Open]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tpFrm = new Customerinfo.operateHelp.TitlePanel();
            this.wbContent = new System.Windows.Forms.WebBrowser();
            this.xbtnClose = new Customerinfo.operateHelp.CloseButton();
            this.xbtnMinimize = new Customerinfo.operateHelp.MinimizeButton();
            this.tpFrm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xbtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xbtnMinimize)).BeginInit();
            this.SuspendLayout();
            // 
            // tpFrm
            // 
            this.tpFrm.BackgroundImage = global::Customerinfo.Properties.Resources.FeedBackTitleBG;
            this.tpFrm.Controls.Add(this.xbtnMinimize);
            this.tpFrm.Controls.Add(this.xbtnClose);
            this.tpFrm.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpFrm.Location = new System.Drawing.Point(1, 1);
            this.tpFrm.Name = "tpFrm";
            this.tpFrm.Size = new System.Drawing.Size(380, 30);
            this.tpFrm.TabIndex = 2;
            // 
            // wbContent
            // 
            this.wbContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbContent.IsWebBrowserContextMenuEnabled = false;
            this.wbContent.Location = new System.Drawing.Point(1, 31);
            this.wbContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbContent.Name = "wbContent";
            this.wbContent.ScriptErrorsSuppressed = true;
            this.wbContent.ScrollBarsEnabled = false;
            this.wbContent.Size = new System.Drawing.Size(380, 368);
            this.wbContent.TabIndex = 3;
            // 
            // xbtnClose
            // 
            this.xbtnClose.BackColor = System.Drawing.Color.Transparent;
            this.xbtnClose.Location = new System.Drawing.Point(353, 0);
            this.xbtnClose.Name = "xbtnClose";
            this.xbtnClose.Size = new System.Drawing.Size(29, 17);
            this.xbtnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.xbtnClose.TabIndex = 0;
            this.xbtnClose.TabStop = false;
            this.xbtnClose.Click += new System.EventHandler(this.xbtnClose_Click);
            // 
            // xbtnMinimize
            // 
            this.xbtnMinimize.BackColor = System.Drawing.Color.Transparent;
            this.xbtnMinimize.Location = new System.Drawing.Point(325, 0);
            this.xbtnMinimize.Name = "xbtnMinimize";
            this.xbtnMinimize.Size = new System.Drawing.Size(28, 17);
            this.xbtnMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.xbtnMinimize.TabIndex = 1;
            this.xbtnMinimize.TabStop = false;
            this.xbtnMinimize.Visible = false;
            // 
            // frmFeedBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Customerinfo.Properties.Resources.FeedBackBG;
            this.ClientSize = new System.Drawing.Size(382, 400);
            this.Controls.Add(this.wbContent);
            this.Controls.Add(this.tpFrm);
            this.Icon = global::Customerinfo.Properties.Resources.FeedbackIconn;
            this.Name = "frmFeedBack";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "问题反馈";
            this.Load += new System.EventHandler(this.frmFeedBack_Load);
            this.tpFrm.ResumeLayout(false);
            this.tpFrm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xbtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xbtnMinimize)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
