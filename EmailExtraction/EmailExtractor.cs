/*
 * Returns e-mail addresses found for a keyword by running one of four extraction routines, picked
 * at random. Each routine builds a search URL from settings and fetches the first page. It reads a
 * result count from that page to limit how many pages to visit, then collects matches page by page
 * until PublicData.EmailNum '@' signs are found. All settings come through ReadSetting from the
 * shared PublicData.EmailXml document, and ResolveString turns numeric ids into element names and
 * literals. Any failure inside a routine yields an empty string, and ExtractEmailAddress adds its
 * suffix only to a non-empty result.
 */
using System;
using System.Security.Cryptography;
using System.Management;
using Customerinfo.SearchEngine;
using System.Xml;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Web;
using SecurityHelpers;

namespace EmailExtraction
{
    /// <summary>
    /// Holds no fields, so every call depends on PublicData.EmailNum and PublicData.EmailXml being
    /// set beforehand.
    /// </summary>
    internal class EmailExtractor
    {
        public String ExtractEmailAddress(String keyword)
        {
            String result;
            Random random;
            int choice;

            result = "";

            // Keywords of ten characters or fewer return empty before any request is made. A null
            // keyword throws here because Length is read outside any try block.
            if (keyword.Length <= 10)
            {
                return "";
            }

            random = new Random();
            // Next(0, 10) yields 0 to 9, so the fourth, third and second sources each get two
            // values in ten and the first source gets four. For example, choice 7 lands on the
            // first source.
            choice = random.Next(0, 10);
            switch (choice)
            {
                case 4:
                case 9:
                    result = ExtractFromFourthSource(keyword);
                    break;
                case 2:
                case 8:
                    result = ExtractFromThirdSource(keyword);
                    break;
                case 0:
                case 5:
                    result = ExtractFromSecondSource(keyword);
                    break;
                case 1:
                case 3:
                case 6:
                case 7:
                default:
                    result = ExtractFromFirstSource(keyword);
                    break;
            }

            // The suffix is added only when a source returned something, so callers can still test
            // the result against "".
            if (result != "")
            {
                result = result + ResolveString(144);
            }
            return result;
        }

        private String ExtractFromFirstSource(String keyword)
        {
            try
            {
                // The section id picks this source's settings group. The key ids below are the
                // same in all four routines, so only the section differs between sources.
                int section = 5440;
                WebHtmlOperator webOperator = new WebHtmlOperator();
                String emails = "";
                // The keyword passes through webOperator.Encrypt before it is placed between the
                // two URL settings.
                keyword = webOperator.Encrypt(keyword);
                String searchUrl = ReadSetting(section, 5454) + keyword + ReadSetting(section, 5472);
                String html = webOperator.GetRemoteHtmlCode("", searchUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                // The page count comes from matching a configured pattern against the first page
                // and stripping a resolved string. A non-numeric match makes Convert.ToInt32
                // throw, and the catch then returns empty.
                int pageCount = Convert.ToInt32(RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5492), html).Replace(ResolveString(904), ""));
                // Results are turned into pages at ten per page, and counts above 3 are replaced
                // by EmailNum + 1. For example, 250 results give 25, which becomes 6 when EmailNum
                // is 5, while 35 results give 3 and stay 3.
                pageCount /= 10;
                if (pageCount > 3)
                {
                    pageCount = PublicData.EmailNum + 1;
                }
                int page = 0;
                // Paging starts at 0 and the test is <=, so this source makes pageCount + 1
                // passes. Even with pageCount 0, the first page is still scanned once.
                while (page <= pageCount)
                {
                    // When more than one address is wanted, each match is added once, followed by
                    // a resolved separator. A match already contained is skipped, and an empty
                    // match is never added because every string contains "". With exactly one
                    // wanted, the match is appended with no check.
                    if (PublicData.EmailNum != 1)
                    {
                        String found = RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                        if (!emails.Contains(found))
                        {
                            emails = emails + found + ResolveString(5546);
                        }
                    }
                    else
                    {
                        emails += RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                    }
                    // Addresses are counted as '@' characters. For example, "a@x b@y" splits into
                    // 3 parts, so it counts as 2 addresses.
                    if (emails != "" && emails.Split('@').Length - 1 >= PublicData.EmailNum)
                    {
                        break;
                    }
                    // Further pages are fetched only when more than one page is expected. The next
                    // URL replaces one setting inside the search URL with another setting, the
                    // current page number and a resolved string, so the first follow-up request
                    // uses 0.
                    if (pageCount > 1)
                    {
                        String pageUrl = searchUrl.Replace(ReadSetting(section, 5554), ReadSetting(section, 5572) + page.ToString() + ResolveString(2206));
                        html = webOperator.GetRemoteHtmlCode("", pageUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                    }
                    page++;
                }
                // ReplaceField is applied to the joined result before it is returned.
                emails = webOperator.ReplaceField(emails);
                return emails;
            }
            catch (Exception)
            {
                // Network, pattern, conversion and settings failures all discard any partial
                // result, so an error looks the same as finding nothing.
                return "";
            }
        }

