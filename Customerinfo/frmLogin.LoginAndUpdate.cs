/*
 * Handles the login form's sign-in, its remembered-credential file and a start-up update check.
 * AttemptLogin validates the typed user ID and password together with a machine code, and records
 * the outcome in loginState. On success it may also refresh and persist agent data. Whatever the
 * outcome, it then asks the UI thread to hide the login panel. LoadRememberedSettings and
 * SaveRememberedSettings read and write the same XML file under the "Login" element.
 * CheckForUpdates2 needs LoadConfigValues to fill hardwareCode and clientVersion before it
 * compares versions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Xml;
using Customerinfo.SearchEngine;
using System.Threading;

namespace Customerinfo
{
    public partial class frmLogin : FormBase
    {
        private void AttemptLogin()
        {
            // Built up front so the finally block can hide the panel on every exit path, including
            // the early return below.
            MyInvoke myInvoke = new MyInvoke(this.DisableLoginPanel);
            try
            {
                RunFlashBackTest("正在登录...");

                // An empty field returns without touching loginState, yet the finally block still
                // hides the panel.
                if ((this.userIdBox.Text == "") | (this.passwordBox.Text == ""))
                {
                    return;
                }

                RegCheck reg = new RegCheck();
                // The registration machine code is sent with the credentials, so validation is
                // tied to this computer as well as to the user.
                string reCheck = (string)GetRegComputerCode(reg);
                // These are stored globally before validation and stay set even if validation
                // fails.
                PublicData.UserID = this.userIdBox.Text;
                PublicData.UserPassWord = this.passwordBox.Text;
                UserValidator myValidator = new UserValidator();
                Entity_Validator myEntity = (Entity_Validator)ValidateUser(myValidator, "未授权的调用", PublicData.SoftCode, PublicData.UserID, PublicData.UserPassWord, reCheck, "", "", GetAgentCode(PublicData.AgentInfo));

                RunFlashBackTest("正在获取验证结果...");
                this.loginTip = (string)GetValidatorTipMessage(myEntity);

                // Success code 0 is a refusal and 1 is an acceptance; any other value leaves
                // loginState unchanged.
                switch (GetValidatorIsSuccess(myEntity))
                {
                    case 0:
                        // A refusal without a tip flag falls through with loginState unchanged.
                        if (GetValidatorIsTip(myEntity) == 1)
                        {
                            if ((string)GetValidatorUserType(myEntity) == "提示账号过期")
                            {
                                if (System.Windows.Forms.MessageBox.Show((string)GetValidatorTipMessage(myEntity), "验证未通过...", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                                {
                                    // -1 is set only when the user presses OK; Cancel leaves
                                    // loginState as it was.
                                    this.loginState = -1;
                                }

                            }
                            else if ((string)GetValidatorUserType(myEntity) == "直接退出程序")
                            {
                                System.Windows.Forms.MessageBox.Show((string)GetValidatorTipMessage(myEntity), "验证未通过...");
                                loginState = -4;
                            }
                            else
                            {
                                 // A tip whose user type matches neither string above gives -3,
                                 // with no message shown.
                                 this.loginState = -3;
                            }
                        }
                        break;
                    case 1:
                        if (GetValidatorIsTip(myEntity) == 1)
                        {
                            // On success the tip is only informational and does not stop the
                            // login.
                            System.Windows.Forms.MessageBox.Show((string)GetValidatorTipMessage(myEntity), "验证未通过...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }

                        PublicData.EndUseDate = GetValidatorEndDate(myEntity).ToString();
                        // Agent data is fetched again only when the server's version differs from
                        // the local one and the local agent code reads "yes" in any letter case.
                        // For example, local "yes" with versions "2" against "3" triggers a
                        // refresh.
                        if (((string)GetValidatorAgentInfoVer(myEntity) != (string)GetAgentInfoVer(PublicData.AgentInfo)) && (((string)GetAgentCode(PublicData.AgentInfo)).ToLower() == "yes"))
                        {
                            Entity_Agent ea = new Entity_Agent();
                            ea = (Entity_Agent)GetAgentInfo2(myValidator, "代理商更新信息", PublicData.SoftCode, this.userIdBox.Text, this.passwordBox.Text, GetValidatorAgentCode(myEntity));

                            // A null reply keeps the existing agent data; otherwise it is saved
                            // through the validator and replaces the global copy.
                            if (ea != null)
                            {
                                SetAgentInfoXml(myValidator, ea);
                                PublicData.AgentInfo = ea;
                            }
                        }

                        this.loginState = 1;

                        break;
                }
            }

            catch (System.Threading.ThreadAbortException ex)
            {
                // Aborting the login thread counts as a user cancel and is logged without a
                // message box.
                RunFlashBackTest("用户取消登录");
                WriteLogEntry(ex.Message + GetResourceByIndex(48112));
            }
            catch (System.Exception ex)
            {
                RunFlashBackTest("网络忙，请稍候再试..." + ex.Message);
                WriteLogEntry(ex.Message + GetResourceByIndex(48258));
                System.Windows.Forms.MessageBox.Show(ex.Message, GetResourceByIndex(48314));
            }
            finally
            {
                RunFlashBackTest("正在退出系统...");
                // BeginInvoke queues DisableLoginPanel on the panel's owning thread and returns
                // without waiting for it.
                this.loginPanel.BeginInvoke(myInvoke);
            }
        }

        private void DisableLoginPanel()
        {
            try
            {
                loginPanel.Visible = false;
            }
            catch (Exception ex)
            {
                WriteLogEntry(ex.Message);
                // Rethrows as a new exception carrying only the original message.
                throw new Exception(ex.Message);
            }
        }

        private void LoadRememberedSettings()
        {
            XmlDocument myXmlDoc = null;
            try
            {
                RegCheck reCh = new RegCheck();
                // If StartupPath ends with the resource-94 string, its last character is dropped
                // so that the file name appended below joins cleanly. The save and update methods
                // use the same rule.
                string currentDir = Application.StartupPath.EndsWith(GetResourceByIndex(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                myXmlDoc = new XmlDocument();
                myXmlDoc.Load(currentDir + GetResourceByIndex(35358));

                // A blank stored ID means nothing was remembered, so the boxes keep their current
                // values.
                if (myXmlDoc["Login"]["TUserID"].InnerText != "")
                {
                    userIdBox.Text = myXmlDoc["Login"]["TUserID"].InnerText;
                    // The stored password is decoded with the same two resource keys that
                    // SaveRememberedSettings uses to encode it.
                    passwordBox.Text = (string)DecodeRegData(reCh, myXmlDoc["Login"]["TUserPass"].InnerText, GetResourceByIndex(48434), GetResourceByIndex(48454));
                    rememberPasswordBox.Checked = true;
                }

                if (PublicData.m_strFirstUse == "0")
                {
                    rememberPasswordBox.Checked = true;
                }

                // The stored auto-login flag is read only for one version name; otherwise the
                // checkbox keeps whatever state it already had.
                if (ConfigUtil.m_versionName == GetResourceByIndex(34826))
                {
                    autoLoginBox.Checked = ConvertToBool(myXmlDoc["Login"]["CAutoLogin"].InnerText);
                }

                if (autoLoginBox.Checked)
                {
                    // Auto-login starts validation straight from loading, before the user can
                    // interact.
                    ValidateLogin();
                }
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + GetResourceByIndex(48496));
                // A missing file or a missing "Login" child ends up here as an error shown to the
                // user.
                ShowMessage(ex.Message);
            }
        }

        private void SaveRememberedSettings()
        {
            try
            {
                XmlDocument myXmlDoc = null;

                RegCheck reCh = new RegCheck();
                string currentDir = Application.StartupPath.EndsWith(GetResourceByIndex(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                myXmlDoc = new System.Xml.XmlDocument();
                myXmlDoc.Load(currentDir + GetResourceByIndex(35358));

                // Remembering stores the ID, the encoded password and the auto-login flag as
                // "True" or "False". Unchecking clears the ID and password and writes a fixed
                // resource value for the flag.
                if (rememberPasswordBox.Checked)
                {
                    myXmlDoc["Login"]["TUserID"].InnerText = userIdBox.Text;
                    myXmlDoc["Login"]["TUserPass"].InnerText = (string)EncodeRegData(reCh, passwordBox.Text, GetResourceByIndex(48434), GetResourceByIndex(48454));
                    myXmlDoc["Login"]["CAutoLogin"].InnerText = autoLoginBox.Checked.ToString();
                }
                else
                {
                    myXmlDoc["Login"]["TUserID"].InnerText = "";
                    myXmlDoc["Login"]["TUserPass"].InnerText = "";
                    myXmlDoc["Login"]["CAutoLogin"].InnerText = GetResourceByIndex(45932);
                }

                // On first use, one more node under "Login", named by a resource, is set to a
                // resource value.
                if (PublicData.m_strFirstUse == "0")
                {
                    myXmlDoc["Login"][GetResourceByIndex(48554)].InnerText = GetResourceByIndex(38806);
                }

                // The whole document is written back over the same file it was loaded from.
                myXmlDoc.Save(currentDir + GetResourceByIndex(35358));
                myXmlDoc = null;
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + GetResourceByIndex(48578));
                ShowMessage(ex.Message);
            }
        }

        private void RunUpdateCheck()
        {
            CheckForUpdates2();
        }

        private void CheckForUpdates2()
        {
            string html = "";
            try
            {
                // A pending file replaces the target file: the old target is deleted, the pending
                // file copied over it, and the pending file then deleted.
                if (File.Exists(Application.StartupPath + GetResourceByIndex(48634)))
                {
                    File.Delete(Application.StartupPath + GetResourceByIndex(36130));
                    File.Copy(Application.StartupPath + GetResourceByIndex(48634), Application.StartupPath + GetResourceByIndex(36130));
                    if (File.Exists(Application.StartupPath + GetResourceByIndex(48634)))
                    {
                        File.Delete(Application.StartupPath + GetResourceByIndex(48634));
                    }
                }

                // Another leftover file is removed on every check.
                if (File.Exists(Application.StartupPath + GetResourceByIndex(48668)))
                {
                    File.Delete(Application.StartupPath + GetResourceByIndex(48668));
                }

                string currentDir = Application.StartupPath.EndsWith(GetResourceByIndex(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                updateConfigPath = currentDir + GetResourceByIndex(48708);
                // This must run after updateConfigPath is set, because it reads from that path.
                LoadConfigValues();

                WebHtmlOperator htmlOperator = new WebHtmlOperator();
                // The request includes the hardware code read from config, so the reply can depend
                // on the machine.
                html = (string)GetRemoteHtml2(htmlOperator, "", hardwareCode + GetResourceByIndex(48742), GetResourceByIndex(35622), 0, "", "0");
                int index = html.IndexOf(GetResourceByIndex(48774));
                // The remote version is the 16 characters starting 16 past the marker's position.
                // For example, a marker at 100 yields characters 116 to 131.
                string remoteVersion = html.Substring(index + 16, 16);

                // Both versions are parsed as dates; a newer remote date launches the updater and
                // exits. Parse errors or a short reply are only logged.
                if (DateTime.Parse(remoteVersion) > DateTime.Parse(clientVersion))
                {
                    Process.Start(currentDir + GetResourceByIndex(36130));
                    ExitApplication();
                }
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + GetResourceByIndex(48810));
            }
        }

        private void LoadConfigValues()
        {
            try
            {
                XmlDocument configDoc = new XmlDocument();
                configDoc.Load(updateConfigPath);
                // Both values come from children of the same root element. On failure they keep
                // their previous values and the error is only logged.
                hardwareCode = configDoc[GetResourceByIndex(48862)][GetResourceByIndex(48888)].InnerText;
                clientVersion = configDoc[GetResourceByIndex(48862)][GetResourceByIndex(35682)].InnerText;
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + GetResourceByIndex(48916));
            }
        }
    }
}
