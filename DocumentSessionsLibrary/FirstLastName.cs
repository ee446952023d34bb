/*
 * Splits one full-name string into a first name and the remaining last name, reporting whether a
 * first name was found.
 */
using System;
using System.Linq;

namespace DocumentSessionsLibrary
{
    public class FirstLastName
    {
        public string first_name;
        public string last_name;

        public FirstLastName()
        {
            first_name = "";
            last_name = "";
        }

        /// <summary>
        /// Splits at the first space of the trimmed name; "Mary Ann Smith" gives first "Mary" and
        /// last "Ann Smith".
        /// </summary>
        public bool ParseName(string Name)
        {
            // Both fields are cleared first, so a failed parse never leaves values from an earlier
            // call.
            bool retval = false;
            first_name = "";
            last_name = "";

            if (String.IsNullOrWhiteSpace(Name) == false)
            {
                Name = Name.Trim();
                // Only the first space splits. For "Jean  Luc" with two spaces, first is "Jean"
                // and the remainder " Luc" trims to "Luc".
                if (Name.Contains(" "))
                {
                    int pos = Name.IndexOf(" ");
                    first_name = Name.Substring(0, pos).Trim();
                    if (pos < Name.Length)
                    {
                        last_name = Name.Substring(pos + 1, Name.Length - (pos + 1)).Trim();
                    }
                }
                else
                {
                    // A single word becomes the first name, and the last name stays "".
                    first_name = Name.Trim();
                }
            }

            // Null, empty or blank input returns false.
            if (String.IsNullOrWhiteSpace(first_name) == false)
            {
                retval = true;
            }
            return retval;
        }
    }
}
