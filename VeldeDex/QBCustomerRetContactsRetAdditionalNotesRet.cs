/*
 * Holds one note entry, made of an integer ID, a date and its text. Clear resets it, and two
 * readers fill it, one from a raw XML string and one from a child of a parsed node.
 */
using System;
using System.Xml;
using TaldeTo;

namespace VeldeDex
{
    public class QBCustomerRetContactsRetAdditionalNotesRet
    {
        public int NoteID { get; set; }							    //  (INTTYPE) [required], (Min=-2147483648, Max=2147483647)
        public DateTime Date { get; set; }						    //  (DATETYPE) [required]
        public string Note { get; set; }						    //  (STRTYPE) [required], [max length = 4095]

        public void Clear()
        {
            NoteID = 0;
            Date = DateTime.MinValue;
            Note = "";
        }

        public void FromXML(string xml)
        {
            // The ID is read through XMLExtractI. The date goes through safe_str_to_datetime with
            // DateTime.MinValue, the value Clear uses.
            NoteID = Utility.XMLExtractI(xml, "NoteID");
            Date = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "Date", false, false), DateTime.MinValue);
            Note = Utility.XMLExtract(xml, "Note", false, false) ?? "";
        }

        public void FromXMLNode(XmlNode cusRefNode, string blockname)
        {
            // If the block is missing, NoteID, Date and Note all stay as they were.
            XmlNode node = cusRefNode.SelectSingleNode(blockname);
            if (node != null)
            {
                NoteID = Utility2.XMLNodeExtractI(node, "NoteID");
                Date = Utility.safe_str_to_datetime(Utility2.XMLNodeExtract(node, "Date"), DateTime.MinValue);
                Note = Utility2.XMLNodeExtract(node, "Note");
            }
        }
    }
}
