// Stand-in for BasicInfo.ExeConfiguration, whose message-text table is not in the files:
// m_currentDir is the program's folder; getText answers the key it is given.
using System.Windows.Forms;

namespace BasicInfo
{
    public class ExeConfiguration
    {
        private static ExeConfiguration instance;

        public string m_currentDir = Application.StartupPath;

        public static ExeConfiguration GetExeConfiguration()
        {
            if (instance == null)
                instance = new ExeConfiguration();
            return instance;
        }

        public string getText(string key)
        {
            return key;
        }
    }
}
