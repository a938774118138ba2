/*
 * Gives a BaseButton its face images by cutting one bitmap resource into 88 by 21 frames, stacked
 * top to bottom, in a DevExpress ImageCollection.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class CyrafenRepeatButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(88, 21);
            img = Properties.Resources.BitmapResource34();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public CyrafenRepeatButton()
            : base()
        { }
    }
}
