/*
 * Loads a general settings XML file into this options form's checkboxes and radio buttons, and
 * builds strings from checkbox states and text values. loadSettings parses every value before
 * touching a control, then maps the numbers and booleans onto controls; any failure is caught,
 * passed to errStr and shown in a message box. Two handlers together keep option twelve from being
 * checked while option thirteen is unchecked.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Customerinfo
{
    public partial class frmOptions : FormBase
    {
        /// <summary>
        /// Visits eight print checkboxes in a fixed order and appends one of two fragments for
        /// each, depending on its state, so any reader of the result must expect this order. The
        /// order differs from the order in which loadSettings assigns the same boxes.
        /// </summary>
        private string BuildOptionsText()
        {
            string str = "";
            if (this.checkOptionEleven.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionTen.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionSeven.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionFive.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionNine.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionEight.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionSix.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            if (this.checkOptionFour.Checked)
            {
                str = str + "";
            }
            else
            {
                str = str + "";
            }
            return str;
        }

        /// <summary>
        /// Appends one fragment per argument in parameter order, chosen by whether the argument is
        /// blank after trimming; a whitespace-only value such as "  " counts as blank. A null
        /// argument throws at Trim.
        /// </summary>
        private string ComposeSettingsText(string first, string second, string third, string fourth, string fifth, string sixth, string seventh, string eighth)
        {
            string str = "";
            str = str + ((first.Trim() == "") ? "" : "");
            str = str + ((second.Trim() == "") ? "" : "");
            str = str + ((third.Trim() == "") ? "" : "");
            str = str + ((fourth.Trim() == "") ? "" : "");
            str = str + ((fifth.Trim() == "") ? "" : "");
            str = str + ((sixth.Trim() == "") ? "" : "");
            str = str + ((seventh.Trim() == "") ? "" : "");
            str = str + ((eighth.Trim() == "") ? "" : "");
            return str;
        }

        private void loadSettings()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Drops one trailing backslash from the working directory before appending the
                // config path, so "C:\app\" and "C:\app" give the same file. The path depends on
                // the current directory, not on where the program file sits.
                doc.Load((System.IO.Directory.GetCurrentDirectory().EndsWith("\\") ? System.IO.Directory.GetCurrentDirectory().Substring(0, System.IO.Directory.GetCurrentDirectory().Length - 1) : System.IO.Directory.GetCurrentDirectory()) + "//config//setting.xml");
                // All values from here to the print flags are read before any control changes. A
                // missing node makes SelectSingleNode return null and throws; a bad value throws
                // FormatException. Either way the form keeps its prior state and control passes to
                // the catch.
                bool receipt = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("receipt").InnerXml);
                int searchTime = Convert.ToInt32(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("searchTime").InnerXml);
                int val = Convert.ToInt32(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("dealModelRadio").InnerXml);
                bool advertising = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("NotaryAdvertising").InnerXml);
                bool taskForm = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("taskForm").InnerXml);
                bool securedInfo = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("securedInfo").InnerXml);
                bool customerCenter = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("customerCenter").InnerXml);
                bool businessForm = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("businessForm").InnerXml);
                bool idCardCopy = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("idCardCopy").InnerXml);
                bool identityConfirmForm = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("identityConfirmForm").InnerXml);
                bool reportOtherCard = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("printCheckBoxStatus").SelectSingleNode("reportOtherCard").InnerXml);
                // Only an empty URL checks option thirteen; a non-empty one leaves its current
                // state as it was.
                if (doc.SelectSingleNode("GeneralSetting").SelectSingleNode("QrcodeServiceUrl").InnerXml == "")
                {
                    checkOptionThirteen.Checked = true;
                }
                // If this read throws, option thirteen may already be checked while the radios and
                // print checkboxes are still unset.
                checkOptionTwelve.Checked = Convert.ToBoolean(doc.SelectSingleNode("GeneralSetting").SelectSingleNode("KlineEnable").InnerXml);
                // dealModelRadio 0 selects hybrid mode and 1 selects optionNone; any other number,
                // e.g. 5 or -1, falls through to local mode.
                if (val == 0)
                {
                    hybridModeRadio.Checked = true;
                }
                else if (val == 1)
                {
                    optionNoneRadio.Checked = true;
                }
                else
                {
                    localModeRadio.Checked = true;
                }
                checkOptionZero.Checked = receipt;
                checkOptionEleven.Checked = taskForm;
                checkOptionTen.Checked = advertising;
                checkOptionSeven.Checked = reportOtherCard;
                checkOptionFive.Checked = securedInfo;
                checkOptionNine.Checked = customerCenter;
                checkOptionEight.Checked = identityConfirmForm;
                checkOptionFour.Checked = idCardCopy;
                checkOptionSix.Checked = businessForm;
                // A searchTime outside 0 to 2, e.g. 3, selects none of these radios and keeps
                // their existing state.
                if (searchTime == 0)
                {
                    radioOptionSix.Checked = true;
                }
                else if (searchTime == 1)
                {
                    radioOptionFive.Checked = true;
                }
                else if (searchTime == 2)
                {
                    radioOptionSeven.Checked = true;
                }
            }
            catch (Exception exception)
            {
                // The short message goes to errStr, while the box shows the full exception text
                // including the stack trace.
                errStr(exception.Message + "");
                MessageBox.Show(exception.ToString(), "单位名称不能为空", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Unchecking option thirteen forces option twelve off; with ApplyDefaultChecks this keeps
        /// twelve checked only while thirteen is checked.
        /// </summary>
        private void SyncCheckboxStates(object sender, EventArgs e)
        {
            if (!this.checkOptionThirteen.Checked)
            {
                this.checkOptionTwelve.Checked = false;
            }
        }

        /// <summary>
        /// The other side of that rule: checking option twelve forces option thirteen on.
        /// </summary>
        private void ApplyDefaultChecks(object sender, EventArgs e)
        {
            if (this.checkOptionTwelve.Checked)
            {
                this.checkOptionThirteen.Checked = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base call then
            // releases the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
