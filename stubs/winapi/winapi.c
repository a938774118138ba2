/*
 * Stand-in for the Windows API calls on the program's paths (user32, kernel32, advapi32), which
 * Mono on Linux does not have. CustomerInfo.exe.config maps those DLL names to this library.
 * No other window is ever found, window calls do nothing, and a shut-down request is only
 * recorded: ExitWindowsEx appends a line to ExitWindowsEx.log in the current directory.
 */
#include <stdio.h>
#include <stdint.h>

typedef intptr_t HANDLE;

HANDLE FindWindow(const char *cls, const char *title) { return 0; }
HANDLE FindWindowA(const char *cls, const char *title) { return 0; }
HANDLE FindWindowW(const void *cls, const void *title) { return 0; }
int ShowWindowAsync(HANDLE w, int cmd) { return 0; }
HANDLE ShowWindow(HANDLE w, int cmd) { return 0; }
int SetForegroundWindow(HANDLE w) { return 0; }
int IsIconic(HANDLE w) { return 0; }
int IsZoomed(HANDLE w) { return 0; }
HANDLE GetForegroundWindow(void) { return 0; }
HANDLE GetWindowThreadProcessId(HANDLE w, HANDLE pid) { return 0; }
HANDLE AttachThreadInput(HANDLE a, HANDLE b, int attach) { return 0; }
int SetWindowPos(int w, int after, int x, int y, int cx, int cy, int flags) { return 0; }
int SetClassLong(HANDLE w, int index, int value) { return 0; }
int GetClassLong(HANDLE w, int index) { return 0; }

HANDLE GetCurrentProcess(void) { return -1; }
int OpenProcessToken(HANDLE process, int access, HANDLE *token) { *token = 0; return 1; }
int LookupPrivilegeValue(const char *host, const char *name, int64_t *luid) { *luid = 0; return 1; }
int LookupPrivilegeValueA(const char *host, const char *name, int64_t *luid) { *luid = 0; return 1; }
int LookupPrivilegeValueW(const void *host, const void *name, int64_t *luid) { *luid = 0; return 1; }
int AdjustTokenPrivileges(HANDLE token, int disableAll, void *state, int len, void *prev, void *retlen) { return 1; }

int ExitWindowsEx(int flags, int reason)
{
    FILE *f = fopen("ExitWindowsEx.log", "a");
    if (f) { fprintf(f, "ExitWindowsEx %d %d\n", flags, reason); fclose(f); }
    return 1;
}
