namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LookupByIndex(int index)
        {
            return global::App.Security.CryptoUtil.DecryptString(index);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunFlashBackTest(object text)
        {
            global::Customerinfo.operateHelp.PublicData.TestFlashBack((string)text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScriptingObject(object browser, object value)
        {
            ((global::System.Windows.Forms.WebBrowser)browser).ObjectForScripting = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object left, object right)
        {
            return (string)left == (string)right;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return global::System.Drawing.Color.FromArgb(red, green, blue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor5(object control, global::System.Drawing.Color color)
        {
            ((global::System.Windows.Forms.Control)control).BackColor = color;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((global::System.Windows.Forms.Control)control).Visible = visible;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.IntPtr GetControlHandle(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Handle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContextMenu(object control, object menu)
        {
            ((global::System.Windows.Forms.Control)control).ContextMenuStrip = (global::System.Windows.Forms.ContextMenuStrip)menu;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBackgroundImage2(object control)
        {
            return ((global::System.Windows.Forms.Control)control).BackgroundImage;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, global::System.Windows.Forms.DockStyle dock)
        {
            ((global::System.Windows.Forms.Control)control).Dock = dock;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage3(object exception)
        {
            return ((global::System.Exception)exception).Message;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings4(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLogEntry(object message)
        {
            global::Customerinfo.operateHelp.ClassFileLog.WriteLog((string)message);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAgentCode(object agent)
        {
            return ((global::Customerinfo.SearchEngine.Entity_Agent)agent).AgentCode;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDifferentText(object left, object right)
        {
            return (string)left != (string)right;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath3()
        {
            return global::System.Windows.Forms.Application.StartupPath;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecryptImageFile(object first, object second, object third)
        {
            return global::Customerinfo.operateHelp.ImageHelper.getDecryptFile((string)first, (string)second, (string)third);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object control, object image)
        {
            ((global::System.Windows.Forms.Control)control).BackgroundImage = (global::System.Drawing.Image)image;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject01()
        {
            return global::Customerinfo.Properties.Resources.XLNZwnmaPB();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject02()
        {
            return global::Customerinfo.Properties.Resources.uGFFbB1fx5();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((global::System.Threading.Thread)thread).Start();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText3(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadXmlFile(object document, object path)
        {
            ((global::System.Xml.XmlDocument)document).Load((string)path);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentElement(object document)
        {
            return ((global::System.Xml.XmlDocument)document).DocumentElement;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectSingleNode2(object node, object xpath)
        {
            return ((global::System.Xml.XmlNode)node).SelectSingleNode((string)xpath);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeAttribute(object node, object name)
        {
            return ((global::System.Xml.XmlNode)node)[(string)name];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInnerText(object node)
        {
            return ((global::System.Xml.XmlNode)node).InnerText;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateXmlNode(object document, global::System.Xml.XmlNodeType nodeType, object name, object namespaceUri)
        {
            return ((global::System.Xml.XmlDocument)document).CreateNode(nodeType, (string)name, (string)namespaceUri);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInnerText(object node, object text)
        {
            ((global::System.Xml.XmlNode)node).InnerText = (string)text;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendChildNode(object node, object child)
        {
            return ((global::System.Xml.XmlNode)node).AppendChild((global::System.Xml.XmlNode)child);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRemoteHtml2(object htmlOperator, object first, object second, object third, int number, object fourth, object fifth)
        {
            return ((global::Customerinfo.SearchEngine.WebHtmlOperator)htmlOperator).GetRemoteHtml((string)first, (string)second, (string)third, number, (string)fourth, (string)fifth);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadXmlText(object document, object xml)
        {
            ((global::System.Xml.XmlDocument)document).LoadXml((string)xml);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime ToDateTime(object text)
        {
            return global::System.Convert.ToDateTime((string)text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLaterThan(global::System.DateTime left, global::System.DateTime right)
        {
            return left > right;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcessWithArgs(object fileName, object arguments)
        {
            return global::System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveXmlFile(object document, object path)
        {
            ((global::System.Xml.XmlDocument)document).Save((string)path);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowDialogForm(object form)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScreeningTips(object searchCenter)
        {
            ((global::Customerinfo.SearchMng.SearchCenter)searchCenter).setScreeningTips();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject03()
        {
            return global::Customerinfo.Properties.Resources.uGTFKfhyjy();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((global::System.Windows.Forms.PictureBox)pictureBox).Image = (global::System.Drawing.Image)image;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject04()
        {
            return global::Customerinfo.Properties.Resources.hHWFLEo7D3();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject05()
        {
            return global::Customerinfo.Properties.Resources.UQwFAXP23A();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Width;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, global::System.Drawing.Point location)
        {
            ((global::System.Windows.Forms.Control)control).Location = location;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNotifyIconVisible(object notifyIcon, bool visible)
        {
            ((global::System.Windows.Forms.NotifyIcon)notifyIcon).Visible = visible;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject06()
        {
            return global::Customerinfo.Properties.Resources.AQRUAi0gQI();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject07()
        {
            return global::Customerinfo.Properties.Resources.t37UwvH57V();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject08()
        {
            return global::Customerinfo.Properties.Resources.gJKUYcMSSL();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject09()
        {
            return global::Customerinfo.Properties.Resources.W1NU359biE();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject10()
        {
            return global::Customerinfo.Properties.Resources.buiUdwlrWl();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject11()
        {
            return global::Customerinfo.Properties.Resources.zUZUWmvX3C();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject12()
        {
            return global::Customerinfo.Properties.Resources.PJmULfbB2J();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBrowserDocument(object browser)
        {
            return ((global::System.Windows.Forms.WebBrowser)browser).Document;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSameHtmlDocument(object left, object right)
        {
            return (global::System.Windows.Forms.HtmlDocument)left == (global::System.Windows.Forms.HtmlDocument)right;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ComputeUserMd5(object regCheck, object text)
        {
            return ((global::Customerinfo.SearchEngine.RegCheck)regCheck).UserMd5((string)text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void NavigateBrowser(object browser, object url)
        {
            ((global::System.Windows.Forms.WebBrowser)browser).Navigate((string)url);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject13()
        {
            return global::Customerinfo.Properties.Resources.CNiUPw2AQE();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject14()
        {
            return global::Customerinfo.Properties.Resources.LnZUKw7WHe();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject15()
        {
            return global::Customerinfo.Properties.Resources.LRZUCIXkls();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject16()
        {
            return global::Customerinfo.Properties.Resources.npCUVcHcLU();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject17()
        {
            return global::Customerinfo.Properties.Resources.l2vUsrwcej();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.FormWindowState GetWindowState(object form)
        {
            return ((global::System.Windows.Forms.Form)form).WindowState;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, global::System.Windows.Forms.Padding padding)
        {
            ((global::System.Windows.Forms.Control)control).Padding = padding;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, global::System.Windows.Forms.FormBorderStyle borderStyle)
        {
            ((global::System.Windows.Forms.Form)form).FormBorderStyle = borderStyle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            return global::System.Windows.Forms.Screen.PrimaryScreen;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Rectangle GetWorkingArea(object screen)
        {
            return ((global::System.Windows.Forms.Screen)screen).WorkingArea;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximumSize(object control, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Control)control).MaximumSize = size;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWindowState3(object form, global::System.Windows.Forms.FormWindowState state)
        {
            ((global::System.Windows.Forms.Form)form).WindowState = state;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ChangeMaxButtonStatus(object maxButton, int status)
        {
            ((global::Customerinfo.operateHelp.MaxButton)maxButton).changeStatus(status);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject18()
        {
            return global::Customerinfo.Properties.Resources.Ov8UJjbCeF();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject19()
        {
            return global::Customerinfo.Properties.Resources.fjpUDQkiTT();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject20()
        {
            return global::Customerinfo.Properties.Resources.cGbUoQcxLJ();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject21()
        {
            return global::Customerinfo.Properties.Resources.iyHF5Ufn2Z();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject22()
        {
            return global::Customerinfo.Properties.Resources.Qs0FtXL1FM();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject23()
        {
            return global::Customerinfo.Properties.Resources.HcVFJu4jiX();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject24()
        {
            return global::Customerinfo.Properties.Resources.TBiFZnCQnm();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject25()
        {
            return global::Customerinfo.Properties.Resources.C5sFDVLiWT();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject26()
        {
            return global::Customerinfo.Properties.Resources.f1tFF95jf9();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.MouseButtons GetMouseButton2(object args)
        {
            return ((global::System.Windows.Forms.MouseEventArgs)args).Button;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseX2(object args)
        {
            return ((global::System.Windows.Forms.MouseEventArgs)args).X;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseY2(object args)
        {
            return ((global::System.Windows.Forms.MouseEventArgs)args).Y;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Point GetFormLocation(object form)
        {
            return ((global::System.Windows.Forms.Form)form).Location;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormLocation(object form, global::System.Drawing.Point location)
        {
            ((global::System.Windows.Forms.Form)form).Location = location;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGraphics2(object args)
        {
            return ((global::System.Windows.Forms.PaintEventArgs)args).Graphics;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawImagePart(object graphics, object image, global::System.Drawing.Rectangle destination, int sourceX, int sourceY, int sourceWidth, int sourceHeight, global::System.Drawing.GraphicsUnit unit)
        {
            ((global::System.Drawing.Graphics)graphics).DrawImage((global::System.Drawing.Image)image, destination, sourceX, sourceY, sourceWidth, sourceHeight, unit);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return global::System.Windows.Forms.MessageBox.Show((string)text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBehaviors(object first, object second)
        {
            global::BasicInfo.UpLoadConfigHelp.addBehaviors((string)first, (string)second);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessageWithOptions(object text, object caption, global::System.Windows.Forms.MessageBoxButtons buttons, global::System.Windows.Forms.MessageBoxIcon icon)
        {
            return global::System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName)
        {
            return global::System.Diagnostics.Process.Start((string)fileName);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            global::System.Windows.Forms.Application.Exit();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm5(object form)
        {
            ((global::System.Windows.Forms.Form)form).Close();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((global::System.ComponentModel.Component)component).Dispose();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool cancel)
        {
            ((global::System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void HideControl(object control)
        {
            ((global::System.Windows.Forms.Control)control).Hide();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetExitCode()
        {
            return global::System.Environment.ExitCode;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitEnvironment(int exitCode)
        {
            global::System.Environment.Exit(exitCode);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object component)
        {
            ((global::System.ComponentModel.Component)component).Dispose();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisibleState(object control, bool visible)
        {
            ((global::System.Windows.Forms.Control)control).Visible = visible;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateForm(object form)
        {
            ((global::System.Windows.Forms.Form)form).Activate();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowBalloon(object notifyIcon, int timeout, object title, object text, global::System.Windows.Forms.ToolTipIcon icon)
        {
            ((global::System.Windows.Forms.NotifyIcon)notifyIcon).ShowBalloonTip(timeout, (string)title, (string)text, icon);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMenuItemChecked(object menuItem)
        {
            return ((global::System.Windows.Forms.ToolStripMenuItem)menuItem).Checked;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((global::System.Data.DataTable)table).Columns;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddColumn(object columns, object columnName)
        {
            return ((global::System.Data.DataColumnCollection)columns).Add((string)columnName);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAlias(object field, object alias)
        {
            ((global::Customerinfo.operateHelp.filedData)field).Alias = (string)alias;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object field, object name)
        {
            ((global::Customerinfo.operateHelp.filedData)field).Name = (string)name;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDataRow(object table)
        {
            return ((global::System.Data.DataTable)table).NewRow();
        }
    }
}
