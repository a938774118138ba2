/*
 * Cleans the location and customer fields of each DataTable row according to its CFormatType and
 * writes them back to the FormatInfo table. Each row is changed in place and turned into an UPDATE
 * statement keyed by JobCode, which also stores the form's formatStatus. The statements are queued
 * in a list and sent through dbOperate.ExecuteSqlTran in batches of up to 500. After each row, the
 * running total in m_formatJinDuCount is shown against totalCount on messageLabel.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class frmFormatInfo : FormBase
    {
        #region getCyrafenFormat

        /// <summary>
        /// Types "1" and "3" only pass fields through the delimiter helpers. Type "2" keeps pattern
        /// matches and blanks fields that have none. Any other type is written back unchanged. An
        /// empty table runs no statements.
        /// </summary>
        public void getCyrafenFormat2(DataTable dt)
        {
            try
            {
                dbOperate operate = new dbOperate();
                // ClickHandler wraps ShowMessage so that messageLabel.Invoke can run it on the
                // label's owning thread.
                ClickHandler handler = new ClickHandler(ShowMessage);

                // Matches runs of CJK unified ideographs. Type "2" keeps only the first run in
                // ProvinceCode and CityCode, and clears the field when there is none.
                string zz = "[\\u4E00-\\u9FA5]+";
                Regex regex1 = new Regex(zz);
                // Character class for CustomerCode: digits, underscore, ASCII and full-width
                // punctuation, and two full-width ranges.
                string ffg = "[0-9_＝-￣;;,.，。:：!！-～]+";
                Regex regex = new Regex(ffg);
                string str = "";
                ArrayList info = new ArrayList();
                object[] param;
                string province, city, customer, area;

                for (int rowsIndex = 0; rowsIndex < dt.Rows.Count; rowsIndex++)
                {
                    string cFormatType = dt.Rows[rowsIndex]["CFormatType"].ToString();//类型

                    if (cFormatType == "1")
                    {
                        // Types "1" and "3" test the raw value, so a whitespace-only field still
                        // reaches the helpers. Type "2" trims the value first.
                        if (dt.Rows[rowsIndex]["ProvinceCode"].ToString() != "")
                            dt.Rows[rowsIndex]["ProvinceCode"] = TrimTrailingDelimiters(dt.Rows[rowsIndex]["ProvinceCode"].ToString());
                        if (dt.Rows[rowsIndex]["CityCode"].ToString() != "")
                            dt.Rows[rowsIndex]["CityCode"] = TrimTrailingDelimiters(dt.Rows[rowsIndex]["CityCode"].ToString());
                        if (dt.Rows[rowsIndex]["CustomerCode"].ToString() != "")
                            dt.Rows[rowsIndex]["CustomerCode"] = TrimTrailingDelimiters(dt.Rows[rowsIndex]["CustomerCode"].ToString());
                    }
                    else if (cFormatType == "2")
                    {
                        if (dt.Rows[rowsIndex]["ProvinceCode"].ToString().Trim() != "")
                        {
                            province = dt.Rows[rowsIndex]["ProvinceCode"].ToString().Trim();
                            // When the byte count is above the character count, the default
                            // encoding needs more than one byte for some character. Only such
                            // strings go through ConvertToHalf before matching.
                            if (Encoding.Default.GetByteCount(province) > province.Length)
                                province = ConvertToHalf(province);
                            if (regex1.IsMatch(province))
                            {
                                province = ExtractFirstMatch(province, zz);
                                dt.Rows[rowsIndex]["ProvinceCode"] = province;
                            }
                            else
                                dt.Rows[rowsIndex]["ProvinceCode"] = "";
                        }

                        if (dt.Rows[rowsIndex]["CityCode"].ToString().Trim() != "")
                        {
                            city = dt.Rows[rowsIndex]["CityCode"].ToString().Trim();
                            if (Encoding.Default.GetByteCount(city) > city.Length)
                                city = ConvertToHalf(city);
                            if (regex1.IsMatch(city))
                            {
                                city = ExtractFirstMatch(city, zz);
                                dt.Rows[rowsIndex]["CityCode"] = city;
                            }
                            else
                                dt.Rows[rowsIndex]["CityCode"] = "";
                        }

                        if (dt.Rows[rowsIndex]["CustomerCode"].ToString().Trim() != "")
                        {
                            customer = dt.Rows[rowsIndex]["CustomerCode"].ToString().Trim();
                            if (Encoding.Default.GetByteCount(customer) > customer.Length)
                                customer = ConvertToHalf(customer);
                            if (regex.IsMatch(customer))
                            {
                                customer = ExtractFirstMatch(customer, ffg);
                                customer = TrimTrailingDelimiters(customer);
                                dt.Rows[rowsIndex]["CustomerCode"] = customer;
                            }
                            else
                                dt.Rows[rowsIndex]["CustomerCode"] = "";
                        }

                        if (dt.Rows[rowsIndex]["AreaCode"].ToString().Trim() != "")
                        {
                            area = dt.Rows[rowsIndex]["AreaCode"].ToString().Trim();
                            // The enumeration comma 、 becomes an ASCII comma before the half-width
                            // conversion and matching.
                            area = area.Replace("、", ",");
                            if (Encoding.Default.GetByteCount(area) > area.Length)
                                area = ConvertToHalf(area);
                            // accumulatedText is a form field shared across rows. It is reset here
                            // so that each CollectMatchedValues call starts from empty.
                            accumulatedText = "";
                            area = CollectMatchedValues(area);
                            if (area != "")
                            {
                                // Drops the last ';' of the collected text, so "A;B;" becomes
                                // "A;B". A non-empty result is expected to contain one.
                                area = area.Remove(area.LastIndexOf(";"), 1);
                                dt.Rows[rowsIndex]["AreaCode"] = area;
                            }
                            else
                                dt.Rows[rowsIndex]["AreaCode"] = "";
                        }
                    }
                    else if (cFormatType == "3")
                    {
                        if (dt.Rows[rowsIndex]["ProvinceCode"].ToString() != "")
                            dt.Rows[rowsIndex]["ProvinceCode"] = TrimLeadingDelimiters(dt.Rows[rowsIndex]["ProvinceCode"].ToString());
                        if (dt.Rows[rowsIndex]["CityCode"].ToString() != "")
                            dt.Rows[rowsIndex]["CityCode"] = TrimLeadingDelimiters(dt.Rows[rowsIndex]["CityCode"].ToString());
                        if (dt.Rows[rowsIndex]["CustomerCode"].ToString() != "")
                            dt.Rows[rowsIndex]["CustomerCode"] = TrimTrailingDelimiters(dt.Rows[rowsIndex]["CustomerCode"].ToString());
                    }

                    // The twelve parts alternate SQL text and field values. Each value has its
                    // single quotes doubled so it stays inside its quoted literal, e.g. O'Neil
                    // becomes O''Neil.
                    param = new object[12];

                    param[0] = "update FormatInfo set ProvinceCode='";

                    param[1] = dt.Rows[rowsIndex]["ProvinceCode"].ToString().Replace("'", "''");

                    param[2] = "',CityCode='";

                    param[3] = dt.Rows[rowsIndex]["CityCode"].ToString().Replace("'", "''");

                    param[4] = "',CustomerCode='";

                    param[5] = dt.Rows[rowsIndex]["CustomerCode"].ToString().Replace("'", "''");

                    param[6] = "',AreaCode='";

                    param[7] = dt.Rows[rowsIndex]["AreaCode"].ToString().Replace("'", "''");

                    param[8] = "',FormatStatus='";

                    param[9] = Convert.ToString((object)formatStatus).Replace("'", "''");

                    param[10] = "' where JobCode='";

                    param[11] = dt.Rows[rowsIndex]["JobCode"].ToString().Replace("'", "''") + "'";

                    str = string.Concat(param);
                    info.Add(str);

                    // Tables of 500 or more rows flush each full batch here. The final partial
                    // batch is flushed by the test below.
                    if (dt.Rows.Count >= 500)
                    {
                        if (info.Count == 500)
                        {
                            operate.ExecuteSqlTran(info);
                            m_formatJinDuCount += info.Count;
                            this.messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + "/" + totalCount.ToString() });
                            info.Clear();
                        }

                        // Both tests are needed. With 1234 rows the remainder is 234, and info
                        // also holds 234 statements at row index 233. Only at index 1233 is
                        // rowsIndex at least 1000, so the tail is flushed once, at the last row.
                        // When the count is an exact multiple of 500, the index test never passes
                        // and the loop ends after the last full batch.
                        if (dt.Rows.Count % 500 == info.Count && rowsIndex >= dt.Rows.Count / 500 * 500)
                        {
                            operate.ExecuteSqlTran(info);
                            m_formatJinDuCount += info.Count;
                            this.messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + "/" + totalCount.ToString() });
                            info.Clear();
                            return;
                        }
                    }
                    else if (info.Count == dt.Rows.Count)
                    {
                        // With fewer than 500 rows, all statements go as one batch once the last
                        // row is queued.
                        operate.ExecuteSqlTran(info);
                        m_formatJinDuCount += info.Count;
                        this.messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + "/" + totalCount.ToString() });
                        info.Clear();
                        return;
                    }

                    // Rows that did not cause a flush still refresh the label, with an unchanged
                    // count.
                    this.messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + "/" + totalCount.ToString() });
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message, not
                // the original exception type.
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
