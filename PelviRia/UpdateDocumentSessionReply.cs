/*
 * Carries the text fields of a reply to a document session update and writes or reads them as an
 * UpdateDocumentSessionReply XML element. Clear empties every field and runs first in both the
 * constructor and Deserialize.
 */
using SlimCD;

namespace PelviRia
{
    public class UpdateDocumentSessionReply
    {
        public string response = "";
        public string responsecode = "";
        public string description = "";
        public string responseurl = "";
        public string senddata = "";
        public string recvdata = "";


        public UpdateDocumentSessionReply()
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
        /// senddata and recvdata always go out as empty elements, so passing this output to
        /// Deserialize gives empty values for them, although Deserialize does extract both.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("UpdateDocumentSessionReply", Utility.xml("response", response) +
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
