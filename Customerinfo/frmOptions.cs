/*
 * Writes the dialog's choices into the options XML file beside the executable and updates shared
 * values in PublicData. SaveOptions first asks for confirmation when certain checkboxes are set,
 * then loads the file and reads the old values. It compares the old values with the form to report
 * changes through AddBehaviorsConfig, then overwrites the nodes, saves and reloads the public
 * config. The old values must be read before any node is overwritten, or no change would ever be
 * detected.
 */
using System;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public partial class frmOptions : FormBase
    {

        /// <summary>
        /// Runs the whole save inside one try block, so a failure at any step leaves the dialog
        /// open with DialogResult unset.
        /// </summary>
        private void SaveOptions()
        {
            try
            {
                // If any of these seven boxes is checked, the user must confirm with OK; Cancel
                // returns before the file is even loaded.
                if (checkOptionEleven.Checked || checkOptionTen.Checked || checkOptionFive.Checked || checkOptionFour.Checked
                    || checkOptionSix.Checked || checkOptionEight.Checked || checkOptionSeven.Checked)
                {
                    // Called with null sender and event arguments, just before the confirmation
                    // prompt appears.
                    OnSecondTabClick(null, null);
                    if (MessageBox.Show((string)GetResourceObject(50446), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        return;
                    }
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                string startupPath = Application.StartupPath;
                // Trims one trailing backslash so the separator is not doubled: "C:\App\" and
                // "C:\App" both give "C:\App\Configs\options.xml".
                string file = (startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\Configs\\options.xml";
                doc.Load(file);

                Customerinfo.SearchEngine.RegCheck regCheck = new Customerinfo.SearchEngine.RegCheck();
                bool exitConfirm = false;
                int taskMode = 0;
                int searchMode = 0;

                // Captured before the radio branches below overwrite the shared value, so the
                // comparison further down sees the real previous mode.
                int SearchTaskModelOld = Customerinfo.operateHelp.PublicData.SearchTaskModel;

                System.Xml.XmlNode root = doc[(string)GetResourceObject(35454)];
                System.Xml.XmlNode displayNode = root[(string)GetResourceObject(50610)];

                // Read from the file before it is rewritten, because it is the baseline for the
                // exit-confirm change report. bool.Parse throws on text other than true or false,
                // which lands in the catch.
                bool exitConfirmOld = bool.Parse(root[(string)GetResourceObject(50510)].InnerText);
                int exitConfirmFlag = 0;

                // Each mode maps to a shared code and a report index: custom gives 2 and 0,
                // filtered gives 4 and 1, all gives 6 and 2. If no radio is checked,
                // SearchTaskModel keeps its value and searchMode stays 0.
                if (hybridModeRadio.Checked)
                {
                    Customerinfo.operateHelp.PublicData.SearchTaskModel = 2;
                    searchMode = 0;
                }
                else if (optionNoneRadio.Checked)
                {
                    Customerinfo.operateHelp.PublicData.SearchTaskModel = 4;
                    searchMode = 1;
                }
                else if (localModeRadio.Checked)
                {
                    Customerinfo.operateHelp.PublicData.SearchTaskModel = 6;
                    searchMode = 2;
                }

                if (checkOptionZero.Checked)
                {
                    exitConfirm = true;
                    exitConfirmFlag = 1;
                }

                // Reports only when the mode actually changed and the m_addBehaviorsRest flag is
                // set. The index is appended to the resource text, so the filtered mode appends
                // "1".
                if (SearchTaskModelOld != Customerinfo.operateHelp.PublicData.SearchTaskModel && BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviorsConfig((string)GetResourceObject(50530) + searchMode, GetResourceObject(50546));
                }

                if (exitConfirmOld != checkOptionZero.Checked && BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviorsConfig((string)GetResourceObject(50564) + exitConfirmFlag, GetResourceObject(50592));
                }

                // Radio3 gives task mode 0 and sets ExitIsShow to true. Radio2 and Radio1 give 1
                // and 2 and both set ExitIsShow to false. If no radio is checked, taskMode stays 0
                // and the node at 45908 is left unchanged.
                if (radioOptionSix.Checked)
                {
                    taskMode = 0;
                    root[(string)GetResourceObject(45908)].InnerText = (string)GetResourceObject(45946);
                    Customerinfo.operateHelp.PublicData.ExitIsShow = true;
                }
                else if (radioOptionFive.Checked)
                {
                    taskMode = 1;
                    root[(string)GetResourceObject(45908)].InnerText = (string)GetResourceObject(45932);
                    Customerinfo.operateHelp.PublicData.ExitIsShow = false;
                }
                else if (radioOptionSeven.Checked)
                {
                    taskMode = 2;
                    root[(string)GetResourceObject(45908)].InnerText = (string)GetResourceObject(45932);
                    Customerinfo.operateHelp.PublicData.ExitIsShow = false;
                }

                // Builds the stored values in a fixed key order from the display node before it is
                // overwritten. The result is compared with BuildOptionSummary's result for the
                // form, so any difference is reported.
                string savedSummary = FormatOptionValues(
                    displayNode[(string)GetResourceObject(50638)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50670)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50694)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50718)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50738)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50760)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50780)].InnerText.Trim(),
                    displayNode[(string)GetResourceObject(50796)].InnerText.Trim());
                string summary = BuildOptionSummary();

                if (savedSummary != summary && BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    AddBehaviorsConfig((string)GetResourceObject(50820) + summary, GetResourceObject(50846));
                }

                root[(string)GetResourceObject(50510)].InnerText = exitConfirm.ToString();
                root[(string)GetResourceObject(50864)].InnerText = Customerinfo.operateHelp.PublicData.SearchTaskModel.ToString();

                displayNode[(string)GetResourceObject(50638)].InnerText = checkOptionEleven.Checked.ToString();
                displayNode[(string)GetResourceObject(50670)].InnerText = checkOptionTen.Checked.ToString();
                displayNode[(string)GetResourceObject(50718)].InnerText = checkOptionFive.Checked.ToString();
                displayNode[(string)GetResourceObject(50738)].InnerText = checkOptionNine.Checked.ToString();
                displayNode[(string)GetResourceObject(50780)].InnerText = checkOptionSix.Checked.ToString();
                displayNode[(string)GetResourceObject(50796)].InnerText = checkOptionFour.Checked.ToString();
                displayNode[(string)GetResourceObject(50760)].InnerText = checkOptionEight.Checked.ToString();
                displayNode[(string)GetResourceObject(50694)].InnerText = checkOptionSeven.Checked.ToString();

                root[(string)GetResourceObject(45874)].InnerText = taskMode.ToString();
                root[(string)GetResourceObject(48474)].InnerText = checkOptionTwelve.Checked.ToString();

                // The user ID and the EncodeRegCheck output for the password are written only when
                // this box is checked. Otherwise those nodes keep whatever they already held.
                if (checkOptionThirteen.Checked)
                {
                    root[(string)GetResourceObject(48378)].InnerText = Customerinfo.operateHelp.PublicData.UserID;
                    root[(string)GetResourceObject(48404)].InnerText = (string)EncodeRegCheck(regCheck, Customerinfo.operateHelp.PublicData.UserPassWord, GetResourceObject(48434), GetResourceObject(48454));
                }

                // Acts only when the box is shown and differs from the shared flag, so the memory
                // value and the file change together.
                if (autoDuplicateCheck.Visible && autoDuplicateCheck.Checked != Customerinfo.operateHelp.PublicData.chkisAutoDuplicate)
                {
                    Customerinfo.operateHelp.PublicData.chkisAutoDuplicate = autoDuplicateCheck.Checked;
                    root[(string)GetResourceObject(50898)].InnerText = autoDuplicateCheck.Checked.ToString();
                }

                // Any node looked up above that is missing from the file returns null, and its
                // InnerText access throws before this save, which leaves the file unchanged.
                doc.Save(file);

                LoadPublicConfig();

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Logs and shows the full exception text. The shared PublicData values set earlier
                // in this method are not rolled back.
                WriteLogMessage(ex.ToString() + "\r\n");
                MessageBox.Show(ex.ToString(), "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }


    }
}
