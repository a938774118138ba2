/*
 * Fills a BaseButton's image collection by cutting one bitmap resource into 55 by 22 frames, taken
 * from the top of the strip downward.
 */
using System.Drawing;

namespace Customerinfo.operateHelp
{
    public class TaskBeginBtn : BaseButton
    {
        protected override void CreateImages()
        {
            Image img;
            this.ButtonImages = new DevExpress.Utils.ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(55, 22);
            img = Customerinfo.operateHelp.Properties.Resources.BitmapResource31();
            this.ButtonImages.AddImageStripVertical(img);
        }

        public TaskBeginBtn()
            : base()
        { }
    }
}
