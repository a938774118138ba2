/*
 * A PictureBox that works as an image button. The constructor calls the overridable CreateImages
 * to fill ButtonImages, then shows image 0. Mouse enter shows image 1, mouse leave shows image 0,
 * and a left press shows image 2. A left release shows image 0 again and, if it happens inside the
 * control, raises ButtonClick. Subclasses must leave at least three images in ButtonImages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 几个按钮的父类，实现对按钮事件的基本支持
    /// </summary>
    public class BaseButton : PictureBox
    {
        #region Event ButtonClick
        public event EventHandler ButtonClick;
        #endregion

        internal ImageCollection ButtonImages;

        public BaseButton()
        {
            this.ButtonImages = new ImageCollection();
            this.BackColor = Color.Transparent;
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            // This runs from the base constructor, before any subclass constructor body, and it
            // must leave an image at index 0 for the next line.
            this.CreateImages();
            this.Image = this.ButtonImages.Images[0];
        }

        protected virtual void CreateImages()
        {
        }

        #region override

        /// <summary>
        /// The designer neither serializes nor lists this property, so no saved image competes with
        /// the state images.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        new public Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = this.ButtonImages.Images[1];
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = this.ButtonImages.Images[0];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if(e.Button == MouseButtons.Left)
            {
                this.Image = this.ButtonImages.Images[2];
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if(e.Button == MouseButtons.Left)
            {
                this.Image = this.ButtonImages.Images[0];
                // Mouse coordinates are relative to the control, so releasing outside it cancels
                // the click: with a width of 29, a release at X=35 raises nothing.
                Rectangle re=new Rectangle(0,0,this.Width,this.Height);				
                if(re.Contains(new Point(e.X,e.Y)))
                {
                    DoClick();
                }
            }			
        }
		
        #endregion

        private void DoClick()
        {
            // The event is null when nothing has subscribed.
            if(ButtonClick == null)
            {
                return;
            }
            ButtonClick(this,EventArgs.Empty);			
        }
    }
}
