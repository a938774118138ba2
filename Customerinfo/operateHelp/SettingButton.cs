using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 标题栏的设置按钮，单击弹出其菜单
    /// </summary>
    public class SettingButton : BaseButton
    {
        /// <summary>
        /// 按钮图片在整张图中的偏移（设计器设置）
        /// </summary>
        public int XOffset { get; set; }

        public int YOffset { get; set; }

        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages=new ImageCollection();
            //set the size
            this.ButtonImages.ImageSize=new Size(28,17);

            //all the setting button image
            img=Resources.SettingButtonImages;
            this.ButtonImages.AddImageStripVertical(img);
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            //show the menu below the button
            this.ContextMenuStrip?.Show(this, new Point(0, this.Height));
        }
    }
}
