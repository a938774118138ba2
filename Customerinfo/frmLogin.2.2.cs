/*
 * Runs the login window's work. PerformLogin checks the typed account and password online, sending
 * the machine code from RegCheck with them, and stores the outcome in pIoyeIt0Ki. It also
 * refreshes PublicData.AgentInfo when the server reports a different agent info version, and
 * always ends by queuing EnableLoginPanel. LoadSavedSettings and SaveSettings share one XML file
 * in the startup folder, holding the account, the encoded password and the auto-login flag;
 * loading may start a login at once. CheckForUpdates first moves one file over another, then gets
 * pendingImagePath and pendingPassword from ParseServerResponse and compares a date from a remote
 * page with the local one to decide whether to start the updater and exit.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;          //包含系统公共方法类
namespace Customerinfo
{
    public partial class frmLogin : FormBase
    {
        /// <summary>
        /// Sets pIoyeIt0Ki to 1 on a pass and to -1, -3 or -4 on the refusal cases below. It is
        /// left unchanged when a field is empty, when IsSuccess is neither 0 nor 1, or when an
        /// exception is caught.
        /// </summary>
        private void PerformLogin()
        {
            // The delegate is created before the try so that the finally block can always hand
            // EnableLoginPanel to BeginInvokeControl.
            MyInvoke panelInvoker = new MyInvoke(EnableLoginPanel);
            try
            {
                try
                {
                    RunFlashBackTest(GetResourceByIndex(46912));
                    // An empty account or password returns without contacting the server; the
                    // return still runs the finally block.
                    if (((userIdTextBox.Text == "") || (passwordTextBox.Text == ""))) return;
                    RegCheck objRegCheck = new RegCheck();
                    string sName = (string)GetRegComputerCode(objRegCheck);
                    // The credentials are copied into PublicData before validation, so they stay
                    // set even when the check fails.
                    PublicData.UserID = userIdTextBox.Text;
                    PublicData.UserPassWord = passwordTextBox.Text;
                    UserValidator userValidator = new UserValidator();
                    Entity_Validator validator = (Entity_Validator)ValidateUser(userValidator, GetResourceByIndex(46952), PublicData.SoftCode, PublicData.UserID, PublicData.UserPassWord, sName, "", "", GetAgentCode(PublicData.AgentInfo));
                    switch (GetValidatorIsSuccess(validator))
                    {
                        // IsSuccess 0 is a refusal. Without the tip flag, pIoyeIt0Ki is untouched.
                        // Otherwise the user type picks the code: the first type asks OK/Cancel
                        // and sets -1 only on OK, the second shows the message and sets -4, and
                        // any other type sets -3 without a message.
                        case 0:
                            if ((GetValidatorIsTip(validator) == 1))
                            {
                                if (StringEquals(GetValidatorUserType(validator), GetResourceByIndex(38512)))
                                {
                                    if ((ShowMessageWithIcon(GetValidatorTipMessage(validator), GetResourceByIndex(33312), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK))
                                    {
                                        pIoyeIt0Ki = -1;
                                    }
                                }
                                else if (StringEquals(GetValidatorUserType(validator), GetResourceByIndex(46964)))
                                {
                                    ShowMessageBox(GetValidatorTipMessage(validator), GetResourceByIndex(33312));
                                    pIoyeIt0Ki = -4;
                                }
                                else
                                {
                                    pIoyeIt0Ki = -3;
                                }

                            }

                            break;
                        // IsSuccess 1 is a pass: an optional tip is shown first, then the end date
                        // is kept as text in PublicData.EndUseDate.
                        case 1:
                            if ((GetValidatorIsTip(validator) == 1))
                            {
                                ShowMessageWithButtons(GetValidatorTipMessage(validator), GetResourceByIndex(33312), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                            }

                            PublicData.EndUseDate = GetValidatorEndDate(validator).ToString();
                            // Agent details are fetched again only when the server's agent info
                            // version differs from the cached one and the cached agent code,
                            // lowercased, equals a fixed resource value. A null reply keeps the
                            // old PublicData.AgentInfo.
                            if (StringNotEquals(GetValidatorAgentInfoVer(validator), GetAgentInfoVer(PublicData.AgentInfo)) && StringEquals(ToLowerText(GetAgentCode(PublicData.AgentInfo)), GetResourceByIndex(32594)))
                            {
                                Entity_Agent agent = new Entity_Agent();
                                agent = (Entity_Agent)GetAgentInfo2(userValidator, GetResourceByIndex(46972), PublicData.SoftCode, userIdTextBox.Text, passwordTextBox.Text, GetValidatorAgentCode(validator));
                                if ((agent != null))
                                {
                                    // The XML copy is written before PublicData is updated, so
                                    // both end up holding the same agent data.
                                    SetAgentInfoXml(userValidator, agent);
                                    PublicData.AgentInfo = agent;
                                }

                            }

                            // Set on every pass, whether or not the agent info was refreshed.
                            pIoyeIt0Ki = 1;
                            break;
                    }
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    // A thread abort is only logged, while other exceptions below are logged and
                    // also reported to the user with a general message.
                    WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47002)));
                }
                catch (System.Exception ex)
                {
                    WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47100)));
                    ShowMessage(GetResourceByIndex(47156));
                }
            }
            finally
            {
                // Reached on every exit path, including the early return for empty fields and both
                // catch blocks.
                BeginInvokeControl(this.F5Ny6oZlio, panelInvoker);
            }
        }

        private void EnableLoginPanel()
        {
            try
            {
                this.F5Ny6oZlio.Visible = false;
            }
            catch (Exception ex)
            {
                // The rethrow carries only the message text, so callers see a plain Exception, not
                // the original type.
                WriteLogEntry(GetExceptionMessage6(ex));
                throw new Exception(ex.Message.ToString());
            }

        }

        private void LoadSavedSettings()
        {
            try
            {
                RegCheck objReg = new RegCheck();
                XmlDocument xmlConfig = new XmlDocument();
                // If the startup path ends with the text of resource 94, its last character is
                // dropped before the file name is appended; for a path of length 10 that keeps
                // characters 0 to 8.
                object configPath = ConcatStrings2(StringEndsWith(GetStartupPath6(), GetResourceByIndex(94)) ? SubstringRange(GetStartupPath6(), 0, GetStringLength(GetStartupPath6()) - 1) : GetStartupPath6(), GetResourceByIndex(34900));
                LoadXmlDocument(xmlConfig, configPath);

                // The account and password are restored only when the stored account is non-empty.
                // The password is decoded with two fixed resource strings, and the save box is
                // ticked.
                if (StringNotEquals(GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47182))), ""))
                {
                    SetControlText4(userIdTextBox, GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47182))));
                    SetControlText4(passwordTextBox, DecodeRegData(objReg, GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47208))), GetResourceByIndex(47238), GetResourceByIndex(47258)));
                    SetCheckBoxChecked(savePasswordCheckBox, true);
                }

                // On first use the save box is ticked whatever the file held.
                if (StringEquals(PublicData.m_strFirstUse, GetResourceByIndex(4418)))
                {
                    SetCheckBoxChecked(savePasswordCheckBox, true);
                }

                // The auto-login flag is read from the file only for one version name; otherwise
                // autoLoginCheckBox keeps its current state.
                if (StringEquals(ConfigUtil.m_versionName, GetResourceByIndex(34726)))
                {
                    SetCheckBoxChecked(autoLoginCheckBox, ConvertToBool(GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47278)))));
                }

                // With auto-login ticked, ValidateLoginInput runs at once, so the restored
                // credentials are submitted without any user action.
                if (GetCheckBoxChecked(autoLoginCheckBox))
                {
                    ValidateLoginInput();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or node, is logged and shown, and the form
                // keeps whatever was filled before it.
                WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47300)));
                ShowMessage(GetExceptionMessage6(ex));
            }

        }

        /// <summary>
        /// Writes the same nodes that LoadSavedSettings reads, so the two must agree on the path
        /// and the node names.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                RegCheck objReg = new RegCheck();
                XmlDocument xmlConfig = new XmlDocument();
                object configPath = ConcatStrings2(StringEndsWith(GetStartupPath6(), GetResourceByIndex(94)) ? SubstringRange(GetStartupPath6(), 0, GetStringLength(GetStartupPath6()) - 1) : GetStartupPath6(), GetResourceByIndex(34900));
                LoadXmlDocument(xmlConfig, configPath);

                // The password is encoded with the same two resource strings that DecodeRegData
                // uses on load. Auto-login is stored as the bool's ToString text, which
                // LoadSavedSettings reads back through ConvertToBool.
                if (GetCheckBoxChecked(savePasswordCheckBox))
                {
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47182)), GetControlText(userIdTextBox));
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47208)), EncodeRegData(objReg, GetControlText(passwordTextBox), GetResourceByIndex(47238), GetResourceByIndex(47258)));
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47278)), GetCheckBoxChecked(autoLoginCheckBox).ToString());
                }
                else
                {
                    // When saving is off, empty account and password are written, and a fixed
                    // resource value goes to the auto-login node.
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47182)), "");
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47208)), "");
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47278)), GetResourceByIndex(45354));
                }

                // On first use another node under the same parent is set to a fixed resource
                // value.
                if (StringEquals(PublicData.m_strFirstUse, GetResourceByIndex(4418)))
                {
                    SetXmlNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlConfig, GetResourceByIndex(34996)), GetResourceByIndex(47358)), GetResourceByIndex(38348));
                }

                // The file is saved only after every node lookup has succeeded; an exception
                // before this line leaves it as it was.
                SaveXmlDocument(xmlConfig, configPath);
            }
            catch (Exception ex)
            {
                WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47382)));
                ShowMessage(GetExceptionMessage6(ex));
            }

        }

        private void StartUpdateCheck()
        {
            CheckForUpdates();
        }

        private void CheckForUpdates()
        {
            try
            {
                // If the file named by resource 47438 exists, it replaces the file started as the
                // updater further down: the target is deleted, the source copied over it, then the
                // source and one more file are removed.
                if (FileExists(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47438))))
                {
                    DeleteFile(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(35672)));
                    CopyFile(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47438)), ConcatStrings2(GetStartupPath6(), GetResourceByIndex(35672)));
                    if (FileExists(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47438))))
                    {
                        DeleteFile(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47438)));
                    }
                    if (FileExists(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47472))))
                    {
                        DeleteFile(ConcatStrings2(GetStartupPath6(), GetResourceByIndex(47472)));
                    }
                }

                // Uses the same trailing-character trim as the settings path.
                object startupDir = StringEndsWith(GetStartupPath6(), GetResourceByIndex(94)) ? SubstringRange(GetStartupPath6(), 0, GetStringLength(GetStartupPath6()) - 1) : GetStartupPath6();
                pendingPath = (string)ConcatStrings2(startupDir, GetResourceByIndex(47512));
                // Must run before the request, since it fills pendingImagePath and pendingPassword
                // used below; if it fails, both keep their earlier values.
                ParseServerResponse();

                WebHtmlOperator webOp = new WebHtmlOperator();
                // The page address is pendingImagePath followed by a fixed resource suffix.
                string strNewHTML = (string)GetRemoteHtml2(webOp, "", ConcatStrings2(pendingImagePath, GetResourceByIndex(47546)), GetResourceByIndex(35164), 0, "", GetResourceByIndex(4418));
                int idx1 = IndexOfText(strNewHTML, GetResourceByIndex(47578));
                // The server stamp is the 16 characters starting 16 past the marker's index; a
                // marker at index 100 gives characters 116 to 131.
                string strServerVersion = (string)SubstringRange(strNewHTML, idx1 + 16, 16);

                // Only when the server date is after the local one is the updater started and the
                // application closed. Otherwise login carries on, and so it does after any error,
                // since the catch only logs.
                if (IsDateAfter(ConvertToDateTime(strServerVersion), ConvertToDateTime(pendingPassword)))
                {
                    StartProcess(ConcatStrings2(startupDir, GetResourceByIndex(35672)));
                    ExitApplication();
                }
            }
            catch (Exception ex)
            {
                WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47614)));
            }

        }

        /// <summary>
        /// Reads two child nodes of one parent in the file at pendingPath; errors are only logged
        /// and both fields stay unchanged.
        /// </summary>
        private void ParseServerResponse()
        {
            try
            {
                XmlDocument xmlDocEn = new XmlDocument();
                LoadXmlDocument(xmlDocEn, pendingPath);
                pendingImagePath = (string)GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlDocEn, GetResourceByIndex(47666)), GetResourceByIndex(47692)));
                pendingPassword = (string)GetNodeInnerText(GetXmlNodeByName(GetXmlNodeByName(xmlDocEn, GetResourceByIndex(47666)), GetResourceByIndex(35224)));
            }
            catch (Exception ex)
            {
                WriteLogEntry(ConcatStrings2(GetExceptionMessage6(ex), GetResourceByIndex(47720)));
            }
        }

    }

}
