/*
 * Static helpers take controls, forms, strings or XML nodes typed as object, cast each one to its
 * concrete Windows Forms, System.Xml or app type, and forward to exactly one property, method or
 * static call. A wrong argument type therefore fails with InvalidCastException inside the helper,
 * not at the caller. The class holds no fields of its own, so all state lives in the objects
 * passed in. The layout helpers pair up the usual Windows Forms way: suspend layout and call
 * BeginInit first, then set bounds, docking and images, then call EndInit and resume layout.
 * Settings go through the XML helpers: load the document, look up nodes, read or replace their
 * InnerText, then save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using BasicInfo;
using Customerinfo.operateHelp;

namespace Customerinfo
{	
	public partial class frmOptions : FormBase
	{        
        #pragma warning disable 169, 649, 465, 414
        /// <summary>
        /// NoInlining keeps this and every later wrapper a real method call that the JIT never
        /// merges into its caller, so each one appears in stack traces and can take a breakpoint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(int id)
        {
            // The integer id goes straight to CryptoUtil.DecryptString, and its result comes back
            // as object, so callers must cast it to the type they expect.
            return global::App.Security.CryptoUtil.DecryptString(id);
        }
        /// <summary>
        /// A font that is not a Font throws InvalidCastException; a null font clears the control's
        /// own font, so it inherits its parent's font again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((global::System.Windows.Forms.Control)(control)).Font = ((global::System.Drawing.Font)(font));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color MakeColorFromRgb(int red, int green, int blue)
        {
            // Alpha is fixed at 255, and each component must lie in 0 to 255 or FromArgb throws
            // ArgumentException. FromArgb(255, 0, 0) has the same ARGB as Color.Red but compares
            // unequal to it with ==, because Color equality also checks whether the value is a
            // named known color.
            return global::System.Drawing.Color.FromArgb(red, green, blue);
        }
        /// <summary>
        /// Assigning Color.Empty clears the control's own color, so it inherits the parent's
        /// ForeColor again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.Control)(control)).ForeColor = color;
        }
        /// <summary>
        /// A null text ends up as an empty string on the control, and TextChanged is raised only
        /// when the value actually changes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((global::System.Windows.Forms.Control)(control)).Text = ((global::System.String)(text));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLogoResource()
        {
            // Each resource accessor here and below returns object, so the cast in the consuming
            // setter decides the required type: SetControlBackgroundImage and SetPictureBoxImage
            // need an Image, and SetFormIcon needs an Icon.
            return global::Customerinfo.Properties.Resources.LogoResource();
        }
        /// <summary>
        /// The image is drawn according to BackgroundImageLayout, which tiles by default; a null
        /// image removes the background.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((global::System.Windows.Forms.Control)(control)).BackgroundImage = ((global::System.Drawing.Image)(image));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundResource()
        {
            return global::Customerinfo.Properties.Resources.BackgroundResource();
        }
        /// <summary>
        /// Casts to TabPageButton and passes image and count to CreateImages unchanged; an image
        /// argument that is not an Image throws InvalidCastException before CreateImages runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateTabButtonImages(object button, object image, int count)
        {
            ((global::Customerinfo.operateHelp.TabPageButton)(button)).CreateImages(((global::System.Drawing.Image)(image)), count);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabImageResource()
        {
            return global::Customerinfo.Properties.Resources.TabImageResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonImageResource()
        {
            return global::Customerinfo.Properties.Resources.ButtonImageResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            // Because the method is never inlined, callers get true from a real call rather than
            // from a constant the JIT could fold into their branch.
            return true;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            // Mirror of AlwaysTrue, so a branch guarded by this call is still tested at run time.
            return false;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            // String == compares ordinally and is case-sensitive, and two nulls count as equal:
            // "Abc" against "abc" gives false, null against null gives true, and null against ""
            // gives false.
            return ((global::System.String)(left)) == ((global::System.String)(right));
        }
        /// <summary>
        /// Setting true on a control whose parent is hidden still leaves it undisplayed;
        /// IsControlVisible reflects that.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((global::System.Windows.Forms.Control)(control)).Visible = visible;
        }
        /// <summary>
        /// Changing Checked raises CheckedChanged, so handlers attached through
        /// AddCheckBoxChangedHandler run here too; assigning the value it already has raises
        /// nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            ((global::System.Windows.Forms.CheckBox)(checkBox)).Checked = isChecked;
        }
        /// <summary>
        /// Select activates the control within its container and focuses it when the form is
        /// active; controls that cannot be selected, such as labels, are left unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectControl(object control)
        {
            ((global::System.Windows.Forms.Control)(control)).Select();
        }
        /// <summary>
        /// Casts to TabPageButton before calling SetSelectedStatus, so passing a plain Control
        /// throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabButtonSelected(object button)
        {
            ((global::Customerinfo.operateHelp.TabPageButton)(button)).SetSelectedStatus();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabButtonUnselected(object button)
        {
            ((global::Customerinfo.operateHelp.TabPageButton)(button)).SetUnSelectedStatus();
        }
        /// <summary>
        /// Docked siblings are laid out from the highest collection index down, so the control
        /// added last claims its edge first and a Fill control gets whatever space remains.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, global::System.Windows.Forms.DockStyle dock)
        {
            ((global::System.Windows.Forms.Control)(control)).Dock = dock;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage8(object exception)
        {
            // Message alone drops the exception type and stack trace, so text built from it cannot
            // show where the failure happened.
            return ((global::System.Exception)(exception)).Message;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings6(object left, object right)
        {
            // String + treats null as empty: ("Error: ", null) gives "Error: ", and (null, null)
            // gives "".
            return ((global::System.String)(left)) + ((global::System.String)(right));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLogMessage(object message)
        {
            // The string reaches ClassFileLog.WriteLog unchanged; for example,
            // ConcatStrings6("Save failed: ", GetExceptionMessage8(ex)) passes the prefix followed
            // by the exception message.
            global::Customerinfo.operateHelp.ClassFileLog.WriteLog(((global::System.String)(message)));
        }
        /// <summary>
        /// Close raises FormClosing, where a handler can cancel it. A modeless form is disposed
        /// after closing, while a modal one is only hidden, and its DialogResult becomes Cancel if
        /// it was None.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm11(object form)
        {
            ((global::System.Windows.Forms.Form)(form)).Close();
        }
        /// <summary>
        /// Setting this before the form is shown makes it open in that state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormWindowState(object form, global::System.Windows.Forms.FormWindowState state)
        {
            ((global::System.Windows.Forms.Form)(form)).WindowState = state;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            // Checked is true for both CheckState.Checked and CheckState.Indeterminate, so a
            // three-state box reads as checked while indeterminate.
            return ((global::System.Windows.Forms.CheckBox)(checkBox)).Checked;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption, global::System.Windows.Forms.MessageBoxButtons buttons, global::System.Windows.Forms.MessageBoxIcon icon)
        {
            // Show blocks until the user closes the box and returns the button pressed, for
            // example DialogResult.Yes with YesNo buttons; with no owner passed, the active window
            // is used as owner.
            return global::System.Windows.Forms.MessageBox.Show(((global::System.String)(text)), ((global::System.String)(caption)), buttons, icon);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath8()
        {
            // StartupPath is the folder of the executable, not the current directory, so it stays
            // fixed if the working directory changes.
            return global::System.Windows.Forms.Application.StartupPath;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText7(object text, object suffix)
        {
            // EndsWith(string) compares using the current culture, not ordinally; a null suffix
            // throws ArgumentNullException, and an empty suffix always matches.
            return ((global::System.String)(text)).EndsWith(((global::System.String)(suffix)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as 2.
            return ((global::System.String)(text)).Length;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object text, int start, int length)
        {
            // start plus length must not exceed the text length, or ArgumentOutOfRangeException is
            // thrown. For "dir\" of length 4, GetSubstring(text, 0, 4 - 1) gives "dir", which
            // drops a one-character suffix found with EndsWithText7.
            return ((global::System.String)(text)).Substring(start, length);
        }
        /// <summary>
        /// Clearing XmlResolver before Load stops the parser from fetching DTDs or external
        /// entities the file refers to, and the order matters because Load reads the resolver while
        /// parsing. A missing file or malformed XML makes Load throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadXmlDocument(object document, object path)
        {
            ((global::System.Xml.XmlDocument)(document)).XmlResolver = null;
            ((global::System.Xml.XmlDocument)(document)).Load(((global::System.String)(path)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeAttribute(object node, object name)
        {
            // The string indexer on XmlNode returns the first child element with that name, not an
            // attribute, and null when there is none. A later GetXmlNodeInnerText or
            // SetXmlNodeInnerText on that null result throws NullReferenceException.
            return ((global::System.Xml.XmlNode)(node))[((global::System.String)(name))];
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeInnerText(object node)
        {
            // InnerText joins the text of the node and all its descendants, so <a>x<b>y</b></a>
            // yields "xy".
            return ((global::System.Xml.XmlNode)(node)).InnerText;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ParseBool(object text)
        {
            // Convert.ToBoolean returns false for null and ignores case and surrounding white
            // space, so " True " parses; it throws FormatException for anything else, such as "1"
            // or "yes".
            return global::System.Convert.ToBoolean((global::System.String)(text));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object radioButton)
        {
            return ((global::System.Windows.Forms.RadioButton)(radioButton)).Checked;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object left, object right)
        {
            // String.Concat(object, object) calls ToString on each argument and treats null as
            // empty, so ConcatObjects(3, "px") gives "3px".
            return global::System.String.Concat(left, right);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBehaviorsConfig(object first, object second)
        {
            // Both values are cast to string and passed in order to UpLoadConfigHelp.addBehaviors;
            // the cast throws for non-string arguments but lets null through.
            global::BasicInfo.UpLoadConfigHelp.addBehaviors(((global::System.String)(first)), ((global::System.String)(second)));
        }
        /// <summary>
        /// Setting InnerText replaces every child of the node with a single text node, so any child
        /// elements are lost; markup characters are escaped on save, so "a&lt;b" is stored as
        /// "a&amp;lt;b".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetXmlNodeInnerText(object node, object text)
        {
            ((global::System.Xml.XmlNode)(node)).InnerText = ((global::System.String)(text));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            // Trim removes leading and trailing characters that Char.IsWhiteSpace accepts, so "  5
            // \t" becomes "5"; a null text throws NullReferenceException.
            return ((global::System.String)(text)).Trim();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsNotEqual(object left, object right)
        {
            // Exact inverse of AreStringsEqual: ordinal and case-sensitive, so "A" and "a" count
            // as not equal.
            return ((global::System.String)(left)) != ((global::System.String)(right));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeRegCheck(object regCheck, object first, object second, object third)
        {
            // Casts the first argument to RegCheck and returns what its Encode gives for the three
            // strings, in the order passed, with no checks of its own.
            return ((global::Customerinfo.SearchEngine.RegCheck)(regCheck)).Encode(((global::System.String)(first)), ((global::System.String)(second)), ((global::System.String)(third)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            // The getter is true only when the control and every parent are visible, so it can
            // read false right after SetControlVisible(control, true) if the form is not yet
            // shown.
            return ((global::System.Windows.Forms.Control)(control)).Visible;
        }
        /// <summary>
        /// Save overwrites the file at path or creates it, and throws if the folder does not exist
        /// or the file cannot be written.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveXmlDocument(object document, object path)
        {
            ((global::System.Xml.XmlDocument)(document)).Save(((global::System.String)(path)));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadPublicConfig()
        {
            global::Customerinfo.operateHelp.PublicData.LoadConfig();
        }
        /// <summary>
        /// On a form shown with ShowDialog, any value other than None closes the dialog and becomes
        /// the return value of ShowDialog, while None keeps it open.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormDialogResult(object form, global::System.Windows.Forms.DialogResult result)
        {
            ((global::System.Windows.Forms.Form)(form)).DialogResult = result;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            // ToLower uses the current culture, so results depend on locale; under a Turkish
            // culture "I" lowers to a dotless i.
            return ((global::System.String)(text)).ToLower();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object text)
        {
            // Convert.ToInt32 returns 0 for null, parses " 42 " as 42, throws FormatException for
            // "12a" and throws OverflowException for "2147483648".
            return global::System.Convert.ToInt32((global::System.String)(text));
        }
        /// <summary>
        /// With AutoCheck on, checking one radio button unchecks its siblings in the same
        /// container, which raises their CheckedChanged events as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonChecked(object radioButton, bool isChecked)
        {
            ((global::System.Windows.Forms.RadioButton)(radioButton)).Checked = isChecked;
        }
        /// <summary>
        /// Any object that does not implement IDisposable throws InvalidCastException, and a
        /// control disposed here cannot be shown or used again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject10(object disposable)
        {
            ((global::System.IDisposable)(disposable)).Dispose();
        }
		/// <summary>
		/// SuspendLayout calls nest, so each needs its own matching ResumeControlLayout or
		/// ReleaseControlLayout before layout runs again.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((global::System.Windows.Forms.Control)(control)).SuspendLayout();
		}
        /// <summary>
        /// BeginInit defers the component's initialization work until EndInitialize is called on
        /// the same object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component)
        {
            ((global::System.ComponentModel.ISupportInitialize)(component)).BeginInit();
        }
        /// <summary>
        /// Same call as SuspendControlLayout; both raise the same suspend count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutForControl(object control)
        {
            ((global::System.Windows.Forms.Control)(control)).SuspendLayout();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormResource()
        {
            return global::Customerinfo.Properties.Resources.FormResource();
        }
        /// <summary>
        /// Returns the live child collection, not a copy, so controls added through
        /// AddControlToCollection appear in it at once.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object control)
        {
            return ((global::System.Windows.Forms.Control)(control)).Controls;
        }
        /// <summary>
        /// Adding a control that already has another parent moves it here and removes it from the
        /// old collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)(collection)).Add(((global::System.Windows.Forms.Control)(control)));
        }
        /// <summary>
        /// Location is relative to the parent's client area, and docking can override it at the
        /// next layout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, global::System.Drawing.Point location)
        {
            ((global::System.Windows.Forms.Control)(control)).Location = location;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName9(object control, object name)
        {
            ((global::System.Windows.Forms.Control)(control)).Name = ((global::System.String)(name));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Control)(control)).Size = size;
        }
        /// <summary>
        /// TabIndex orders focus only among siblings of the same parent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((global::System.Windows.Forms.Control)(control)).TabIndex = index;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetTransparentColor()
        {
            return global::System.Drawing.Color.Transparent;
        }
        /// <summary>
        /// Transparent, as returned by GetTransparentColor, is accepted only by controls that
        /// support transparent backgrounds, such as Label, Panel and PictureBox; others throw
        /// ArgumentException, and the transparency shows the parent's background.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.Control)(control)).BackColor = color;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object pictureBox, global::System.Windows.Forms.PictureBoxSizeMode mode)
        {
            ((global::System.Windows.Forms.PictureBox)(pictureBox)).SizeMode = mode;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object pictureBox, int index)
        {
            ((global::System.Windows.Forms.PictureBox)(pictureBox)).TabIndex = index;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((global::System.Windows.Forms.PictureBox)(pictureBox)).TabStop = tabStop;
        }
        /// <summary>
        /// += stacks handlers, so attaching the same one twice runs it twice per click.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((global::System.Windows.Forms.Control)(control)).Click += (global::System.EventHandler)(handler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanelResource()
        {
            return global::Customerinfo.Properties.Resources.PanelResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetWhiteColor8()
        {
            return global::System.Drawing.Color.White;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckResource()
        {
            return global::Customerinfo.Properties.Resources.CheckResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTextPicClickHandler(object button, object handler)
        {
            ((global::Customerinfo.operateHelp.TextPicButton)(button)).Click += (global::System.EventHandler)(handler);
        }
        /// <summary>
        /// With AutoSize true, a size set through SetControlSize is replaced by the control's
        /// preferred size at the next layout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((global::System.Windows.Forms.Control)(control)).AutoSize = autoSize;
        }
        /// <summary>
        /// When true, the button paints its background with the visual style and ignores BackColor,
        /// so it must be false for a custom BackColor to show.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyle(object button, bool useVisualStyle)
        {
            ((global::System.Windows.Forms.ButtonBase)(button)).UseVisualStyleBackColor = useVisualStyle;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetButtonResource()
        {
            return global::Customerinfo.Properties.Resources.ButtonResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((global::System.Windows.Forms.PictureBox)(pictureBox)).Image = ((global::System.Drawing.Image)(image));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppResource()
        {
            return global::Customerinfo.Properties.Resources.AppResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStatusResource()
        {
            return global::Customerinfo.Properties.Resources.StatusResource();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetControlDarkDarkColor()
        {
            return global::System.Drawing.SystemColors.ControlDarkDark;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetButtonFaceColor()
        {
            return global::System.Drawing.SystemColors.ButtonFace;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object panel, global::System.Windows.Forms.BorderStyle borderStyle)
        {
            ((global::System.Windows.Forms.Panel)(panel)).BorderStyle = borderStyle;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetControlColor()
        {
            return global::System.Drawing.SystemColors.Control;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
        {
            ((global::System.Windows.Forms.GroupBox)(groupBox)).TabStop = tabStop;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBlackColor()
        {
            return global::System.Drawing.Color.Black;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetRedColor()
        {
            return global::System.Drawing.Color.Red;
        }
        /// <summary>
        /// A handler attached before the first SetCheckBoxChecked also runs for that initial value
        /// if the value changes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxChangedHandler(object checkBox, object handler)
        {
            ((global::System.Windows.Forms.CheckBox)(checkBox)).CheckedChanged += (global::System.EventHandler)(handler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool tabStop)
        {
            ((global::System.Windows.Forms.RadioButton)(radioButton)).TabStop = tabStop;
        }
        /// <summary>
        /// The cast requires a ContainerControl such as a Form; a Panel is not one and throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object container, global::System.Windows.Forms.AutoScaleMode mode)
        {
            ((global::System.Windows.Forms.ContainerControl)(container)).AutoScaleMode = mode;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetMagentaColor()
        {
            return global::System.Drawing.Color.Magenta;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPreviewResource()
        {
            return global::Customerinfo.Properties.Resources.PreviewResource();
        }
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer Size ends up larger than the
        /// value given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Form)(form)).ClientSize = size;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((global::System.Windows.Forms.Control)(control)).Controls;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTitleResource()
        {
            return global::Customerinfo.Properties.Resources.TitleResource();
        }
		/// <summary>
		/// The icon must be an Icon; passing an Image resource throws InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object form, object icon)
		{
			((global::System.Windows.Forms.Form)(form)).Icon = ((global::System.Drawing.Icon)(icon));
		}
		/// <summary>
		/// Sets Name, exactly like SetControlName9, and leaves Text unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLabel(object control, object name)
		{
			((global::System.Windows.Forms.Control)(control)).Name = ((global::System.String)(name));
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, global::System.Windows.Forms.Padding padding)
		{
			((global::System.Windows.Forms.Control)(control)).Padding = padding;
		}
		/// <summary>
		/// StartPosition takes effect only if set before the form is first shown.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormStartPosition(object form, global::System.Windows.Forms.FormStartPosition position)
		{
			((global::System.Windows.Forms.Form)(form)).StartPosition = position;
		}
		/// <summary>
		/// Pixels painted in exactly this color are not drawn, so the form is see-through there;
		/// the match is exact, and a nearly identical shade stays visible.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormTransparencyKey(object form, global::System.Drawing.Color color)
		{
			((global::System.Windows.Forms.Form)(form)).TransparencyKey = color;
		}
		/// <summary>
		/// Load fires once, just before the form is first shown, so handlers added after that never
		/// run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object form, object handler)
		{
			((global::System.Windows.Forms.Form)(form)).Load += (global::System.EventHandler)(handler);
		}
		/// <summary>
		/// ResumeLayout(false) only lowers the suspend count; following it with
		/// PerformControlLayout lays out once when all changes are in place.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((global::System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((global::System.Windows.Forms.Control)(control)).PerformLayout();
		}
		/// <summary>
		/// Completes the BeginInitialize call made on the same object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInitialize(object component)
		{
			((global::System.ComponentModel.ISupportInitialize)(component)).EndInit();
		}
        /// <summary>
        /// Identical to ResumeControlLayout; either one can close a suspension opened by
        /// SuspendControlLayout or SuspendLayoutForControl.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseControlLayout(object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
        }
        #pragma warning restore 169, 649, 465, 414
    }
}
