/*
 * Paints the control's whole area in its BackColor, blended with the Alpha value when
 * TransparentBG is on, so it can sit in front of other controls as a dimming layer. The
 * constructor stores the alpha, turns on the Opaque style and can add a hidden 48×48 picture box.
 * CreateParams adds an extended window style bit. Setting either property invalidates the control
 * so OnPaint redraws with the new value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 遮罩层，实现给定控件前透明的遮罩层效果
    /// </summary>
    [ToolboxBitmap(typeof(LoadingOverlay))]
    public partial class LoadingOverlay : Control
    {
        private bool zhere = true;
        private int alpha;
        private System.ComponentModel.Container components;

        public LoadingOverlay()
            : this(125, true)
        {
        }

        /// <summary>
        /// LoadingOverlay类构造函数
        /// </summary>
        /// <param name="Alpha">透明参数</param>
        /// <param name="IsShowLoadingImage">是否显示加载Gif之类</param>
        public LoadingOverlay(int Alpha, bool IsShowLoadingImage)
        {
            alpha = 125;

            components = new System.ComponentModel.Container();

            // With Opaque set, the base class does not paint the background, so OnPaint alone
            // decides what covers the area.
            this.SetStyle(ControlStyles.Opaque, true);

            this.CreateControl();

            alpha = Alpha;

            if (IsShowLoadingImage)
            {
                PictureBox pb = new PictureBox();
                pb.Visible = false;
                pb.BackColor = System.Drawing.Color.White;
                pb.Name = "loadingPictureBox";
                pb.Size = new System.Drawing.Size(48, 48);
                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                // Position comes from the overlay's size at construction time; Anchor None then
                // shifts the box proportionally as the overlay resizes.
                Point p = new Point((this.Location.X + (this.Width - pb.Width) / 2), (this.Location.Y + (this.Height - pb.Height) / 2));
                pb.Location = p;
                pb.Anchor = System.Windows.Forms.AnchorStyles.None;
                this.Controls.Add(pb);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        [Category("MyOpaqueLayer"), Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get { return zhere; }
            set
            {
                zhere = value;
                // Invalidate forces a repaint, so the new mode shows at once.
                this.Invalidate();
            }
        }
        [Category("MyOpaqueLayer"), Description("设置透明度")]
        public int Alpha
        {
            get { return alpha; }
            set
            {
                alpha = value;
                this.Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen p;
            SolidBrush b;
            Color FillColor;
            // When transparency is off, the area is filled with fully opaque BackColor.
            if (TransparentBG == false)
            {
                p = new Pen(this.BackColor, 0);
                b = new SolidBrush(this.BackColor);
            }
            else
            {
                // Alpha must be 0–255 or FromArgb throws. For example, the default 125 gives about
                // 49% coverage (125/255).
                FillColor = Color.FromArgb(alpha, this.BackColor);
                p = new Pen(FillColor, 0);
                b = new SolidBrush(FillColor);
            }

            base.OnPaint(e);

            float width = this.Size.Width;
            float height = this.Size.Height;

            e.Graphics.DrawRectangle(p, 0, 0, width, height);
            e.Graphics.FillRectangle(b, 0, 0, width, height);
            // The pen and brush are created on every paint, so they are disposed here each time.
            p.Dispose();
            b.Dispose();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x20;
                return myCp;
            }
        }
    }
}
