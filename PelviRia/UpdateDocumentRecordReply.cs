/*
 * Holds the text fields of a reply to a document record update and converts them to and from an
 * XML element named UpdateDocumentRecordReply. The constructor and Deserialize both start from
 * Clear, which empties every field.
 */
using SlimCD;

namespace PelviRia
{
    public class UpdateDocumentRecordReply
    {
        public string response = "";
        public string responsecode = "";
        public string description = "";
        public string responseurl = "";
        public string senddata = "";
        public string recvdata = "";

        public UpdateDocumentRecordReply()
        {
            Clear();
        }

        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
        }

        /// <summary>
        /// Writes senddata and recvdata as empty elements regardless of their values, so a
        /// Serialize then Deserialize round trip leaves them empty even though Deserialize reads
        /// them.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("UpdateDocumentRecordReply", Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") +
                Utility.xml("recvdata", ""));
        }

        public void Deserialize(string xml)
        {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            senddata = Utility.XMLExtract(xml, "senddata");
            recvdata = Utility.XMLExtract(xml, "recvdata");
        }
    }
}
