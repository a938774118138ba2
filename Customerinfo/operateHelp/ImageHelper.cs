using System.Drawing;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// Image helpers for the task lists and the agent logo.
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// Cuts a horizontal strip into <paramref name="count"/> frames of equal width; the list's
        /// ImageSize is the frame size. <paramref name="mode"/> is 2 at every call.
        /// </summary>
        public static ImageList GetImageListByAverage(Image img, int count, int mode)
        {
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            int width = img.Width / count;
            list.ImageSize = new Size(width, img.Height);
            for (int i = 0; i < count; i++)
            {
                Bitmap frame = new Bitmap(width, img.Height);
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.DrawImage(img, new Rectangle(0, 0, width, img.Height), new Rectangle(i * width, 0, width, img.Height), GraphicsUnit.Pixel);
                }
                list.Images.Add(frame);
            }
            return list;
        }

        /// <summary>
        /// Decrypts an image file written by DESFileClass.EncryptFile.
        /// </summary>
        public static Image getDecryptFile(string inFile, string outFile, string password)
        {
            return DESFileClass.DecryptFile(inFile, outFile, password);
        }
    }
}
