// Stand-in: the three remote hosts the program calls (gateway Trans URL, Stats URL, QBServices URL)
// as one HTTP server on 127.0.0.1. This file is the console entry, the listener and the dispatcher.
//   mono StandInServer.exe PORT [DATAFILE] [--write-config PATH-OF-PelveTor.cfg]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace StandIn
{
    public class ServerHost
    {
        // A blank (white, 1x1) PNG for the login's daily images.
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        readonly HttpListener listener = new HttpListener();
        readonly Store db = new Store();
        readonly Service service;
        readonly string dataFile, www;

        public ServerHost(int port, string dataFile, string www)
        {
            this.dataFile = Path.GetFullPath(dataFile);
            this.www = Path.GetFullPath(www);
            db.Load(this.dataFile);
            service = new Service(db, Path.Combine(Path.GetDirectoryName(this.dataFile), "outbox.txt"));
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Close(); }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string path = req.Url.AbsolutePath, type = "text/xml; charset=utf-8", text = null;
            byte[] body = null;
            bool post = req.HttpMethod == "POST";
            try
            {
                NameValueCollection values = HttpUtility.ParseQueryString(req.Url.Query);
                if (post)
                    using (var r = new StreamReader(req.InputStream, Encoding.UTF8)) values.Add(HttpUtility.ParseQueryString(r.ReadToEnd()));
                var form = new Form(values);
                string baseUrl = "http://" + req.Url.Authority;
                lock (db)
                {
                    if (path.StartsWith("/wsqbservices/wsSlimCDQB.asmx/", StringComparison.OrdinalIgnoreCase))
                        text = service.Records(path.Substring(30), form);
                    else if (path.StartsWith("/soft/gateway/", StringComparison.OrdinalIgnoreCase))
                        text = service.Gateway(path.Substring(14), form, baseUrl);
                    else if (path.Equals("/soft/showsession.asp", StringComparison.OrdinalIgnoreCase))
                    {
                        text = service.Page(form, post);
                        type = "text/html; charset=utf-8";
                    }
                    if (text != null && post) db.Save(dataFile);
                }
                if (text == null && Regex.IsMatch(path, "^/dailyimage(-portrait)?\\.asp$", RegexOptions.IgnoreCase))
                {
                    body = BlankPng;
                    type = "image/png";
                }
                else if (text == null)
                {
                    string file = Path.GetFullPath(Path.Combine(www, Uri.UnescapeDataString(path).TrimStart('/')));
                    if (!file.StartsWith(www + Path.DirectorySeparatorChar) || !File.Exists(file)) { ctx.Response.StatusCode = 404; text = "Not found"; type = "text/plain"; }
                    else { body = File.ReadAllBytes(file); type = MimeMapping.GetMimeMapping(file); }
                }
            }
            catch (Exception e) { ctx.Response.StatusCode = 500; text = e.ToString(); type = "text/plain"; }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + req.HttpMethod + " " + path + " " + ctx.Response.StatusCode);
            try
            {
                body = body ?? Encoding.UTF8.GetBytes(text);
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        // Points the program's settings file (PelveTor.cfg) at this server, keeping its other settings.
        public static void WriteConfig(string path, string url)
        {
            string text = File.Exists(path) ? File.ReadAllText(path) : "<Settings>\r\n</Settings>\r\n";
            if (text.IndexOf("</SlimCD>", StringComparison.OrdinalIgnoreCase) < 0) text = text.Replace("</Settings>", "<SlimCD>\r\n</SlimCD>\r\n</Settings>");
            foreach (string name in new[] { "SlimCD_Stats_URL", "SlimCD_Trans_URL", "SlimCD_QBServices_URL" })
            {
                string element = "<" + name + ">" + url + "</" + name + ">";
                var re = new Regex("<" + name + ">.*?</" + name + ">", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                text = re.IsMatch(text) ? re.Replace(text, element) : text.Replace("</SlimCD>", element + "\r\n</SlimCD>");
            }
            File.WriteAllText(path, text);
        }

        public static int Main(string[] args)
        {
            int port = 0;
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."), data = Path.Combine(root, "data.xml"), config = null;
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--write-config" && i + 1 < args.Length) config = args[++i];
                else if (port == 0 && int.TryParse(args[i], out port)) { }
                else data = args[i];
            if (port <= 0)
            {
                Console.Error.WriteLine("usage: mono StandInServer.exe PORT [DATAFILE] [--write-config PATH-OF-PelveTor.cfg]");
                return 1;
            }
            string url = "http://127.0.0.1:" + port;
            if (config != null) WriteConfig(config, url);
            new ServerHost(port, data, Path.Combine(root, "www")).Start();
            Console.WriteLine("Stand-in server on " + url + ", data file " + Path.GetFullPath(data));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
