/*
 * Holds the six string fields of a deposited-batch-id reply and converts them to and from XML. The
 * constructor clears every field to an empty string. Serialize wraps each field in an element
 * named like the field inside a PutDepositedBatchIdReply element, and DeSerialize reads those same
 * element names back.
 */
using SlimCD;

namespace PelviRia
{
    //response
    public class PutDepositedBatchIdReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public PutDepositedBatchIdReply()
        {
            Clear();
        }
        // common functions
        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
        }
        public string Serialize()
        {
            return Utility.xml("PutDepositedBatchIdReply",
                Utility.xml("response", response, true) +
                Utility.xml("responsecode", responsecode, true) +
                Utility.xml("description", description, true) +
                Utility.xml("responseurl", responseurl, true) +
                Utility.xml("senddata", senddata, true) +
                Utility.xml("recvdata", recvdata, true),
                false);
        }
        public void DeSerialize(string xml)
        {
            // Each lookup uses the same lowercase element name that Serialize writes, so a
            // Serialize then DeSerialize round trip lines up field for field.
            response = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description = Utility.XMLExtract(xml, "description", false, false);
            responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
            senddata = Utility.XMLExtract(xml, "senddata", false, false);
            recvdata = Utility.XMLExtract(xml, "recvdata", false, false);
        }
    }
}
