/*
 * Holds proxy and logging settings in static properties shared by the whole process, filled from a
 * tag-based text file beside the entry executable. Load resets everything through Clear, reads the
 * file with Load_As_String and hands the text to FromXML, which clears again and parses the
 * General section through cUtilities. A missing file leaves the Clear_General defaults in place.
 * ToText renders the current values for logging, with the password masked.
 */
using System.IO;
using System.Security.Cryptography;
using System.Reflection;

namespace MelreRen
{
    public class cConfiguration
    {
        public static string proxy_ip { get; set; }
        public static int proxy_port { get; set; }
        public static string proxy_username { get; set; }
        public static string proxy_password { get; set; }
        public static bool proxy_preconfig { get; set; }
        public static bool log { get; set; }
        
        /// <summary>
        /// Build Default Config File Name
        /// </summary>
        /// <returns></returns>
        public static string Default_ConfigFileName()
        {
            // The file lives in the entry executable's directory, which is created if absent.
            string configfilename = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.Reflection.Assembly.GetEntryAssembly().Location));
            if (!System.IO.Directory.Exists(configfilename)) { System.IO.Directory.CreateDirectory(configfilename); }

            // The name is joined with a backslash, so the path follows Windows separators.
            configfilename += @"\PelveTor.cfg";

            return configfilename;
        }

        /// <summary>
        /// Read XML for Configuration
        /// </summary>
        /// <param name="xml"></param>
        public static void FromXML(string xml)
        {
            Clear();
            FromXML_General(xml);
        }

        public static void Clear()
        {
            Clear_General();
        }
        /// <summary>
        /// These defaults stand when no file or no tag is present; log starts true here.
        /// </summary>
        public static void Clear_General()
        {
            proxy_ip = "";
            proxy_port = 0;
            proxy_username = "";
            proxy_password = "";
            proxy_preconfig = false;
            log = true;
        }

        public static void FromXML_General(string xml)
        {
            // Every field is read only from inside the General element; if that element is
            // missing, general is "" and every field takes its default.
            string general = cUtilities.XMLExtract(xml, "General");

            proxy_ip = cUtilities.XMLExtract(general, "ProxyIP");
            proxy_port = cUtilities.safe_str_to_int(cUtilities.XMLExtract(general, "ProxyPort", "0"), 0);
            proxy_username = cUtilities.Decrypt(cUtilities.XMLExtract(general, "ProxyUsername"));
            proxy_password = cUtilities.Decrypt(cUtilities.XMLExtract(general, "ProxyPassword"));
            proxy_preconfig = cUtilities.safe_str_to_bool(cUtilities.XMLExtract(general, "ProxyPreConfig", "N"), false);
            // With no Log tag the fallback text "N" parses to false, so log ends false rather than
            // the true set by Clear_General.
            log = cUtilities.safe_str_to_bool(cUtilities.XMLExtract(general, "Log", "N"), true);
        }

        public static string Load_As_String(string configfilename = "")
        {
            string s = "";

            if (string.IsNullOrWhiteSpace(configfilename)) { configfilename = Default_ConfigFileName(); }
            if (System.IO.File.Exists(configfilename))
            {
                s = File.ReadAllText(configfilename);
            }
            return s;
        }
        public static void Load(string configfilename = "")
        {
            // Clearing first means a missing file yields defaults rather than values left over
            // from an earlier load.
            Clear();
            if (string.IsNullOrWhiteSpace(configfilename)) { configfilename = Default_ConfigFileName(); }
            if (System.IO.File.Exists(configfilename))
            {
                cConfiguration.FromXML(Load_As_String(configfilename));
            }
        }

        public string ToText()
        {
            // The password is shown only as asterisks or blank, so the dump can go to the log.
            return "" +
                "Proxy_IP = [" + proxy_ip + "]\r\n" +
                "ProxyPort = [" + proxy_port.ToString() + "]\r\n" +
                "Proxy_Username = [" + proxy_username + "]\r\n" +
                "Proxy_Password = [" + (string.IsNullOrEmpty(proxy_password) ? "" : "********") + "]\r\n" +
                "Proxy_PreConfig = [" + (proxy_preconfig ? "true" : "false") + "]\r\n";
        }


    }
}
