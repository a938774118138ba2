/*
 * Parts of the main window that no file held: the constructor, the header's window drag, maximise
 * and picture tabs, the designer's colour and image getters, and the helpers the page calls use
 * (ToJson, str2int, DataTableToXml, AddDataList).
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Newtonsoft.Json;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        /// <summary>
        /// 拖动窗体时鼠标按下的位置
        /// </summary>
        private int oldx;
        private int dragStartY;

        public frmCsMain()
        {
            InitializeComponent();
            // Mono's NotifyIcon and ContextMenuStrip leave out the container they are given (.NET adds them to it): add them, so Dispose disposes them.
            foreach (System.ComponentModel.Component part in new System.ComponentModel.Component[] { trayMenu, mainContextMenu, trayContextMenu, trayIcon })
                components.Add(part);
            CustomerComboBox = new ComboBox();
            LoadInfoItems();
        }

        #region 窗体拖动、最大化、托盘隐藏
        private void OnContentPanelMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                topBlnMoving = true;
                oldx = e.X;
                dragStartY = e.Y;
            }
        }

        private void OnContentPanelMouseMove(object sender, MouseEventArgs e)
        {
            if (topBlnMoving)
            {
                this.Location = new Point(this.Location.X + e.X - oldx, this.Location.Y + e.Y - dragStartY);
            }
        }

        /// <summary>
        /// 在工作区内最大化或还原，并切换按钮图片
        /// </summary>
        private void OnMaxButtonClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.Padding = new Padding(1);
                this.WindowState = FormWindowState.Normal;
                maxButton.changeStatus(1);
            }
            else
            {
                this.Padding = new Padding(0);
                this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
                this.WindowState = FormWindowState.Maximized;
                maxButton.changeStatus(0);
            }
        }

        /// <summary>
        /// 托盘菜单：隐藏主窗体
        /// </summary>
        private void OnTrayHideClick(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region 标题栏图片页签
        /// <summary>
        /// 主查询页签
        /// </summary>
        private void OnTitlePictureMouseDown(object sender, MouseEventArgs e)
        {
            PlatFormTypeClick(sender, e);
        }

        /// <summary>
        /// 切换到网页页签：选中该页签并显示网页区（页面地址未在程序中给出）
        /// </summary>
        private void ShowWebTab(PictureBox tab, object selectedImage)
        {
            searchKeyword = tab.Name;
            titlePicture.Image = (Image)GetResourceObject10();
            skinPicture.Image = (Image)GetResourceObject07();
            helpPicture.Image = (Image)GetResourceObject08();
            iconPictureRight.Image = (Image)GetResourceObject09();
            tab.Image = (Image)selectedImage;

            mainPanel.Visible = false;
            leftBrowser.Visible = false;
            viewPanel.Visible = false;
            rightBrowser.Dock = DockStyle.Fill;
            rightBrowser.Visible = true;
        }

        /// <summary>
        /// 未选中的页签随鼠标显示悬停图或普通图
        /// </summary>
        private void ShowTabImage(PictureBox tab, object image)
        {
            if (searchKeyword == tab.Name)
            {
                return;
            }
            tab.Image = (Image)image;
        }

        private void OnSkinPictureMouseClick(object sender, MouseEventArgs e)
        {
            ShowWebTab(skinPicture, GetResourceObject12());
        }

        private void OnSkinPictureMouseMove(object sender, MouseEventArgs e)
        {
            ShowTabImage(skinPicture, GetResourceObject13());
        }

        private void OnSkinPictureMouseLeave(object sender, EventArgs e)
        {
            ShowTabImage(skinPicture, GetResourceObject07());
        }

        private void OnHelpPictureMouseClick(object sender, MouseEventArgs e)
        {
            ShowWebTab(helpPicture, GetResourceObject14());
        }

        private void OnHelpPictureMouseMove(object sender, MouseEventArgs e)
        {
            ShowTabImage(helpPicture, GetResourceObject15());
        }

        private void OnHelpPictureMouseLeave(object sender, EventArgs e)
        {
            ShowTabImage(helpPicture, GetResourceObject08());
        }

        private void OnIconPictureRightMouseClick(object sender, MouseEventArgs e)
        {
            ShowWebTab(iconPictureRight, GetResourceObject16());
        }

        private void OnIconPictureRightMouseMove(object sender, MouseEventArgs e)
        {
            ShowTabImage(iconPictureRight, GetResourceObject17());
        }

        private void OnIconPictureRightMouseLeave(object sender, EventArgs e)
        {
            ShowTabImage(iconPictureRight, GetResourceObject09());
        }

        /// <summary>
        /// 支持页按钮
        /// </summary>
        private void OnSearchPictureClick(object sender, EventArgs e)
        {
            OpenSupportPage(sender, e);
        }

        private void OnSearchPictureMouseMove(object sender, MouseEventArgs e)
        {
            searchPicture.Image = (Image)GetResourceObject18();
        }

        private void OnSearchPictureMouseLeave(object sender, EventArgs e)
        {
            searchPicture.Image = (Image)GetResourceObject19();
        }

        private void OnSearchPictureMouseClick(object sender, MouseEventArgs e)
        {
            searchPicture.Image = (Image)GetResourceObject19();
        }

        /// <summary>
        /// 搜索模式按钮的悬停图随模式而定
        /// </summary>
        private void OnStatusPictureMouseMove(object sender, MouseEventArgs e)
        {
            if (PublicData.SearchTaskModel == 2)
                statusPicture.Image = (Image)GetResourceObject20();
            else if (PublicData.SearchTaskModel == 4)
                statusPicture.Image = (Image)GetResourceObject21();
            else if (PublicData.SearchTaskModel == 6)
                statusPicture.Image = (Image)GetResourceObject22();
        }

        private void OnStatusPictureMouseLeave(object sender, EventArgs e)
        {
            UpdateSearchStatusImage();
        }

        private void OnStatusPictureMouseClick(object sender, MouseEventArgs e)
        {
            UpdateSearchStatusImage();
        }

        private void OnSpacerPictureMouseMove(object sender, MouseEventArgs e)
        {
            spacerPicture.Image = (Image)GetResourceObject25();
        }

        private void OnSpacerPictureMouseLeave(object sender, EventArgs e)
        {
            spacerPicture.Image = (Image)GetResourceObject24();
        }

        private void OnSpacerPictureMouseClick(object sender, MouseEventArgs e)
        {
            spacerPicture.Image = (Image)GetResourceObject24();
        }
        #endregion

        #region 设计器取用的颜色与图片
        internal static Color GetPanelBackColor()
        {
            return Color.White;
        }

        internal static Color GetMenuBackColor()
        {
            return Color.White;
        }

        internal static object GetShowItemImage()
        {
            return global::Customerinfo.Properties.Resources.ShowItemImage();
        }

        internal static object GetSettingsItemImage()
        {
            return global::Customerinfo.Properties.Resources.SettingsItemImage();
        }
        #endregion

        #region 页面调用的辅助方法
        private static string ToJson(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        private static int str2int(string str)
        {
            return Convert.ToInt32(str);
        }

        /// <summary>
        /// 导入的客户数据（含架构）转为XML
        /// </summary>
        private static string DataTableToXml(DataTable dt)
        {
            dt.TableName = "Customer_Customerinfo";
            StringWriter writer = new StringWriter();
            dt.WriteXml(writer, XmlWriteMode.WriteSchema);
            return writer.ToString();
        }

        /// <summary>
        /// 把XML中的客户数据逐行写入客户表，返回写入的行数；path为导入的Excel文件
        /// </summary>
        private static int AddDataList(string xml, string path)
        {
            DataTable dt = new DataTable();
            dt.ReadXml(new StringReader(xml));
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                columns.Append(i == 0 ? "" : ",").Append("[").Append(dt.Columns[i].ColumnName).Append("]");
                values.Append(i == 0 ? "" : ",").Append("@p").Append(i);
            }
            string sql = "insert into " + dt.TableName + " (" + columns + ") values (" + values + ")";
            dbOperate dbo = new dbOperate();
            int count = 0;
            foreach (DataRow row in dt.Rows)
            {
                count += dbo.ExecuteSql(sql, row.ItemArray);
            }
            return count;
        }
        #endregion
    }
}
