/*
 * A dialog that asks whether closing the application should exit it or hide it. On load it presets
 * its controls from the shared PublicData settings. On OK it writes the choice to
 * Config\CustomSet.config, updates PublicData and passes 1 for hide or 0 for exit to the caller's
 * RExitPara delegate. The caller must assign RExitPara before OK is clicked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class FrmExit : FormBase
    {
        public FrmExit()
        {
            try
            {
                this.InitializeComponent();

                this.Icon = Properties.Resources.favicon_110707;
              
            }
            catch (Exception exception)
            {
                // Failures are only logged, so the form can open without its icon.
                ClassFileLog.WriteLog(exception.Message);

            }
        }

        private void PicOK_Click(object sender, EventArgs e)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                // Drops one trailing backslash so the appended path has no doubled separator, e.g.
                // "C:\App\" becomes "C:\App".
                string userConfigPath = Application.StartupPath.EndsWith(@"\") ?  (Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)) : (Application.StartupPath);
                document.Load(userConfigPath + @"\Config\CustomSet.config");
                // When "remember" is unchecked, the file and PublicData reset to ask-again
                // (ExitSelected 0) whatever radio is chosen. When it is checked, hide stores 2 and
                // exit stores 1.
                if (this.remember.Checked == false)
                {
                    document.DocumentElement["CloseToMinimize"].InnerText = "0";
                    PublicData.ExitSelected = 0;
                    document.DocumentElement["RememberMe"].InnerText = "0";
                    PublicData.ExitIsShow = true;
                }
                else if (this.rbHide.Checked)
                {
                    document.DocumentElement["CloseToMinimize"].InnerText = "1";
                    PublicData.ExitSelected = 2;
                    document.DocumentElement["RememberMe"].InnerText = "1";
                    PublicData.ExitIsShow = false;
                }
                else
                {
                    document.DocumentElement["CloseToMinimize"].InnerText = "0";
                    PublicData.ExitSelected = 1;
                    document.DocumentElement["RememberMe"].InnerText = "1";
                    PublicData.ExitIsShow = false;
                }
                document.Save(userConfigPath + @"\Config\CustomSet.config");
                document = null;
                // The callback follows the radio alone, so hide with "remember" unchecked still
                // passes 1.
                if (this.rbHide.Checked)
                {
                    this.RExitPara(1);
                }
                else
                {
                    this.RExitPara(0);
                }
                base.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exception)
            {
                // A failed load, save or callback is only logged, and the dialog stays open with
                // no result set.
                ClassFileLog.WriteLog(exception.Message);
            }
        }

        private void PicCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void closeMinButton1_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void FrmExit_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = Properties.Resources.ScrSysHead;
            // This reverses the save mapping, where ExitIsShow true means "remember" was not
            // ticked.
            if (PublicData.ExitIsShow)
            {
                remember.Checked = false;
            }
            else
            {
                remember.Checked = true;
            }
            // Only 2 selects hide; 0 and 1 both select exit.
            if (PublicData.ExitSelected == 2)
            {
                this.rbHide.Checked = true;
            }
            else
            {
                rbClose.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The flag is false only when disposing with a non-null container, and only then are
            // the components disposed.
            bool flag = !disposing ? true : (components == null);
            if (!flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
