// Stand-in for DevExpress.Utils.ImageCollection (DevExpress is not to be had here).
// Only the members the project calls: ImageSize, AddImageStripVertical, Images[i], Images.Count, Clear.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection
    {
        private readonly ImageList images = new ImageList();

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageList Images { get { return images; } }

        /// <summary>Cuts a vertical strip into frames of ImageSize, top to bottom.</summary>
        public void AddImageStripVertical(Image strip)
        {
            if (strip == null || ImageSize.Width <= 0 || ImageSize.Height <= 0)
                return;
            for (int y = 0; y + ImageSize.Height <= strip.Height; y += ImageSize.Height)
            {
                Bitmap frame = new Bitmap(ImageSize.Width, ImageSize.Height);
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.DrawImage(strip, new Rectangle(0, 0, ImageSize.Width, ImageSize.Height),
                        new Rectangle(0, y, ImageSize.Width, ImageSize.Height), GraphicsUnit.Pixel);
                }
                images.Add(frame);
            }
        }

        public void Clear()
        {
            images.Clear();
        }

        public class ImageList : List<Image>
        {
            public new Image this[int index]
            {
                get { return index >= 0 && index < Count ? base[index] : null; }
            }
        }
    }
}
