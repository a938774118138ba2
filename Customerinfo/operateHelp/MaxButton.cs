/*
 * A maximize button whose state images are cut from a vertical strip into 28×17 frames.
 * changeStatus swaps the strip at run time: status 1 restores the strip loaded by CreateImages,
 * and any other value loads a different strip.
 */
using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    public class MaxButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages=new ImageCollection();
            //set the size
            this.ButtonImages.ImageSize=new Size(28,17);

            //all the max button image
            img=Resources.BitmapResource08();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public void changeStatus(int intStatus)
        {
            Image img;

            if(intStatus==1)
            {
                // Clearing keeps the earlier 28×17 ImageSize. The shown Image stays as it was
                // until the next mouse event reads the collection.
                this.ButtonImages.Clear();
                img=Resources.BitmapResource08();
                this.ButtonImages.AddImageStripVertical(img);
            }
            else
            {
                this.ButtonImages.Clear();
                img=Resources.BitmapResource06();
                this.ButtonImages.AddImageStripVertical(img);
            }
        }
    }
}
