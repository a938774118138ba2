using System;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 网站登录：打开 PublicData.m_LoginURL，登录后的 Cookie 存入 PublicData.m_LoginCookie。
    /// </summary>
    public class frmLoginSite : Form
    {
        public WebBrowser webBrowser1;

        public frmLoginSite()
        {
            this.webBrowser1 = new WebBrowser();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.webBrowser1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "网站登录";
            this.Load += new EventHandler(this.OnLoad);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            webBrowser1.Navigate(PublicData.m_LoginURL);
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser1.Document != null)
                PublicData.m_LoginCookie = webBrowser1.Document.Cookie;
        }
    }
}
