using System.Drawing;
using DevExpress.Utils;
using Customerinfo.operateHelp.Properties;

namespace Customerinfo.operateHelp
{
    public class RecordAddCusBtn : BaseButton
    {
        protected override void CreateImages()
        {
            this.normalButtonImages = new ImageCollection();
            this.normalButtonImages.ImageSize = new Size(75, 21);
            Image image = Resources.库存清零;
            this.normalButtonImages.AddImageStripVertical(image);
        }

        public RecordAddCusBtn()
        {
        }
    }
}
