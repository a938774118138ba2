using System;
using System.Windows.Forms;
using System.Xml;
namespace Customerinfo.SearchMng
{
     public partial class frmExportData : FormBase
    {

        private void OnExportButtonClick(object sender, EventArgs e)
        {
            try
            {
                UpdatePathTexts((string)(ExportNameTextBox.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ("目录存取错误".ToString()));
            }
        }
        private void OnExportMenuClick(object sender, EventArgs e)
        {
            try
            {
                UpdatePathTexts((string)(ExportNameTextBox.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ("目录存取错误".ToString()));
            }
        }
        private void UpdateExportPathSetting(string v)
        {
            XmlDocument obj = new XmlDocument();
            string startupPath = Application.StartupPath;
            string configFile = (startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\InstData.xml";
            obj.Load(configFile);
            if (obj.SelectSingleNode("config").SelectSingleNode("systemconfig") != null)
            {
                string current = Convert.ToString(obj.SelectSingleNode("config").SelectSingleNode("systemconfig").InnerText);
                XmlElement obj2 = (XmlElement)(obj.SelectSingleNode("config").SelectSingleNode("systemconfig"));
                if (string.Equals(v, current))
                {
                    obj2.InnerText = "";
                }
                obj2.InnerText = (v);
                obj.Save(configFile);
            }
            Customerinfo.operateHelp.PublicData.ExportPath = v;
        }

        protected override void Dispose( bool disposing)
        {
            bool allDisposing = disposing && components != null;
            if (allDisposing)
            {
                ((IDisposable)(components)).Dispose();
            }
            base.Dispose((bool)(disposing));
        }
    }
}
