/*
 * Static helpers that each take a control, form or resource manager typed as object, cast it to
 * the type they need, and then set one property, attach one event handler, or return one embedded
 * resource. Every call depends on its cast, so passing an object of the wrong type throws
 * InvalidCastException. Passing null as the target throws NullReferenceException when the member
 * is accessed. The layout helpers at the end resume layout that was suspended earlier, force
 * layout, or end initialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace Customerinfo
{
	public partial class frmLogin : FormBase
	{
		/// <summary>
		/// NoInlining keeps every helper as its own call frame instead of letting the JIT copy its
		/// body into the caller. A null handler casts without error, and adding null to an event
		/// does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachMouseUpHandler(object o, object t)
		{
			((Control)o).MouseUp += (MouseEventHandler)t;
		}

		/// <summary>
		/// Delegate type for any method that takes no arguments and returns nothing.
		/// </summary>
		public delegate void MyInvoke();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor6()
		{
			return Color.White;
		}

		/// <summary>
		/// Returns the generated resource accessor's result as object. The caller's later cast (to
		/// Image in SetPictureImage, to Icon in SetIcon3) decides whether the resource fits, and a
		/// mismatch throws at that cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstResourceObject()
		{
			return Properties.Resources.XnbZsWybVe();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondResourceObject()
		{
			return Properties.Resources.kFUZ10D8X1();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object o, bool t)
		{
			((Control)o).AutoSize = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkBehavior(object o, LinkBehavior t)
		{
			((LinkLabel)o).LinkBehavior = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLinkColor(object o, Color t)
		{
			((LinkLabel)o).LinkColor = t;
		}

		/// <summary>
		/// A LinkLabel derives from Label, so it passes this cast as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object o, bool t)
		{
			((Label)o).TabStop = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachLinkClickedHandler(object o, object t)
		{
			((LinkLabel)o).LinkClicked += (LinkLabelLinkClickedEventHandler)t;
		}

		/// <summary>
		/// For a TextBox, 0 sets the largest length the control allows, and a negative value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxLength(object o, int t)
		{
			((TextBoxBase)o).MaxLength = t;
		}

		/// <summary>
		/// Any character other than '\0' hides the typed text behind that character. '\0' shows the
		/// text as typed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPasswordChar(object o, char t)
		{
			((TextBox)o).PasswordChar = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachTextBoxClickHandler(object o, object t)
		{
			((TextBoxBase)o).Click += (EventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachKeyDownHandler(object o, object t)
		{
			((Control)o).KeyDown += (KeyEventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachLeaveHandler(object o, object t)
		{
			((Control)o).Leave += (EventHandler)t;
		}

		/// <summary>
		/// Tag accepts any object, including null, and the control itself never reads it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object o, object t)
		{
			((Control)o).Tag = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object o, bool t)
		{
			((ButtonBase)o).UseVisualStyleBackColor = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachCheckedChangedHandler(object o, object t)
		{
			((CheckBox)o).CheckedChanged += (EventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object o, AnchorStyles t)
		{
			((Control)o).Anchor = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetThirdResourceObject()
		{
			return Properties.Resources.hSgZWKBG6D();
		}

		/// <summary>
		/// A null image clears the PictureBox. An object that is not an Image throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureImage(object o, object t)
		{
			((PictureBox)o).Image = (Image)t;
		}

		/// <summary>
		/// Setting ImageLocation makes the PictureBox load the image from that path or URL. A null
		/// value clears it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageLocation(object o, object t)
		{
			((PictureBox)o).ImageLocation = (string)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabIndex(object o, int t)
		{
			((PictureBox)o).TabIndex = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabStop(object o, bool t)
		{
			((PictureBox)o).TabStop = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFourthResourceObject()
		{
			return Properties.Resources.lunZrgjWc9();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFifthResourceObject()
		{
			return Properties.Resources.igWZjZBC6g();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSixthResourceObject()
		{
			return Properties.Resources.dw5Z5jJbwi();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureSizeMode(object o, PictureBoxSizeMode t)
		{
			((PictureBox)o).SizeMode = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachClickHandler(object o, object t)
		{
			((Control)o).Click += (EventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachVisibleChangedHandler(object o, object t)
		{
			((Control)o).VisibleChanged += (EventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeventhResourceObject()
		{
			return Properties.Resources.ImnZqCB1QA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEighthResourceObject()
		{
			return Properties.Resources.NQfZEsh0E1();
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has the given name, and throws
		/// ArgumentNullException when the name is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceByName(object o, object t)
		{
			return ((ResourceManager)o).GetObject((string)t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object o, Padding t)
		{
			((Control)o).Margin = t;
		}

		/// <summary>
		/// The cast requires operateHelp.TextPicButton, so an ordinary Button passed here throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachTextPicButtonClickHandler(object o, object t)
		{
			((operateHelp.TextPicButton)o).Click += (EventHandler)t;
		}

		/// <summary>
		/// Pressing Enter on the form clicks this button. The object must implement IButtonControl
		/// or the cast fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAcceptButton(object o, object t)
		{
			((Form)o).AcceptButton = (IButtonControl)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode6(object o, AutoScaleMode t)
		{
			((ContainerControl)o).AutoScaleMode = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImageLayout(object o, ImageLayout t)
		{
			((Control)o).BackgroundImageLayout = t;
		}

		/// <summary>
		/// ClientSize covers only the area inside the borders and title bar, so the outer form ends
		/// up larger than this size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize6(object o, Size t)
		{
			((Form)o).ClientSize = t;
		}

		/// <summary>
		/// Returns the ControlCollection as object, so the caller must cast it back before adding
		/// child controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object o)
		{
			return ((Control)o).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNinthResourceObject()
		{
			return Properties.Resources.lylljBKwEg();
		}

		/// <summary>
		/// The object must be an Icon. An Image from the resource getters does not fit this cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon3(object o, object t)
		{
			((Form)o).Icon = (Icon)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object o, object t)
		{
			((Control)o).Name = (string)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object o, Padding t)
		{
			((Control)o).Padding = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachFormClosingHandler(object o, object t)
		{
			((Form)o).FormClosing += (FormClosingEventHandler)t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachLoadHandler(object o, object t)
		{
			((Form)o).Load += (EventHandler)t;
		}

		/// <summary>
		/// Balances an earlier SuspendLayout. With true, pending layout runs at once; with false,
		/// it waits for a later PerformLayout or layout event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object o, bool t)
		{
			((Control)o).ResumeLayout(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object o)
		{
			((Control)o).PerformLayout();
		}

		/// <summary>
		/// Ends the batch of property changes that a matching BeginInit started, so the component
		/// applies them together. A control that does not implement ISupportInitialize throws
		/// InvalidCastException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitialization(object o)
		{
			((System.ComponentModel.ISupportInitialize)o).EndInit();
		}

		/// <summary>
		/// Does the same as ResumeControlLayout. Passing false keeps the layout pending until
		/// PerformControlLayout is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutDeferred(object o, bool t)
		{
			((Control)o).ResumeLayout(t);
		}
	}
}
