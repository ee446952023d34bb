/*
 * Holds one custom field: an owner ID, a name, a type from ENumQBDataExtType and the value as
 * text. Clear resets the strings to empty and the type to STR255TYPE. FromXML reads from a raw XML
 * string, and FromXMLNode reads from the child element named by blockname.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetContactsRetDataExtRet
    {
        public string OwnerID { get; set; }							//  (IDTYPE) [required]
        public string DataExtName { get; set; }						//  (STRTYPE) [required] [max length = 31]
        public ENumQBDataExtType DataExtType { get; set; }				//  (ENUMTYPE),  (STR255TYPE, INTTYPE, AMTTYPE, PERCENTTYPE, DATETIMETYPE, PRICETYPE, QUANTYPE)
        public string DataExtValue { get; set; }					//  (STRTYPE) [required]

        public void Clear()
        {
            OwnerID = "";
            DataExtName = "";
            DataExtType = ENumQBDataExtType.STR255TYPE;
            DataExtValue = "";
        }

        public void FromXML(string xml)
        {
            OwnerID = Utility.XMLExtract(xml, "OwnerID", false, false) ?? "";
            DataExtName = Utility.XMLExtract(xml, "DataExtName", false, false) ?? "";
            // safe_str_to_enum receives the tag text, the enum type and STR255TYPE, which is the
            // same default Clear sets. It returns an object, which is cast back to
            // ENumQBDataExtType.
            DataExtType = (ENumQBDataExtType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DataExtType", false, false), typeof(ENumQBDataExtType), ENumQBDataExtType.STR255TYPE);
            DataExtValue = Utility.XMLExtract(xml, "DataExtValue", false, false) ?? "";
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // With no matching child, none of the four fields changes.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                OwnerID = Utility2.XMLNodeExtract(node, "OwnerID");
                DataExtName = Utility2.XMLNodeExtract(node, "DataExtName");
                DataExtType = (ENumQBDataExtType)Utility.safe_str_to_enum(Utility2.XMLNodeExtract(node, "DataExtType"), typeof(ENumQBDataExtType), ENumQBDataExtType.STR255TYPE);
                DataExtValue = Utility2.XMLNodeExtract(node, "DataExtValue");
            }
        }
    }
}
