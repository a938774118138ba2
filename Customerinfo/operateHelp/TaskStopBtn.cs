/*
 * Gives a BaseButton its face images by slicing one bitmap resource into 55 by 22 frames, top to
 * bottom, into a DevExpress ImageCollection.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class TaskStopBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(55, 22);
            img = Customerinfo.operateHelp.Properties.Resources.BitmapResource33();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public TaskStopBtn()
            : base()
        {
        }
    }
}
