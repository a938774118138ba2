/*
 * Stand-in for the vendor's account server (a licence server): a small local HTTP service that
 * answers every request with a refusal, in the <LoginInfo> reply format UserValidator parses.
 * The login request (it carries MacCode, Password and AgentCode) gets its reply body DES-encoded
 * with the program's own shared key (RegCheck.Encode with PublicData.souKev/souIV); every other
 * request gets the plain form. It never answers success. The task-finish post (path .../FinishTask, from
 * InterfaceHelp.FinishTask) is recorded in FinishedTasks and answered "true".
 * Usage: mono AccountServer.exe [prefix]   (default http://127.0.0.1:10101/)
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;

namespace AccountServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:10101/";
        public const string RefusalTip = "账号未通过验证";

        /// <summary>The bodies posted to FinishTask, in order.</summary>
        public static readonly List<string> FinishedTasks = new List<string>();

        public static void Main(string[] args)
        {
            HttpListener listener = Start(args.Length > 0 ? args[0] : DefaultPrefix);
            Console.WriteLine("Account server stand-in listening on " + string.Join(" ", listener.Prefixes));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts listening on <paramref name="prefix"/> and answers on a background thread.</summary>
        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { Answer(listener.GetContext()); }
                    catch (Exception) { }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        public static string Reply(System.Collections.Specialized.NameValueCollection query)
        {
            string fields = "<IsSuccess>0</IsSuccess><UserType>0</UserType><souCode></souCode><AgentCode>"
                + SecurityElement.Escape(query["AgentCode"] ?? "") + "</AgentCode><IsTip>1</IsTip><TipMessage>" + RefusalTip
                + "</TipMessage><EndDate></EndDate><AgentInfoVer></AgentInfoVer>";
            bool login = query["MacCode"] != null && query["Password"] != null && query["AgentCode"] != null;
            if (login)
                fields = new RegCheck().Encode(fields, PublicData.souKev, PublicData.souIV);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><LoginInfo>" + fields + "</LoginInfo>";
        }

        private static void Answer(HttpListenerContext context)
        {
            string reply;
            if (context.Request.Url.AbsolutePath.EndsWith("/FinishTask"))
            {
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    lock (FinishedTasks)
                        FinishedTasks.Add(reader.ReadToEnd());
                reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><boolean>true</boolean>";
            }
            else
                reply = Reply(context.Request.QueryString);
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
