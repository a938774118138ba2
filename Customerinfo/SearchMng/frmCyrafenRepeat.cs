using System;
using System.Data;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 重复列表：显示调用者给的 repeatList。
    /// </summary>
    public class frmCyrafenRepeat : Form
    {
        /// <summary>要显示的记录</summary>
        public DataTable repeatList;

        private DataGridView repeatGrid;

        public frmCyrafenRepeat()
        {
            repeatGrid = new DataGridView();
            repeatGrid.Dock = DockStyle.Fill;
            repeatGrid.ReadOnly = true;
            repeatGrid.AllowUserToAddRows = false;
            Controls.Add(repeatGrid);
            Text = "重复列表";
            Load += new EventHandler(OnFormLoad);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            repeatGrid.DataSource = repeatList;
        }
    }
}
