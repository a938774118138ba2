// Stand-in for the program's hidden string table, which is not in the files and stays hidden.
// It decodes nothing: every id answers the token "_" + id, so two reads of one id agree and two ids never collide.
// Each accessor name the code uses points at the one method below.
using System.Globalization;

namespace App.Security
{
    public static class CryptoUtil
    {
        public static string DecryptString(int id)
        {
            return "_" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace StringResources
{
    public static class Default2
    {
        public static string MsiydBXHBZ(int id) { return App.Security.CryptoUtil.DecryptString(id); }
    }
}

namespace Resources2
{
    public static class StringTable
    {
        public static string qtFW5IfTa6(int id) { return App.Security.CryptoUtil.DecryptString(id); }
        public static string GetString(int id) { return App.Security.CryptoUtil.DecryptString(id); }
    }
}

namespace SecurityHelpers
{
    public static class CryptoHelper
    {
        public static string DecryptStringResource(int id) { return App.Security.CryptoUtil.DecryptString(id); }
    }
}

namespace Customerinfo.com
{
    public static class CommonFuc
    {
        public static string GetSVString(int id) { return App.Security.CryptoUtil.DecryptString(id); }
    }
}
