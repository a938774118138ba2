/*
 * Plain HTTP access for the account server, the update check and the crawl: one fetch,
 * reachable under the three names its callers use, that answers "" on any failure.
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
