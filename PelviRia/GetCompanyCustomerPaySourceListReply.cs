/*
 * Holds a reply made of status strings and a list of CompanyCustomerPaySourceData, and converts it
 * to and from tag-based text through the Utility helpers. The constructor creates the list once
 * and Clear empties it in place. Because Deserialize calls Clear first, it replaces any earlier
 * contents instead of adding to them.
 */
using System.Collections.Generic;
using System.Web;
using SlimCD;

namespace PelviRia
{
    public class GetCompanyCustomerPaySourceListReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public List<CompanyCustomerPaySourceData> CompanyCustomerPaySourceRecords;

        public GetCompanyCustomerPaySourceListReply()
        {
            CompanyCustomerPaySourceRecords = new List<CompanyCustomerPaySourceData>();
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

            CompanyCustomerPaySourceRecords.Clear();
        }

        /// <summary>
        /// Serializes the records first and wraps them as CompanyCustomerPaySourceRecords inside a
        /// datablock element. The status fields come before the datablock, and everything goes
        /// under a GetCompanyCustomerPaySourceRecordListReply root.
        /// </summary>
        public string Serialize()
        {
            string x = "";
            foreach (CompanyCustomerPaySourceData s in CompanyCustomerPaySourceRecords)
            {
                x += s.Serialize();
            }
            string payload = Utility.xml("CompanyCustomerPaySourceRecords", x, false);


            string xml = "";
            xml += Utility.xml("response", this.response, true );
            xml += Utility.xml("responsecode", this.responsecode, true );
            xml += Utility.xml("description", this.description, true );
            xml += Utility.xml("responseurl", this.responseurl, true );
            // senddata and recvdata are always written empty, whatever the fields hold.
            xml += Utility.xml("senddata", "", true ) ;
            xml += Utility.xml("recvdata", "", true ) ;
            xml += Utility.xml("datablock", payload, false);

            return Utility.xml("GetCompanyCustomerPaySourceRecordListReply", xml, false);
        }

        /// <summary>
        /// Reads fields by tag name anywhere in xml, without first extracting the root or the
        /// datablock. senddata and recvdata are not read back, so they stay empty after Clear.
        /// </summary>
        public void Deserialize(string xml)
        {
            this.Clear();

            this.response = Utility.XMLExtract(xml, "response", false, false);
            this.responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            this.description = Utility.XMLExtract(xml, "description", false, false);
            this.responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
           

            string payload = Utility.XMLExtract(xml, "CompanyCustomerPaySourceRecords", false, false);

            // Each CompanyCustomerPaySourceData element becomes one new record added to the
            // cleared list.
            List<string> str_list = Utility.XMLExtractMulti(payload, "CompanyCustomerPaySourceData", false);

            foreach (string s in str_list)
            {
                CompanyCustomerPaySourceData x = new CompanyCustomerPaySourceData();
                x.Deserialize(s);
                this.CompanyCustomerPaySourceRecords.Add(x);
            }

        }

    }
}
