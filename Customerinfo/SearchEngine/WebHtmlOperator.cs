/*
 * Plain HTTP access for the account server, the update check and the crawl: one fetch,
 * reachable under the three names its callers use, that answers "" on any failure; plus the
 * crawl's keyword encoding, e-mail list cleaning and site login.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchEngine
{
    public class WebHtmlOperator
    {
        /// <summary>
        /// Fetches <paramref name="url"/>. A method of "post" sends <paramref name="postData"/> as a form body,
        /// anything else is a GET. <paramref name="cookie"/> is sent when not empty. The reply is read in
        /// <paramref name="encoding"/> when that names an encoding, else in the charset the server gives, else UTF-8.
        /// <paramref name="retries"/> more tries follow a failed one. Returns "" on failure.
        /// </summary>
        public string GetRemoteHtmlCode(string postData, string url, string method, int retries, string cookie, string encoding)
        {
            for (int attempt = 0; attempt <= Math.Max(0, retries); attempt++)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = PublicData.HttpTimeout > 0 ? PublicData.HttpTimeout : 30000;
                    if (!string.IsNullOrEmpty(cookie))
                        request.Headers[HttpRequestHeader.Cookie] = cookie;
                    if (string.Equals(method, "post", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] body = Encoding.UTF8.GetBytes(postData ?? "");
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = body.Length;
                        using (Stream s = request.GetRequestStream())
                            s.Write(body, 0, body.Length);
                    }
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream, PickEncoding(encoding, response.CharacterSet)))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    ClassFileLog.WriteLog(ex.Message + "---" + url);
                }
            }
            return "";
        }

        public string GetRemoteHtml(string postData, string url, string method, int retries, string cookie, string encoding)
        {
            return GetRemoteHtmlCode(postData, url, method, retries, cookie, encoding);
        }

        public string ReadTextFromUrl(string postData, string url, string method, int retries, string cookie, string encoding)
        {
            return GetRemoteHtmlCode(postData, url, method, retries, cookie, encoding);
        }

        /// <summary>Escapes every match of <paramref name="pattern"/> as "&amp;amp;": the callers pass a bare-ampersand pattern before an XML parse.</summary>
        public string ReplacePattern(string text, string pattern)
        {
            return Regex.Replace(text, pattern, "&amp;");
        }

        /// <summary>The keyword as it goes into a search address (UTF-8, percent-encoded).</summary>
        public string Encrypt(string keyword)
        {
            return Uri.EscapeDataString(keyword ?? "");
        }

        /// <summary>Cleans a joined list of found addresses: drops the markup around them and turns the '>' between matches into ','.</summary>
        public string ReplaceField(string text)
        {
            return Regex.Replace(text ?? "", "<[^<>]*>", "").Replace(">", ",").Trim();
        }

        /// <summary>
        /// Logs in to a site and returns the cookies it sets ("name=value; ..."), "" on failure. <paramref name="spec"/> is the
        /// login address, followed by '|' and the form to post when there is one.
        /// </summary>
        public string Login(string spec, int channelId)
        {
            return LoginWithVerify(spec, channelId, "", "");
        }

        /// <summary>Login with one more field (e.g. a verify code) added to the posted form.</summary>
        public string LoginWithVerify(string spec, int channelId, string field, string value)
        {
            try
            {
                string[] parts = (spec ?? "").Split(new char[] { '|' }, 2);
                string form = parts.Length > 1 ? parts[1] : "";
                if (field != "")
                    form += (form == "" ? "" : "&") + field + "=" + Uri.EscapeDataString(value ?? "");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(parts[0].Trim());
                request.Timeout = PublicData.HttpTimeout > 0 ? PublicData.HttpTimeout : 30000;
                request.CookieContainer = new CookieContainer();
                request.AllowAutoRedirect = false;
                if (form != "")
                {
                    byte[] body = Encoding.UTF8.GetBytes(form);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = body.Length;
                    using (Stream s = request.GetRequestStream())
                        s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    StringBuilder cookies = new StringBuilder();
                    foreach (Cookie cookie in response.Cookies)
                        cookies.Append(cookies.Length == 0 ? "" : "; ").Append(cookie.Name).Append('=').Append(cookie.Value);
                    return cookies.ToString();
                }
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "---" + spec);
                return "";
            }
        }

        private static Encoding PickEncoding(string name, string charset)
        {
            foreach (string candidate in new[] { name, charset })
            {
                if (string.IsNullOrEmpty(candidate) || candidate == "0")
                    continue;
                try { return Encoding.GetEncoding(candidate); }
                catch (ArgumentException) { }
            }
            return Encoding.UTF8;
        }
    }
}
