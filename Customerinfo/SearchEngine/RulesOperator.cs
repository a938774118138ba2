/*
 * Reads a task's rule XML for the crawl: fetches a page the way the rule asks, picks the items out of
 * a list page, and numbers export files. Rule parts read here, under the rule's document element:
 * the attribute encoding (the pages' encoding; else the server's charset) and Rule_ListItem (a regex
 * with one match per item, group 1 = the item page's URL).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchEngine
{
    public class RulesOperator
    {
        private readonly WebHtmlOperator webHtmlOperator = new WebHtmlOperator();

        /// <summary>Fetches url in the rule's encoding, trying PublicData.TautologyNum more times on failure; "" when it fails.</summary>
        public string GetHTMLContent(XmlDocument rules, string url)
        {
            return webHtmlOperator.GetRemoteHtmlCode("", url, "get", PublicData.TautologyNum, "", rules.DocumentElement.GetAttribute("encoding"));
        }

        /// <summary>Fetches a member list page and returns its items as GetListItems does.</summary>
        public List<List<string>> GetInfoFromMemberListUrl(XmlDocument rules, string url)
        {
            return GetListItems(rules, GetHTMLContent(rules, url));
        }

        /// <summary>One row per Rule_ListItem match in html: the whole match, then its groups.</summary>
        public List<List<string>> GetListItems(XmlDocument rules, string html)
        {
            List<List<string>> rows = new List<List<string>>();
            XmlNode rule = rules.DocumentElement.SelectSingleNode("Rule_ListItem");
            if (rule == null || rule.InnerText.Trim() == "" || string.IsNullOrEmpty(html))
            {
                return rows;
            }
            foreach (Match match in Regex.Matches(html, rule.InnerText.Trim(), RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                List<string> row = new List<string>();
                foreach (Group group in match.Groups)
                {
                    row.Add(group.Value);
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>Fetches a search page and returns its items' URLs as the XML text &lt;WebInfo&gt;&lt;Item Url="..."/&gt;...&lt;/WebInfo&gt;.</summary>
        public object GetWebInfo(XmlDocument rules, string url)
        {
            XmlDocument info = new XmlDocument();
            XmlElement root = info.CreateElement("WebInfo");
            info.AppendChild(root);
            foreach (List<string> row in GetInfoFromMemberListUrl(rules, url))
            {
                XmlElement item = info.CreateElement("Item");
                item.SetAttribute("Url", row.Count > 1 ? row[1] : row[0]);
                root.AppendChild(item);
            }
            return info.OuterXml;
        }

        /// <summary>Where the page body ("&lt;body") starts in downloaded bytes; -1 when it has none.</summary>
        public int FindContentIndex(byte[] buffer)
        {
            if (buffer == null)
            {
                return -1;
            }
            return Encoding.ASCII.GetString(buffer).IndexOf("<body", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The number N of an export file named prefix(N); 0 for any other file.</summary>
        public int CheckFilePre(string prefix, string path)
        {
            Match match = Regex.Match(Path.GetFileNameWithoutExtension(path), "^" + Regex.Escape(prefix) + @"\((\d+)\)$");
            return match.Success ? Convert.ToInt32(match.Groups[1].Value) : 0;
        }
    }
}
