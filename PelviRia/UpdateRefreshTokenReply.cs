/*
 * Holds the status fields of a reply to a refresh-token update and turns them into XML and back.
 * All six fields are strings, which Clear empties; the constructor and Deserialize both call Clear
 * first. Serialize nests each field as an element under an UpdateRefreshTokenReply root, and
 * Deserialize pulls each one back by that element name. The sample below the class shows a reply
 * where response and responsecode both read OK and senddata and recvdata are absent.
 */
using TaldeTo;

namespace PelviRia
{
    public class UpdateRefreshTokenReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public UpdateRefreshTokenReply()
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
            return Utility.xml("UpdateRefreshTokenReply",
                    Utility.xml("response", response, true)
                  + Utility.xml("responsecode", responsecode, true)
                  + Utility.xml("description", description, true)
                  + Utility.xml("responseurl", responseurl, true)
                  + Utility.xml("senddata", senddata, true)
                  + Utility.xml("recvdata", recvdata, true)
                , false
            );
        }

        /// <summary>
        /// Clear runs first, so a reused object drops the previous reply before each field is read
        /// back by the element name Serialize writes.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            response     = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description  = Utility.XMLExtract(xml, "description", false, false);
            responseurl  = Utility.XMLExtract(xml, "responseurl", false, false);
            senddata     = Utility.XMLExtract(xml, "senddata", false, false);
            recvdata     = Utility.XMLExtract(xml, "recvdata", false, false);
        }
    } // public class UpdateRefreshTokenReply
} // TaldeTo_GL_AccountEntries

/*--------------[Sample UpdateRefreshTokenReply.xml]-------------------------
<UpdateRefreshTokenReply>
	<response>OK</response>
	<responsecode>OK</responsecode>
	<description />
	<responseurl />
</UpdateRefreshTokenReply>
----------------------------------------------------------------------------*/
