/*
 * A borderless form that takes its look from a bitmap, fades in after the image is set, and can be
 * dragged with the left mouse button. Both changeBackPic overloads store the image, size the
 * client area to it, set opacity to zero, make magenta the transparency key and start a timer.
 * FormBase_Paint draws the stored image at the origin. The three mouse handlers share blnMoving
 * and the press offset to move the window.
 */
namespace Customerinfo.SearchMng
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComVisible(true)]
    public class FormBase : Form
    {
        /// <summary>
        /// Set only by changeBackPic; until then FormBase_Paint draws nothing.
        /// </summary>
        private Bitmap backImage = null;
        /// <summary>
        /// True between a left-button press and its release; FormBase_MouseMove only moves the
        /// window while this is set.
        /// </summary>
        public bool blnMoving = false;
        private int mouseDownX;
        private int mouseDownY;
        private IContainer components = null;

        public FormBase()
        {
            this.InitializeComponent();
        }

        private void FormBase_Load(object sender, EventArgs e)
        {
        }

        public void changeBackPic(string strPicPath)
        {
            try
            {
                this.BackColor = Color.Magenta;
                // The fixed suffix is appended to the startup path unless the path already ends
                // with it, and strPicPath is then appended as given.
                this.backImage = (Bitmap) Image.FromFile((Application.StartupPath.EndsWith("\x001a\x0006\x0002\x0014") ? Application.StartupPath : (Application.StartupPath + "\x001a\x0006\x0002\x0014")) + strPicPath);
                this.backImage.MakeTransparent();
                this.ClientSize = this.backImage.Size;
                // Opacity starts at zero so FadeInTimer_Tick can raise it step by step.
                this.Opacity = 0.0;
                // UseRegion always returns false, so the TransparencyKey branch is the one taken.
                if (!this.UseRegion)
                {
                    this.TransparencyKey = this.BackColor;
                }
                else
                {
                    this.Region = this.BitmapToRegion(this.backImage, Color.Empty);
                }
                Timer timer = new Timer();
                timer.Interval = 10;
                timer.Tick += new EventHandler(this.FadeInTimer_Tick);
                timer.Start();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "绘制背景失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a region from each horizontal run of pixels that differ from transparencyColor,
        /// one rectangle one pixel high per run. For example, a row coloured T,A,A,T adds a
        /// rectangle at column 1 with width 2.
        /// </summary>
        public Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("Bitmap", "bitmap不能为空");
            }
            int height = bitmap.Height;
            int width = bitmap.Width;
            GraphicsPath path = new GraphicsPath();
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    if (bitmap.GetPixel(col, row) != transparencyColor)
                    {
                        int start = col;
                        // After the run ends, col points at the first matching pixel, and the for
                        // loop then steps past it.
                        while ((col < width) && (bitmap.GetPixel(col, row) != transparencyColor))
                        {
                            col++;
                        }
                        path.AddRectangle(new Rectangle(start, row, col - start, 1));
                    }
                }
            }
            Region region = new Region(path);
            path.Dispose();
            return region;
        }

        public void changeBackPic(Bitmap objImg)
        {
            try
            {
                this.BackColor = Color.Magenta;
                this.backImage = objImg;
                this.backImage.MakeTransparent();
                this.ClientSize = this.backImage.Size;
                this.Opacity = 0.0;
                if (!this.UseRegion)
                {
                    this.TransparencyKey = this.BackColor;
                }
                else
                {
                    this.Region = this.BitmapToRegion(this.backImage, Color.Empty);
                }
                Timer timer = new Timer();
                timer.Interval = 10;
                timer.Tick += new EventHandler(this.FadeInTimer_Tick);
                timer.Start();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "绘制背景失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Each tick adds 0.1, so a form starting at zero needs about ten ticks to become fully
        /// opaque.
        /// </summary>
        private void FadeInTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity >= 1.0)
            {
                Timer objTimer = sender as Timer;
                objTimer.Stop();
            }
            this.Opacity += 0.1;
        }

        private bool UseRegion
        {
            get { return false; }
        }

        public void SetTitle(string strPara)
        {
        }

        private void FormBase_Paint(object sender, PaintEventArgs e)
        {
            if (this.backImage == null)
            {
                return;
            }
            e.Graphics.DrawImage(this.backImage, 0, 0);
        }

        private void FormBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            this.blnMoving = true;
            this.mouseDownX = e.X;
            this.mouseDownY = e.Y;
        }

        private void FormBase_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.blnMoving)
            {
                return;
            }
            // The offset since the press is measured against the form, so shifting the form by it
            // keeps the grabbed point under the cursor: a press at (10,10) and a move to (15,12)
            // shift the form by (5,2).
            this.Location = new Point(this.Location.X + (e.X - this.mouseDownX), this.Location.Y + (e.Y - this.mouseDownY));
        }

        private void FormBase_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.blnMoving = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the load, paint and mouse handlers; the mouse handlers rely on being attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x221, 0x182);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "mainform";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "mainform";
            this.Load += new EventHandler(this.FormBase_Load);
            this.MouseUp += new MouseEventHandler(this.FormBase_MouseUp);
            this.Paint += new PaintEventHandler(this.FormBase_Paint);
            this.MouseDown += new MouseEventHandler(this.FormBase_MouseDown);
            this.MouseMove += new MouseEventHandler(this.FormBase_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
