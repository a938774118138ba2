using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace BasicInfo
{
    /// <summary>
    /// The program's folder and the export dialog's message texts, read from the text table beside the exe
    /// (Messages.txt, one "key=text" a line).
    /// </summary>
    public class ExeConfiguration
    {
        private static ExeConfiguration instance;
        private Dictionary<string, string> texts;

        public string m_currentDir = Application.StartupPath;

        public static ExeConfiguration GetExeConfiguration()
        {
            if (instance == null)
                instance = new ExeConfiguration();
            return instance;
        }

        public string getText(string key)
        {
            if (texts == null)
            {
                texts = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(Path.Combine(m_currentDir, "Messages.txt")))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        texts[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            string text;
            return texts.TryGetValue(key, out text) ? text : "";
        }
    }
}
