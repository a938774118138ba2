/*
 * Static helpers for the login window that each take loosely typed object arguments, cast them to
 * the real type and make exactly one call or property access. Callers can route license and user
 * validation, reseller data, machine codes, XML settings, downloads, processes and control setup
 * through them. No helper keeps state, so every result comes straight from the wrapped call. A
 * wrong argument type fails with InvalidCastException at the cast inside the helper. A null
 * argument passes the cast and fails only when a member is used on it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Data;
using System.Runtime;               
using System. Runtime. InteropServices;//引入命名空间 
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;
namespace Customerinfo
{     
    /// <summary>
    /// 登录窗口类
    /// </summary>
    public partial class frmLogin : FormBase
    {
        /// <summary>
        /// Runs Bootstrapper.Warmup synchronously on the calling thread, so the caller waits until
        /// it returns.
        /// </summary>
        internal static void RunStartupCheck2()
        {
            Bootstrap.Bootstrapper.Prepare();
        }

        /// <summary>
        /// The entry comes back typed as object, so the caller must cast it to string before using
        /// it as text.
        /// </summary>
        internal static string GetResourceByIndex(int index)
        {
            return Resources2.StringTable.GetString(index);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so Concat(null, "x") yields "x"; only a
        /// non-string argument fails, at the cast.
        /// </summary>
        internal static object ConcatStrings2(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText4(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetResourceValueA()
        {
            return Properties.Resources.ResourceA();
        }

        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static object GetResourceValueB()
        {
            return Properties.Resources.ResourceB();
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the colour is always opaque; any component outside 0 to 255
        /// makes Color.FromArgb throw ArgumentException.
        /// </summary>
        internal static Color MakeColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static bool IsAlwaysTrue()
        {
            return true;
        }

        internal static bool IsAlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Application.StartupPath is the executable's folder without a trailing separator, so a
        /// file name joined to it needs its own leading backslash.
        /// </summary>
        internal static object GetStartupPath6()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// File.Exists never throws: a null, empty or malformed path, or one the process may not
        /// read, simply returns false.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// ToLower uses the current culture, so under a Turkish culture "I" becomes a dotless i and
        /// later ordinal comparisons can fail.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// The == operator on strings is ordinal and case-sensitive: "Abc" and "abc" differ, while
        /// two nulls compare equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetAgentCode(object agent)
        {
            return ((Entity_Agent)agent).AgentCode;
        }

        /// <summary>
        /// With "abcdef" and start 2 the result is "cdef"; a start equal to the length gives "",
        /// and a larger start throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// DownloadFile blocks until the transfer ends, overwrites any file already at that name,
        /// and reports network failures as WebException.
        /// </summary>
        internal static void DownloadFileTo(object client, object address, object fileName)
        {
            ((WebClient)client).DownloadFile((string)address, (string)fileName);
        }

        internal static object GetExceptionMessage6(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void WriteLogEntry(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }

        /// <summary>
        /// The box is modal, so the caller does not continue until the user dismisses it.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Application.Exit asks every message loop to close and then returns, so statements after
        /// this call in the caller still run.
        /// </summary>
        internal static void ExitApplication()
        {
            Application.Exit();
        }

        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Runs CheckForUpdate synchronously on the calling thread; a slow check holds up whatever
        /// invoked this helper.
        /// </summary>
        internal static void RunPrimaryTask()
        {
            CheckForUpdates();
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// With "abcdef", start 1 and length 3 the result is "bcd"; start plus length beyond the
        /// string's length throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// Passes the three strings to ImageHelper.getDecryptFile in the same order and returns its
        /// result unchanged.
        /// </summary>
        internal static object DecryptImageFile(object first, object second, object third)
        {
            return ImageHelper.getDecryptFile((string)first, (string)second, (string)third);
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static object GetResourceValueC()
        {
            return Properties.Resources.ResourceC();
        }

        internal static object GetResourceValueD()
        {
            return Properties.Resources.ResourceD();
        }

        internal static void SetFormTopMost(object form, bool topMost)
        {
            ((Form)form).TopMost = topMost;
        }

        /// <summary>
        /// A Thread can be started only once; a second Start throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        internal static void RunFlashBackTest(object value)
        {
            PublicData.TestFlashBack((string)value);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Assigning a different value raises CheckedChanged, so any handler on the box runs during
        /// this call.
        /// </summary>
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, and a form shown this way is hidden rather than
        /// disposed on close, so the caller still owns it.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Closing a form that was shown modelessly also disposes it, so it must not be shown again
        /// afterwards.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void SetFormWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example before it is visible
        /// or while it is disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static object GetRegComputerCode(object regCheck)
        {
            return ((RegCheck)regCheck).GetComputerCode();
        }

        /// <summary>
        /// The defaultButton argument picks the button that Enter activates when the box opens.
        /// </summary>
        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// A background thread does not keep the process alive, so the thread ends when the last
        /// foreground thread exits.
        /// </summary>
        internal static void SetThreadBackground(object thread, bool isBackground)
        {
            ((Thread)thread).IsBackground = isBackground;
        }

        /// <summary>
        /// Abort raises ThreadAbortException inside the target thread, and the thread stops only
        /// once that exception has unwound it.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        /// <summary>
        /// The eight strings go to UserCheck in exactly this order. The Entity_Validator getters
        /// below each cast their argument, so they throw InvalidCastException for any other type.
        /// </summary>
        internal static object ValidateUser(object validator, object a1, object a2, object a3, object a4, object a5, object a6, object a7, object a8)
        {
            return ((UserValidator)validator).UserCheck((string)a1, (string)a2, (string)a3, (string)a4, (string)a5, (string)a6, (string)a7, (string)a8);
        }

        internal static int GetValidatorIsSuccess(object validator)
        {
            return ((Entity_Validator)validator).IsSuccess;
        }

        internal static int GetValidatorIsTip(object validator)
        {
            return ((Entity_Validator)validator).IsTip;
        }

        internal static object GetValidatorUserType(object validator)
        {
            return ((Entity_Validator)validator).UserType;
        }

        internal static object GetValidatorTipMessage(object validator)
        {
            return ((Entity_Validator)validator).TipMessage;
        }

        internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static DialogResult ShowMessageBox(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object GetValidatorEndDate(object validator)
        {
            return ((Entity_Validator)validator).EndDate;
        }

        internal static object GetValidatorAgentInfoVer(object validator)
        {
            return ((Entity_Validator)validator).AgentInfoVer;
        }

        /// <summary>
        /// Entity_Agent and Entity_Validator both expose AgentInfoVer. Comparing two such strings
        /// with StringEquals is ordinal, so a difference only in case or whitespace counts as
        /// different.
        /// </summary>
        internal static object GetAgentInfoVer(object agent)
        {
            return ((Entity_Agent)agent).AgentInfoVer;
        }

        internal static object GetValidatorAgentCode(object validator)
        {
            return ((Entity_Validator)validator).AgentCode;
        }

        internal static object GetAgentInfo2(object validator, object a1, object a2, object a3, object a4, object a5)
        {
            return ((UserValidator)validator).GetAgentInfo((string)a1, (string)a2, (string)a3, (string)a4, (string)a5);
        }

        internal static object GetAgentLogImgPath(object agent)
        {
            return ((Entity_Agent)agent).LogImgPath;
        }

        /// <summary>
        /// Contains is ordinal and case-sensitive, returns true for an empty value, and throws
        /// ArgumentNullException for a null value.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        internal static void SetAgentInfoXml(object validator, object agent)
        {
            ((UserValidator)validator).SetAgentInfoXML((Entity_Agent)agent);
        }

        /// <summary>
        /// BeginInvoke queues the delegate on the control's UI thread and returns at once. It
        /// throws InvalidOperationException if the control's window handle does not exist yet.
        /// </summary>
        internal static object BeginInvokeControl(object control, object method)
        {
            return ((Control)control).BeginInvoke((Delegate)method);
        }

        /// <summary>
        /// On .NET Framework, EndsWith(string) is case-sensitive and culture-aware, so "a.XML" does
        /// not end with ".xml".
        /// </summary>
        internal static bool StringEndsWith(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        /// <summary>
        /// Load throws XmlException for malformed content and FileNotFoundException when the file
        /// is absent.
        /// </summary>
        internal static void LoadXmlDocument(object document, object fileName)
        {
            ((XmlDocument)document).Load((string)fileName);
        }

        /// <summary>
        /// The indexer returns the first child element with that name, or null. Passing null on to
        /// GetXmlNodeInnerText then throws NullReferenceException.
        /// </summary>
        internal static object GetXmlNodeByName(object node, object name)
        {
            return ((XmlNode)node)[(string)name];
        }

        internal static object GetXmlNodeInnerText(object node)
        {
            return ((XmlNode)node).InnerText;
        }

        internal static object DecodeRegData(object regCheck, object a1, object a2, object a3)
        {
            return ((RegCheck)regCheck).Decode((string)a1, (string)a2, (string)a3);
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any case with surrounding whitespace, and
        /// returns false for null. Any other text, such as "1", throws FormatException.
        /// </summary>
        internal static bool ConvertToBool(object value)
        {
            return Convert.ToBoolean((string)value);
        }

        internal static bool GetCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Assigning InnerText replaces all child nodes with a single escaped text node.
        /// </summary>
        internal static void SetXmlNodeInnerText(object node, object text)
        {
            ((XmlNode)node).InnerText = (string)text;
        }

        internal static object EncodeRegData(object regCheck, object a1, object a2, object a3)
        {
            return ((RegCheck)regCheck).Encode((string)a1, (string)a2, (string)a3);
        }

        /// <summary>
        /// Save overwrites an existing file at the path.
        /// </summary>
        internal static void SaveXmlDocument(object document, object fileName)
        {
            ((XmlDocument)document).Save((string)fileName);
        }

        /// <summary>
        /// File.Delete does nothing when the file is absent, but throws DirectoryNotFoundException
        /// when the folder in the path does not exist.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// File.Copy is called without overwrite, so it throws IOException if the destination
        /// already exists; replacing a file needs DeleteFile first.
        /// </summary>
        internal static void CopyFile(object source, object destination)
        {
            File.Copy((string)source, (string)destination);
        }

        internal static object GetRemoteHtml2(object htmlOperator, object a1, object a2, object a3, int a4, object a5, object a6)
        {
            return ((WebHtmlOperator)htmlOperator).GetRemoteHtml((string)a1, (string)a2, (string)a3, a4, (string)a5, (string)a6);
        }

        /// <summary>
        /// IndexOf(string) is culture-aware; it returns -1 when the value is absent and 0 for an
        /// empty value.
        /// </summary>
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// A null string converts to DateTime.MinValue. Other text is parsed with the current
        /// culture, and unparsable text throws FormatException.
        /// </summary>
        internal static DateTime ConvertToDateTime(object value)
        {
            return Convert.ToDateTime((string)value);
        }

        /// <summary>
        /// The comparison is strict, so two equal dates give false.
        /// </summary>
        internal static bool IsDateAfter(DateTime first, DateTime second)
        {
            return first > second;
        }

        /// <summary>
        /// On .NET Framework, Process.Start(string) uses the shell, so a document or address opens
        /// in its associated program. It returns null when no new process is started.
        /// </summary>
        internal static object StartProcess(object fileName)
        {
            return Process.Start((string)fileName);
        }

        internal static bool GetControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        internal static object GetValidatorComputerCode(object validator, object a1, object a2, object a3, object a4)
        {
            return ((UserValidator)validator).GetComputerCode((string)a1, (string)a2, (string)a3, (string)a4);
        }

        internal static object ChangeValidatorComputerCode(object validator, object a1, object a2, object a3, object a4, object a5)
        {
            return ((UserValidator)validator).ChangeComputerCode((string)a1, (string)a2, (string)a3, (string)a4, (string)a5);
        }

        /// <summary>
        /// ToCharArray returns a new array, so changing it leaves the string untouched.
        /// </summary>
        internal static object ToCharArray2(object text)
        {
            return ((string)text).ToCharArray();
        }

        internal static object StartProcessWithArgs(object fileName, object arguments)
        {
            return Process.Start((string)fileName, (string)arguments);
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        /// <summary>
        /// The Graphics object is valid only while the Paint handler runs and must not be kept
        /// afterwards.
        /// </summary>
        internal static object GetPaintGraphics(object e)
        {
            return ((PaintEventArgs)e).Graphics;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        /// <summary>
        /// Draws the source rectangle of the image scaled into destRect. For example, a 100×20
        /// source drawn into a 200×40 destination comes out at twice the size in each direction.
        /// </summary>
        internal static void DrawImageRect(object graphics, object image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit unit)
        {
            ((Graphics)graphics).DrawImage((Image)image, destRect, srcX, srcY, srcWidth, srcHeight, unit);
        }

        internal static MouseButtons GetMouseButton3(object e)
        {
            return ((MouseEventArgs)e).Button;
        }

        /// <summary>
        /// Mouse coordinates are relative to the client area of the control that raised the event,
        /// not to the screen.
        /// </summary>
        internal static int GetMouseX3(object e)
        {
            return ((MouseEventArgs)e).X;
        }

        internal static int GetMouseY3(object e)
        {
            return ((MouseEventArgs)e).Y;
        }

        /// <summary>
        /// A drag built from these helpers moves the form by the mouse's offset from the press
        /// point. Pressed at (10,10) and now at (15,12), the form's location shifts by (5,2).
        /// </summary>
        internal static Point GetFormLocation(object form)
        {
            return ((Form)form).Location;
        }

        internal static void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        internal static Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        /// <summary>
        /// Points are equal only when both X and Y match.
        /// </summary>
        internal static bool PointsEqual(Point first, Point second)
        {
            return first == second;
        }

        /// <summary>
        /// A null argument throws NullReferenceException, since the cast to IDisposable passes null
        /// through.
        /// </summary>
        internal static void DisposeObject6(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static Type GetTypeFromHandle2(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout, and nested suspensions need one
        /// resume each.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit defers the component's initialisation until a matching EndInit.
        /// </summary>
        internal static void BeginInitControl(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Setting Color.Transparent throws ArgumentException on a control that does not support a
        /// transparent back colour, such as a Form.
        /// </summary>
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of its old collection.
        /// </summary>
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetControlName5(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// TabIndex sets the control's place in the Tab key order among its siblings.
        /// </summary>
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per event.
        /// </summary>
        internal static void AddPaintHandler2(object control, object handler)
        {
            ((Control)control).Paint += (PaintEventHandler)handler;
        }

        internal static void AddMouseDownHandler2(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        internal static void AddMouseMoveHandler2(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }
    }
}
