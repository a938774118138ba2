/*
 * Provides a borderless Windows Forms base window that adopts the size and see-through areas of a
 * bitmap. Construction runs a startup step, applies fixed defaults and subscribes the Load, Paint
 * and mouse handlers. On Load, a designer-set BackgroundImage goes to changeBackPic, which sizes
 * the window to the picture, makes back-colour pixels transparent, sets opacity to zero and starts
 * a 10 ms timer whose ticks raise opacity until it reaches 1. Paint draws the stored bitmap, and
 * the three mouse handlers share blnMoving and the start point to drag the window. Most remaining
 * members are one-line static helpers that cast an object argument and forward to a single
 * framework property or call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Customerinfo
{
	[ComVisible(true)]
	public partial class FormBase : Form
	{
		/// <summary>
		/// Bitmap drawn by the Paint handler. It stays null until Load or a changeBackPic call
		/// supplies one, and while it is null Paint draws nothing.
		/// </summary>
		private Bitmap backImage;

		/// <summary>
		/// Drag flag: set on left-button down, cleared on left-button up and checked by MouseMove.
		/// It is public, so other code can also read or clear it.
		/// </summary>
		public bool blnMoving;

		/// <summary>
		/// Cursor X in client coordinates when the left button went down. MouseMove explains why it
		/// stays valid for the whole drag.
		/// </summary>
		private int mouseStartX;

		private int mouseStartY;

		/// <summary>
		/// Null unless something assigns it; Dispose checks for null before disposing it.
		/// </summary>
		private IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormBase()
		{
			// Runs before any field is set or any control property is touched.
			RunStartupCheck();
			this.backImage = null;
			this.blnMoving = false;
			this.components = null;
			// Applies the default 545 by 386 white borderless window and subscribes the handlers.
			// A picture applied on Load later replaces the size and back colour.
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormBase_Load(object sender, EventArgs e)
		{
			// Acts only when the form has a BackgroundImage; otherwise the window keeps its
			// InitializeComponent size and colour. The image is cast to Bitmap and passed to the
			// Bitmap overload.
			if (GetBackgroundImage(this) == null)
			{
				return;
			}
			this.backImage = (Bitmap)GetBackgroundImage(this);
			this.changeBackPic(this.backImage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void changeBackPic(string strPicPath)
		{
			try
			{
				// The back colour must be magenta before the transparency key is copied from it
				// below.
				SetBackColor(this, GetTransparencyKeyColor());
				// Uses the startup path as the folder, appending the looked-up suffix only when
				// the path does not already end with it. strPicPath is then appended, so it is
				// taken relative to the application folder.
				object folder = EndsWithText(GetStartupPath(), LookupString(94)) ? GetStartupPath() : ConcatStrings(GetStartupPath(), LookupString(94));
				// backImage is replaced only once the file loads; a missing or unreadable file
				// throws here and leaves the previous image in place.
				this.backImage = (Bitmap)LoadImageFromFile(ConcatStrings(folder, strPicPath));
				MakeBitmapTransparent(this.backImage);
				// The client area takes exactly the picture's pixel size.
				SetClientSize(this, GetImageSize(this.backImage));
				// Starts fully transparent so the timer can fade the window in.
				SetOpacity(this, 0d);
				// UseRegion returns false, so the TransparencyKey branch runs: every pixel in the
				// back colour (magenta) is shown as see-through.
				if (!this.UseRegion())
				{
					SetTransparencyKey(this, GetBackColor(this));
				}
				else
				{
					SetRegion(this, ConvertToRegion(this.backImage, Color.Empty));
				}
				// A 10 ms timer drives fadeTimer_Tick, which raises opacity until it reaches 1 and
				// then stops this timer.
				Timer timer = new Timer();
				SetTimerInterval(timer, 10);
				AddTimerTick(timer, new EventHandler(this.fadeTimer_Tick));
				StartTimer(timer);
			}
			catch (Exception ex)
			{
				// Any failure above, such as a bad path or image, appears in a message box instead
				// of propagating. Steps completed before the failure stay applied.
				ShowMessage(GetExceptionMessage(ex), LookupString(32470), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
		{
			// A null bitmap throws instead of producing an empty region.
			if (bitmap == null)
			{
				throw new ArgumentNullException((string)LookupString(32482), (string)LookupString(32498));
			}
			int height = GetImageHeight(bitmap);
			int width = GetImageWidth(bitmap);
			GraphicsPath path = new GraphicsPath();
			// Scans row by row and turns each horizontal run of non-transparent pixels into one
			// rectangle one pixel high. For example, a row T X X T X (T transparent) adds
			// (1,y,2,1) and (4,y,1,1).
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (ColorsEqual(GetPixelColor(bitmap, x, y), transparencyColor))
					{
						continue;
					}
					int start = x;
					// Stops at the first transparent pixel or at the right edge. The for loop's
					// x++ then steps past that transparent pixel, which needs no rectangle.
					while (x < width && ColorsDiffer(GetPixelColor(bitmap, x, y), transparencyColor))
					{
						x++;
					}
					AddRectangleToPath(path, new Rectangle(start, y, x - start, 1));
				}
			}
			// The region takes the path's shape, so the path can be disposed immediately
			// afterwards.
			Region region = new Region(path);
			DisposePath(path);
			return region;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void changeBackPic(Bitmap objImg)
		{
			try
			{
				SetBackColor(this, GetTransparencyKeyColor());
				// The caller's bitmap is stored and changed in place by MakeTransparent. A null
				// objImg throws in the next call and is caught; backImage is then null, so Paint
				// draws nothing.
				this.backImage = objImg;
				MakeBitmapTransparent(this.backImage);
				SetClientSize(this, GetImageSize(this.backImage));
				SetOpacity(this, 0d);
				if (!this.UseRegion())
				{
					SetTransparencyKey(this, GetBackColor(this));
				}
				else
				{
					SetRegion(this, ConvertToRegion(this.backImage, Color.Empty));
				}
				Timer timer = new Timer();
				SetTimerInterval(timer, 10);
				AddTimerTick(timer, new EventHandler(this.fadeTimer_Tick));
				StartTimer(timer);
			}
			catch (Exception ex)
			{
				ShowMessage(GetExceptionMessage(ex), LookupString(32470), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fadeTimer_Tick(object sender, EventArgs e)
		{
			// The check comes before the increment, so the tick that finds opacity at 1 stops the
			// timer and still adds 0.1. Starting from 0, about ten ticks reach 1.
			if (GetOpacity(this) >= 1d)
			{
				Timer timer = sender as Timer;
				StopTimer(timer);
			}
			SetOpacity(this, GetOpacity(this) + 0.1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool UseRegion()
		{
			// Always false, so both changeBackPic overloads use TransparencyKey rather than a
			// window region.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTitle(string strPara)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseButton_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MinimizeButton_Click(object sender, EventArgs e)
		{
			SetWindowState(this, FormWindowState.Minimized);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormBase_Paint(object sender, PaintEventArgs e)
		{
			if (this.backImage == null)
			{
				return;
			}
			// Draws at the client origin at native size. Because the window was sized to the
			// image, the image fills the client area.
			DrawImageAt(GetGraphics(e), this.backImage, 0, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormBase_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag.
			if (GetMouseButton(e) == MouseButtons.Left)
			{
				this.blnMoving = true;
				this.mouseStartX = GetMouseX(e);
				this.mouseStartY = GetMouseY(e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormBase_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this.blnMoving)
			{
				return;
			}
			// The start point is in client coordinates and the window moves with the cursor, so
			// the grab point stays fixed relative to the window. Example: grab at (50,20), cursor
			// moves to (60,25): the window shifts by (10,5), after which the cursor is back at
			// (50,20) in client coordinates.
			SetLocation(this, new Point(GetLocation(this).X + (GetMouseX(e) - this.mouseStartX), GetLocation(this).Y + (GetMouseY(e) - this.mouseStartY)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormBase_MouseUp(object sender, MouseEventArgs e)
		{
			// Only releasing the left button ends the drag; other buttons leave blnMoving as it
			// is.
			if (GetMouseButton(e) != MouseButtons.Left)
			{
				return;
			}
			this.blnMoving = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NoOpHandler(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true; base.Dispose always runs.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoScaleMode None keeps the 545 by 386 size in pixels at any screen DPI. Layout is
		/// suspended while properties are set and resumed without an immediate layout pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(ResolveType(typeof(FormBase).TypeHandle));
			SuspendFormLayout(this);
			SetAutoScaleDimensions(this, new SizeF(96f, 96f));
			SetAutoScaleMode(this, AutoScaleMode.None);
			SetBackColor(this, GetWhiteColor());
			SetClientSize(this, new Size(545, 386));
			SetDoubleBuffered(this, true);
			SetBorderStyle(this, FormBorderStyle.None);
			SetIcon(this, GetAppIcon());
			SetControlName(this, LookupString(32546));
			SetStartPosition(this, FormStartPosition.CenterScreen);
			SetText(this, LookupString(32546));
			AddLoadHandler(this, new EventHandler(this.FormBase_Load));
			AddMouseUpHandler(this, new MouseEventHandler(this.FormBase_MouseUp));
			AddPaintHandler(this, new PaintEventHandler(this.FormBase_Paint));
			AddMouseDownHandler(this, new MouseEventHandler(this.FormBase_MouseDown));
			AddMouseMoveHandler(this, new MouseEventHandler(this.FormBase_MouseMove));
			ResumeFormLayout(this, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Bootstrap.Bootstrapper.Prepare();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBackgroundImage(object control)
		{
			return ((Control)control).BackgroundImage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparencyKeyColor()
		{
			// Magenta becomes the window back colour and, through it, the TransparencyKey that
			// changeBackPic sets.
			return Color.Magenta;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			// Returns the string for a numeric id; callers cast the result to string.
			return App.Security.CryptoUtil.DecryptString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			// string.EndsWith(string) compares using the current culture.
			return ((string)text).EndsWith((string)suffix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImageFromFile(object fileName)
		{
			return Image.FromFile((string)fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MakeBitmapTransparent(object bitmap)
		{
			((Bitmap)bitmap).MakeTransparent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetImageSize(object image)
		{
			return ((Image)image).Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOpacity(object form, double opacity)
		{
			((Form)form).Opacity = opacity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal object ConvertToRegion(object bitmap, Color transparencyColor)
		{
			return this.BitmapToRegion((Bitmap)bitmap, transparencyColor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRegion(object control, object region)
		{
			((Control)control).Region = (Region)region;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBackColor(object control)
		{
			return ((Control)control).BackColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTransparencyKey(object form, Color color)
		{
			((Form)form).TransparencyKey = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object timer, int interval)
		{
			((Timer)timer).Interval = interval;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTimerTick(object timer, object handler)
		{
			((Timer)timer).Tick += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartTimer(object timer)
		{
			((Timer)timer).Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetImageHeight(object image)
		{
			return ((Image)image).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetImageWidth(object image)
		{
			return ((Image)image).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPixelColor(object bitmap, int x, int y)
		{
			return ((Bitmap)bitmap).GetPixel(x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsEqual(Color first, Color second)
		{
			return first == second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsDiffer(Color first, Color second)
		{
			return first != second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRectangleToPath(object path, Rectangle rectangle)
		{
			((GraphicsPath)path).AddRectangle(rectangle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposePath(object path)
		{
			((GraphicsPath)path).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetOpacity(object form)
		{
			return ((Form)form).Opacity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StopTimer(object timer)
		{
			((Timer)timer).Stop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWindowState(object form, FormWindowState state)
		{
			((Form)form).WindowState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGraphics(object paintArgs)
		{
			return ((PaintEventArgs)paintArgs).Graphics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawImageAt(object graphics, object image, int x, int y)
		{
			((Graphics)graphics).DrawImage((Image)image, x, y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static MouseButtons GetMouseButton(object mouseArgs)
		{
			return ((MouseEventArgs)mouseArgs).Button;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseX(object mouseArgs)
		{
			return ((MouseEventArgs)mouseArgs).X;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMouseY(object mouseArgs)
		{
			return ((MouseEventArgs)mouseArgs).Y;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetLocation(object form)
		{
			return ((Form)form).Location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object form, Point location)
		{
			((Form)form).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ResolveType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
		{
			((ContainerControl)control).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
		{
			((ContainerControl)control).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		/// <summary>
		/// Casts to FormBase because DoubleBuffered is protected and can only be reached through
		/// this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDoubleBuffered(object form, bool value)
		{
			((FormBase)form).DoubleBuffered = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppIcon()
		{
			return Customerinfo.Properties.Resources.GetIcon();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseUpHandler(object control, object handler)
		{
			((Control)control).MouseUp += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPaintHandler(object control, object handler)
		{
			((Control)control).Paint += (PaintEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseDownHandler(object control, object handler)
		{
			((Control)control).MouseDown += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseMoveHandler(object control, object handler)
		{
			((Control)control).MouseMove += (MouseEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
