/*
 * String helpers and two dialog handlers for the formatting form. Regex results are pulled from
 * raw text, split-off or joined with ";", stripped of a fixed set of delimiter strings, and given
 * or stripped of a leading "<mark>" according to the shared formatStatus field or a mode argument.
 * CollectMatchedValues appends to the shared accumulatedText field, which nothing here clears.
 * Full-width characters are turned into half-width ones before matching in TransformSegments. The
 * last two methods stop or close the dialog and push button and panel updates onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 格式化信息
    /// </summary>
    public partial class frmFormatInfo : FormBase
    {
        /// <summary>
        /// ExtractFirstMatch 取第一个非空分组，去掉分隔符后按格式状态处理首字符
        /// </summary>
        /// <param name="source">原始数据</param>
        /// <param name="pattern">正则</param>
        /// <returns></returns>
        private string ExtractFirstMatch(string source, string pattern)
        {
            try
            {
                string value = "";
                Regex reg = new Regex(pattern);
                Match m = reg.Match(source);
                if (m.Success)
                {
                    // Group 0 is the whole match, so the scan starts at 1 and keeps the first
                    // non-empty group; if there is no match or every group is empty, value stays
                    // "" and an empty string is returned.
                    for (int i = 1; i < m.Groups.Count; i++)
                    {
                        if (m.Groups[i].Value.Length > 0)
                        {
                            value = m.Groups[i].Value;
                            break;
                        }
                    }
                }
                source = value.Replace(";", "");
                source = source.Replace("<strip1>", "");
                source = source.Replace("<strip2>", "");
                source = source.Replace("<strip3>", "");
                source = source.Replace("<strip4>", "");
                source = source.Replace("<strip5>", "");
                // formatStatus 1 adds the prefix only to values longer than 8 characters: a
                // 9-character value gets "<mark>", an 8-character one does not. Status 2 removes
                // it. Any other status leaves the value as stripped.
                if (formatStatus == 1)
                {
                    if (source.Length > 8 && !source.StartsWith("<mark>") && pattern != "<excluded>")
                    {
                        source = "<mark>" + source;
                    }
                }
                else if (formatStatus == 2)
                {
                    if (source.Length > 0 && source.StartsWith("<mark>"))
                    {
                        source = source.Substring("<mark>".Length);
                    }
                }
            }
            catch (Exception exp)
            {
                // Only the message is kept in the new exception.
                throw new Exception(exp.Message);
            }
            return source;
        }


        /// <summary>
        /// CollectMatchedValues 递归采集所有匹配的内容
        /// </summary>
        /// <param name="source">原始数据</param>
        /// <returns></returns>
        private string CollectMatchedValues(string source)
        {
            string pattern = "<pattern>";
            Regex reg = new Regex(pattern);
            Match m = reg.Match(source);
            if (m.Success)
            {
                // The whole match is taken; the match is then deleted from the text and the search
                // repeats on the rest until nothing matches.
                string value = m.Groups[0].Value;
                // Each value ends with ";". The field carries over between calls, so a caller that
                // wants only this call's results must clear it first.
                accumulatedText = accumulatedText + value + ";";
                // IndexOf finds the first occurrence of the matched text, which is where Remove
                // cuts it out.
                int index = source.IndexOf(value);
                source = source.Remove(index, value.Length);
                CollectMatchedValues(source);
            }
            // The recursive call's return value is not used, because every level adds to the same
            // field and returns it.
            return accumulatedText;
        }


        /// <summary>
        /// getEmailValue 采集匹配的内容
        /// </summary>
        /// <param name="email">原始数据</param>
        /// <param name="regStr">正则</param>
        /// <returns></returns>
        public string getEmailValue(string email, string regStr)
        {
            try
            {
                string temp = "";
                if (email != null && email != "")
                {
                    MatchCollection mc = Regex.Matches(email, regStr);
                    if (mc.Count > 0)
                    {
                        foreach (Match match in mc)
                        {
                            // Match converts to its matched text, so this gives "a;b;" for matches
                            // "a" and "b".
                            temp += match + ";";
                        }
                        if (temp.Length > 0)
                        {
                            // Cutting at the last ";" leaves "a;b", with no trailing separator.
                            temp = temp.Substring(0, temp.LastIndexOf(";"));
                        }
                    }
                    else
                    {
                        temp = "";
                    }
                }
                return temp;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
        }


        /// <summary>
        /// TransformSegments 全角转半角后取第一个分组，去掉分隔符
        /// </summary>
        /// <param name="source">原始数据</param>
        /// <param name="fallback">原始数据无匹配时使用的数据</param>
        /// <param name="pattern">正则</param>
        /// <param name="mode">为2时补上首字符</param>
        /// <returns></returns>
        private string TransformSegments(string source, string fallback, string pattern, int mode)
        {
            try
            {
                string result = "";
                if (source == null || source.Length <= 0)
                {
                    return result;
                }
                // The byte count in the system default code page is larger than the character
                // count only when some character takes more than one byte. Only then is half-width
                // conversion worth doing.
                if (Encoding.Default.GetByteCount(source) > source.Length)
                {
                    source = ConvertToHalf(source);
                }
                // Groups[1] of a failed match has an empty Value, so no match gives "" here rather
                // than an exception.
                source = Regex.Match(source, pattern).Groups[1].Value;
                // The fallback text is tried only when the source gave nothing and a fallback
                // exists.
                if (source == "" && fallback != "")
                {
                    source = Regex.Match(fallback, pattern).Groups[1].Value;
                }
                result = source;
                result = result.Replace(";", "");
                result = result.Replace("<strip1>", "");
                result = result.Replace("<strip2>", "");
                result = result.Replace("<strip6>", "");
                result = result.Replace("<strip3>", "");
                result = result.Replace("<strip4>", "");
                result = result.Replace("<strip5>", "");
                // Empty results never get the prefix, so a missing value stays empty.
                if (mode == 2 && result.Length > 0 && !result.StartsWith("<mark>"))
                {
                    result = "<mark>" + result;
                }
                return result;
            }
            catch
            {
                // Any failure gives an empty string instead of an exception, unlike the other
                // helpers.
                return "";
            }
        }


        /// <summary>
        /// ConvertToHalf 全角字符转半角
        /// </summary>
        private string ConvertToHalf(string source)
        {
            char[] chars = source.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Encoding.Unicode is little-endian UTF-16, so bytes[0] is the low byte and
                // bytes[1] the high byte of the character.
                byte[] bytes = Encoding.Unicode.GetBytes(chars, i, 1);
                // A high byte of 255 marks the U+FFxx block. Adding 32 to the low byte and
                // clearing the high byte maps, for example, 'Ａ' (U+FF21, bytes 0x21,0xFF) to
                // 0x41,0x00, which is 'A'.
                if (bytes.Length == 2 && bytes[1] == 255)
                {
                    bytes[0] = (byte)(bytes[0] + 32);
                    bytes[1] = 0;
                    chars[i] = Encoding.Unicode.GetChars(bytes)[0];
                }
            }
            return new string(chars);
        }


        /// <summary>
        /// TrimTrailingDelimiters 去掉首字符标记
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string TrimTrailingDelimiters(string text)
        {
            // Null becomes "", so callers always get a string back; text without the prefix is
            // returned unchanged.
            if (text == null)
            {
                text = "";
            }
            else if (text.Length > 0 && text.StartsWith("<mark>"))
            {
                text = text.Substring("<mark>".Length);
            }
            return text;
        }


        /// <summary>
        /// TrimLeadingDelimiters 补上首字符标记
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string TrimLeadingDelimiters(string text)
        {
            try
            {
                if (text == null)
                {
                    text = "";
                }
                else if (text.Length > 0 && !text.StartsWith("<mark>"))
                {
                    text = "<mark>" + text;
                }
                return text;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
        }


        #region 界面特效方法


        private void OnConfirmClick(object sender, EventArgs e)
        {
            try
            {
                // The button text decides the action: with the confirm caption the dialog closes,
                // otherwise the running work is stopped and the form shows the message.
                if (generateReportButton.Text == "<confirm>")
                {
                    this.Close();
                }
                else
                {
                    closeButton.Enabled = true;
                    busyIndicator.Visible = false;
                    mainPanel.Visible = false;
                    messageLabel.Text = "<message>";
                    // The controls are reset before the worker thread is aborted.
                    backgroundThread.Abort();
                }
            }
            catch (Exception exp)
            {
                // After a failure the handlers are bound again and the busy display hidden, then
                // the error is shown.
                BindHandlers();
                busyIndicator.Visible = false;
                mainPanel.Visible = false;
                MessageBox.Show(exp.Message + "<error>");
            }
        }

        private void ApplyButtonStyles()
        {
            ClickHandler textHandler = new ClickHandler(RefreshTextButton);
            // Control.Invoke runs each delegate on the thread that owns the control and waits for
            // it, so the four updates run one after another, each given an empty string.
            generateReportButton.Invoke(textHandler, new object[] { "" });
            ClickHandler thirdHandler = new ClickHandler(RefreshThirdPanel);
            thirdPanel.Invoke(thirdHandler, new object[] { "" });
            ClickHandler panelHandler = new ClickHandler(UpdateSecondPanel);
            buttonPanel.Invoke(panelHandler, new object[] { "" });
            ClickHandler closeHandler = new ClickHandler(UpdateCloseButton);
            closeButton.Invoke(closeHandler, new object[] { "" });
        }

        #endregion
    }
}
