/*
 * A close button whose state images are cut from one vertical strip resource into 29×17 frames
 * when the base constructor calls CreateImages.
 */
using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    public class CloseButton : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages=new ImageCollection();
            //set the size
            this.ButtonImages.ImageSize=new Size(29,17);
            //all the close button image
            img=Resources.BitmapResource07();
            this.ButtonImages.AddImageStripVertical(img);
        }
    }
}
