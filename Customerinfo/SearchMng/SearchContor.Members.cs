using System.Drawing;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// The wrappers SearchContor's designer part (.9) calls and no file held.
    /// </summary>
    public partial class SearchContor : UserControl
    {
        private object ResolveString(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }

        private Color GetButtonBackColor()
        {
            return Color.Transparent;
        }

        private Color GetPanelBackColor()
        {
            return Color.White;
        }

        private Color GetHeaderBackColor()
        {
            return Color.White;
        }

        private Color GetCellBackColor()
        {
            return Color.White;
        }

        private Color GetHeaderSelectionForeColor()
        {
            return Color.FromArgb(93, 93, 93);
        }
    }
}
