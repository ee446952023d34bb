/*
 * Holds a contact record read from XML: an ID, created and modified timestamps, an edit sequence,
 * name and title strings, and one nested additional-contact object. Clear must run before either
 * reader, because it is the only place that creates AdditionalContactRef and both readers call
 * into it. FromXML takes values from a raw XML string and passes the extracted
 * AdditionalContactRef text to the nested FromXML. FromXMLNode selects the block's element and
 * passes that element down, so the nested lookup is relative to it.
 */
using System;
using System.Xml;
using TaldeTo;
using PelviRia;

namespace VeldeDex
{
    public class QBCustomerRetContactsRet               //  CustomerRet
    {
        public string ListID { get; set; }              //  (IDTYPE) - required
        public DateTime TimeCreated { get; set; }       //  (DATETIMETYPE) - never
        public DateTime TimeModified { get; set; }      //  (DATETIMETYPE) - required
        public string EditSequence { get; set; }        //  (STRTYPE) - max length = 16
        public string Contact { get; set; }             //  (STRTYPE) - max length = 41
        public string Salutation { get; set; }          //  (STRTYPE) - max length = 15
        public string FirstName { get; set; }           //  (STRTYPE) - max length = 25
        public string MiddleName { get; set; }          //  (STRTYPE) - max length = 5
        public string LastName { get; set; }            //  (STRTYPE) - max length = 25
        public string JobTitle { get; set; }            //  (STRTYPE) - max length = 41
        //  - - - A D D I T I O N A L   C O N T A C T   R E F - - -
        public QBCustomerRetContactsRetAdditionalContactRef AdditionalContactRef { get; set; }

        public void Clear()
        {
            ListID = "";
            TimeCreated = DateTime.MinValue;
            TimeModified = DateTime.MinValue;
            EditSequence = "";
            Contact = "";
            Salutation = "";
            FirstName = "";
            MiddleName = "";
            LastName = "";
            JobTitle = "";
            // A fresh instance replaces the old one, but its own Clear is not called, so its two
            // strings stay null until a reader fills them.
            AdditionalContactRef = new QBCustomerRetContactsRetAdditionalContactRef();
        }

        public void FromXML(string xml)
        {
            ListID = Utility.XMLExtract(xml, "ListID", false, false) ?? "";
            // Both timestamps go through safe_str_to_datetime with DateTime.MinValue, the same
            // value Clear assigns.
            TimeCreated = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "TimeCreated", false, false), DateTime.MinValue);
            TimeModified = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "TimeModified", false, false), DateTime.MinValue);
            EditSequence = Utility.XMLExtract(xml, "EditSequence", false, false) ?? "";
            Contact = Utility.XMLExtract(xml, "Contact", false, false) ?? "";
            Salutation = Utility.XMLExtract(xml, "Salutation", false, false) ?? "";
            FirstName = Utility.XMLExtract(xml, "FirstName", false, false) ?? "";
            MiddleName = Utility.XMLExtract(xml, "MiddleName", false, false) ?? "";
            LastName = Utility.XMLExtract(xml, "LastName", false, false) ?? "";
            JobTitle = Utility.XMLExtract(xml, "JobTitle", false, false) ?? "";
            // The AdditionalContactRef lookup result, or an empty string if it is null, is
            // searched again by the nested FromXML for ContactName and ContactValue.
            AdditionalContactRef.FromXML(Utility.XMLExtract(xml, "AdditionalContactRef", false, false) ?? "");
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                ListID = Utility2.XMLNodeExtract(node, "ListID");
                TimeCreated = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(node, "TimeCreated"), DateTime.MinValue);
                TimeModified = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(node, "TimeModified"), DateTime.MinValue);
                EditSequence = Utility2.XMLNodeExtract(node, "EditSequence");
                Contact = Utility2.XMLNodeExtract(node, "Contact");
                Salutation = Utility2.XMLNodeExtract(node, "Salutation");
                FirstName = Utility2.XMLNodeExtract(node, "FirstName");
                MiddleName = Utility2.XMLNodeExtract(node, "MiddleName");
                LastName = Utility2.XMLNodeExtract(node, "LastName");
                JobTitle = Utility2.XMLNodeExtract(node, "JobTitle");
                // Here node, not cusRefNode, is the parent, so the nested SelectSingleNode looks
                // for AdditionalContactRef under this contact's element; if none is found, the
                // nested fields are left unchanged.
                AdditionalContactRef.FromXMLNode(node, "AdditionalContactRef");
            }
        }
    }
}
