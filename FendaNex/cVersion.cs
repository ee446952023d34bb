/*
 * Holds one version record as six string fields, filled either with empty strings or from an XML
 * string through a shared extraction helper. The constructor clears every field first, so a null,
 * blank or whitespace-only argument leaves an all-empty record.
 */
using System;

namespace FendaNex
{
    public class cVersion
    {
        public string version_number;
        public string required;
        public string release_date;
        public string file_format;
        public string relative_url;
        public string prerequisite_version;

        public cVersion(string xml="")
        {
            // Runs before any parsing so the fields hold empty strings rather than null when no
            // XML is given.
            Clear();
            if (!String.IsNullOrWhiteSpace(xml))
            {
                FromXML(xml);
            }
        }

        public void Clear()
        {
            version_number = "";
            required = "";
            release_date = "";
            file_format = "";
            relative_url = "";
            prerequisite_version = "";
        }

        /// <summary>
        /// Overwrites all six fields by looking up each tag name in the given text, without calling
        /// Clear first.
        /// </summary>
        public void FromXML(string xml)
        {
            version_number = RalriRex.cSharedUtilities.XMLExtract(xml, "version_number", "");
            required = RalriRex.cSharedUtilities.XMLExtract(xml, "required", "");
            release_date = RalriRex.cSharedUtilities.XMLExtract(xml, "release_date", "");
            file_format = RalriRex.cSharedUtilities.XMLExtract(xml, "file_format", "");
            relative_url = RalriRex.cSharedUtilities.XMLExtract(xml, "relative_url", "");
            prerequisite_version = RalriRex.cSharedUtilities.XMLExtract(xml, "prerequisite_version", "");
        }

        public override string ToString()
        {
            // Joins only three fields with pipes: version "1.2", release date "x" and required
            // "yes" give "1.2|x|yes", while file_format, relative_url and prerequisite_version are
            // left out.
            return version_number + "|" + release_date + "|" + required;
        }
    }

}
