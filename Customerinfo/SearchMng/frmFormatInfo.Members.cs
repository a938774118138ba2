using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// The fields, state and wrappers frmFormatInfo's parts use and no file held. Its designer is lost: nothing creates the controls.
    /// </summary>
    public partial class frmFormatInfo : FormBase
    {
        private IContainer components = null;
        private Label messageLabel;
        private Button closeButton;
        private Button generateReportButton;
        private PictureBox busyIndicator;
        private Panel mainPanel;
        private Panel firstPanel;
        private Panel buttonPanel;
        private Panel thirdPanel;
        private PictureBox toggleIcon;
        private PictureBox statusIcon;
        private Thread backgroundThread;

        /// <summary>格式状态：1 补上首字符标记，2 去掉首字符标记</summary>
        private int formatStatus = 0;
        private int m_formatJinDuCount = 0;
        private int totalCount = 0;
        private string accumulatedText = "";

        private delegate void ClickHandler(object o);

        private static string GetString(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }
    }
}
