// Stand-in for the web sites a search crawls and the vendor's rule/e-mail XML endpoints, which can't be had here:
// a small web server on 127.0.0.1 that answers every request (GET or POST) with the file of the same path under
// a folder, or 404. The query is not looked at. Usage: LocalWebServer <folder> <port>
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Threading;

namespace LocalWebServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        /// <summary>Path and query of each request, in the order they came.</summary>
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

        public Server(string folder, int port)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            Requests.Enqueue(context.Request.Url.PathAndQuery);
            string file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
            try
            {
                if (file.StartsWith(folder + Path.DirectorySeparatorChar) && File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentType = (file.EndsWith(".xml") ? "text/xml" : "text/html") + "; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
            }
            catch (Exception) { }
            finally { context.Response.Close(); }
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            using (new Server(args[0], int.Parse(args[1])))
            {
                Console.WriteLine("Serving " + args[0] + " on http://127.0.0.1:" + args[1] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
