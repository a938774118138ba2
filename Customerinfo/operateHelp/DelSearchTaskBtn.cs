/*
 * Builds a BaseButton's images by splitting a bitmap strip into 55 by 22 frames, and switches the
 * button on or off with a matching face image.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class DelSearchTaskBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(55,22);
            img = Properties.Resources.BitmapResource17();
            this.ButtonImages.AddImageStripVertical(img);
        }

        /// <summary>
        /// Relies on ButtonImages having been filled by CreateImages; frame 0 is shown when
        /// enabled.
        /// </summary>
        public void setEnable(bool blnObj)
        { 
            if (blnObj)
            {
                this.Enabled = true;
                this.Image = this.ButtonImages.Images[0];
            }
            else
            {
                this.Enabled = false;
                // Frame 3 exists only if the strip is at least 88 pixels tall (four 22-pixel
                // frames); otherwise disabling keeps whatever image was already shown.
                if (this.ButtonImages.Images.Count >= 4)
                    this.Image = this.ButtonImages.Images[3];
            }
        }

        public DelSearchTaskBtn()
            : base()
        {
        }
    }
}
