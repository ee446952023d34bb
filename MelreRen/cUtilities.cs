/*
 * String helpers for configuration parsing: a simple tag extractor, Encrypt and Decrypt that
 * return their input unchanged, and parsers that fall back to a supplied default.
 */
using System;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Security.Policy;

namespace MelreRen
{
    class cUtilities
    {
        /// <summary>
        /// Extract XML token
        /// </summary>
        /// <param name="raw_xml"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string XMLExtract(string raw_xml, string token, string defaultvalue = "")
        {
            // Matching is case-insensitive on an upper-cased copy, but the substring is cut from
            // raw_xml, so the original case survives; only the first opening and first closing tag
            // count. Example: "<a>Hi</a>" with token "A" gives start 3, len 2, result "Hi"; an
            // empty or reversed pair gives the default.
            string rslt = raw_xml.ToUpper();
            string strtoken = "<" + token.ToUpper() + ">";
            string endtoken = "</" + token.ToUpper() + ">";

            if (rslt.Contains(strtoken) && rslt.Contains(endtoken))
            {
                int start = rslt.IndexOf(strtoken) + strtoken.Length;
                int len = rslt.IndexOf(endtoken) - start;

                if (len > 0)
                {
                    rslt = raw_xml.Substring(start, len);
                }
                else
                {
                    rslt = defaultvalue;
                }

            }
            else
            {
                rslt = defaultvalue;
            }

            return rslt;
        }

        public static string Decrypt(string encrypted_string)
        {
            return encrypted_string;
        }

        public static string Encrypt(string unencrypted_string)
        {
            return unencrypted_string;
        }

        public static int safe_str_to_int(string s, int dflt)
        {
            int rslt = 0;
            
            if (int.TryParse(s, out rslt)) { return rslt; }
            return dflt;
        }
        public static bool safe_str_to_bool(string s, bool dflt)
        {
            // Pipes around the value force whole-token matches, so "Y" hits "|Y|" but "ES" or ""
            // matches neither list and returns dflt.
            string normalized_s="|" + s.Trim().ToUpper() + "|";
            string _true = "|Y|YES|T|TRUE|1|";
            string _false = "|N|NO|F|FALSE|0|";

            if (_true.Contains(normalized_s)) { return true; }
            if (_false.Contains(normalized_s)) { return false; }
            return dflt;

        }




    }
}
