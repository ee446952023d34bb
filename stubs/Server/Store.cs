// Stand-in: the databases behind the payment gateway and the record-keeping web service: named
// tables of flat rows, read from and written back to the stand-in's XML data file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace StandIn
{
    // One record; a missing field reads as "".
    public class Row : Dictionary<string, string>
    {
        public Row() : base(StringComparer.OrdinalIgnoreCase) { }
        public new string this[string key]
        {
            get { string v; return TryGetValue(key, out v) ? v ?? "" : ""; }
            set { base[key] = value ?? ""; }
        }
    }

    // A request's form fields (query string and body), names in any case; a missing field reads as "".
    public class Form
    {
        public readonly NameValueCollection Values;
        public Form(NameValueCollection values) { Values = values; }
        public string this[string name] { get { return (Values[name] ?? "").Trim(); } }
        public string Get(string name, string dflt) { string v = this[name]; return v == "" ? dflt : v; }
    }

    // A refused call: code "1" for a decline or a wrong password, "2" for a bad call.
    public class Fail : Exception
    {
        public readonly string Code;
        public Fail(string code, string message) : base(message) { Code = code; }
    }

    public class Store
    {
        readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>(StringComparer.OrdinalIgnoreCase);

        public List<Row> T(string name)
        {
            List<Row> t;
            if (!tables.TryGetValue(name, out t)) tables[name] = t = new List<Row>();
            return t;
        }

        public int Next(string table, string field, int first)
        {
            return Math.Max(first, T(table).Select(r => U.Int(r[field])).DefaultIfEmpty(0).Max() + 1);
        }

        public void Load(string path)
        {
            if (!File.Exists(path)) return;
            foreach (XElement t in XDocument.Load(path).Root.Elements())
                foreach (XElement r in t.Elements())
                {
                    var row = new Row();
                    foreach (XElement c in r.Elements()) row[XmlConvert.DecodeName(c.Name.LocalName)] = c.Value;
                    T(t.Name.LocalName).Add(row);
                }
        }

        public void Save(string path)
        {
            new XDocument(new XComment(" Stand-in: the gateway's and the record-keeping service's data. The server reads it at start and writes it back after each call. "),
                new XElement("data", tables.Select(t => new XElement(t.Key, t.Value.Select(r =>
                new XElement("row", r.Select(kv => new XElement(XmlConvert.EncodeLocalName(kv.Key), kv.Value)))))))).Save(path);
        }
    }

    public static class U
    {
        public static readonly CultureInfo IC = CultureInfo.InvariantCulture;

        public static string Esc(string s) { return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"); }
        public static string Unesc(string s) { return System.Net.WebUtility.HtmlDecode(s ?? ""); }
        public static string X(string tag, string value) { return "<" + tag + ">" + Esc(value) + "</" + tag + ">"; }
        public static string Xs(Row r, IEnumerable<string> names) { return string.Concat(names.Select(n => X(n, r[n]))); }
        public static string Wrap(string tag, string markup) { return "<" + tag + ">" + markup + "</" + tag + ">"; }

        public static int Int(string s) { int i; return int.TryParse((s ?? "").Trim(), NumberStyles.Integer, IC, out i) ? i : 0; }
        public static decimal Dec(string s) { decimal d; return decimal.TryParse((s ?? "").Trim(), NumberStyles.Number, IC, out d) ? d : 0m; }
        public static string Money(decimal d) { return d.ToString("0.00", IC); }
        public static bool Bool(string s) { return new[] { "TRUE", "1", "Y", "YES", "T" }.Contains((s ?? "").Trim().ToUpperInvariant()); }
        public static string Now() { return DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", IC); }
        public static string Day(DateTime d) { return d.ToString("MM/dd/yyyy", IC); }
        public static DateTime Date(string s, DateTime dflt) { DateTime d; return DateTime.TryParse(s, IC, DateTimeStyles.None, out d) ? d : dflt; }

        // Inner markup of every <tag> element in a fragment, and of the first one.
        public static List<string> All(string xml, string tag)
        {
            return Regex.Matches(xml ?? "", "<" + tag + ">(.*?)</" + tag + ">", RegexOptions.Singleline | RegexOptions.IgnoreCase)
                .Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }
        public static string Inner(string xml, string tag) { return All(xml, tag).FirstOrDefault() ?? ""; }

        // <Fields><Field><Key/><Value/></Field>...</Fields> as key/value pairs.
        public static List<KeyValuePair<string, string>> Fields(string xml)
        {
            return All(xml, "Field").Select(f => new KeyValuePair<string, string>(Unesc(Inner(f, "Key")).Trim(), Unesc(Inner(f, "Value")))).ToList();
        }
    }
}
