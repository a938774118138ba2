using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// A vertical scroll bar drawn from images: arrows at both ends, a thumb in the channel.
    /// Clicking an arrow moves by SmallChange, clicking the channel by LargeChange, dragging the thumb moves it.
    /// </summary>
    public class CustomScrollbar : UserControl
    {
        private int minimum;
        private int maximum = 100;
        private int value;
        private bool dragging;
        private int dragOffset;

        public new event EventHandler Scroll;

        public CustomScrollbar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Width = 15;
        }

        [DefaultValue(0)]
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        [DefaultValue(100)]
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 10;
        public Color ChannelColor { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
        public Image ThumbBottomImage { get; set; }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(value, Math.Max(minimum, maximum - LargeChange)));
                if (this.value == v) return;
                this.value = v;
                Invalidate();
                Scroll?.Invoke(this, EventArgs.Empty);
            }
        }

        private int ArrowHeight(Image img) { return img == null ? Width : img.Height; }

        private int ChannelTop { get { return ArrowHeight(UpArrowImage); } }
        private int ChannelHeight { get { return Math.Max(0, Height - ChannelTop - ArrowHeight(DownArrowImage)); } }

        private Rectangle ThumbBounds()
        {
            int range = Math.Max(1, maximum - minimum);
            int thumb = Math.Max(Width, Math.Min(ChannelHeight, ChannelHeight * LargeChange / range));
            int travel = Math.Max(1, range - LargeChange);
            int top = ChannelTop + (ChannelHeight - thumb) * (value - minimum) / travel;
            return new Rectangle(0, top, Width, thumb);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (ChannelColor != Color.Empty)
                using (Brush b = new SolidBrush(ChannelColor)) g.FillRectangle(b, 0, ChannelTop, Width, ChannelHeight);
            if (UpArrowImage != null) g.DrawImage(UpArrowImage, 0, 0, Width, UpArrowImage.Height);
            if (DownArrowImage != null) g.DrawImage(DownArrowImage, 0, Height - DownArrowImage.Height, Width, DownArrowImage.Height);
            Rectangle t = ThumbBounds();
            if (ThumbMiddleImage != null) g.DrawImage(ThumbMiddleImage, t);
            else g.FillRectangle(SystemBrushes.ControlDark, t);
            if (ThumbTopImage != null) g.DrawImage(ThumbTopImage, t.X, t.Y, Width, ThumbTopImage.Height);
            if (ThumbBottomImage != null) g.DrawImage(ThumbBottomImage, t.X, t.Bottom - ThumbBottomImage.Height, Width, ThumbBottomImage.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle t = ThumbBounds();
            if (e.Y < ChannelTop) Value -= SmallChange;
            else if (e.Y >= ChannelTop + ChannelHeight) Value += SmallChange;
            else if (e.Y < t.Top) Value -= LargeChange;
            else if (e.Y >= t.Bottom) Value += LargeChange;
            else { dragging = true; dragOffset = e.Y - t.Top; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            Rectangle t = ThumbBounds();
            int free = Math.Max(1, ChannelHeight - t.Height);
            Value = minimum + (e.Y - dragOffset - ChannelTop) * Math.Max(1, maximum - minimum - LargeChange) / free;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
