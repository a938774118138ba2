// Stand-in for InI, the INI-file reader (Windows GetPrivateProfileString). Its file is named nowhere in the files,
// so there is nothing to read: every key answers "".
namespace Customerinfo.SearchMng
{
    public static class InI
    {
        public static string ReadIni(string section, string key)
        {
            return "";
        }
    }
}
