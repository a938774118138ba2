/*
 * Reads saved report and export preferences from an XML file beside the executable and copies them
 * onto the dialog's check boxes and radio buttons. It can also pack eight option states into a
 * string of '1'/'0' characters. Two handlers keep a rule between checkOptionThirteen and
 * checkOptionTwelve: the second can only be checked when the first is. Any load failure is
 * caught, logged and shown, so the dialog still opens.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Customerinfo
{
    public partial class frmOptions : Customerinfo.FormBase
    {
        /// <summary>
        /// Appends one character per check box in a fixed order: '1' if checked, else '0'. For
        /// example, only AutoSave and ShowWarning checked gives "10000001". SkipExisting comes
        /// before ShowWarning, so callers must read positions in this order.
        /// </summary>
        private string BuildOptionSummary()
        {
            string summary = "";
            summary += checkOptionEleven.Checked ? "1" : "0";
            summary += checkOptionTen.Checked ? "1" : "0";
            summary += checkOptionSeven.Checked ? "1" : "0";
            summary += checkOptionFive.Checked ? "1" : "0";
            summary += checkOptionNine.Checked ? "1" : "0";
            summary += checkOptionEight.Checked ? "1" : "0";
            summary += checkOptionSix.Checked ? "1" : "0";
            summary += checkOptionFour.Checked ? "1" : "0";
            return summary;
        }

        /// <summary>
        /// Same eight-character layout built from text. Each value counts as '1' only if it equals
        /// "true" ignoring case, so ("TRUE", "yes", …) starts "10". A null argument throws
        /// NullReferenceException.
        /// </summary>
        private string FormatOptionValues(string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8)
        {
            string result = "";
            result += value1.ToLower() == "true" ? "1" : "0";
            result += value2.ToLower() == "true" ? "1" : "0";
            result += value3.ToLower() == "true" ? "1" : "0";
            result += value4.ToLower() == "true" ? "1" : "0";
            result += value5.ToLower() == "true" ? "1" : "0";
            result += value6.ToLower() == "true" ? "1" : "0";
            result += value7.ToLower() == "true" ? "1" : "0";
            result += value8.ToLower() == "true" ? "1" : "0";
            return result;
        }

        private void LoadSearchOptions()
        {
            try
            {
                XmlDocument oDoc = new XmlDocument();
                string startupPath = Application.StartupPath;
                // Drops one trailing backslash from the startup path before appending the relative
                // file path, so the result never has a doubled separator.
                oDoc.Load((startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + @"\system\ReportBusiness.sysoption.xml");
                // Every setting is parsed before any control changes. A missing node throws
                // NullReferenceException and a non-boolean or non-numeric text throws
                // FormatException; either goes to the catch with the form untouched.
                bool filejscx = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/fileJscx").InnerText);
                int coringmode = Convert.ToInt32(oDoc.SelectSingleNode("//DisplaySettings/RetType").InnerText);
                int coringtem = Convert.ToInt32(oDoc.SelectSingleNode("//DisplaySettings/RetClient").InnerText);
                bool selectid = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/SelectId").InnerText);
                bool exportUserInfo = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/exportUserInfo").InnerText);
                bool exprtWithoutMeter = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/exprtWithoutMeter").InnerText);
                bool exportUserWithNoAssetTag = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/exportUserWithNoAssetTag").InnerText);
                bool onlyTag = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/onlyTag").InnerText);
                bool showWarning = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/showWarning").InnerText);
                bool exportUserWithNoTag =Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/exportUserWithNoTag").InnerText);
                bool selectbasechar = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/SelectBaseChar").InnerText);
                // Any non-empty isSort value checks checkOptionThirteen. An empty value leaves the
                // box as it was rather than clearing it.
                if (!(oDoc.SelectSingleNode("//DisplaySettings/isSort").InnerText == ""))
                {
                    checkOptionThirteen.Checked = true;
                }
                // exportCol is read only after checkOptionThirteen may already have changed. If it
                // fails to parse, the dialog is left partly updated.
                checkOptionTwelve.Checked = Convert.ToBoolean(oDoc.SelectSingleNode("//DisplaySettings/exportCol").InnerText);
                // RetClient 0 selects custom and 1 selects filtered. Any other number, including
                // negatives, falls through to all.
                if (coringtem == 0)
                {
                    hybridModeRadio.Checked = true;
                }
                else if (coringtem == 1)
                {
                    optionNoneRadio.Checked = true;
                }
                else
                {
                    localModeRadio.Checked = true;
                }
                checkOptionZero.Checked = filejscx;
                checkOptionEleven.Checked = exportUserInfo;
                checkOptionTen.Checked = selectid;
                checkOptionSeven.Checked = selectbasechar;
                checkOptionFive.Checked = exprtWithoutMeter;
                checkOptionNine.Checked = exportUserWithNoAssetTag;
                checkOptionEight.Checked = exportUserWithNoTag;
                checkOptionFour.Checked = showWarning;
                checkOptionSix.Checked = onlyTag;
                // RetType maps in reverse order, 0 to radio 3 and 2 to radio 1. Values outside 0–2
                // leave the task-mode radios unchanged.
                if (coringmode == 0)
                {
                    radioOptionSix.Checked = true;
                }
                else if (coringmode == 1)
                {
                    radioOptionFive.Checked = true;
                }
                else if (coringmode == 2)
                {
                    radioOptionSeven.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Passes the exception message plus a fixed suffix to WriteLogMessage (the program log),
                // then shows the full exception text to the user.
                WriteLogMessage(ex.Message + "报表分析本地配置信息失败！");
                MessageBox.Show(ex.ToString(), "打开文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unchecking checkOptionThirteen also unchecks checkOptionTwelve, so the dependent option
        /// cannot stay on by itself.
        /// </summary>
        private void SyncCheckboxStates(object sender, EventArgs e)
        {
            if (!checkOptionThirteen.Checked) checkOptionTwelve.Checked = false;
        }

        /// <summary>
        /// The reverse side of the same rule: checking checkOptionTwelve forces checkOptionThirteen
        /// on.
        /// </summary>
        private void ApplyDefaultChecks(object sender, EventArgs e)
        {
            if (checkOptionTwelve.Checked)
            {
                checkOptionThirteen.Checked = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
