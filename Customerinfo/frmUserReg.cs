/*
 * Shows a registration web page inside a borderless window and passes the new account back to the
 * form that opened it. On load, the page address gets a query with the agent code, a machine code
 * from RegCheck, and a source flag chosen from PublicData.SoftCode. The form is the browser's
 * scripting object, so page script can call regFinish. regFinish hands the user name and password
 * to RRegPara and then closes the window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.Properties;
using Customerinfo.SearchEngine;

namespace Customerinfo
{
    /// <summary>
    /// ComVisible is required so the WebBrowser can expose this form's public members to page
    /// script through ObjectForScripting.
    /// </summary>
    [ComVisible(true)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]

    public class frmUserReg : FormBase
    {
        /// <summary>
        /// The opener must assign this before the page calls regFinish, because regFinish invokes
        /// it directly.
        /// </summary>
        public ReturnPara RRegPara;

        /// <summary>The vendor's register page; App.config's RegisterURL points it at this machine.</summary>
        private static readonly string RegisterPage = System.Configuration.ConfigurationManager.AppSettings["RegisterURL"] ?? "http://121.41.105.210:8081/home/login/register.html";
        private System.ComponentModel.IContainer components = null;
        private TitlePanel titlePanel1;
        private WebBrowser webBrowser1;
        private CloseButton BtnClose;
        private MinimizeButton btnMinimize;

        public frmUserReg()
        {
            InitializeComponent();
            this.BackgroundImage = Resources.hidbg;
            titlePanel1.Text = "用户注册";
            // Page script reaches regFinish through window.external because of this assignment.
            webBrowser1.ObjectForScripting = this;
            webBrowser1.AllowWebBrowserDrop = false;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.WebBrowserShortcutsEnabled = false;
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.ScrollBarsEnabled = false;
        }

        public delegate void ReturnPara(string userName, string passWord);

        private void frmUserReg_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = Resources.hidbg;
            // Load runs after the constructor, so this turns the context menu back on after the
            // constructor disabled it.
            webBrowser1.IsWebBrowserContextMenuEnabled = true;
            titlePanel1.Text = this.Text;
            // SoftCode "hth" sends sourceFlag=hth, and "HTHHW" sends sourceFlag=hthhw. Any other
            // value sends PublicData.LyFlag instead.
            if (PublicData.SoftCode != "hth")
            {
                if (PublicData.SoftCode != "HTHHW")
                {
                    webBrowser1.Navigate(string.Concat(RegisterPage, "?recManCode=", PublicData.AgentInfo.AgentCode, "&WebHardCode=", new RegCheck().GetComputerCode(), "&sourceFlag=", PublicData.LyFlag));
                }
                else
                {
                    webBrowser1.Navigate(string.Concat(RegisterPage, "?recManCode=", PublicData.AgentInfo.AgentCode, "&WebHardCode=", new RegCheck().GetComputerCode(), "&sourceFlag=hthhw"));
                }
            }
            else
            {
                webBrowser1.Navigate(string.Concat(RegisterPage, "?recManCode=", PublicData.AgentInfo.AgentCode, "&WebHardCode=", new RegCheck().GetComputerCode(), "&sourceFlag=hth"));
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// The page's script calls this once registration succeeds.
        /// </summary>
        public void regFinish(string userName, string passWord)
        {
            RRegPara(userName, passWord);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is added before the top-docked title panel. This lets the panel take its
        /// 30-pixel strip first, and the browser fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.Icon = Resources.logo;
            this.titlePanel1 = new TitlePanel();
            this.btnMinimize = new MinimizeButton();
            this.BtnClose = new CloseButton();
            this.webBrowser1 = new WebBrowser();
            this.titlePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel1
            // 
            this.titlePanel1.BackgroundImage = Resources.titlebg;
            this.titlePanel1.Controls.Add(this.btnMinimize);
            this.titlePanel1.Controls.Add(this.BtnClose);
            this.titlePanel1.Dock = DockStyle.Top;
            this.titlePanel1.Location = new Point(1, 1);
            this.titlePanel1.Name = "titlePanel1";
            this.titlePanel1.Size = new Size(380, 30);
            this.titlePanel1.TabIndex = 2;
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackColor = Color.Transparent;
            this.btnMinimize.Location = new Point(325, 0);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(28, 17);
            this.btnMinimize.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnMinimize.TabIndex = 1;
            this.btnMinimize.TabStop = false;
            this.btnMinimize.Visible = false;
            this.btnMinimize.Click += new EventHandler(this.btnMinimize_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = Color.Transparent;
            this.BtnClose.Location = new Point(353, 0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(29, 17);
            this.BtnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.BtnClose.TabIndex = 0;
            this.BtnClose.TabStop = false;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new Point(1, 31);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(380, 505);
            this.webBrowser1.TabIndex = 3;
            // 
            // frmUserReg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.hidbg;
            this.ClientSize = new Size(382, 537);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.titlePanel1);
            this.Name = "frmUserReg";
            this.Padding = new Padding(1);
            this.Text = "用户注册";
            this.Load += new EventHandler(this.frmUserReg_Load);
            this.titlePanel1.ResumeLayout(false);
            this.titlePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
