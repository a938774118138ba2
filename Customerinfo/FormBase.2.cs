/*
 * Gives a borderless window a shape, size and look taken from one bitmap, with a short fade-in and
 * left-button dragging. On load, a form's BackgroundImage goes through changeBackPic, which sizes
 * the client area to the bitmap, hides the form, makes magenta the see-through colour and starts a
 * timer that raises Opacity step by step. The Paint handler then draws that same stored bitmap at
 * the top-left corner. The three mouse handlers share blnMoving, xPos and yPos to move the window,
 * and errors while loading a picture are shown in a message box rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Customerinfo;

[ComVisible(true)]
public class FormBase : Form
{
    /// <summary>
    /// Holds the picture from the last changeBackPic call, which FormBase_Paint draws; while it is
    /// null, Paint draws nothing.
    /// </summary>
    private Bitmap bitmap;

    private IContainer components;

    public bool blnMoving;

    /// <summary>
    /// Together with yPos, holds the cursor position inside the form at the left-button press and
    /// serves as the drag anchor.
    /// </summary>
    private int xPos;

    private int yPos;

    public FormBase()
    {
        InitializeComponent();
    }

    private bool UseBitmapRegion => false;

    private void FormBase_Load(object sender, EventArgs e)
    {
        // A form with no background picture keeps its designer size and full opacity and never
        // starts the fade timer.
        if (BackgroundImage == null)
        {
            return;
        }
        bitmap = (Bitmap)BackgroundImage;
        changeBackPic(bitmap);
    }

    public void changeBackPic(string strPicPath)
    {
        try
        {
            base.BackColor = Color.Magenta;
            string startupPath = Application.StartupPath;
            // A backslash is added only when the startup folder lacks one, so strPicPath is always
            // read relative to the program folder.
            bitmap = (Bitmap)Image.FromFile((startupPath.EndsWith("\\") ? startupPath : startupPath + "\\") + strPicPath);
            bitmap.MakeTransparent();
            Size size = bitmap.Size;
            base.ClientSize = size;
            // Opacity starts at zero so the window stays hidden until FadeTimer_Tick raises it.
            base.Opacity = 0.0;
            if (!UseBitmapRegion)
            {
                Color backColor = base.BackColor;
                // Pixels made transparent in the bitmap show the magenta back colour, and the
                // transparency key turns that colour into holes in the window.
                base.TransparencyKey = backColor;
            }
            else
            {
                base.Region = DevExpress.Utils.Win.BitmapToRegion.Convert(bitmap, Color.Empty);
            }
            Timer timer = new Timer();
            timer.Interval = 10;
            timer.Tick += FadeTimer_Tick;
            timer.Start();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "картПоиЙЇРД", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Scans each row, and every run of pixels that does not match transparencyColor becomes a
    /// rectangle one pixel high. For a four-pixel row T,A,A,T the run starts at 1 and the inner
    /// loop stops at 3, which adds rectangle (1, row, 2, 1).
    /// </summary>
    public Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
    {
        if (bitmap == null)
        {
            throw new ArgumentNullException(nameof(bitmap));
        }
        int height = bitmap.Height;
        int width = bitmap.Width;
        GraphicsPath graphicsPath = new GraphicsPath();
        int num = 0;
        int i;
        for (i = 0; i < height; i++)
        {
            for (num = 0; num < width; num++)
            {
                if (bitmap.GetPixel(num, i) == transparencyColor)
                {
                    continue;
                }
                int num2 = num;
                while (num < width && bitmap.GetPixel(num, i) != transparencyColor)
                {
                    num++;
                }
                graphicsPath.AddRectangle(new Rectangle(num2, i, num - num2, 1));
            }
        }
        Region result = new Region(graphicsPath);
        graphicsPath.Dispose();
        return result;
    }

    public void changeBackPic(Bitmap objImg)
    {
        try
        {
            BackColor = Color.Magenta;
            bitmap = objImg;
            bitmap.MakeTransparent();
            Size size = bitmap.Size;
            ClientSize = size;
            Opacity = 0.0;
            if (!UseBitmapRegion)
            {
                TransparencyKey = BackColor;
            }
            else
            {
                Region = DevExpress.Utils.Win.BitmapToRegion.Convert(bitmap, Color.Empty);
            }
            Timer timer = new Timer();
            timer.Interval = 10;
            timer.Tick += FadeTimer_Tick;
            timer.Start();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "картПоиЙЇРД", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void FadeTimer_Tick(object sender, EventArgs e)
    {
        // Each tick adds 0.1, so full opacity comes after about ten ticks, and the timer stops on
        // the first tick that finds Opacity at 1.0.
        if (Opacity < 1.0)
        {
            Opacity += 0.1;
            return;
        }
        Timer timer = sender as Timer;
        timer.Stop();
        Opacity += 0.1;
    }

    public void SetTitle(string strPara)
    {
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnMin_Click(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
    }

    private void FormBase_Paint(object sender, PaintEventArgs e)
    {
        if (bitmap == null)
        {
            return;
        }
        e.Graphics.DrawImage(bitmap, 0, 0);
    }

    private void FormBase_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        blnMoving = true;
        xPos = e.X;
        yPos = e.Y;
    }

    private void FormBase_MouseMove(object sender, MouseEventArgs e)
    {
        if (!blnMoving)
        {
            return;
        }
        // Moves the form by how far the cursor has drifted from the anchor; as the form follows,
        // the cursor returns to about the same client point, so each step stays small.
        base.Location = new Point(base.Location.X + (e.X - xPos), base.Location.Y + (e.Y - yPos));
    }

    private void FormBase_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        blnMoving = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBase));
        ((Control)this).SuspendLayout();
        base.AutoScaleDimensions = new SizeF(96f, 96f);
        base.AutoScaleMode = AutoScaleMode.None;
        base.BackColor = Color.White;
        base.ClientSize = new Size(545, 386);
        base.DoubleBuffered = true;
        base.FormBorderStyle = FormBorderStyle.None;
        base.Icon = global::Customerinfo.Properties.Resources.icon;
        base.Name = "FormBase";
        base.StartPosition = FormStartPosition.CenterScreen;
        base.Text = "FormBase";
        base.Load += FormBase_Load;
        base.MouseUp += FormBase_MouseUp;
        base.Paint += FormBase_Paint;
        base.MouseDown += FormBase_MouseDown;
        base.MouseMove += FormBase_MouseMove;
        ((Control)this).ResumeLayout(false);
    }
}
