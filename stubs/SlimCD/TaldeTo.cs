// Stand-in: the gateway client library under its newer namespace name. TaldeTo and SlimCD are one
// library: everything here hands on to the SlimCD implementation.
using System;
using System.Net;
using System.Threading.Tasks;
using S = SlimCD.Utility;

namespace TaldeTo
{
    public static class TaldeTo { }

    public class Sessions : SlimCD.Sessions { public Sessions(string transURL, string statsURL) : base(transURL, statsURL) { } }

    public static class Utility
    {
        public static string xml(string tag, string value) => S.xml(tag, value);
        public static string xml(string tag, string value, bool encode) => S.xml(tag, value, encode);
        public static string XMLExtract(string xml, string tag) => S.XMLExtract(xml, tag);
        public static string XMLExtract(string xml, string tag, bool a) => S.XMLExtract(xml, tag, a);
        public static string XMLExtract(string xml, string tag, bool a, bool b) => S.XMLExtract(xml, tag, a, b);
        public static int XMLExtractI(string xml, string tag) => S.XMLExtractI(xml, tag);
        public static bool XMLExtractBool(string xml, string tag) => S.XMLExtractBool(xml, tag);
        public static SlimCD.XmlBlockList XMLExtractMulti(string xml, string tag) => S.XMLExtractMulti(xml, tag);
        public static SlimCD.XmlBlockList XMLExtractMulti(string xml, string tag, bool a) => S.XMLExtractMulti(xml, tag, a);
        public static string UrlEncode(string s) => S.UrlEncode(s);
        public static string parameters(string s) => S.parameters(s);
        public static string required(string name, string value) => S.required(name, value);
        public static string defaulted(string name, string value, string defaultValue) => S.defaulted(name, value, defaultValue);
        public static string and(string s) => S.and(s);
        public static bool safe_str_to_bool(string s, bool def) => S.safe_str_to_bool(s, def);
        public static DateTime safe_str_to_date(string s, DateTime def) => S.safe_str_to_date(s, def);
        public static DateTime safe_str_to_datetime(string s, DateTime def) => S.safe_str_to_datetime(s, def);
        public static DateTime? safe_str_to_nullable_datetime(string s, DateTime? def) => S.safe_str_to_nullable_datetime(s, def);
        public static double safe_str_to_double(string s, double def) => S.safe_str_to_double(s, def);
        public static double safe_str_to_double(string s, double def, int decimals) => S.safe_str_to_double(s, def, decimals);
        public static object safe_str_to_enum(string s, Type enumType, object def) => S.safe_str_to_enum(s, enumType, def);
        public static int safe_str_to_int(string s, int def) => S.safe_str_to_int(s, def);
        public static SlimCD.HttpPostReply HttpPost(string url, string data, int timeout, IWebProxy proxy, bool usePreconfigProxy, bool flag = false) => S.HttpPost(url, data, timeout, proxy, usePreconfigProxy, flag);
        public static Task<SlimCD.HttpPostReply> HttpPostAsync(string url, string data, int timeout, IWebProxy proxy, bool usePreconfigProxy, bool flag = false) => S.HttpPostAsync(url, data, timeout, proxy, usePreconfigProxy, flag);
    }
}
