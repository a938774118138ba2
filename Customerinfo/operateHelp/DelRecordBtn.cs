/*
 * Builds the image set for a BaseButton: one bitmap resource is split vertically into 75 by 21
 * frames held in a DevExpress ImageCollection.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class DelRecordBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(75, 21);
            img = Properties.Resources.BitmapResource19();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public DelRecordBtn()
            : base()
        {
        }
    }
}
