/*
 * A minimize button whose state images are cut from one vertical strip resource into 28×17 frames
 * when the base constructor calls CreateImages.
 */
using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    public class MinimizeButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages=new ImageCollection();
            //set the size
            this.ButtonImages.ImageSize=new Size(28,17);

            //all the minimize button image
            img=Resources.BitmapResource09();
            this.ButtonImages.AddImageStripVertical(img);
        }
    }
}
