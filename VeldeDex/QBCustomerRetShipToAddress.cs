/*
 * Holds one ship-to address: a name, five address lines, city, state, postal code, country, note,
 * and a DefaultShipTo flag. Clear resets the strings to empty and the flag to false. FromXML reads
 * every field by tag from a raw XML string, using ?? on the strings and XMLExtractBool on the
 * flag. FromXMLNode reads from the child element selected by blockname, using XMLNodeExtractBool
 * for the flag, and writes nothing if that child is missing.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetShipToAddress
    {
        public string Name { get; set; }                              //  (STRTYPE) [max length = 41]
        public string Addr1 { get; set; }                             //  (STRTYPE) [max length = 41]
        public string Addr2 { get; set; }                             //  (STRTYPE) [max length = 41]
        public string Addr3 { get; set; }                             //  (STRTYPE) [max length = 41]
        public string Addr4 { get; set; }                             //  (STRTYPE) [max length = 41]
        public string Addr5 { get; set; }                             //  (STRTYPE) [max length = 41]
        public string City { get; set; }                              //  (STRTYPE) [max length = 31]
        public string State { get; set; }                             //  (STRTYPE) [max length = 21]
        public string PostalCode { get; set; }                        //  (STRTYPE) [max length = 13]
        public string Country { get; set; }                           //  (STRTYPE) [max length = 31]
        public string Note { get; set; }                              //  (STRTYPE) [max length = 41]
        /// <summary>
        /// The only non-string field; it is set by XMLExtractBool or XMLNodeExtractBool, and Clear
        /// sets it to false.
        /// </summary>
        public bool DefaultShipTo { get; set; }                       //  (BOOLTYPE)

        public void Clear()
        {
            // Until this runs, the strings hold null and DefaultShipTo holds false, the bool
            // default.
            Name = "";
            Addr1 = "";
            Addr2 = "";
            Addr3 = "";
            Addr4 = "";
            Addr5 = "";
            City = "";
            State = "";
            PostalCode = "";
            Country = "";
            Note = "";
            DefaultShipTo = false;
        }

        public void FromXML(string xml)
        {
            // Each tag is looked up in the whole string with its own call. The eleven strings get
            // ?? fallbacks, so none is null afterwards, while the flag's value comes straight from
            // XMLExtractBool.
            Name = Utility.XMLExtract(xml, "Name", false, false) ?? "";
            Addr1 = Utility.XMLExtract(xml, "Addr1", false, false) ?? "";
            Addr2 = Utility.XMLExtract(xml, "Addr2", false, false) ?? "";
            Addr3 = Utility.XMLExtract(xml, "Addr3", false, false) ?? "";
            Addr4 = Utility.XMLExtract(xml, "Addr4", false, false) ?? "";
            Addr5 = Utility.XMLExtract(xml, "Addr5", false, false) ?? "";
            City = Utility.XMLExtract(xml, "City", false, false) ?? "";
            State = Utility.XMLExtract(xml, "State", false, false) ?? "";
            PostalCode = Utility.XMLExtract(xml, "PostalCode", false, false) ?? "";
            Country = Utility.XMLExtract(xml, "Country", false, false) ?? "";
            Note = Utility.XMLExtract(xml, "Note", false, false) ?? "";
            DefaultShipTo = Utility.XMLExtractBool(xml, "DefaultShipTo");
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // blockname is resolved relative to cusRefNode. With no match, all twelve fields,
            // DefaultShipTo included, keep their earlier values. Otherwise the strings are stored
            // without a null fallback.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                Name = Utility2.XMLNodeExtract(node, "Name");
                Addr1 = Utility2.XMLNodeExtract(node, "Addr1");
                Addr2 = Utility2.XMLNodeExtract(node, "Addr2");
                Addr3 = Utility2.XMLNodeExtract(node, "Addr3");
                Addr4 = Utility2.XMLNodeExtract(node, "Addr4");
                Addr5 = Utility2.XMLNodeExtract(node, "Addr5");
                City = Utility2.XMLNodeExtract(node, "City");
                State = Utility2.XMLNodeExtract(node, "State");
                PostalCode = Utility2.XMLNodeExtract(node, "PostalCode");
                Country = Utility2.XMLNodeExtract(node, "Country");
                Note = Utility2.XMLNodeExtract(node, "Note");
                DefaultShipTo = Utility2.XMLNodeExtractBool(node, "DefaultShipTo");
            }
        }
    }
}
