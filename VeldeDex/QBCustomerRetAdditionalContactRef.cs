/*
 * Holds one contact name and value pair taken from XML. FromXML reads it from a raw XML string,
 * FromXMLNode reads it from a child of a parsed node, and Clear resets both strings to empty.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetAdditionalContactRef
    {
        public string ContactName { get; set; }						//  (STRTYPE) [max length = 41]
        public string ContactValue { get; set; } 					//  (STRTYPE) [max length = 102]
        //Specifies the Additional Contact [value] for the given Additional Contact[type] .
        public void Clear()
        {
            ContactName = "";
            ContactValue = "";
        }

        /// <summary>
        /// The ?? turns a null lookup into an empty string, so neither field is null after this
        /// call.
        /// </summary>
        public void FromXML(string xml)
        {
            ContactName = Utility.XMLExtract(xml, "ContactName", false, false) ?? "";
            ContactValue = Utility.XMLExtract(xml, "ContactValue", false, false) ?? "";
        }

        /// <summary>
        /// If no child matches blockname, both fields keep their earlier values, so call Clear
        /// first to avoid stale data.
        /// </summary>
        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                ContactName = Utility2.XMLNodeExtract(node, "ContactName");
                ContactValue = Utility2.XMLNodeExtract(node, "ContactValue");
            }
        }
    }
}
