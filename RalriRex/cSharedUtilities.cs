/*
 * Static helpers for reading and writing the settings XML by plain text search rather than a
 * parser, for parsing values with defaults, for downloading text, for logging, and for fitting
 * forms on screen. Failures in downloading and logging are caught here. A failed download is
 * written to Shared.log in the common app-data folder and returns "", so callers only need to test
 * for an empty result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RalriRex
{
    /// <summary>
    /// Helpers shared by the program and its settings: the settings file's XML, small parsers,
    /// text downloads, the shared log and form measurements.
    /// </summary>
    public static class cSharedUtilities
    {
        public static string xml(string tag, string value, int openIndent, int closeIndent)
        {
            // Tabs go before the opening tag and before the closing tag, so xml("a", "1", 2, 0)
            // gives two tabs, then "<a>1</a>".
            return new string('\t', openIndent) + "<" + tag + ">" + value + new string('\t', closeIndent) + "</" + tag + ">";
        }

        // First <tag>...</tag>, matched without regard to case; a missing or empty value gives the default.
        public static string XMLExtract(string xml, string tag, string defaultValue)
        {
            string upper = (xml ?? "").ToUpper();
            int start = upper.IndexOf("<" + tag.ToUpper() + ">");
            if (start < 0) return defaultValue;
            // Skips past "<tag>", which is tag.Length + 2 characters. Positions found in the
            // upper-cased copy still fit the original text, because ToUpper keeps each character
            // in place.
            start += tag.Length + 2;
            int end = upper.IndexOf("</" + tag.ToUpper() + ">", start);
            // The end must lie past the start, so "<a></a>" returns the default, as does an
            // opening tag with no closing one.
            return end > start ? xml.Substring(start, end - start) : defaultValue;
        }

        public static List<string> XMLMulti(string xml, string tag)
        {
            var list = new List<string>();
            string upper = (xml ?? "").ToUpper(), open = "<" + tag.ToUpper() + ">", close = "</" + tag.ToUpper() + ">";
            // Each pass resumes searching after the last closing tag. An opening tag with no
            // closing tag after it ends the loop, and earlier matches are kept.
            for (int start = upper.IndexOf(open); start >= 0; start = upper.IndexOf(open, start))
            {
                start += open.Length;
                int end = upper.IndexOf(close, start);
                if (end < 0) break;
                list.Add(xml.Substring(start, end - start));
                start = end + close.Length;
            }
            return list;
        }

        public static List<string> SplitXML(string xml, string tag) { return XMLMulti(xml, tag); }

        // GET a text; "" when it fails.
        public static string HttpDownloadString(string url, int timeoutSeconds, IWebProxy proxy)
        {
            try
            {
                var req = WebRequest.Create(url);
                // The timeout is given in seconds, but WebRequest takes milliseconds.
                req.Timeout = timeoutSeconds * 1000;
                if (proxy != null) req.Proxy = proxy;
                using (var resp = req.GetResponse())
                using (var r = new StreamReader(resp.GetResponseStream()))
                    return r.ReadToEnd();
            }
            catch (Exception ex)
            {
                Log("HttpDownloadString " + url + ": " + ex.Message);
                return "";
            }
        }

        public static bool safe_str_to_bool(string s, bool dflt = false) { return SlimCD.Utility.safe_str_to_bool(s, dflt); }
        public static int safe_str_to_int(string s, int dflt) { return SlimCD.Utility.safe_str_to_int(s, dflt); }

        public static string Encrypt(string s) { return s; }
        public static string Decrypt(string s) { return s; }

        public static void Log(string msg)
        {
            try
            {
                // Every error is swallowed, so a folder or file that cannot be written never
                // breaks the caller, including HttpDownloadString's error path.
                string folder = new cCommonAppDataPathFinder().GetCommonAppDataPath(false);
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "Shared.log"), DateTime.Now.ToString("s") + " " + msg + Environment.NewLine);
            }
            catch (Exception) { }
        }

        // Pulls a form back onto a screen when its saved position is off every screen.
        public static void ValidateFormCoordinates(Form f)
        {
            foreach (Screen s in Screen.AllScreens)
                if (s.WorkingArea.IntersectsWith(f.Bounds)) return;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Left, area.Top);
            f.Size = new Size(Math.Min(f.Width, area.Width), Math.Min(f.Height, area.Height));
        }

        /// <summary>
        /// Measures a run of wide 'W' characters, giving a width that should hold most text of that
        /// length.
        /// </summary>
        public static int WidthNeededFor(Graphics g, Font f, int chars) { return (int)Math.Ceiling(g.MeasureString(new string('W', chars), f).Width); }
        public static int HeightNeeded(Graphics g, Font f, string text) { return (int)Math.Ceiling(g.MeasureString(text, f).Height); }
        /// <summary>
        /// OLE date 0 is midnight 30 December 1899, which is Julian day 2415018.5. For example, 1
        /// January 2000 has the OLE value 36526, which gives 2451544.5.
        /// </summary>
        public static double ConvertToJulian(DateTime d) { return d.ToOADate() + 2415018.5; }
    }

    public static class cSharedDefaults
    {
        public static void Create_Default_QBTitles(List<cComboboxItem> titles)
        {
            // Clearing the list first means repeated calls do not duplicate the four titles.
            titles.Clear();
            foreach (string t in new[] { "QuickBooks Pro", "QuickBooks Premier", "QuickBooks Accountant", "QuickBooks Enterprise" })
                titles.Add(new cComboboxItem(t, t));
        }
    }
}
