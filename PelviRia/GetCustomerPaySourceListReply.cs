/*
 * Holds a reply made of status strings and a list of CustomerPaySourceData, and converts it to and
 * from tag-based text through the Utility helpers. PaySourceRecords is created once in the
 * constructor and emptied in place by Clear. Deserialize clears first, so a second call replaces
 * the records instead of appending to them.
 */
using System.Collections.Generic;
using System.Web;
using SlimCD;

namespace PelviRia
{
    public class GetCustomerPaySourceListReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public List<CustomerPaySourceData> PaySourceRecords ;

        public GetCustomerPaySourceListReply()
        {
            PaySourceRecords = new List<CustomerPaySourceData>();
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

            PaySourceRecords.Clear();
        }

        /// <summary>
        /// Nests the serialized records in PaySourceRecords, places that inside datablock after the
        /// status fields, and wraps the whole reply in a GetPaySourceRecordListReply root.
        /// </summary>
        public string Serialize()
        {
            string x = "";
            foreach (CustomerPaySourceData s in PaySourceRecords)
            {
                x += s.Serialize();
            }
            string payload = Utility.xml("PaySourceRecords", x, false);


            string xml = "";
            xml += Utility.xml("response", this.response, true );
            xml += Utility.xml("responsecode", this.responsecode, true );
            xml += Utility.xml("description", this.description, true );
            xml += Utility.xml("responseurl", this.responseurl, true );
            // These two elements are written empty no matter what the fields contain.
            xml += Utility.xml("senddata", "", true ) ;
            xml += Utility.xml("recvdata", "", true ) ;
            xml += Utility.xml("datablock", payload, false);

            return Utility.xml("GetPaySourceRecordListReply", xml, false);
        }

        /// <summary>
        /// Looks up each tag anywhere in the input rather than inside the root or datablock first.
        /// senddata and recvdata are left empty by Clear and never read.
        /// </summary>
        public void Deserialize(string xml)
        {
            this.Clear();

            this.response = Utility.XMLExtract(xml, "response", false, false);
            this.responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            this.description = Utility.XMLExtract(xml, "description", false, false);
            this.responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
           

            string payload = Utility.XMLExtract(xml, "PaySourceRecords", false, false);

            // Every CustomerPaySourceData element found in the payload becomes one new record.
            List<string> str_list = Utility.XMLExtractMulti(payload, "CustomerPaySourceData", false);

            foreach (string s in str_list)
            {
                CustomerPaySourceData x = new CustomerPaySourceData();
                x.Deserialize(s);
                this.PaySourceRecords.Add(x);
            }

        }

    }
}
