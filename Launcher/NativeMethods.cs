/*
 * Starts the desktop client as a single instance. It loads configuration, works out the product
 * name, and builds two window titles from that name to look for a copy that is already running. If
 * such a window exists, ActivateWindow brings it to the front and this process exits. Otherwise a
 * version name from configuration picks the form that Application.Run shows. Exceptions from the
 * UI thread, from other threads and from the startup block are each logged through ClassFileLog
 * and reported in an error box.
 */
using Customerinfo.operateHelp;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Bootstrap;
using StringTable = Resources2.StringTable;

namespace Launcher
{
	internal static class NativeMethods
	{
		[DllImport("user32.dll", EntryPoint = "FindWindow")]
		public static extern IntPtr FindWindow(string p0, string p1);

		[DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
		private static extern bool ShowWindowAsync(IntPtr p0, int p1);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr p0);

		[DllImport("user32.dll", EntryPoint = "IsIconic")]
		private static extern bool IsIconic(IntPtr p0);

		[DllImport("user32.dll", EntryPoint = "IsZoomed")]
		private static extern bool IsZoomed(IntPtr p0);

		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
		private static extern IntPtr GetWindowThreadProcessId(IntPtr p0, IntPtr p1);

		[DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
		private static extern IntPtr AttachThreadInput(IntPtr p0, IntPtr p1, int p2);

		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		private static extern int SetWindowPos(int p0, int p1, int p2, int p3, int p4, int p5, int p6);

		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		public static extern IntPtr ShowWindow(IntPtr p0, int p1);

		[STAThread]
		private static void Main()
		{
			string text = null;
			string text2 = null;
			string text3 = null;

			IntPtr value = default(IntPtr);
			IntPtr value2 = default(IntPtr);
			bool flag;

			ConfigUtil.LoadConfig(StringTable.qtFW5IfTa6(34726));
			PublicData.LoadConfig();
			ConfigUtil.SetDataBaseName();
			PublicData.SetSys_Font(StringTable.qtFW5IfTa6(48294), StringTable.qtFW5IfTa6(51448));
			text = "";
			// When the lowercased agent code matches the table entry, the configured m_ProdName is
			// kept. Otherwise the agent's alias also overwrites ConfigUtil.m_ProdName, so later
			// readers of that field see the alias.
			flag = (PublicData.AgentInfo.AgentCode.ToLower() == StringTable.qtFW5IfTa6(32594));
			if (!flag)
			{
				text = PublicData.AgentInfo.SoftAliasName;
				ConfigUtil.m_ProdName = text;
			}
			else
			{
				text = ConfigUtil.m_ProdName;
			}
			text2 = text;
			// The product name is searched for as a window title both bare and with a prefix, so a
			// running copy is found under either title.
			text3 = StringTable.qtFW5IfTa6(45878) + text;

			try
			{
				// CatchException routes UI-thread exceptions to OnThreadException instead of the
				// default dialog, and the AppDomain handler receives exceptions raised on other
				// threads. Both are registered before Application.Run so the message loop is
				// covered.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
				Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Bootstrapper.Warmup();

				// With a null class name, FindWindow matches on the title alone. A nonzero handle
				// means another instance is open, so that window is activated and Main returns
				// without creating a form.
				value = NativeMethods.FindWindow(null, text2);
				if (!value.Equals(IntPtr.Zero))
				{
					ActivateWindow(value);
					SetForegroundWindow(value);
					return;
				}

				value2 = NativeMethods.FindWindow(null, text3);
				if (!value2.Equals(IntPtr.Zero))
				{
					ActivateWindow(value2);
					SetForegroundWindow(value2);
					return;
				}

				// Each of the three recognised version names runs a form. Any other value falls
				// through, so Main ends without showing anything.
				if (ConfigUtil.m_versionName.ToLower() == StringTable.qtFW5IfTa6(382))
				{
					Application.Run(new Customerinfo.frmLogin());
				}
				else if (ConfigUtil.m_versionName.ToLower() == StringTable.qtFW5IfTa6(460))
				{
					Application.Run(new Customerinfo.frmLogin());
				}
				else if (ConfigUtil.m_versionName.ToLower() == StringTable.qtFW5IfTa6(480))
				{
					// The login form runs when the first file exists or the second is missing.
					// Form1 runs only when the first file is absent and the second is present.
					if (File.Exists(StringTable.qtFW5IfTa6(32362)))
					{
						flag = true;
					}
					else
					{
						flag = !File.Exists(StringTable.qtFW5IfTa6(51462));
					}
					if (flag)
					{
						Application.Run(new Customerinfo.frmLogin());
					}
					else
					{
						Application.Run(new Customerinfo.Form1());
					}
				}
			}
			catch (Exception ex)
			{
				string text4 = "";
				string text5 = StringTable.qtFW5IfTa6(51500) + DateTime.Now.ToString() + StringTable.qtFW5IfTa6(51530);
				if (ex != null)
				{
					text4 = string.Format(text5 + StringTable.qtFW5IfTa6(51538), ex.GetType().Name, ex.Message, ex.StackTrace);
				}
				else
				{
					text4 = string.Format(StringTable.qtFW5IfTa6(51602), ex);
				}
				// Only the exception message plus a fixed suffix is written to the log, followed
				// by a generic error box.
				ClassFileLog.WriteLog(ex.Message + StringTable.qtFW5IfTa6(51630));
				MessageBox.Show(StringTable.qtFW5IfTa6(51692), StringTable.qtFW5IfTa6(51722), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Because CatchException mode is set, the application keeps running after this handler
		/// returns. The timestamp header is combined with the exception's type name, message and
		/// stack trace.
		/// </summary>
		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			string text = "";
			string text2 = StringTable.qtFW5IfTa6(51500) + DateTime.Now.ToString() + StringTable.qtFW5IfTa6(51530);
			Exception exception = e.Exception;
			if (exception == null)
			{
				text = string.Format(StringTable.qtFW5IfTa6(51602), e);
			}
			else
			{
				text = string.Format(text2 + StringTable.qtFW5IfTa6(51538), exception.GetType().Name, exception.Message, exception.StackTrace);
			}
			ClassFileLog.WriteLog(text.ToString() + StringTable.qtFW5IfTa6(51734));
			MessageBox.Show(StringTable.qtFW5IfTa6(51692), StringTable.qtFW5IfTa6(51722), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			string text = "";
			// ExceptionObject is typed as object and may not be an Exception. In that case the
			// args are formatted with a separate template. The exception branch logs only the
			// message and stack trace, without the type name.
			Exception exception = e.ExceptionObject as Exception;
			string text2 = StringTable.qtFW5IfTa6(51500) + DateTime.Now.ToString() + StringTable.qtFW5IfTa6(51530);
			if (exception == null)
			{
				text = string.Format(StringTable.qtFW5IfTa6(51916), e);
			}
			else
			{
				text = string.Format(text2 + StringTable.qtFW5IfTa6(51822), exception.Message, exception.StackTrace);
			}
			ClassFileLog.WriteLog(text.ToString() + StringTable.qtFW5IfTa6(51980));
			MessageBox.Show(StringTable.qtFW5IfTa6(52078), StringTable.qtFW5IfTa6(51722), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		public static void ActivateWindow(IntPtr hWnd)
		{
			// Nothing is done when the target window already has focus.
			if (hWnd == GetForegroundWindow())
			{
				return;
			}
			// These are the thread ids of the current foreground window and of the target; passing
			// zero as the second argument skips the process id.
			IntPtr foregroundThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
			IntPtr targetThread = GetWindowThreadProcessId(hWnd, IntPtr.Zero);
			// Attaching the foreground thread's input to the target's thread lets
			// SetForegroundWindow take effect across threads. Detaching right afterwards restores
			// separate input queues.
			if (foregroundThread != targetThread)
			{
				AttachThreadInput(foregroundThread, targetThread, 1);
				SetForegroundWindow(hWnd);
				AttachThreadInput(foregroundThread, targetThread, 0);
			}
			else
			{
				SetForegroundWindow(hWnd);
			}
			// Command 9 (SW_RESTORE) un-minimizes an iconic window. Otherwise 1 (SW_SHOWNORMAL)
			// shows the window, which also returns a maximized window to its normal size.
			if (IsIconic(hWnd))
			{
				ShowWindowAsync(hWnd, 9);
			}
			else
			{
				ShowWindowAsync(hWnd, 1);
			}
		}
	}
}
