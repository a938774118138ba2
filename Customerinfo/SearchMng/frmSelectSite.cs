using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 选择客户源：服务器的网站列表页面调用 SelectSite 给出所选客户源。
    /// </summary>
    [ComVisible(true)]
    public class frmSelectSite : Form
    {
        public WebBrowser webBrowser1;
        /// <summary>1：已选择</summary>
        public int m_intStatus = 0;
        public string m_strSource = "";

        public frmSelectSite()
        {
            this.webBrowser1 = new WebBrowser();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.ObjectForScripting = this;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.webBrowser1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择客户源";
            this.Load += new EventHandler(this.OnLoad);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            webBrowser1.Navigate(PublicData.Elrenix_ServerXMLURL);
        }

        public void SelectSite(string source)
        {
            m_strSource = source;
            m_intStatus = 1;
            Close();
        }
    }
}
