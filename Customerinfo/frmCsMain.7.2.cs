/*
 * Static one-line adapters that take their arguments as object, cast them to the real Windows
 * Forms, XML, string, drawing, threading or process types, and forward to a single property or
 * method. They keep no state and never call one another, so call order matters only where the
 * underlying objects need it: an XmlDocument must be loaded before its root is read, and a
 * NotifyIcon must be visible before a balloon shows. A wrong argument type fails with
 * InvalidCastException at the cast, before the real member runs. Results declared as object come
 * back boxed or untyped, and callers must cast them back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BasicInfo;
using Customerinfo.SearchEngine;
using Customerinfo.SearchMng;
using Customerinfo.operateHelp;
using Customerinfo.Properties;


namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        internal static void SetWebBrowserDropAllowed(object browser, bool value) => ((WebBrowser)browser).AllowWebBrowserDrop = value;

        internal static void SetBrowserContextMenuEnabled(object browser, bool value) => ((WebBrowser)browser).IsWebBrowserContextMenuEnabled = value;

        internal static void SetBrowserShortcutsEnabled(object browser, bool value) => ((WebBrowser)browser).WebBrowserShortcutsEnabled = value;

        internal static void SetScriptErrorsSuppressed(object browser, bool value) => ((WebBrowser)browser).ScriptErrorsSuppressed = value;

        /// <summary>
        /// ObjectForScripting is what page script reaches through window.external, and the
        /// WebBrowser rejects an object whose class is not COM-visible by throwing
        /// ArgumentException.
        /// </summary>
        internal static void SetScriptingObject(object browser, object scriptingObject) => ((WebBrowser)browser).ObjectForScripting = scriptingObject;

        /// <summary>
        /// The agent code is returned as object whatever its declared type, so the caller must cast
        /// it back.
        /// </summary>
        internal static object GetAgentCode(object agent) => ((Entity_Agent)agent).AgentCode;

        /// <summary>
        /// Lowering follows the current culture; a null argument passes the cast and then throws
        /// NullReferenceException.
        /// </summary>
        internal static object ToLowerText(object text) => ((string)text).ToLower();

        /// <summary>
        /// Casting both sides to string makes != compare contents rather than references; two nulls
        /// count as equal, but null and "" differ.
        /// </summary>
        internal static bool IsTextDifferent(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static object GetStartupPath2()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null) gives "a".
        /// </summary>
        internal static object ConcatenateText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static int GetTextLength(object text) => ((string)text).Length;

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless startIndex + length fits in the text; for
        /// "abcdef", 2, 3 the result is "cde".
        /// </summary>
        internal static object ExtractSubstring(object text, int startIndex, int length) => ((string)text).Substring(startIndex, length);

        /// <summary>
        /// All three arguments must be strings or null, and whatever ImageHelper.getDecryptFile
        /// returns is handed back untyped.
        /// </summary>
        internal static object DecryptImageFile(object sourcePath, object targetPath, object key)
        {
            return ImageHelper.getDecryptFile((string)sourcePath, (string)targetPath, (string)key);
        }

        /// <summary>
        /// A null image passes the cast and clears the background.
        /// </summary>
        internal static void SetControlBackgroundImage(object control, object image) => ((Control)control).BackgroundImage = (Image)image;

        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        /// <summary>
        /// The resource value comes back as object and must be cast to its real type before use.
        /// </summary>
        internal static object GetBundledResourceOne()
        {
            return Resources.BundledResource01();
        }

        internal static bool IsTextEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Alpha is fixed at 255, and any component outside 0 to 255 throws ArgumentException; for
        /// example, (255, 128, 0) is opaque orange.
        /// </summary>
        internal static Color CreateColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlBackColor(object control, Color color) => ((Control)control).BackColor = color;

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so the call has that
        /// side effect on controls not yet shown.
        /// </summary>
        internal static IntPtr GetControlHandle(object control) => ((Control)control).Handle;

        internal static void SetControlContextMenu(object control, object menu) => ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;

        internal static object GetControlBackgroundImage(object control) => ((Control)control).BackgroundImage;

        internal static void SetControlDock(object control, DockStyle dock) => ((Control)control).Dock = dock;

        internal static object GetExceptionMessage2(object exception) => ((Exception)exception).Message;

        internal static void WriteLogMessage(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }

        internal static bool AlwaysTrue3() => true;

        internal static bool AlwaysFalse3() => false;

        internal static object GetBundledResourceSeventeen()
        {
            return Resources.BundledResource17();
        }

        /// <summary>
        /// A Thread can be started only once; a second Start throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread) => ((Thread)thread).Start();

        /// <summary>
        /// The comparison is culture-sensitive, and a null suffix throws ArgumentNullException.
        /// </summary>
        internal static bool TextEndsWith(object text, object suffix) => ((string)text).EndsWith((string)suffix);

        /// <summary>
        /// Load replaces the document's current contents, and malformed XML throws XmlException.
        /// </summary>
        internal static void LoadXmlFile(object document, object path) => ((XmlDocument)document).Load((string)path);

        /// <summary>
        /// Returns null while the document has no root, for example before anything is loaded.
        /// </summary>
        internal static object GetXmlRootElement(object document) => ((XmlDocument)document).DocumentElement;

        /// <summary>
        /// The XPath is evaluated relative to the given node, and null is returned when nothing
        /// matches.
        /// </summary>
        internal static object SelectXmlNode(object node, object xpath) => ((XmlNode)node).SelectSingleNode((string)xpath);

        /// <summary>
        /// The string indexer of XmlNode returns the first child element with that name, not an
        /// attribute, and null when there is none.
        /// </summary>
        internal static object GetXmlAttributeValue(object node, object name) => ((XmlNode)node)[(string)name];

        internal static object GetXmlNodeText(object node) => ((XmlNode)node).InnerText;

        /// <summary>
        /// The new node belongs to the document but is not in its tree until AppendXmlChild adds
        /// it.
        /// </summary>
        internal static object CreateXmlNodeOfType(object document, XmlNodeType nodeType, object name, object namespaceUri) => ((XmlDocument)document).CreateNode(nodeType, (string)name, (string)namespaceUri);

        /// <summary>
        /// Setting InnerText replaces all existing children with one text node and escapes any
        /// markup in the text.
        /// </summary>
        internal static void SetXmlNodeText(object node, object text) => ((XmlNode)node).InnerText = (string)text;

        /// <summary>
        /// A node already in the tree is moved rather than copied, and a node created by another
        /// document throws ArgumentException.
        /// </summary>
        internal static object AppendXmlChild(object parent, object child) => ((XmlNode)parent).AppendChild((XmlNode)child);

        /// <summary>
        /// The url, post data, encoding, cookie and referer are cast to strings, the timeout is
        /// passed through unchanged, and the result comes back untyped.
        /// </summary>
        internal static object FetchRemoteHtml(object htmlOperator, object url, object postData, object encoding, int timeout, object cookie, object referer) => ((WebHtmlOperator)htmlOperator).GetRemoteHtml((string)url, (string)postData, (string)encoding, timeout, (string)cookie, (string)referer);

        internal static void LoadXmlString(object document, object xml) => ((XmlDocument)document).LoadXml((string)xml);

        /// <summary>
        /// Parsing uses the current culture; a null string gives DateTime.MinValue and unparseable
        /// text throws FormatException.
        /// </summary>
        internal static DateTime ParseDateTime(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        /// <summary>
        /// Only ticks are compared and Kind is ignored, so a UTC value and a local value with the
        /// same clock reading are not later than each other.
        /// </summary>
        internal static bool IsLaterThan(DateTime first, DateTime second)
        {
            return first > second;
        }

        /// <summary>
        /// Null entries become empty, but a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatenateStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Process.Start can return null when no new process is started, for example when an
        /// already running instance takes the file.
        /// </summary>
        internal static object StartProcessWithArguments(object fileName, object arguments)
        {
            return Process.Start((string)fileName, (string)arguments);
        }

        /// <summary>
        /// Save overwrites any existing file at the path.
        /// </summary>
        internal static void SaveXmlFile(object document, object path) => ((XmlDocument)document).Save((string)path);

        /// <summary>
        /// Blocks until the form closes and then returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) => ((Form)form).ShowDialog();

        internal static void RefreshScreeningTips(object searchCenter) => ((SearchCenter)searchCenter).setScreeningTips();

        internal static object GetBundledResourceTwo()
        {
            return Resources.BundledResource02();
        }

        internal static void SetPictureBoxImage(object pictureBox, object image) => ((PictureBox)pictureBox).Image = (Image)image;

        internal static object GetBundledResourceThree()
        {
            return Resources.BundledResource03();
        }

        internal static object GetBundledResourceFour()
        {
            return Resources.BundledResource04();
        }

        internal static int GetControlWidth(object control) => ((Control)control).Width;

        internal static void SetControlLocation(object control, Point location) => ((Control)control).Location = location;

        internal static void SetNotifyIconVisible(object notifyIcon, bool visible) => ((NotifyIcon)notifyIcon).Visible = visible;

        internal static object GetBundledResourceFive()
        {
            return Resources.BundledResource05();
        }

        internal static object GetBundledResourceSix()
        {
            return Resources.BundledResource06();
        }

        internal static object GetBundledResourceSeven()
        {
            return Resources.BundledResource07();
        }

        internal static object GetBundledResourceEight()
        {
            return Resources.BundledResource08();
        }

        internal static object GetBundledResourceNine()
        {
            return Resources.BundledResource09();
        }

        internal static object GetBundledResourceTen()
        {
            return Resources.BundledResource10();
        }

        internal static object GetBundledResourceEleven()
        {
            return Resources.BundledResource11();
        }

        internal static object GetBrowserDocument(object browser) => ((WebBrowser)browser).Document;

        /// <summary>
        /// The HtmlDocument equality operator compares the wrapped documents, so two wrappers read
        /// separately from Document are equal when they wrap the same page.
        /// </summary>
        internal static bool IsSameHtmlDocument(object left, object right)
        {
            return (HtmlDocument)left == (HtmlDocument)right;
        }

        internal static object ComputeUserMd5(object regCheck, object text) => ((RegCheck)regCheck).UserMd5((string)text);

        /// <summary>
        /// Each element is converted with ToString and nulls become empty, so {"id=", 5} gives
        /// "id=5".
        /// </summary>
        internal static object ConcatenateObjectArray(object parts)
        {
            return string.Concat((object[])parts);
        }

        /// <summary>
        /// Navigate returns at once and loading continues asynchronously, so Document may still be
        /// the previous page straight after this call.
        /// </summary>
        internal static void NavigateBrowser(object browser, object url) => ((WebBrowser)browser).Navigate((string)url);

        internal static object GetBundledResourceTwelve()
        {
            return Resources.BundledResource12();
        }

        internal static object GetBundledResourceThirteen()
        {
            return Resources.BundledResource13();
        }

        /// <summary>
        /// An empty oldValue throws ArgumentException, and a null newValue removes every
        /// occurrence.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);

        internal static object GetBundledResourceFourteen()
        {
            return Resources.BundledResource14();
        }

        internal static object GetBundledResourceFifteen()
        {
            return Resources.BundledResource15();
        }

        internal static object GetBundledResourceSixteen()
        {
            return Resources.BundledResource16();
        }

        internal static FormWindowState GetFormWindowState(object form) => ((Form)form).WindowState;

        internal static void SetControlPadding(object control, Padding padding) => ((Control)control).Padding = padding;

        internal static void SetFormBorderStyle2(object form, FormBorderStyle borderStyle) => ((Form)form).FormBorderStyle = borderStyle;

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        /// <summary>
        /// WorkingArea leaves out the taskbar and docked toolbars, so it is smaller than Bounds.
        /// </summary>
        internal static Rectangle GetScreenWorkingArea(object screen) => ((Screen)screen).WorkingArea;

        /// <summary>
        /// A maximized form is limited by MaximumSize, so a size taken from the working area keeps
        /// a borderless maximized form clear of the taskbar.
        /// </summary>
        internal static void SetControlMaximumSize(object control, Size size) => ((Control)control).MaximumSize = size;

        internal static void SetFormWindowState(object form, FormWindowState state) => ((Form)form).WindowState = state;

        internal static void ChangeMaxButtonStatus(object maxButton, int status) => ((MaxButton)maxButton).changeStatus(status);

        internal static object GetBundledResourceEighteen()
        {
            return Resources.BundledResource18();
        }

        internal static object GetBundledResourceNineteen()
        {
            return Resources.BundledResource19();
        }

        internal static object GetBundledResourceTwenty()
        {
            return Resources.BundledResource20();
        }

        internal static object GetBundledResourceTwentyOne()
        {
            return Resources.BundledResource21();
        }

        internal static object GetBundledResourceTwentyTwo()
        {
            return Resources.BundledResource22();
        }

        internal static object GetBundledResourceTwentyThree()
        {
            return Resources.BundledResource23();
        }

        internal static object GetBundledResourceTwentyFour()
        {
            return Resources.BundledResource24();
        }

        internal static object GetBundledResourceTwentyFive()
        {
            return Resources.BundledResource25();
        }

        internal static object GetBundledResourceTwentySix()
        {
            return Resources.BundledResource26();
        }

        /// <summary>
        /// The button is the one that raised this event; for MouseMove it reflects the buttons held
        /// down.
        /// </summary>
        internal static MouseButtons GetMouseButton2(object args) => ((MouseEventArgs)args).Button;

        /// <summary>
        /// X and Y are client coordinates of the control that raised the event, not screen
        /// coordinates. Moving a form at (100, 50) by the cursor offset from a press at (10, 10) to
        /// (30, 15) gives (120, 55).
        /// </summary>
        internal static int GetMouseX2(object args) => ((MouseEventArgs)args).X;

        internal static int GetMouseY2(object args) => ((MouseEventArgs)args).Y;

        internal static Point GetFormLocation(object form) => ((Form)form).Location;

        internal static void SetFormLocation(object form, Point location) => ((Form)form).Location = location;

        /// <summary>
        /// This Graphics belongs to the paint event and is only valid while the handler runs.
        /// </summary>
        internal static object GetPaintGraphics(object args) => ((PaintEventArgs)args).Graphics;

        /// <summary>
        /// The source rectangle is scaled into the destination; a 10 by 10 slice drawn into a 20 by
        /// 10 destination is stretched twice as wide.
        /// </summary>
        internal static void DrawImageSegment(object graphics, object image, Rectangle destination, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit unit) => ((Graphics)graphics).DrawImage((Image)image, destination, srcX, srcY, srcWidth, srcHeight, unit);

        internal static DialogResult ShowMessageBox(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void AddUploadBehaviors(object behavior, object detail)
        {
            UpLoadConfigHelp.addBehaviors((string)behavior, (string)detail);
        }

        /// <summary>
        /// Returns the button the user pressed.
        /// </summary>
        internal static DialogResult ShowMessageBoxWithOptions(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        /// <summary>
        /// Application.Exit raises FormClosing on every open form, where a handler can cancel, and
        /// then ends the message loops.
        /// </summary>
        internal static void ExitApplication()
        {
            Application.Exit();
        }

        /// <summary>
        /// Close raises FormClosing, and SetCancelFlag(args, true) in that handler keeps the form
        /// open.
        /// </summary>
        internal static void CloseForm(object form) => ((Form)form).Close();

        /// <summary>
        /// After Dispose the object's handles are released, and using a disposed control throws
        /// ObjectDisposedException.
        /// </summary>
        internal static void DisposeComponent(object component) => ((Component)component).Dispose();

        internal static void SetCancelFlag(object args, bool cancel) => ((CancelEventArgs)args).Cancel = cancel;

        internal static void HideControl(object control) => ((Control)control).Hide();

        /// <summary>
        /// Environment.Exit ends the process at once with the given code, without raising
        /// FormClosing.
        /// </summary>
        internal static void ExitProcess(int exitCode)
        {
            Environment.Exit(exitCode);
        }

        internal static void ApplyControlVisibility(object control, bool visible) => ((Control)control).Visible = visible;

        /// <summary>
        /// Activate brings the form to the front only while the application is active; otherwise
        /// Windows just flashes its taskbar button.
        /// </summary>
        internal static void ActivateForm(object form) => ((Form)form).Activate();

        /// <summary>
        /// A balloon only appears while the icon is visible; empty text throws ArgumentException
        /// and a negative timeout throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void ShowNotifyBalloon(object notifyIcon, int timeout, object title, object text, ToolTipIcon icon) => ((NotifyIcon)notifyIcon).ShowBalloonTip(timeout, (string)title, (string)text, icon);

        internal static bool IsMenuItemChecked(object menuItem) => ((ToolStripMenuItem)menuItem).Checked;

        internal static object GetTableColumns(object table) => ((DataTable)table).Columns;

        /// <summary>
        /// Add creates a column of type string and returns it; a name that already exists throws
        /// DuplicateNameException.
        /// </summary>
        internal static object AddColumnName(object columns, object name) => ((DataColumnCollection)columns).Add((string)name);

        /// <summary>
        /// The alias is cast to string and assigned as given, with no check for null or duplicates.
        /// </summary>
        internal static void SetFiledDataAlias(object field, object alias) => ((filedData)field).Alias = (string)alias;
    }
}
