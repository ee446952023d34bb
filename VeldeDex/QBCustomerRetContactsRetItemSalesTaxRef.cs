/*
 * Holds a sales tax item reference as a ListID and FullName pair. Clear empties both, and two
 * readers fill them from a raw XML string or from a child element.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetContactsRetItemSalesTaxRef
    {
        public string ListID { get; set; }							//  (IDTYPE) [required]
        public string FullName { get; set; }						//  (STRTYPE) [max length = 159]

        public void Clear()
        {
            ListID = "";
            FullName = "";
        }

        public void FromXML(string xml)
        {
            ListID = Utility.XMLExtract(xml, "ListID", false, false) ?? "";
            FullName = Utility.XMLExtract(xml, "FullName", false, false) ?? "";
        }

        /// <summary>
        /// If no child matches blockname, both values stay as they were; found values are stored
        /// without a null fallback.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                ListID = Utility2.XMLNodeExtract(node, "ListID");
                FullName = Utility2.XMLNodeExtract(node, "FullName");
            }
        }
    }
}