        private String ExtractFromSecondSource(String keyword)
        {
            try
            {
                int section = 5600;
                WebHtmlOperator webOperator = new WebHtmlOperator();
                String emails = "";
                keyword = webOperator.Encrypt(keyword);
                String searchUrl = ReadSetting(section, 5454) + keyword + ReadSetting(section, 5472);
                String html = webOperator.GetRemoteHtmlCode("", searchUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                int pageCount = Convert.ToInt32(RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5492), html).Replace(ResolveString(904), ""));
                pageCount /= 10;
                if (pageCount > 3)
                {
                    pageCount = PublicData.EmailNum + 1;
                }
                // Paging starts at 1 here, and the first page is still scanned once when the page
                // count is 0.
                int page = 1;
                while (page <= Math.Max(pageCount, 1))
                {
                    if (PublicData.EmailNum != 1)
                    {
                        String found = RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                        if (!emails.Contains(found))
                        {
                            emails = emails + found + ResolveString(5546);
                        }
                    }
                    else
                    {
                        emails += RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                    }
                    if (emails != "" && emails.Split('@').Length - 1 >= PublicData.EmailNum)
                    {
                        break;
                    }
                    if (pageCount > 1)
                    {
                        // The next URL asks for page + 1 with no trailing resolved string. On the
                        // first pass page 1 requests page 2, since the first page was already
                        // fetched before the loop.
                        String pageUrl = searchUrl.Replace(ReadSetting(section, 5554), ReadSetting(section, 5572) + (page + 1).ToString());
                        html = webOperator.GetRemoteHtmlCode("", pageUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                    }
                    page++;
                }
                emails = webOperator.ReplaceField(emails);
                return emails;
            }
            catch (Exception)
            {
                return "";
            }
        }

        private String ExtractFromThirdSource(String keyword)
        {
            try
            {
                int section = 5614;
                WebHtmlOperator webOperator = new WebHtmlOperator();
                String emails = "";
                keyword = webOperator.Encrypt(keyword);
                String searchUrl = ReadSetting(section, 5454) + keyword + ReadSetting(section, 5472);
                String html = webOperator.GetRemoteHtmlCode("", searchUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                int pageCount = Convert.ToInt32(RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5492), html).Replace(ResolveString(904), ""));
                pageCount /= 10;
                // This source caps counts above 4 rather than above 3. For example, 45 results
                // give 4 pages, which are kept.
                if (pageCount > 4)
                {
                    pageCount = PublicData.EmailNum + 1;
                }
                int page = 1;
                while (page <= Math.Max(pageCount, 1))
                {
                    if (PublicData.EmailNum != 1)
                    {
                        String found = RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                        if (!emails.Contains(found))
                        {
                            emails = emails + found + ResolveString(5546);
                        }
                    }
                    else
                    {
                        emails += RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                    }
                    if (emails != "" && emails.Split('@').Length - 1 >= PublicData.EmailNum)
                    {
                        break;
                    }
                    if (pageCount > 1)
                    {
                        // As in the first routine, the current page number is followed by a
                        // resolved string, so the first follow-up request uses page number 1.
                        String pageUrl = searchUrl.Replace(ReadSetting(section, 5554), ReadSetting(section, 5572) + page.ToString() + ResolveString(2206));
                        html = webOperator.GetRemoteHtmlCode("", pageUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                    }
                    page++;
                }
                emails = webOperator.ReplaceField(emails);
                return emails;
            }
            catch (Exception)
            {
                return "";
            }
        }

        private String ExtractFromFourthSource(String keyword)
        {
            try
            {
                int section = 5626;
                WebHtmlOperator webOperator = new WebHtmlOperator();
                String emails = "";
                keyword = webOperator.Encrypt(keyword);
                String searchUrl = ReadSetting(section, 5454) + keyword + ReadSetting(section, 5472);
                String html = webOperator.GetRemoteHtmlCode("", searchUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                int pageCount = Convert.ToInt32(RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5492), html).Replace(ResolveString(904), ""));
                pageCount /= 10;
                // The cap is the same as in the third routine: counts above 4 become EmailNum + 1.
                if (pageCount > 4)
                {
                    pageCount = PublicData.EmailNum + 1;
                }
                int page = 1;
                while (page <= Math.Max(pageCount, 1))
                {
                    if (PublicData.EmailNum != 1)
                    {
                        String found = RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                        if (!emails.Contains(found))
                        {
                            emails = emails + found + ResolveString(5546);
                        }
                    }
                    else
                    {
                        emails += RulesOperatorV2.GetBaiduMapRegValue(ReadSetting(section, 5522), html);
                    }
                    if (emails != "" && emails.Split('@').Length - 1 >= PublicData.EmailNum)
                    {
                        break;
                    }
                    if (pageCount > 1)
                    {
                        // As in the second routine, the next URL uses page + 1 with no trailing
                        // string.
                        String pageUrl = searchUrl.Replace(ReadSetting(section, 5554), ReadSetting(section, 5572) + (page + 1).ToString());
                        html = webOperator.GetRemoteHtmlCode("", pageUrl, ReadSetting(section, 2152), 0, "", ResolveString(2206));
                    }
                    page++;
                }
                emails = webOperator.ReplaceField(emails);
                return emails;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Walks three levels under the EmailXml node: a fixed root element, then the section
        /// element, then the key element, and returns the key element's text. A missing element
        /// makes the indexer return null, so InnerText throws, and the calling routine's catch
        /// turns that into an empty result.
        /// </summary>
        private static String ReadSetting(int sectionId, int keyId)
        {
            XmlNode root = PublicData.EmailXml;
            return root[ResolveString(2662)][ResolveString(sectionId)][ResolveString(keyId)].InnerText;
        }

        /// <summary>
        /// Every literal this class uses is looked up here by id, including element names,
        /// separators and the suffix. The cast throws if the lookup returns something other than a
        /// string.
        /// </summary>
        private static String ResolveString(int id)
        {
            return CryptoHelper.DecryptStringResource(id);
        }
    }
}
