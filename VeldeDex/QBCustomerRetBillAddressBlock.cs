/*
 * Holds only the five address-line strings of a billing address block. Clear empties them. FromXML
 * parses a raw XML string by tag name, and FromXMLNode reads from the child element of a parsed
 * node named by blockname.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetBillAddressBlock
    {
        public string Addr1 { get; set; }							//  (STRTYPE) [required], [max length = 41]
        public string Addr2 { get; set; }							//  (STRTYPE) [] [max length = 41]
        public string Addr3 { get; set; }							//  (STRTYPE) [] [max length = 41]
        public string Addr4 { get; set; }							//  (STRTYPE) [] [max length = 41]
        public string Addr5 { get; set; }							//  (STRTYPE) [] [max length = 41]

        public void Clear()
        {
            Addr1 = "";
            Addr2 = "";
            Addr3 = "";
            Addr4 = "";
            Addr5 = "";
        }

        /// <summary>
        /// The ?? maps a null lookup to an empty string, and nothing here checks that Addr1, noted
        /// as required, is non-empty.
        /// </summary>
        public void FromXML(string xml)
        {
            Addr1 = Utility.XMLExtract(xml, "Addr1", false, false) ?? "";
            Addr2 = Utility.XMLExtract(xml, "Addr2", false, false) ?? "";
            Addr3 = Utility.XMLExtract(xml, "Addr3", false, false) ?? "";
            Addr4 = Utility.XMLExtract(xml, "Addr4", false, false) ?? "";
            Addr5 = Utility.XMLExtract(xml, "Addr5", false, false) ?? "";
        }

        /// <summary>
        /// When SelectSingleNode finds no match, nothing is written and all five lines keep their
        /// earlier values.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                Addr1 = Utility2.XMLNodeExtract(node, "Addr1");
                Addr2 = Utility2.XMLNodeExtract(node, "Addr2");
                Addr3 = Utility2.XMLNodeExtract(node, "Addr3");
                Addr4 = Utility2.XMLNodeExtract(node, "Addr4");
                Addr5 = Utility2.XMLNodeExtract(node, "Addr5");
            }
        }
    }
}
