// Stand-in: the payment gateway's client library (namespaces SlimCD and TaldeTo), written from its
// callers in this repository. Utility is its XML, form-encoding and HTTP toolkit; the wire format
// it shares with stubs/Server is described in WIRE.md beside this file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading.Tasks;

namespace SlimCD
{
    public class HttpPostReply
    {
        public string response = "", responsecode = "", description = "", responseurl = "", senddata = "", recvdata = "";
    }

    // XMLExtractMulti's result: callers keep it as a List<string> or as a string[].
    public class XmlBlockList : List<string>
    {
        public static implicit operator string[](XmlBlockList l) { return l.ToArray(); }
    }

    public class Utility
    {
        public const int DefaultTimeout = 60;

        public static string xml(string tag, string value) { return xml(tag, value, false); }

        // encode: escape the value as text; false inserts markup that the caller has built already.
        public static string xml(string tag, string value, bool encode)
        {
            return "<" + tag + ">" + (encode ? SecurityElement.Escape(value ?? "") : (value ?? "")) + "</" + tag + ">";
        }

        public static string XMLExtract(string xml, string tag) { return XMLExtract(xml, tag, false, false); }
        public static string XMLExtract(string xml, string tag, bool a) { return XMLExtract(xml, tag, a, false); }

        // The inner text of the first <tag> element, "" when there is none. A leaf's entities are decoded;
        // inner markup is given back as it stands.
        public static string XMLExtract(string xml, string tag, bool a, bool b)
        {
            int next;
            string inner = FindElement(xml, tag, 0, out next);
            return inner == null ? "" : (inner.IndexOf('<') < 0 ? Decode(inner) : inner);
        }

        public static int XMLExtractI(string xml, string tag) { return safe_str_to_int(XMLExtract(xml, tag), 0); }
        public static bool XMLExtractBool(string xml, string tag) { return safe_str_to_bool(XMLExtract(xml, tag), false); }
        public static XmlBlockList XMLExtractMulti(string xml, string tag) { return XMLExtractMulti(xml, tag, false); }

        public static XmlBlockList XMLExtractMulti(string xml, string tag, bool a)
        {
            var list = new XmlBlockList();
            int pos = 0;
            string inner;
            while ((inner = FindElement(xml, tag, pos, out pos)) != null)
                list.Add(inner.IndexOf('<') < 0 ? Decode(inner) : inner);
            return list;
        }

        static string Decode(string s)
        {
            return s.IndexOf('&') < 0 ? s : WebUtility.HtmlDecode(s);
        }

        static int FindOpen(string xml, string tag, int from, out int contentStart, out bool empty)
        {
            contentStart = -1; empty = false;
            string open = "<" + tag;
            for (int i = xml.IndexOf(open, from, StringComparison.OrdinalIgnoreCase); i >= 0;
                 i = xml.IndexOf(open, i + 1, StringComparison.OrdinalIgnoreCase))
            {
                int j = i + open.Length;
                if (j >= xml.Length) return -1;
                char c = xml[j];
                if (c != '>' && c != '/' && !char.IsWhiteSpace(c)) continue;
                int gt = xml.IndexOf('>', j);
                if (gt < 0) return -1;
                empty = xml[gt - 1] == '/';
                contentStart = gt + 1;
                return i;
            }
            return -1;
        }

        // Finds the element <tag> at or after 'from' and returns its inner text, matching nested
        // elements of the same name; 'next' is the position after its end tag.
        static string FindElement(string xml, string tag, int from, out int next)
        {
            next = from;
            if (string.IsNullOrEmpty(xml) || string.IsNullOrEmpty(tag) || from >= xml.Length) return null;
            int start; bool empty;
            if (FindOpen(xml, tag, from, out start, out empty) < 0) return null;
            if (empty) { next = start; return ""; }
            string close = "</" + tag + ">";
            int depth = 1, pos = start;
            while (true)
            {
                int c = xml.IndexOf(close, pos, StringComparison.OrdinalIgnoreCase);
                if (c < 0) { next = xml.Length; return xml.Substring(start); }
                int s2; bool e2;
                int o = FindOpen(xml, tag, pos, out s2, out e2);
                if (o >= 0 && o < c)
                {
                    if (!e2) depth++;
                    pos = s2;
                    continue;
                }
                if (--depth == 0) { next = c + close.Length; return xml.Substring(start, c - start); }
                pos = c + close.Length;
            }
        }

        public static string UrlEncode(string s) { return string.IsNullOrEmpty(s) ? "" : WebUtility.UrlEncode(s); }
        public static string parameters(string s) { return (s ?? "").TrimStart('&'); }
        public static string required(string name, string value) { return name + "=" + (value ?? ""); }
        public static string defaulted(string name, string value, string defaultValue) { return (value ?? "") == (defaultValue ?? "") ? "" : required(name, value); }
        public static string and(string s) { return string.IsNullOrEmpty(s) ? "" : "&" + s; }

        public static bool safe_str_to_bool(string s, bool def)
        {
            switch ((s ?? "").Trim().ToUpperInvariant())
            {
                case "Y": case "YES": case "T": case "TRUE": case "1": return true;
                case "N": case "NO": case "F": case "FALSE": case "0": return false;
                default: return def;
            }
        }

        public static DateTime safe_str_to_date(string s, DateTime def) { DateTime d; return DateTime.TryParse(s, out d) ? d : def; }
        public static DateTime safe_str_to_datetime(string s, DateTime def) { return safe_str_to_date(s, def); }
        public static DateTime? safe_str_to_nullable_datetime(string s, DateTime? def) { DateTime d; return DateTime.TryParse(s, out d) ? d : def; }
        public static double safe_str_to_double(string s, double def) { double d; return double.TryParse(s, out d) ? d : def; }
        public static double safe_str_to_double(string s, double def, int decimals) { double d; return double.TryParse(s, out d) ? Math.Round(d, decimals) : def; }
        public static int safe_str_to_int(string s, int def) { int i; return int.TryParse((s ?? "").Trim(), out i) ? i : def; }

        public static object safe_str_to_enum(string s, Type enumType, object def)
        {
            try { return string.IsNullOrWhiteSpace(s) ? def : Enum.Parse(enumType, s.Trim(), true); }
            catch (ArgumentException) { return def; }
        }

        // POSTs a form body; never throws. timeout is in seconds, 0 meaning the library's default.
        public static HttpPostReply HttpPost(string url, string data, int timeout, IWebProxy proxy, bool usePreconfigProxy, bool flag = false)
        {
            var reply = new HttpPostReply { senddata = data ?? "", responseurl = url ?? "" };
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.Timeout = req.ReadWriteTimeout = (timeout > 0 ? timeout : DefaultTimeout) * 1000;
                req.Proxy = proxy ?? (usePreconfigProxy ? WebRequest.DefaultWebProxy : null);
                byte[] body = Encoding.UTF8.GetBytes(data ?? "");
                req.ContentLength = body.Length;
                using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                using (var resp = (HttpWebResponse)req.GetResponse())
                using (var r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    reply.recvdata = r.ReadToEnd();
                reply.response = "Success";
                reply.responsecode = "0";
                reply.description = "OK";
            }
            catch (Exception ex)
            {
                reply.response = "Error";
                reply.responsecode = "2";
                reply.description = ex.Message;
            }
            return reply;
        }

        public static Task<HttpPostReply> HttpPostAsync(string url, string data, int timeout, IWebProxy proxy, bool usePreconfigProxy, bool flag = false)
        {
            return Task.Run(() => HttpPost(url, data, timeout, proxy, usePreconfigProxy, flag));
        }
    }
}
