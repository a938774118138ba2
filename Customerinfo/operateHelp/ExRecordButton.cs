/*
 * Supplies a BaseButton's face images: one embedded bitmap is split vertically into 75 by 21
 * frames kept in a DevExpress ImageCollection.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class ExRecordButton : BaseButton
    {

        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(75,21);
            img = Properties.Resources.BitmapResource20();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public ExRecordButton()
            : base()
        {        }
    }
}
