/*
 * Shuts down Windows or changes its session state, depending on the flags passed to ExitWindowsEx.
 * DoExitWin opens the current process token, looks up and enables the shutdown privilege on it,
 * closes the token handle, then calls ExitWindowsEx. The privilege has to be adjusted first,
 * because ExitWindowsEx fails for a process that lacks it.
 */
using System;
using System.Runtime.InteropServices;

namespace Customerinfo.operateHelp
{
	public class ShoutDown
	{
		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool OpenProcessToken(IntPtr IntPtrprocess, int acc, ref IntPtr tok);

		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue(string host, string name, ref long luid);

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref ShoutDown.TokenPrivileges curp, int len, IntPtr prevp, IntPtr relen);

		[DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool ExitWindowsEx(int flg, int rea);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(IntPtr hObject);

		/// <summary>
		/// The flg value goes unchanged to ExitWindowsEx as its action flags, and the reason code
		/// is always 0.
		/// </summary>
		public static void DoExitWin(int flg)
		{
			ShoutDown.TokenPrivileges tokenPrivileges;
			IntPtr intPtr = ShoutDown.GetCurrentProcess();
			IntPtr intPtr2 = IntPtr.Zero;
			bool flag = ShoutDown.OpenProcessToken(intPtr, 40, ref intPtr2);
			tokenPrivileges.PrivilegeCount = 1;
			tokenPrivileges.Luid = 0L;
			tokenPrivileges.Attributes = 2;
			// A null host looks up the identifier on the local system, and Luid is filled in
			// place.
			flag = ShoutDown.LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tokenPrivileges.Luid);
			// A zero length and null pointers mean the earlier privilege state is not returned.
			flag = ShoutDown.AdjustTokenPrivileges(intPtr2, false, ref tokenPrivileges, 0, IntPtr.Zero, IntPtr.Zero);
			if (intPtr2 != IntPtr.Zero)
			{
				ShoutDown.CloseHandle(intPtr2);
			}
			flag = ShoutDown.ExitWindowsEx(flg, 0);
		}

		public ShoutDown()
		{
		}

		/// <summary>
		/// Pack = 1 keeps the count, LUID and attributes contiguous, matching a TOKEN_PRIVILEGES
		/// with a single entry.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct TokenPrivileges
		{
			public int PrivilegeCount;

			public long Luid;

			public int Attributes;
		}
	}
}
