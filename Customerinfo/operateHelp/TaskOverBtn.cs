/*
 * Splits a bitmap strip into 55 by 22 button frames and offers a switch that sets the enabled
 * state and picks the matching face.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class TaskOverBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(55, 22);
            img = Customerinfo.operateHelp.Properties.Resources.BitmapResource32();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public void setEnable(bool blnObj)
        {
            // Enabled changes before any frame is chosen, so disabling still works when the strip
            // has no fourth frame to show.
            this.Enabled = blnObj;
            if (blnObj)
            {
                this.Image = this.ButtonImages.Images[0];
            }
            else
            {
                if (this.ButtonImages.Images.Count >= 4)
                    this.Image = this.ButtonImages.Images[3];
            }
        }

        public TaskOverBtn() : base()
        {
        }
    }
}
