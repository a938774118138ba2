/*
 * Starts the desktop application: loads configuration, settles the product name, installs
 * process-wide error handlers, and then either brings an already open instance to the front or
 * runs the first form. Main calls the configuration loaders in a fixed order and uses the
 * resulting product name both to update ConfigUtil.m_ProdName and to build the two window titles
 * searched with FindWindow. ActivateWindow does the cross-thread work needed to focus another
 * process's window. The two exception handlers share small wrappers that fetch texts through
 * CryptoUtil.DecryptString, add a timestamp header, write to ClassFileLog and show a message box.
 * EnableCurrentProcessPrivilege separately adjusts the current process token through advapi32.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using App.Security;
using Bootstrap;
using Customerinfo;
using Customerinfo.operateHelp;
namespace AppLauncher
{
    static class NativeStartup
    {

        /// <summary>
        /// Mirrors the native token-privileges layout for exactly one privilege: Pack = 1 keeps the
        /// fields back to back, 4 + 8 + 4 = 16 bytes, with the 64-bit Luid standing in for the
        /// native two-part identifier.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokenPrivileges
        { 
            /// <summary>
            /// Number of entries that follow; with only one Luid/Attributes pair in this struct it
            /// must stay 1.
            /// </summary>
            public int PrivilegeCount;
            /// <summary>
            /// Filled in place by LookupPrivilegeValue through the ref argument, so it must be
            /// zeroed before the lookup.
            /// </summary>
            public long Luid;
            public int Attributes;
        }


		[DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName,string lpWindowName);

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd,int nCmdShow);

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool IsZoomed(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		private static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd,IntPtr ProcessId);

		/// <summary>
		/// Joins or separates the input queues of two threads; the third argument is 1 to attach
		/// and 0 to detach.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr AttachThreadInput(IntPtr idAttach,IntPtr idAttachTo,int fAttach);

		[DllImport("user32.dll")]
		private static extern int SetWindowPos(int hWnd,int hWndInsertAfter,int X,int Y,int cx,int cy,int uFlags);

		[DllImport("user32.dll")]
		public static extern IntPtr ShowWindow(IntPtr hWnd,int nCmdShow);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);


        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref NativeStartup.TokenPrivileges newst, int len, IntPtr prev, IntPtr relen);


        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args)
        {
            // Configuration must be loaded before the product name is chosen, because both
            // branches read values the loaders fill in.
            string prodName = "";
            Customerinfo.operateHelp.ConfigUtil.LoadConfig(CryptoUtil.DecryptString(34826));
            Customerinfo.operateHelp.PublicData.LoadConfig();
            Customerinfo.operateHelp.ConfigUtil.SetDataBaseName();
            PublicData.SetSys_Font(CryptoUtil.DecryptString(49614), CryptoUtil.DecryptString(52768));

            // Only the agent code matched here keeps the configured product name; every other
            // agent's SoftAliasName replaces it, and it is written back so later readers of
            // m_ProdName see the same name used for the window title.
            if (Customerinfo.operateHelp.PublicData.AgentInfo.AgentCode.ToLower() == CryptoUtil.DecryptString(32594))
            {
                prodName = Customerinfo.operateHelp.ConfigUtil.m_ProdName;
            }
            else
            {
                prodName = Customerinfo.operateHelp.PublicData.AgentInfo.SoftAliasName;
                Customerinfo.operateHelp.ConfigUtil.m_ProdName = prodName;
            }
            string windowTitle = prodName;
            // A second title, with a prefix added, is also treated as a running instance.
            string altWindowTitle = string.Concat(CryptoUtil.DecryptString(46598), prodName);

            try
            {
                // Routes exceptions on the UI thread to OnThreadException instead of the default
                // dialog; the mode has to be set before any form or control is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
                // Catches exceptions from other threads; the runtime still ends the process after
                // this handler returns.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
                Application.EnableVisualStyles();
                // Must run before the first window is created, so it stays ahead of FindWindow's
                // early return and every Application.Run.
                Application.SetCompatibleTextRenderingDefault(false);
                Bootstrapper.Prepare();

                // With a null class name FindWindow matches any top-level window whose title is
                // exactly windowTitle, so a second launch only brings the first one forward and
                // exits.
                IntPtr runningWindow = FindWindow(null, windowTitle);
                if (runningWindow != IntPtr.Zero)
                {
                    ActivateWindow(runningWindow);
                    // A second SetForegroundWindow after ActivateWindow; ActivateWindow returns
                    // early when the window is already in front, so this call changes nothing in
                    // that case.
                    SetForegroundWindow(runningWindow);
                    return;
                }

                IntPtr altRunningWindow = FindWindow(null, altWindowTitle);
                if (altRunningWindow != IntPtr.Zero)
                {
                    ActivateWindow(altRunningWindow);
                    SetForegroundWindow(altRunningWindow);
                    return;
                }

                // The edition name is compared in lower case against three values; the first two
                // always open the login form, and any other edition starts no form at all, so Main
                // simply returns and the process ends.
                if (Customerinfo.operateHelp.ConfigUtil.m_versionName.ToLower() == CryptoUtil.DecryptString(382))
                {
                    Application.Run(new frmLogin());
                }
                else if (Customerinfo.operateHelp.ConfigUtil.m_versionName.ToLower() == CryptoUtil.DecryptString(460))
                {
                    Application.Run(new frmLogin());
                }
                else if (Customerinfo.operateHelp.ConfigUtil.m_versionName.ToLower() == CryptoUtil.DecryptString(480))
                {
                    // The main form opens only when the first marker file is absent and the second
                    // is present; any other combination goes through the login form.
                    if (File.Exists(CryptoUtil.DecryptString(32362)) || !File.Exists(CryptoUtil.DecryptString(52782)))
                    {
                        Application.Run(new frmLogin());
                    }
                    else
                    {
                        Application.Run(new Form1());
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures during setup and inside Application.Run that were not already
                // handled; the message is logged with a fixed suffix, but the stack trace is not.
                Customerinfo.operateHelp.ClassFileLog.WriteLog(string.Concat(ex.Message, CryptoUtil.DecryptString(52950)));
                MessageBox.Show(CryptoUtil.DecryptString(53012), CryptoUtil.DecryptString(53042), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ActivateWindow(IntPtr hWnd)
        {
            // Nothing to do when the target already has the foreground.
            if (IsSameHandle(hWnd, GetForegroundWindow()))
            {
                return;
            }
            // GetWindowThreadProcessId returns the owning thread id; passing IntPtr.Zero skips the
            // process id output.
            IntPtr foregroundThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            IntPtr targetThread = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
            // When one thread owns both windows, SetForegroundWindow can be called directly
            // without joining input queues.
            if (!IsDifferentHandle(foregroundThread, targetThread))
            {
                SetForegroundWindow(hWnd);
            }
            else
            {
                // Attaching the foreground thread's input to the target's lets SetForegroundWindow
                // succeed across threads; detaching right after restores separate input handling.
                AttachThreadInput(foregroundThread, targetThread, 1);
                SetForegroundWindow(hWnd);
                AttachThreadInput(foregroundThread, targetThread, 0);
            }
            // A minimized window gets show command 9 so it comes back from the taskbar; any other
            // window gets command 1 so it is shown normally.
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, 9);
            }
            else
            {
                ShowWindowAsync(hWnd, 1);
            }
        }


        /// <summary>
        /// Turns on one named privilege in the current process's own token; the privilege name is
        /// fetched at run time through GetText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnableCurrentProcessPrivilege()
        {
            IntPtr process = GetCurrentProcess();
            IntPtr token = IntPtr.Zero;
            // The access value 40 is what the later query and adjust calls need; the token handle
            // is written back through the ref argument.
            OpenProcessToken(process, 40, ref token);
            TokenPrivileges privileges = new TokenPrivileges();
            privileges.PrivilegeCount = 1;
            privileges.Luid = 0L;
            // Attributes asks AdjustTokenPrivileges to enable the looked-up privilege instead of
            // removing or disabling it.
            privileges.Attributes = 2;
            LookupPrivilegeValue(null, (string)GetText(53442), ref privileges.Luid);
            // Passing 0 and IntPtr.Zero for the previous-state buffer means the old privilege
            // state is not returned.
            AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero);
            if (token != IntPtr.Zero)
            {
                CloseHandle(token);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnThreadException(object sender, object e)
        {
            string message = "";
            // The header is a prefix, the current local time, and a suffix; it is built even when
            // no exception object is found, though only the other branch uses it.
            string header = string.Concat((string)GetText(52820), GetNow().ToString(), (string)GetText(52850));
            // Casts e to ThreadExceptionEventArgs; any other argument type would throw
            // InvalidCastException here.
            Exception exception = (Exception)GetThreadException(e);
            if (exception == null)
            {
                // With no exception, the event argument itself is formatted into a one-placeholder
                // template.
                message = (string)FormatWithOne(GetText(52922), e);
            }
            else
            {
                // Header plus template, filled in order with the exception's type name, its
                // message and its stack trace.
                message = (string)FormatWithThree(ConcatTwo(header, (string)GetText(52858)),
                    GetMemberName(GetExceptionType(exception)),
                    GetMessage(exception),
                    GetStackTrace(exception));
            }
            LogMessage(ConcatTwo(message.ToString(), (string)GetText(53054)));
            // Shows the error dialog after logging, so the log entry exists even if the dialog
            // cannot be shown.
            ShowErrorMessage(GetText(53012), GetText(53042), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnUnhandledException(object sender, object e)
        {
            string message = "";
            // ExceptionObject can be any object; the as-cast gives null for non-exceptions, which
            // take the one-placeholder branch.
            Exception ex = GetExceptionObject(e) as Exception;
            string header = (string)ConcatThree(GetText(52820), GetNow().ToString(), GetText(52850));
            if (ex == null)
            {
                message = (string)FormatWithOne(GetText(53236), e);
            }
            else
            {
                // Unlike the UI-thread handler, this template receives only the message and stack
                // trace, not the type name.
                message = (string)FormatWithTwo(ConcatTwo(header, (string)GetText(53142)),
                    GetMessage(ex),
                    GetStackTrace(ex));
            }
            LogMessage(ConcatTwo(message.ToString(), (string)GetText(53300)));
            // Uses a different dialog text from the UI-thread handler but the same caption.
            ShowErrorMessage(GetText(53398), GetText(53042), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Every text goes through this wrapper, which returns object, so callers cast to string
        /// before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(int id)
        {
            return CryptoUtil.DecryptString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Each argument is cast to string, so a non-string argument throws InvalidCastException
        /// instead of being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThreadException(object args)
        {
            return ((ThreadExceptionEventArgs)args).Exception;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetExceptionType(object exception)
        {
            return ((Exception)exception).GetType();
        }
        /// <summary>
        /// Works for any MemberInfo; here it receives the exception's Type, so it yields the short
        /// class name without namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object member)
        {
            return ((MemberInfo)member).Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStackTrace(object exception)
        {
            return ((Exception)exception).StackTrace;
        }
        /// <summary>
        /// string.Format throws FormatException if the template names a placeholder beyond {2}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithThree(object format, object arg0, object arg1, object arg2)
        {
            return string.Format((string)format, arg0, arg1, arg2);
        }
        /// <summary>
        /// Null arg0 is formatted as an empty string by string.Format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithOne(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowErrorMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionObject(object args)
        {
            return ((UnhandledExceptionEventArgs)args).ExceptionObject;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }
        /// <summary>
        /// Compares the handle values themselves, not the windows they refer to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameHandle(IntPtr first, IntPtr second)
        {
            return first == second;
        }
        /// <summary>
        /// Used on thread ids stored as IntPtr; true means two different threads own the windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferentHandle(IntPtr first, IntPtr second)
        {
            return first != second;
        }
    }
}
