/*
 * Prepares search-site data, keeps a history of search sources in an XML config file, and drives
 * the embedded web browser to fill in and submit search forms. ParseFields splits the
 * semicolon-separated DataFileName, CurrentUrl and ServerAddress strings into per-record arrays.
 * It passes them, with the industry, category and keyword lists, to InitializeSearch.
 * BuildXmlPayload rewrites history nodes in a config file next to the startup path, and SubmitUrl
 * applies a semicolon-and-colon command string to elements of the page shown in browser.
 * ParseFields, BuildXmlPayload and SubmitUrl catch any exception and write its message to the file
 * log instead of rethrowing it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using static Customerinfo.FormBase;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 产生网站将要用到的数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ParseFields()
        {
            int i;
            int[] w;
            string[] optr_str, Sitehead_Str, showurl_Str;

            try
            {
                // Ten slots are allocated but only slot 0 is filled here; each of its RecordCount
                // entries gets the same ExtraInfo value.
                string[][] url_list = new string[10][];
                showurl_Str = DataFileName.Split(';');
                optr_str = CurrentUrl.Split(';');
                // Sitehead_Str is read once per record, so ServerAddress must hold at least
                // RecordCount entries; a shorter list throws inside the loop and ends up only in
                // the log.
                Sitehead_Str = ServerAddress.Split(';');
                url_list[0] = new string[RecordCount];
                w = new int[RecordCount];

                //复制站点头数组
                for (i = 0; i < RecordCount; i++)
                {
                    // w flags each record with 0 when its site head equals the string at index
                    // 388, and 1 otherwise; with ServerAddress "a;b" and RecordCount 2, w holds
                    // one flag for "a" and one for "b".
                    w[i] = AreStringsEqual(Sitehead_Str[i], GetObjectByIndex(388)) ? 0 : 1;
                    url_list[0][i] = ExtraInfo;
                }

                // With exactly two records, the second category becomes the first category, the
                // string at index 2388 and the old second category joined together;
                // CategoryList[0] stays as it was.
                if (RecordCount == 2)
                    CategoryList[1] = CategoryList[0] + GetObjectByIndex(2388) + CategoryList[1];

                //关联网站初始化
                InitializeSearch(RecordCount, IndustryList, CategoryList, KeywordList, showurl_Str, optr_str, w, m_PostPara, url_list);
            }
            catch (System.Exception exc)
            {
                WriteFileLog(exc.Message + "--- 产生网站将要用到的数据出错！");
            }
        }

        /// <summary>
        /// 将当前查询来源写入配置文件的历史记录
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildXmlPayload()
        {
            try
            {
                XmlDocument config_myXmlDocument = new XmlDocument();
                int u, o;
                // Keys for the ten history nodes, resolved through GetObjectByIndex; index 0 holds
                // the oldest entry and the last index the newest.
                int[] historyNodes = { 44742, 44792, 44840, 44888, 44936, 44984, 45032, 45080, 45128, 45176 };

                //读取xml
                string startupPath = (string)GetStartupPath();
                // The suffix at index 5894 is appended to the startup path only when the path does
                // not already end with it, so it is never doubled before the file part at index
                // 44696 is added.
                string configFile = (EndsWithText(startupPath, GetObjectByIndex(5894)) ? startupPath : startupPath + GetObjectByIndex(5894)) + GetObjectByIndex(44696);
                LoadXmlFile(config_myXmlDocument, configFile);

                // With an empty SearchSource the loaded document is neither changed nor saved.
                if (SearchSource != "")
                {
                    // The oldest entry is kept before the shift so it can be put back if the
                    // source is found in the second node list below.
                    string firstValue = (string)GetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(historyNodes[0])));

                    // Moves each entry one place toward index 0, dropping the oldest, then puts
                    // SearchSource in the last slot; entries A through J become B through J plus
                    // the new source.
                    for (o = 0; o < historyNodes.Length - 1; o++)
                    {
                        SetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(historyNodes[o])),
                            GetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(historyNodes[o + 1]))));
                    }
                    SetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(historyNodes[historyNodes.Length - 1])), SearchSource);

                    // Searches for SearchSource among the nodes named by the string at 45224 with
                    // suffix 2 through 10; when none match, the loop ends with u at 11.
                    for (u = 2; u <= 10; u++)
                    {
                        if (AreStringsEqual(GetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(45224) + u.ToString())), SearchSource))
                            break;
                    }

                    if (u <= 10)
                    {
                        // Closes the gap at u by copying each later node down one place, so a
                        // match at 4 copies 5 into 4, and so on up to 10 into 9; the saved oldest
                        // history entry is then restored.
                        for (o = u; o < 10; o++)
                        {
                            SetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(45224) + o.ToString()),
                                GetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(45224) + (o + 1).ToString())));
                        }
                        SetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(historyNodes[0])), firstValue);
                    }

                    // The first four characters of the source are stored in a separate node unless
                    // they equal the string at index 45270.
                    if (!AreStringsEqual(GetSubstring(SearchSource, 0, 4), GetObjectByIndex(45270)))
                    {
                        SetNodeText(SelectNode(config_myXmlDocument, GetObjectByIndex(45282)), GetSubstring(SearchSource, 0, 4));
                    }

                    // Saving runs only after every edit has succeeded; an exception earlier leaves
                    // the file on disk unchanged.
                    SaveXmlFile(config_myXmlDocument, configFile);
                }
            }
            catch (System.Exception exc)
            {
                WriteFileLog(exc.Message + "--- 创建关联网站列表出错！");
            }
        }

        /// <summary>
        /// Stores site as the current search address and points the browser at it, without checking
        /// the value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenSubWeb(string site)
        {
            SearchUrl = site;
            NavigateBrowser(this.browser, site);
        }

        /// <summary>
        /// 主动搜索提交方式，根据此方式进行相应的协议操作
        /// </summary>
        /// <param name="strPara">协议格式</param>
        /// <returns>查询结果</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string SubmitUrl(string strPara)
        {
            try
            {
                // The page script window_change_color is called with 0 at the start and with 1
                // only in the catch block.
                InvokeHtmlJsScriptURL("window_change_color", new object[] { 0 });

                string[] optr_str = strPara.Split(';');

                // The expected form is keyword;command;command..., for example "shoes;id:q:shoes";
                // with fewer than two parts nothing is applied beyond the color call.
                if (optr_str.Length < 2)
                    return "";

                // KeywordText is cleared first, so an empty leading part leaves it empty instead
                // of keeping the previous keyword.
                KeywordText = "";
                if (optr_str[0].Length > 0)
                {
                    KeywordText = optr_str[0];
                }

                for (int i = 1; i < optr_str.Length; i++)
                {
                    // Each command is colon-separated with its kind first; a command that lacks a
                    // field throws on the index access, and the catch then skips all later
                    // commands.
                    string[] optr_list = optr_str[i].Split(':');
                    switch (optr_list[0])
                    {
                        // id:KEY:VALUE sets the value attribute on every element whose normalized
                        // identifier equals KEY, not only on the first one.
                        case "id":
                            System.Windows.Forms.HtmlElementCollection elementCollection = ((HtmlDocument)GetBrowserDocument(browser)).All;
                            for (int j = 0; j < elementCollection.Count; j++)
                            {
                                if (AreStringsEqual(NormalizeText(GetElementIdentifier(GetElementAt(elementCollection, j))), NormalizeText(optr_list[1])))
                                {
                                    SetElementAttribute(GetElementAt(elementCollection, j), "value", optr_list[2]);
                                }
                            }
                            break;
                        case "name":
                            System.Windows.Forms.HtmlElementCollection elementCollection1 = ((HtmlDocument)GetBrowserDocument(browser)).All;
                            for (int j = 0; j < elementCollection1.Count; j++)
                            {
                                //如果执行该方法的ID与ID包含的属性相同，赋以相应的值。
                                if (AreStringsEqual(NormalizeText(GetElementIdentifier(GetElementAt(elementCollection1, j))), NormalizeText(optr_list[1])))
                                {
                                    // A five-field command whose last field is select sets both
                                    // value and innerText from fields 2 and 3; five fields with
                                    // any other last field change nothing.
                                    if (optr_list.Length == 5)
                                    {
                                        if (optr_list[4] == "select")
                                        {
                                            SetElementAttribute(GetElementAt(elementCollection1, j), "value", optr_list[2]);
                                            SetElementAttribute(GetElementAt(elementCollection1, j), "innerText", optr_list[3]);
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the options are scanned in order: each option
                                        // before the first match is deselected, the match is
                                        // selected and the loop stops, so later options keep their
                                        // state.
                                        foreach (System.Windows.Forms.HtmlElement element in (System.Windows.Forms.HtmlElementCollection)GetChildElementsByTag(GetElementAt(elementCollection1, j), "option"))
                                        {
                                            if (GetElementText(element) != null)
                                            {
                                                if (AreStringsEqual(NormalizeText(GetElementText(element)), NormalizeText(optr_list[2])))
                                                {
                                                    SetElementAttribute(element, "selected", "selected");
                                                    break;
                                                }
                                                SetElementAttribute(element, "selected", "");
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // Commands whose kind equals the string at index 45458 trigger an
                            // element; PageSize works as a flag and is set to 1 only when a mode
                            // chosen by field 3 acts on something.
                            if (AreStringsEqual(optr_list[0], GetObjectByIndex(45458)))
                            {
                                PageSize = 0;
                                if (AreStringsEqual(optr_list[3], GetObjectByIndex(388)))
                                {
                                    PageSize = 1;
                                    InvokeElementMember(FindElement(GetAllElements(GetBrowserDocument(browser)), optr_list[2]), GetObjectByIndex(45458));
                                }
                                else if (AreStringsEqual(optr_list[3], "select"))
                                {
                                    // In select mode, every child with the tag at 45546 whose
                                    // attribute at 45562 equals the command kind is invoked, so
                                    // several elements may fire.
                                    foreach (System.Windows.Forms.HtmlElement element in (System.Windows.Forms.HtmlElementCollection)GetChildElementsByTag(FindElement(GetAllElements(GetBrowserDocument(browser)), optr_list[2]), GetObjectByIndex(45546)))
                                    {
                                        if (!AreStringsEqual(GetElementAttribute(element, GetObjectByIndex(45562)).ToString(), GetObjectByIndex(45458)))
                                            continue;
                                        PageSize = 1;
                                        InvokeElementMember(element, GetObjectByIndex(45574));
                                    }
                                }
                                else if (AreStringsEqual(optr_list[3], GetObjectByIndex(942)))
                                {
                                    PageSize = 1;
                                    InvokeElementMember(FindElementById(GetBrowserDocument(browser), optr_list[1]), GetObjectByIndex(45574));
                                }

                                // The warning appears when field 3 matched none of the three
                                // modes, or when select mode found no matching child.
                                if (PageSize == 0)
                                {
                                    ShowMessage(GetObjectByIndex(45588), GetObjectByIndex(6584), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                WriteFileLog(exc.Message + "--- 主动搜索提交出错！");
                InvokeHtmlJsScriptURL("window_change_color", new object[] { 1 });
            }
            // The result is the empty string in every case: on success, after an exception and on
            // the early return.
            return "";
        }
    }
}
