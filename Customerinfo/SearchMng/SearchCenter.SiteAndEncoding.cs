/*
 * Part of a COM-visible control that exchanges data with a hosted HTML page through
 * InvokeHtmlJsScriptURL. It opens a login window and answers simple queries about the user, the
 * selected site and the search state. It hex-encodes text from its GB2312 bytes. BeginSearch pulls
 * site, keyword, key, IV, URL and post-parameter lists from page script into the control's shared
 * fields and then calls ParseFields. OpenSelectSiteByWeb sets SearchSource, ConfigValue,
 * SiteRegion, CurrentUrl and ExportPath, and BeginSearch later reads CurrentUrl.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Customerinfo.SearchEngine;
using Customerinfo.operateHelp;
using BasicInfo;


namespace Customerinfo.SearchMng
{
    [ComVisibleAttribute(true)]
    public partial class SearchCenter: System.Windows.Forms.UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenLoginSite(string url)
        {
            // The URL is stored even when it is empty. A null url is not equal to "", so it passes
            // the check below and still opens the window.
            PublicData.m_LoginURL = url;
            bool bHaveURL = false;
            if (url != "")
            {
                bHaveURL = true;
            }
            if (bHaveURL == false)
            {
                return;
            }
            frmLoginSite cLogin = new frmLoginSite();
            cLogin.Show();
            // The page script is called while the new login window is already showing, and it is
            // handed the stored login cookie. The window is then brought to the front.
            this.InvokeHtmlJsScriptURL("getLoginURL", new object[1] { PublicData.m_LoginCookie });
            cLogin.webBrowser1.BringToFront();
            cLogin.BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenSelectSiteByWeb(string strPara)
        {
            // The input must hold at least six ';'-separated fields, or indexing throws. Field 3
            // is ignored, and fields 4 and 5 are read in reverse order.
            string[] mesg = strPara.Split(';');
            SearchSource = mesg[0];
            ConfigValue = mesg[1];
            SiteRegion = mesg[5];
            CurrentUrl = mesg[4];
            ExportPath = mesg[2];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUserID()
        {
            return PublicData.UserName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSearching()
        {
            return PublicData.Searching.ToString();
        }

        /// <summary>
        /// 0:不能检索 1:可以检索
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HaveUserPower()
        {
            int UserPower = 0;
            RegCheck rc = new RegCheck();
            // The user may search only when the stored user type equals the RegCheck encoding of
            // CorPower plus souCode, using souKev and souIV. Any other value yields 0.
            if (PublicData.UserType != rc.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV))
            {
                UserPower = 0;
            }
            else
            {
                UserPower = 1;
            }
            return UserPower;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ConvertTextTo16Bit(string s)
        {
            string t, t1, encodeChars;
            char c;
            short asc;
            char[] ca;
            int l;
            // encodeChars stays empty, so IndexOf is always negative. Single-byte characters other
            // than space are therefore copied unchanged, and the "00"+t1 branch is never reached.
            t = "";
            encodeChars = "";
            ca = s.ToCharArray();
            for (l = 0; l < s.Length; l++)
            {
                c = ca[l];
                asc = GetCharCode(c);
                // A negative short still formats as four hex digits in two's complement, so any
                // two-byte character lands in the else branch.
                t1 = asc.ToString("X");
                if (t1.Length <= 2)
                {
                    if (c == ' ')
                    {
                        t = t + ' ';
                    }
                    else if (encodeChars.IndexOf(c) < 0)
                    {
                        t = t + c;
                    }
                    else
                    {
                        t = t + "00" + t1;
                    }
                }
                else
                {
                    // Each byte of a two-byte code gets a "00" prefix. For example, code B0A1
                    // gives "00B0" + "00A1".
                    String[] allStr = new string[5];
                    allStr[0] = t;
                    allStr[1] = "00";
                    allStr[2] = t1.Substring(0, 2);
                    allStr[3] = "00";
                    allStr[4] = t1.Substring(2, 2);
                    t = string.Concat(allStr);
                }
            }
            return t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool istwobyteschar(char chr)
        {
            string strtmp;
            Encoding encmain;
            bool rturn;
            strtmp = chr.ToString();
            encmain = Encoding.GetEncoding("gb2312");
            if (encmain.GetByteCount(strtmp) == 2)
            {
                rturn = true;
            }
            else
            {
                rturn = false;
            }
            return rturn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short GetCharCode(char chr)
        {
            Encoding encmain = Encoding.GetEncoding("gb2312");
            byte[] bytemain = encmain.GetBytes(chr.ToString());
            short ret;
            if (!istwobyteschar(chr))
            {
                ret = bytemain[0];
            }
            else
            {
                // The lead and trail bytes are combined into one 16-bit value, and 65536 is
                // subtracted so it fits a short. For example, bytes B0 and A1 give 45217 - 65536 =
                // -20319, which formats back as "B0A1".
                ret = (short)(bytemain[0] * 256 + bytemain[1] - 65536);
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SafeConvertTo16Bit(string s)
        {
            try
            {
                // Any encoding failure is logged and turned into an empty string, so callers of
                // Get16String never see the exception.
                return ConvertTextTo16Bit(s);
            }
            catch (Exception e)
            {
                ClassFileLog.WriteLog("SearchCenter 编码错误‘：" + e.Message);
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ToEncodedHex(string s)
        {
            String t;

            try
            {
                // Characters are first reduced to Latin-1 bytes and then re-encoded as UTF-8. A
                // byte from 0x80 upward becomes two UTF-8 bytes. For example, "é" gives E9, then
                // C3 A9, then "00C3" plus "00A9".
                Encoding Ansii = Encoding.GetEncoding("iso-8859-1");
                byte[] bt;
                int i;
                bt = Encoding.Convert(Ansii, Encoding.UTF8, Ansii.GetBytes(s));
                t = "";
                for (i = 0; i < bt.GetLength(0); i++)
                {
                    t = t + "00" + Convert.ToInt16(bt[i]).ToString("X2");
                }
                return t;
            }
            catch (Exception e)
            {
                ClassFileLog.WriteLog("SearchCenter 编码错误‘：" + e.Message);
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Get16String(string strchr)
        {
            return SafeConvertTo16Bit(strchr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string aliGet16String(string strchr)
        {
            // Unlike Get16String, this path has no try/catch, so encoding exceptions reach the
            // caller.
            return ConvertTo16BitAlt(strchr);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ConvertTo16BitAlt(string s)
        {
            string t, t1;
            char c;
            short asc;
            char[] ca;
            int l;
            t = "";
            ca = s.ToCharArray();
            for (l = 0; l < s.Length; l++)
            {
                c = ca[l];
                asc = GetCharCode(c);
                t1 = asc.ToString("X");
                if (t1.Length <= 2)
                {
                    // This variant pads every single-byte character, space included, to a
                    // four-digit group. For example, 'A' gives "0041" and a line feed gives
                    // "000A".
                    t = t + "00" + t1.PadLeft(2, '0');
                }
                else
                {
                    String[] allStr = new string[5];
                    allStr[0] = t;
                    allStr[1] = "00";
                    allStr[2] = t1.Substring(0, 2);
                    allStr[3] = "00";
                    allStr[4] = t1.Substring(2, 2);
                    t = string.Concat(allStr);
                }
            }
            return t;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSelectedSiteID()//选择的ID
        {
            return SearchSource;//返回 选择的站点
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginSearch(int inttype)
        {
            string strinput;
            string[] t;

            string strpath;
            try
            {
                // A single null argument is passed here. The rest of the work runs only when the
                // page returns a positive integer, and non-numeric text throws from int.Parse into
                // the outer catch.
                strinput = this.InvokeHtmlJsScriptURL("getSelectSourceType", new object[1]).ToString();
                if (strinput.Length > 0)
                {
                    if (int.Parse(strinput) > 0)
                    {
                        if (inttype == 1)
                        {
                            strinput = this.InvokeHtmlJsScriptURL("getSelectSite", new object[1] { "" }).ToString();
                            if (strinput != "")//站点编号
                            {
                                // A leading "0" marks a '|'-separated list after that character,
                                // and any other list is split on ';'. RecordCount is then set to
                                // the element count.
                                if (strinput.Substring(0, 1) == "0")
                                {
                                    t = strinput.Substring(1).Split('|');
                                    RecordCount = t.Length;//元素个数
                                }
                                else
                                {
                                    t = strinput.Split(';');
                                    RecordCount = t.Length;
                                }
                                KeywordList = t;
                            }
                        }
                        else
                            if (inttype == 2)
                        {
                            t = IndustryName.Split(';');
                            KeywordList = t;
                            RecordCount = t.Length;
                        }
                        strinput = this.InvokeHtmlJsScriptURL("getSiteKey", new object[1] { "" }).ToString();
                        if (strinput != "")
                        {
                            t = strinput.Split(';');
                            CategoryList = t;
                        }
                        strinput = this.InvokeHtmlJsScriptURL("getSiteIV", new object[1] { "" }).ToString();//IV
                        if (strinput != "")
                        {
                            t = strinput.Split(';');
                            IndustryList = t;

                        }
                        DataFileName = this.InvokeHtmlJsScriptURL("getURLPreURL", new object[1] { "" }).ToString();
                        try
                        {
                            // A failing getPostPara call is tolerated and gives an empty
                            // ExtraInfo. A failure in any other script call aborts the rest of the
                            // method.
                            ExtraInfo = this.InvokeHtmlJsScriptURL("getPostPara", new object[1] { "" }).ToString();
                        }
                        catch
                        {
                            ExtraInfo = "";
                        }
                        ServerAddress = this.InvokeHtmlJsScriptURL("getHasPostPara", new object[1] { "" }).ToString();
                        // If the page reports post values, they are split on ';'. Otherwise an
                        // array of RecordCount nulls is created, so it lines up with the keyword
                        // list.
                        if (this.istr(ServerAddress, "1") > 0)
                        {
                            strinput = this.InvokeHtmlJsScriptURL("getPostValue", new object[1] { "" }).ToString();
                            m_PostPara = strinput.Split(';');
                        }
                        else
                        {
                            m_PostPara = new string[RecordCount];
                        }
                        strpath = "";
                        try
                        {
                            strpath = this.InvokeHtmlJsScriptURL("getCustomerPath", new object[1] { "" }).ToString();
                        }
                        catch (Exception)
                        { }
                        if (CurrentUrl.Length > 0)
                        {
                            // A trailing slash is dropped before the customer path is appended.
                            // For example, "abc/" plus "/p" becomes "abc/p", and an empty
                            // CurrentUrl simply becomes strpath.
                            if (CurrentUrl.Substring(CurrentUrl.Length - 1, 1) == "/")
                            {
                                CurrentUrl = CurrentUrl.Substring(0, CurrentUrl.Length - 1) + strpath;
                            }
                            else
                            {
                                CurrentUrl = CurrentUrl + strpath;
                            }
                        }
                        else
                        {
                            CurrentUrl = CurrentUrl + strpath;

                        }
                        // ParseFields runs only after all the fields above are filled. An
                        // exception anywhere before it skips parsing, and the fields that were
                        // already set keep their new values.
                        ParseFields();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so a failed search leaves no signal for the
                // caller other than the log entry.
                ClassFileLog.WriteLog("SearchCenter  BeginSearch 错误：" + e.Message);
            }
        }
    }
}
