// Stand-in for RELUtilities.StringOperator, a string/path utility library not in the files:
// getAppPath answers the program's folder with a trailing separator.
using System.Windows.Forms;

namespace RELUtilities
{
    public static class StringOperator
    {
        public static string getAppPath()
        {
            string path = Application.StartupPath;
            return path.EndsWith("\\") ? path : path + "\\";
        }
    }
}
