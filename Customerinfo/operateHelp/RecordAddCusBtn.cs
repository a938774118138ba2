/*
 * Supplies a button's images by cutting one embedded resource strip into 75 by 21 pixel frames.
 */
using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    public class RecordAddCusBtn : BaseButton
    {
        protected override void CreateImages()
        {
            this.ButtonImages = new ImageCollection();
            this.ButtonImages.ImageSize = new Size(75, 21);
            Image image = Resources.库存清零;
            // Frames are cut top to bottom, each ImageSize tall.
            this.ButtonImages.AddImageStripVertical(image);
        }

        public RecordAddCusBtn()
        {
        }
    }
}
