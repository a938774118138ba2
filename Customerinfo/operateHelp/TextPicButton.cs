/*
 * A Windows Forms user control that draws an image button with centered text in three visual
 * states. The background image is split vertically into frames the size of the control: frame 0 is
 * shown at rest, 1 on hover, 2 while the left button is held. The label sits inside the picture
 * box, so both carry their own mouse handlers that swap frames, and a click on either raises the
 * Click event kept in mZoom. Frames are rebuilt by CreateImages, which runs on Load and whenever
 * BackgroundImage is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Customerinfo.operateHelp
{
    public partial class TextPicButton : UserControl
    {
	    /// <summary>
	    /// Delegate list behind the public Click event; the click handlers invoke it.
	    /// </summary>
	    private EventHandler mZoom;
	    /// <summary>
	    /// Frames cut from _Images; indexes 0, 1 and 2 are read by the mouse handlers.
	    /// </summary>
	    internal ImageCollection ButtonImages;
	    /// <summary>
	    /// Source strip returned by BackgroundImage; CreateImages slices it into frames.
	    /// </summary>
	    public System.Drawing.Image _Images;	    
	    public System.Drawing.Font _txtFont;
	    private IContainer components = null;
	    private PictureBox pictureBox1;
	    private Label label1;
     
	    public event EventHandler Click
	    {
	        add
	        {
	            // Lock-free subscribe: combine with the current list and swap it in only if no
	            // other thread changed mZoom meanwhile, otherwise retry with the newer value so no
	            // subscriber is lost.
	            EventHandler eventHandler = this.mZoom;
	            EventHandler eventHandler2;
	            do
	            {
	                eventHandler2 = eventHandler;
	                eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mZoom, (EventHandler)Delegate.Combine(eventHandler2, value), eventHandler);
	            }
	            while (eventHandler != eventHandler2);
	        }
	        remove
	        {
	            EventHandler eventHandler = this.mZoom;
	            EventHandler eventHandler2;
	            do
	            {
	                eventHandler2 = eventHandler;
	                eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mZoom, (EventHandler)Delegate.Remove(eventHandler2, value), eventHandler);
	            }
	            while (eventHandler != eventHandler2);
	        }
	    }

	    public TextPicButton()
	    {
	        this.ButtonImages = new ImageCollection();
	        // Default strip, used until BackgroundImage is set.
	        this._Images = Properties.Resources.BitmapResource13();
	        InitializeComponent();
	        // These lines run after InitializeComponent, so they replace the designer's background
	        // colors, label font and label color.
	        this.BackColor = Color.Transparent;
	        this.pictureBox1.BackColor = Color.Transparent;
	        this.label1.BackColor = Color.Transparent;
	        this.label1.Font = new System.Drawing.Font(LookupString(99898), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
	        this.label1.ForeColor = Color.FromArgb(255, 255, 255);
	    }

	    private static string LookupString(int id)
	    {
	        return StringResources.Default2.MsiydBXHBZ(id);
	    }

	    private void TextPicButton_Load(object sender, EventArgs e)
	    {
	        // Frames are built here rather than in the constructor so they take the control's size
	        // after layout.
	        this.pictureBox1.Width = this.Width;
	        this.pictureBox1.Height = this.pictureBox1.Height;
	        this.CreateImages();
	        this.pictureBox1.Image = this.ButtonImages.Images[0];
	    }
	    
	    private void OnMouseLeave(object e, EventArgs o)
        {
            pictureBox1.Image = this.ButtonImages.Images[0];
        }

        
        
        private void OnMouseEnter(object e, EventArgs o)
        {
            this.pictureBox1.Image = this.ButtonImages.Images[1];
        }

        
        
        private void TextPicButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed frame; other buttons leave the image as it
            // is.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.pictureBox1.Image = this.ButtonImages.Images[2];
            }
        }

       
        
        private void TextPicButton_Click(object sender,System.EventArgs e)
        {
            // Copied to a local so an unsubscribe between the null check and the call cannot null
            // the delegate.
            EventHandler eventHandler = this.mZoom;
            if(eventHandler != null)
            {
                eventHandler(this,EventArgs.Empty);
            }
        }


        
        private void TextPicButton_MouseUp(object sender,MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A release inside a rectangle the size of the control shows the hover frame; a
                // release outside, after dragging away, shows the normal frame.
                Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
                if (!rectangle.Contains(new System.Drawing.Point(e.X, e.Y)))
                {
                    this.pictureBox1.Image = this.ButtonImages.Images[0];
                    return;
                }
                this.pictureBox1.Image = this.ButtonImages.Images[1];
            }
        }

        
        
        private void userControl_MouseLeave(object e, EventArgs o)
        {
            this.pictureBox1.Image = this.ButtonImages.Images[0];
        }

        
        
        /// <summary>
        /// Wired to the picture box's Click, so clicking the image area also raises Click.
        /// </summary>
        private void userControl_MouseDown(object e, EventArgs o)
        {
            EventHandler eventHandler = this.mZoom;
            if (eventHandler != null)
            {
               eventHandler(this, EventArgs.Empty);
            }
        }

        
       	private void pictureBox1_MouseEnter(object e, EventArgs o)
       	{
            this.pictureBox1.Image = this.ButtonImages.Images[1];
       	}

        
        
        private void pictureBox1_MouseDown(object e, MouseEventArgs o)
        {
            if (o.Button == System.Windows.Forms.MouseButtons.Left)
            {
            	this.pictureBox1.Image = this.ButtonImages.Images[2];
            	return;
            }
        }

        
        private void pictureBox1_MouseUp(object e, MouseEventArgs o)
        {
            if (o.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Rectangle rectangle = new Rectangle(0, 0, this.Width, this.Height);
                if (!rectangle.Contains(new System.Drawing.Point(o.X, o.Y)))
                {
                    this.pictureBox1.Image = this.ButtonImages.Images[0];
                    return;
                }
                this.pictureBox1.Image = this.ButtonImages.Images[1];
            }
        }
        
        
        public override string Text
        {
        	get
        	{
        		return this.label1.Text;
        	}
        	set
        	{
        		this.label1.Text = value;
                // The label is recentered on each change; for a 105x33 control and a 57x12 label
                // this gives (24, 10) by integer division.
                this.label1.Location =new System.Drawing.Point((this.Width - this.label1.Width) / 2, (this.Height - this.label1.Height) / 2);
        	}
        }
        
        
        public override Font Font
        {
        	get
        	{
        		return this.label1.Font;
        	}
        	set
        	{
        		this.label1.Font = value;
        	}
        }
        
        
        public override System.Drawing.Color ForeColor
        {
        	get
        	{
        		return this.label1.ForeColor;
        	}
        	set
        	{
        		this.label1.ForeColor = value;
        	}
        }
        
        
        /// <summary>
        /// Kept in _Images, not in the base property, and each set rebuilds the frames and shows
        /// frame 0.
        /// </summary>
        public override System.Drawing.Image BackgroundImage
        {
        	get
        	{
        		return this._Images;
        	}
        	set
        	{
                this._Images = value;
                this.CreateImages();
                this.pictureBox1.Image = this.ButtonImages.Images[0];
        	}
        }
	    
	    
        /// <summary>
        /// A new collection replaces the old, with its frame size equal to the control's size; a
        /// 105x99 strip on a 105x33 control yields three 105x33 frames, top to bottom.
        /// </summary>
        public void CreateImages()
        {
            this.ButtonImages = new ImageCollection();
            this.ButtonImages.ImageSize = new System.Drawing.Size(this.Width,this.Height);
            System.Drawing.Image image = this.BackgroundImage;
            this.ButtonImages.AddImageStripVertical(image);
            this.label1.Location =
                new System.Drawing.Point((this.Width - this.label1.Width) / 2,(this.Height - this.label1.Height) / 2);
        }

        /// <summary>
        /// Releases the designer container, if any, when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box fills the control and holds the label, so the label covers part of the
        /// image and receives its own mouse events.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.label1);
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = LookupString(100286);
            this.pictureBox1.Size = new System.Drawing.Size(105, 33);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new EventHandler(this.userControl_MouseLeave);
            this.pictureBox1.Click += new EventHandler(this.userControl_MouseDown);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Fuchsia;
            this.label1.Font = new System.Drawing.Font(LookupString(99898), 9f, FontStyle.Bold);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new System.Drawing.Point(26, 9);
            this.label1.Name = LookupString(100296);
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = LookupString(100306);
            this.label1.MouseLeave += new EventHandler(this.OnMouseLeave);
            this.label1.Click += new EventHandler(this.TextPicButton_Click);
            this.label1.MouseDown += new MouseEventHandler(this.TextPicButton_MouseDown);
            this.label1.MouseUp += new MouseEventHandler(this.TextPicButton_MouseUp);
            this.label1.MouseEnter += new EventHandler(this.OnMouseEnter);
            // 
            // TextPicButton
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pictureBox1);
            this.Name = LookupString(100318);
            this.Size = new System.Drawing.Size(105, 33);
            this.Load += new EventHandler(this.TextPicButton_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
        }
     }
}
