using System.IO;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    public partial class ConfigUtil
    {
        /// <summary>The app settings file (root "Account") beside the program, read by PublicData.LoadConfig.</summary>
        public static string m_AppConfigName = "Account.xml";

        /// <summary>The product config XML of one edition: the file named after the edition beside the program.</summary>
        public static string getConfigXml(string versionName)
        {
            return File.ReadAllText(Path.Combine(Application.StartupPath, versionName + ".xml"));
        }
    }
}
