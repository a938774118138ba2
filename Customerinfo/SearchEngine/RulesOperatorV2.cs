/*
 * Pulls regex matches out of text in three shapes: a DataTable with one row per match and one
 * column per kept capture group, a list of distinct non-empty group values, and one '>'-joined
 * string built from the first or second group of each match. The table method reads its pattern
 * from the regExp element under the seerule root; the other two take the pattern directly. All
 * methods are static and share no state, so call order does not matter.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Management;
namespace Customerinfo.SearchEngine
{
    public class RulesOperatorV2
    {
        /// <summary>
        /// 正则表达式匹配 取指定返回值
        /// </summary>
        /// <param name="document">seerule文档</param>
        /// <param name="regularString">匹配的字符串</param>
        /// <param name="isSubDt">为1取子DT</param>
        /// <returns></returns>
        public static DataTable MatchDt(XmlDocument document, string regularString, int isSubDt = 1)
        {
            // If the seerule root or its regExp child is missing, the indexer yields null and
            // reading InnerText throws.
            string regularExpressions = document["seerule"]["regExp"].InnerText;
            DataTable dtReturn = new DataTable();
            MatchCollection matchCollection = Regex.Matches(regularString, regularExpressions);

            if (matchCollection.Count > 0)
            {
                foreach (Match nMatch in matchCollection)
                {
                    //如果有多个匹配值，只能分行存储
                    DataRow row = dtReturn.NewRow();
                    // isSubDt is the first group copied; the default 1 skips group 0 (the whole
                    // match), while 0 keeps it as the first column.
                    for (int i = isSubDt; i < nMatch.Groups.Count; i++)
                    {
                        //取第一行
                        if (dtReturn.Columns.Count <= 0)
                        {
                            // Columns are built once, from the first match; every match of one
                            // pattern has the same group count, so later rows fit. Names count
                            // from j+1, so with isSubDt 1 they start at 字段2.
                            for (int j = isSubDt; j < nMatch.Groups.Count; j++)
                            {
                                dtReturn.Columns.Add("字段" + (j + 1));
                            }
                        }

                        // With isSubDt 1, group 1 lands in column 0; a group that did not take
                        // part gives an empty string.
                        row[i - isSubDt] = nMatch.Groups[i].Value.ToString();
                    }

                    // With no groups past the skipped ones, no columns exist and each match still
                    // adds an empty row.
                    dtReturn.Rows.Add(row);
                }
            }

            return dtReturn;
        }


        /// <summary>
        /// 匹配1-n多个值，返回List<String>
        /// </summary>
        /// <param name="regularString">要解析的文本</param>
        /// <param name="regularExpressions">正则表达式</param>
        /// <param name="isSubLists">是否子集列表,如果正则表达式只有2个值（source,match），则第一列才是解析值</param>
        /// <returns></returns>
        public static List<String> MatchLists(string regularString, string regularExpressions, int isSubLists = 0)
        {
            if (regularString == null)
                throw new ArgumentNullException(Customerinfo.com.CommonFuc.GetSVString(13260));
            if (regularExpressions == null)
                throw new ArgumentNullException(Customerinfo.com.CommonFuc.GetSVString(13290));
            List<string> dtReturn = new List<string>();
            MatchCollection matchCollection = Regex.Matches(regularString, regularExpressions);

            if (matchCollection.Count <= 0)
                return dtReturn;



            foreach (Match nMatch in matchCollection)
            {
                //如果有多个匹配值，只能分行存储
                for (int i = isSubLists; i < nMatch.Groups.Count; i++)
                {
                    string tmpStr = nMatch.Groups[i].Value;
                    //是否有值
                    if (tmpStr.Length <= 0)
                        continue;


                    //如果不存在则add
                    if (!dtReturn.Contains(tmpStr))
                    {
                        dtReturn.Add(tmpStr);
                    }

                }
            }



            return dtReturn;
        }


        /// <summary>
        /// 正则表达式匹配 取指定返回值
        /// </summary>
        /// 
        /// <param name="RegexString">正则表达式</param>
        /// <param name="RemoteStr">匹配的字符串</param>
        /// 
        /// <returns></returns>
        public static String GetBaiduMapRegValue(String RegexString, String RemoteStr)
        {

            MatchCollection matcher;
            StringBuilder buff;

            matcher = Regex.Matches(RemoteStr, RegexString);
            buff = new StringBuilder();
            foreach (Match match in matcher)
            {
                // Group 1 wins over group 2; a match where both are empty still adds '>' so
                // positions stay aligned.
                if (match.Groups[1].ToString().Length > 0)
                {
                    buff.Append(match.Groups[1]);
                    buff.Append(">");
                }
                else if (match.Groups[2].ToString().Length > 0)
                {
                    buff.Append(match.Groups[2]);
                    buff.Append(">");
                }
                else
                {
                    buff.Append(">");
                }
            }
            if (buff.Length <= 0)
            {
                return "";
            }
            // Example: matches giving "A", "", "B" build "A>>B>", and dropping the last '>'
            // returns "A>>B".
            RemoteStr = buff.ToString().Substring(0, buff.Length - 1);


            return RemoteStr;
        }

    }
}
