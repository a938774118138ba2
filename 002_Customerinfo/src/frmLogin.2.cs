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
            MyInvoke myInvoke = new MyInvoke(this.DisableLoginPanel);
            try
            {
                CheckFlashBack("正在登录...");

                if ((this.userIdBox.Text == "") | (this.passwordBox.Text == ""))
                {
                    return;
                }

                RegCheck reg = new RegCheck();
                string reCheck = (string)GetRegCheckComputerCode(reg);
                PublicData.UserID = this.userIdBox.Text;
                PublicData.UserPassWord = this.passwordBox.Text;
                UserValidator myValidator = new UserValidator();
                Entity_Validator myEntity = (Entity_Validator)CheckUser(myValidator, "未授权的调用", PublicData.SoftCode, PublicData.UserID, PublicData.UserPassWord, reCheck, "", "", GetAgentCode(PublicData.AgentInfo));

                CheckFlashBack("正在获取验证结果...");

                switch (GetValidationSuccess(myEntity))
                {
                    case 0:
                        if (GetValidationTip(myEntity) == 1)
                        {
                            if ((string)GetValidationUserType(myEntity) == "提示账号过期")
                            {
                                if (System.Windows.Forms.MessageBox.Show((string)GetValidationTipMessage(myEntity), "验证未通过...", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
                                {
                                    this.loginState = -1;
                                }

                            }
                            else if ((string)GetValidationUserType(myEntity) == "直接退出程序")
                            {
                                System.Windows.Forms.MessageBox.Show((string)GetValidationTipMessage(myEntity), "验证未通过...");
                                loginState = -4;
                            }
                            else
                            {
                                 this.loginState = -3;
                            }
                        }
                        break;
                    case 1:
                        if (GetValidationTip(myEntity) == 1)
                        {
                            System.Windows.Forms.MessageBox.Show((string)GetValidationTipMessage(myEntity), "验证未通过...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }

                        PublicData.EndUseDate = GetValidationEndDate(myEntity).ToString();
                        if (((string)GetValidationAgentInfoVer(myEntity) != (string)GetAgentInfoVer(PublicData.AgentInfo)) && (((string)GetAgentCode(PublicData.AgentInfo)).ToLower() == "yes"))
                        {
                            Entity_Agent ea = new Entity_Agent();
                            ea = (Entity_Agent)FetchAgentInfo(myValidator, "代理商更新信息", PublicData.SoftCode, this.userIdBox.Text, this.passwordBox.Text, GetValidationAgentCode(myEntity));

                            if (ea != null)
                            {
                                ApplyAgentInfoXml(myValidator, ea);
                                PublicData.AgentInfo = ea;
                            }
                        }

                        this.loginState = 1;

                        break;
                }
            }

            catch (System.Threading.ThreadAbortException ex)
            {
                CheckFlashBack("用户取消登录");
                WriteLogEntry(ex.Message + ReadSetting(48112));
            }
            catch (System.Exception ex)
            {
                CheckFlashBack("网络忙，请稍候再试..." + ex.Message);
                WriteLogEntry(ex.Message + ReadSetting(48258));
                System.Windows.Forms.MessageBox.Show(ex.Message, ReadSetting(48314));
            }
            finally
            {
                CheckFlashBack("正在退出系统...");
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
                throw new Exception(ex.Message);
            }
        }

        private void LoadRememberedSettings()
        {
            XmlDocument myXmlDoc = null;
            try
            {
                RegCheck reCh = new RegCheck();
                string currentDir = Application.StartupPath.EndsWith(ReadSetting(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                myXmlDoc = new XmlDocument();
                myXmlDoc.Load(currentDir + ReadSetting(35358));

                if (myXmlDoc["Login"]["TUserID"].InnerText != "")
                {
                    userIdBox.Text = myXmlDoc["Login"]["TUserID"].InnerText;
                    passwordBox.Text = (string)DecodeRegCheck(reCh, myXmlDoc["Login"]["TUserPass"].InnerText, ReadSetting(48434), ReadSetting(48454));
                    UAitl4PUgl.Checked = true;
                }

                if (PublicData.m_strFirstUse == "0")
                {
                    UAitl4PUgl.Checked = true;
                }

                if (ConfigUtil.m_versionName == ReadSetting(34826))
                {
                    autoLoginBox.Checked = ParseBoolean(myXmlDoc["Login"]["CAutoLogin"].InnerText);
                }

                if (autoLoginBox.Checked)
                {
                    ValidateLogin();
                }
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + ReadSetting(48496));
                ShowMessage(ex.Message);
            }
        }

        private void SaveRememberedSettings()
        {
            try
            {
                XmlDocument myXmlDoc = null;

                RegCheck reCh = new RegCheck();
                string currentDir = Application.StartupPath.EndsWith(ReadSetting(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                myXmlDoc = new System.Xml.XmlDocument();
                myXmlDoc.Load(currentDir + ReadSetting(35358));

                if (UAitl4PUgl.Checked)
                {
                    myXmlDoc["Login"]["TUserID"].InnerText = userIdBox.Text;
                    myXmlDoc["Login"]["TUserPass"].InnerText = (string)EncodeRegCheck(reCh, passwordBox.Text, ReadSetting(48434), ReadSetting(48454));
                    myXmlDoc["Login"]["CAutoLogin"].InnerText = autoLoginBox.Checked.ToString();
                }
                else
                {
                    myXmlDoc["Login"]["TUserID"].InnerText = "";
                    myXmlDoc["Login"]["TUserPass"].InnerText = "";
                    myXmlDoc["Login"]["CAutoLogin"].InnerText = ReadSetting(45932);
                }

                if (PublicData.m_strFirstUse == "0")
                {
                    myXmlDoc["Login"][ReadSetting(48554)].InnerText = ReadSetting(38806);
                }

                myXmlDoc.Save(currentDir + ReadSetting(35358));
                myXmlDoc = null;
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + ReadSetting(48578));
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
                if (File.Exists(Application.StartupPath + ReadSetting(48634)))
                {
                    File.Delete(Application.StartupPath + ReadSetting(36130));
                    File.Copy(Application.StartupPath + ReadSetting(48634), Application.StartupPath + ReadSetting(36130));
                    if (File.Exists(Application.StartupPath + ReadSetting(48634)))
                    {
                        File.Delete(Application.StartupPath + ReadSetting(48634));
                    }
                }

                if (File.Exists(Application.StartupPath + ReadSetting(48668)))
                {
                    File.Delete(Application.StartupPath + ReadSetting(48668));
                }

                string currentDir = Application.StartupPath.EndsWith(ReadSetting(94))
                    ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1)
                    : Application.StartupPath;

                XSet989uT1 = currentDir + ReadSetting(48708);
                LoadConfigValues();

                WebHtmlOperator htmlOperator = new WebHtmlOperator();
                html = (string)FetchRemoteHtml(htmlOperator, "", hardwareCode + ReadSetting(48742), ReadSetting(35622), 0, "", "0");
                int index = html.IndexOf(ReadSetting(48774));
                string remoteVersion = html.Substring(index + 16, 16);

                if (DateTime.Parse(remoteVersion) > DateTime.Parse(clientVersion))
                {
                    Process.Start(currentDir + ReadSetting(36130));
                    ExitApplication();
                }
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + ReadSetting(48810));
            }
        }

        private void LoadConfigValues()
        {
            try
            {
                XmlDocument configDoc = new XmlDocument();
                configDoc.Load(XSet989uT1);
                hardwareCode = configDoc[ReadSetting(48862)][ReadSetting(48888)].InnerText;
                clientVersion = configDoc[ReadSetting(48862)][ReadSetting(35682)].InnerText;
            }
            catch (System.Exception ex)
            {
                WriteLogEntry(ex.Message + ReadSetting(48916));
            }
        }
    }
}
