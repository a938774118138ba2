/*
 * Draws a button from a vertical image strip and swaps frames as the mouse enters, leaves, presses
 * and releases. The constructor sizes the button before slicing the strip, because each frame
 * takes the button's current width and height. A left release inside the button raises
 * ButtonClick, which is separate from the standard Click event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace Customerinfo.operateHelp
{
    public class TextGreenButton : Button
    {
        public TextGreenButton()
        {
            BackColor = Color.Transparent;// 把button背景色设为transparent
            Size = new Size(105, 33);
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold,
                              GraphicsUnit.Point, 134);

            ForeColor = Color.FromArgb(255, 255, 255);
            // This must follow the Size assignment, because frames are cut at Width by Height: a
            // 105x99 strip gives three 105x33 frames, with index 0 normal, 1 hover and 2 pressed.
            CreateImages(Properties.Resources.BitmapResource13(), 2);
            Image = stateImages.Images[0];
        }

        /// <summary>
        /// Replaces stateImages with a new collection; orderType is not read.
        /// </summary>
        protected void CreateImages(System.Drawing.Image img, int orderType)
        {
            stateImages = new DevExpress.Utils.ImageCollection();
            stateImages.ImageSize = new Size(Width, Height);

            Image button;
            button = img;

            stateImages.AddImageStripVertical(button);
        }

        public event EventHandler ButtonClick;

        /// <summary>
        /// Hidden from the designer, so the frame set in code is not serialized into forms.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }


        #region 按鈕事件
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Image = stateImages.Images[1];
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Image = stateImages.Images[0];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bool isLeft = e.Button == MouseButtons.Left;
	        if(isLeft)
	        {		        
                Image = stateImages.Images[2];	        
	        }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool isLeft = e.Button == MouseButtons.Left;

            Rectangle targetRectangle = new Rectangle(0, 0, Width, Height);
            // True when the release point lies outside the client rectangle, such as (120, 10) on
            // a 105-wide button.
            bool isInside = !targetRectangle.Contains(new Point(e.X, e.Y));

            if(isLeft)
            {
                // Only a left release restores the normal frame; other buttons leave the image as
                // it is.
                Image = stateImages.Images[0];

                if (!isInside)  // button 动作是否mouse up时,要去做button event
                    IssueClickEvent();
            }		    

        }

        void IssueClickEvent()
        {
            if (ButtonClick != null)
                ButtonClick(this, EventArgs.Empty);
        }
        #endregion

        private Color transparentColor;
        /// <summary>
        /// Acts only when the current image is a Bitmap and edits that bitmap in place; Color.Empty
        /// is ignored.
        /// </summary>
        public void MakeTransparent(Color bColor)
        {
            transparentColor = bColor;
            if (transparentColor != Color.Empty)
            {
                Bitmap image = Image as Bitmap;
                if (image != null)
                {
                    image.MakeTransparent(transparentColor);
                }
            }
        }
        /// <summary>
        /// The mouse handlers take their frames from this collection by index.
        /// </summary>
        internal DevExpress.Utils.ImageCollection stateImages = new DevExpress.Utils.ImageCollection();
    }
}
