using System;
using System.Collections.Generic;
using System.Linq;

namespace PelveTor
{
    /// <summary>
    /// represents a single card on file
    /// </summary>
    public class cCardOnFile
    {
        public int GateId;
        public int ExpireMonth;
        public int ExpireYear;
        public Char CardType;
        public string Last4;

        public static int safe_str_to_int(string s, int dflt)
        {
            int result = 0;
            if (int.TryParse(s, out result)) return result;
            return dflt;
        }
        /// <summary>
        /// make a cCardOnFile from a string like [TaldeTo GateID:0000:11/22:V:1234]
        /// </summary>
        /// <param name="as_string"></param>
        public cCardOnFile(string as_string)
        {
            Clear();
            // Anything from the first ']' onward is dropped, so the closing bracket never ends up
            // inside the last field.
            if (as_string.Contains(']')) as_string = as_string.Substring(0, (as_string.IndexOf(']')));
            // A well-formed entry splits into five parts. For "[TaldeTo GateID:55:3/27:V:1234" the
            // parts are the prefix, "55", "3/27", "V" and "1234".
            List<string> parts = as_string.Split(':').ToList();
            // Any other field count leaves the card in its Clear() state, with GateId -1.
            if (parts.Count == 5)
            {
                // A GateId that is not numeric becomes 0 rather than -1, so the card still counts
                // as entered.
                this.GateId = safe_str_to_int(parts[1].Trim(), 0);
                // A date without '/' leaves month and year at 0.
                if (parts[2].Contains('/'))
                {
                    List<string> dates = parts[2].Split('/').ToList();
                    if (dates.Count > 1)
                    {
                        this.ExpireMonth = safe_str_to_int(dates[0].Trim(), 0);
                        this.ExpireYear = safe_str_to_int(dates[1].Trim(), 0);
                    }
                }
                // Only the first character of the type field is kept, so "Visa" is stored as 'V'.
                this.CardType = parts[3].Trim().ToCharArray()[0];
                // Short values are right-padded with '0'. For example, "12" becomes "1200".
                this.Last4 = parts[4].Trim().PadRight(4, '0');
            }
        }

        /// <summary>
        /// Convert from V, M, A or D to a human readable name
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static string Char2CardName(string symbol)
        {
            switch (symbol)
            {
                case "V": return "Visa";
                case "M": return "Mastercard";
                case "A": return "Amex";
                case "D": return "Discover";
                default: return "Unknown";
            }
        }

        public void Clear()
        {
            this.GateId = -1;
            this.ExpireMonth = 0;
            this.ExpireYear = 0;
            this.CardType = 'U';
            this.Last4 = "";
        }

        /// <summary>
        /// Returns true when the card's expiry month has already passed. A card that expires this
        /// month is still valid.
        /// </summary>
        public bool Expired()
        {
            // Only the last two digits of each year are compared. In 2025, a card stored as 11/24
            // (24 < 25) is expired, and 3/25 is expired from April onward.
            if (((this.ExpireYear % 100) < (DateTime.Today.Year % 100))
                ||
                (((this.ExpireYear % 100) == (DateTime.Today.Year % 100)) && (this.ExpireMonth < DateTime.Today.Month)))
                return true;
            return false;
        }
        public override string ToString()
        {
            // -1 is the value Clear() sets, meaning no stored card was parsed.
            if (this.GateId == -1) return "Enter card number below";
            return cCardOnFile.Char2CardName(this.CardType.ToString()) + " ending in " + this.Last4.PadRight(4, '0');
        }
        /// <summary>
        /// get a string that can be stored in the customer's Notes field
        /// </summary>
        /// <returns></returns>
        public string ToStorableString()
        {
            // Builds the same bracketed layout the constructor parses. The year is cut to two
            // digits, so 2027 is written as "27".
            return "[TaldeTo GateID:" + this.GateId.ToString() + ":" + this.ExpireMonth.ToString() + "/" + (this.ExpireYear % 100).ToString() + ":" + this.CardType.ToString() + ":" + this.Last4 + "]";
        }
        public string ToKey()
        {
            // The key starts with the two-digit year and month, so sorted keys order cards by
            // expiry. For example, year 27, month 3, 'V', "1234" and gate 55 give "2703V123455".
            return (this.ExpireYear % 100).ToString("00") + this.ExpireMonth.ToString("00") + this.CardType.ToString() + this.Last4 + this.GateId.ToString();
        }
    }
}
