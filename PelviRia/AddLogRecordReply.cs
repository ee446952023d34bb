/*
 * Holds the six string fields of a log-record reply and converts them to and from XML text through
 * SlimCD.Utility helpers. Serialize and DeSerialize use the same tag names, so a reply written by
 * one can be read back by the other.
 */
namespace PelviRia
{
    public class AddLogRecordReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        /// <summary>
        /// Clear runs at construction, so a new reply has every field set to an empty string rather
        /// than null before Serialize is called.
        /// </summary>
        public AddLogRecordReply()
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

        public string Serialize()
        {
            return
                SlimCD.Utility.xml("AddLogRecordReply",
                    SlimCD.Utility.xml("response", response, true) +
                    SlimCD.Utility.xml("responsecode", responsecode,true) +
                    SlimCD.Utility.xml("description", description,true) +
                    SlimCD.Utility.xml("responseurl", responseurl, true) +
                    SlimCD.Utility.xml("senddata", senddata, true) +
                    SlimCD.Utility.xml("recvdata", recvdata, true),
                    false);
        }

        /// <summary>
        /// Reads each inner tag directly from the given text without looking for the outer
        /// AddLogRecordReply element. A tag renamed in Serialize must be renamed here too, or this
        /// method will look for the wrong tag.
        /// </summary>
        public void DeSerialize(string xml)
        {
            response = SlimCD.Utility.XMLExtract(xml, "response", false, false);
            responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode", false, false);
            description = SlimCD.Utility.XMLExtract(xml, "description", false, false);
            responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl", false, false);
            senddata = SlimCD.Utility.XMLExtract(xml, "senddata", false, false);
            recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata", false, false);
        }
    }
}
