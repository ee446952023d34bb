/*
 * Holds a shipping address as ten strings: five address lines, then city, state, postal code,
 * country and note. Clear empties every field. FromXML fills them by tag name from a raw XML
 * string. FromXMLNode reads from the child element that blockname selects and writes nothing when
 * that child is missing. Both readers apply ?? to every value, so neither reader leaves a field
 * null.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetShipAddress
    {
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
        /// Sets all ten fields to empty strings; before this or FromXML runs, they hold null.
        /// </summary>
        public void Clear()
        {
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
        }

        /// <summary>
        /// Each tag is looked up in the whole string with its own call; ?? turns any null lookup
        /// into an empty string.
        /// </summary>
        public void FromXML(string xml)
        {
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
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // SelectSingleNode evaluates blockname relative to cusRefNode. If no child matches,
            // every field keeps its earlier value. Otherwise each XMLNodeExtract result passes
            // through ??, so a null result becomes an empty string.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                Addr1 = Utility2.XMLNodeExtract(node, "Addr1") ?? "";
                Addr2 = Utility2.XMLNodeExtract(node, "Addr2") ?? "";
                Addr3 = Utility2.XMLNodeExtract(node, "Addr3") ?? "";
                Addr4 = Utility2.XMLNodeExtract(node, "Addr4") ?? "";
                Addr5 = Utility2.XMLNodeExtract(node, "Addr5") ?? "";
                City = Utility2.XMLNodeExtract(node, "City") ?? "";
                State = Utility2.XMLNodeExtract(node, "State") ?? "";
                PostalCode = Utility2.XMLNodeExtract(node, "PostalCode") ?? "";
                Country = Utility2.XMLNodeExtract(node, "Country") ?? "";
                Note = Utility2.XMLNodeExtract(node, "Note") ?? "";
            }
        }
    }
}
