/*
 * Holds card details read from XML: the number, name, address and postal code as strings, and the
 * expiry month and year as integers. Clear resets every field. FromXML parses a raw XML string by
 * tag name, and FromXMLNode reads from the child element named by blockname.
 */
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetContactsRetCreditCardInfo
    {
        public string CreditCardNumber { get; set; }				//  (STRTYPE) [max length = 25]
        public int ExpirationMonth { get; set; }					//  (INTTYPE) [required], (Min=1, Max=12)
        public int ExpirationYear { get; set; }						//  (INTTYPE) [required], (Min=1000, Max=9999)
        public string NameOnCard { get; set; }						//  (STRTYPE) [max length = 33]
        public string CreditCardAddress { get; set; }				//  (STRTYPE) [max length = 41]
        public string CreditCardPostalCode { get; set; }			//  (STRTYPE) [max length = 9]

        public void Clear()
        {
            CreditCardNumber = "";
            // Zero lies outside the 1–12 month and 1000–9999 year ranges noted on the properties,
            // so a cleared value cannot be taken for a valid expiry.
            ExpirationMonth = 0;
            ExpirationYear = 0;
            NameOnCard = "";
            CreditCardAddress = "";
            CreditCardPostalCode = "";
        }

        public void FromXML(string xml)
        {
            CreditCardNumber = Utility.XMLExtract(xml, "CreditCardNumber", false, false) ?? "";
            // Integer tags go through XMLExtractI; the string tags use ??, so a null lookup
            // becomes an empty string.
            ExpirationMonth = Utility.XMLExtractI(xml, "ExpirationMonth");
            ExpirationYear = Utility.XMLExtractI(xml, "ExpirationYear");
            NameOnCard = Utility.XMLExtract(xml, "NameOnCard", false, false) ?? "";
            CreditCardAddress = Utility.XMLExtract(xml, "CreditCardAddress", false, false) ?? "";
            CreditCardPostalCode = Utility.XMLExtract(xml, "CreditCardPostalCode", false, false) ?? "";
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // With no matching child nothing is assigned, so the values of a previously read card
            // remain unless Clear ran first.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                CreditCardNumber = Utility2.XMLNodeExtract(node, "CreditCardNumber");
                ExpirationMonth = Utility2.XMLNodeExtractI(node, "ExpirationMonth");
                ExpirationYear = Utility2.XMLNodeExtractI(node, "ExpirationYear");
                NameOnCard = Utility2.XMLNodeExtract(node, "NameOnCard");
                CreditCardAddress = Utility2.XMLNodeExtract(node, "CreditCardAddress");
                CreditCardPostalCode = Utility2.XMLNodeExtract(node, "CreditCardPostalCode");
            }
        }
    }
}
