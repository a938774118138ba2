/*
 * Saves the options dialog back to the XML configuration file under the application's startup
 * path. SaveSearchOptions asks for confirmation when any of several option boxes is ticked. It
 * then loads the file, maps the radio buttons and check boxes onto nodes under the root and
 * options elements, and updates the matching PublicData fields. Before overwriting stored values
 * it compares them with the new ones and, while UpLoadConfigHelp.m_addBehaviorsRest is true,
 * records a behavior for each change. On success the file is saved, PublicData reloads it and the
 * form closes with OK; any exception is logged and shown instead.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.operateHelp;
using BasicInfo;
using Customerinfo.SearchEngine;

namespace Customerinfo
{
    public partial class frmOptions : FormBase
    {
        /// <summary>
        /// Node names and message texts used below. The node names go to SelectSingleNode, so they
        /// must match the element names in the configuration file.
        /// </summary>
        private const string RootNodeName = "[RootNode]";
        private const string ConfigFileName = "[ConfigFile]";
        private const string DirectorySeparator = "[Separator]";
        private const string OptionsNodeName = "[OptionsNode]";
        private const string OptionNode1 = "[OptionNode1]";
        private const string OptionNode2 = "[OptionNode2]";
        private const string OptionNode3 = "[OptionNode3]";
        private const string OptionNode4 = "[OptionNode4]";
        private const string OptionNode5 = "[OptionNode5]";
        private const string OptionNode6 = "[OptionNode6]";
        private const string OptionNode7 = "[OptionNode7]";
        private const string OptionNode8 = "[OptionNode8]";
        private const string OptionZeroNode = "[OptionZeroNode]";
        private const string SearchTaskNode = "[SearchTaskNode]";
        private const string ExitModeNode = "[ExitModeNode]";
        private const string ExitShowValue = "[ExitShowValue]";
        private const string ExitHideValue = "[ExitHideValue]";
        private const string ExitModeIndexNode = "[ExitModeIndexNode]";
        private const string OptionTwelveNode = "[OptionTwelveNode]";
        private const string UserNode = "[UserNode]";
        private const string TokenNode = "[TokenNode]";
        private const string EncryptKey = "[ENCRYPT_KEY]";
        private const string EncryptIv = "[ENCRYPT_IV]";
        private const string AutoDuplicateNode = "[AutoDuplicateNode]";
        private const string SearchModeFormat = "[SearchModeFormat {0}]";
        private const string SearchModeTag = "[SearchModeTag]";
        private const string OptionZeroFormat = "[OptionZeroFormat {0}]";
        private const string OptionZeroTag = "[OptionZeroTag]";
        private const string OptionsChangedPrefix = "[OptionsChangedPrefix]";
        private const string OptionsChangedTag = "[OptionsChangedTag]";
        private const string ConfirmMessage = "[ConfirmMessage]";
        private const string MessageCaption = "[MessageCaption]";
        private const string ErrorLogSuffix = "[ErrorLogSuffix]";

        private void SaveSearchOptions()
        {
            XmlDocument xmldoc = null;
            RegCheck regCheck = null;
            bool optionZero = false;
            int exitMode = 0;
            int searchMode = 0;
            int oldSearchTaskModel = 0;
            bool oldOptionZero = false;
            int optionZeroValue = 0;
            string behavior = null;
            string oldSettings = null;
            string newSettings = null;
            try
            {
                // If any one of these seven boxes is ticked, the user is asked to confirm below;
                // with none ticked the save goes ahead without asking.
                bool noneChecked = !checkOptionEleven.Checked
                    && !checkOptionTen.Checked
                    && !checkOptionFive.Checked
                    && !checkOptionFour.Checked
                    && !checkOptionSix.Checked
                    && !checkOptionEight.Checked
                    && !checkOptionSeven.Checked;
                if (!noneChecked)
                {
                    // The second tab's click handler runs with a null sender and null arguments
                    // before the prompt. Cancel returns before the file is read, so neither the
                    // file nor PublicData changes.
                    OnSecondTabClick(null, null);
                    if (MessageBox.Show(ConfirmMessage, MessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        return;
                    }
                }

                string startupPath = Application.StartupPath;
                // A startup path that ends in the separator loses that one character before
                // ConfigFileName is appended; otherwise the name is appended as is.
                string configPath = (startupPath.EndsWith(DirectorySeparator) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + ConfigFileName;

                xmldoc = new XmlDocument();
                xmldoc.Load(configPath);
                regCheck = new RegCheck();
                optionZero = false;
                exitMode = 0;
                searchMode = 0;
                // Captured before the radio buttons overwrite SearchTaskModel, so the change check
                // below compares the old value with the new one.
                oldSearchTaskModel = PublicData.SearchTaskModel;

                XmlNode root = xmldoc.SelectSingleNode(RootNodeName);
                XmlNode options = root.SelectSingleNode(OptionsNodeName);

                // Read before the node is overwritten further down. Convert.ToBoolean accepts only
                // True or False text in any case, so other content throws and ends in the catch
                // block.
                oldOptionZero = Convert.ToBoolean(root.SelectSingleNode(OptionZeroNode).InnerText);
                optionZeroValue = 0;

                // Example: with localModeRadio ticked, SearchTaskModel becomes 6 and searchMode 2.
                // With no radio ticked, SearchTaskModel keeps its value and no search-mode
                // behavior is recorded. The shared value changes here, before the file is saved.
                if (hybridModeRadio.Checked)
                {
                    PublicData.SearchTaskModel = 2;
                    searchMode = 0;
                }
                else if (optionNoneRadio.Checked)
                {
                    PublicData.SearchTaskModel = 4;
                    searchMode = 1;
                }
                else if (localModeRadio.Checked)
                {
                    PublicData.SearchTaskModel = 6;
                    searchMode = 2;
                }

                if (checkOptionZero.Checked)
                {
                    optionZero = true;
                    optionZeroValue = 1;
                }

                // Each behavior is added only on an actual change and only while
                // m_addBehaviorsRest allows it. searchMode (0, 1 or 2) is what gets logged, not
                // the stored model value.
                if (oldSearchTaskModel != PublicData.SearchTaskModel && UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    behavior = string.Format(SearchModeFormat, searchMode);
                    UpLoadConfigHelp.AddBehavior(behavior, SearchModeTag);
                }

                if (oldOptionZero != checkOptionZero.Checked && UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    behavior = string.Format(OptionZeroFormat, optionZeroValue);
                    UpLoadConfigHelp.AddBehavior(behavior, OptionZeroTag);
                }

                // Two radios store the same hide text but different indexes (1 and 2), so the
                // index node written later is what tells them apart. With no radio ticked, the
                // exit node is left as it was and the index becomes 0.
                if (radioOptionSix.Checked)
                {
                    exitMode = 0;
                    root.SelectSingleNode(ExitModeNode).InnerText = ExitShowValue;
                    PublicData.ExitIsShow = true;
                }
                else if (radioOptionFive.Checked)
                {
                    exitMode = 1;
                    root.SelectSingleNode(ExitModeNode).InnerText = ExitHideValue;
                    PublicData.ExitIsShow = false;
                }
                else if (radioOptionSeven.Checked)
                {
                    exitMode = 2;
                    root.SelectSingleNode(ExitModeNode).InnerText = ExitHideValue;
                    PublicData.ExitIsShow = false;
                }

                // Built from the stored texts before the assignments below overwrite them, passed
                // in node order 1 to 8. Any difference from the string that BuildOptionsText
                // produces, including order or formatting, counts as a change.
                oldSettings = ComposeSettingsText(
                    options.SelectSingleNode(OptionNode1).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode2).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode3).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode4).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode5).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode6).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode7).InnerText.Trim(),
                    options.SelectSingleNode(OptionNode8).InnerText.Trim());
                newSettings = BuildOptionsText();

                if (oldSettings != newSettings && UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    behavior = OptionsChangedPrefix + newSettings;
                    UpLoadConfigHelp.AddBehavior(behavior, OptionsChangedTag);
                }

                // Check boxes are written to option nodes in an order that differs from their
                // names; for example, checkOptionSeven goes to node 3 and checkOptionFour to node
                // 8. bool.ToString writes True or False, which Convert.ToBoolean reads back.
                root.SelectSingleNode(OptionZeroNode).InnerText = optionZero.ToString();
                root.SelectSingleNode(SearchTaskNode).InnerText = PublicData.SearchTaskModel.ToString();
                options.SelectSingleNode(OptionNode1).InnerText = checkOptionEleven.Checked.ToString();
                options.SelectSingleNode(OptionNode2).InnerText = checkOptionTen.Checked.ToString();
                options.SelectSingleNode(OptionNode4).InnerText = checkOptionFive.Checked.ToString();
                options.SelectSingleNode(OptionNode5).InnerText = checkOptionNine.Checked.ToString();
                options.SelectSingleNode(OptionNode7).InnerText = checkOptionSix.Checked.ToString();
                options.SelectSingleNode(OptionNode8).InnerText = checkOptionFour.Checked.ToString();
                options.SelectSingleNode(OptionNode6).InnerText = checkOptionEight.Checked.ToString();
                options.SelectSingleNode(OptionNode3).InnerText = checkOptionSeven.Checked.ToString();
                root.SelectSingleNode(ExitModeIndexNode).InnerText = exitMode.ToString();
                root.SelectSingleNode(OptionTwelveNode).InnerText = checkOptionTwelve.Checked.ToString();

                // The user and token are written only when this box is ticked. Unticking it leaves
                // any previously saved values in the file.
                if (checkOptionThirteen.Checked)
                {
                    root.SelectSingleNode(UserNode).InnerText = PublicData.UserID;
                    root.SelectSingleNode(TokenNode).InnerText = regCheck.Encrypt(PublicData.UserPassWord, EncryptKey, EncryptIv);
                }

                // Written only when the box is enabled and differs from the current PublicData
                // value; otherwise both the node and the field keep their values.
                if (autoDuplicateCheck.Enabled && autoDuplicateCheck.Checked != PublicData.chkisAutoDuplicate)
                {
                    PublicData.chkisAutoDuplicate = autoDuplicateCheck.Checked;
                    root.SelectSingleNode(AutoDuplicateNode).InnerText = autoDuplicateCheck.Checked.ToString();
                }

                // Save runs before ReloadConfig so that the reload reads the new file.
                // DialogResult OK and Close are reached only when every step above succeeded.
                xmldoc.Save(configPath);
                PublicData.ReloadConfig();
                xmldoc = null;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A missing node makes SelectSingleNode return null, so the next access throws and
                // lands here, and the form stays open. PublicData changes already made, such as
                // SearchTaskModel, and behaviors already added stay as they are.
                WriteLogsHelp.WriteErrorLogs(ex.ToString() + ErrorLogSuffix);
                MessageBox.Show(ex.ToString(), MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
