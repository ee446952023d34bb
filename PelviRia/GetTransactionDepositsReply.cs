/*
 * Carries the reply to a per-transaction deposits lookup, made of six text fields, a list of
 * integer gate ids and a list of DepositRecord entries. The constructor allocates the lists and
 * then calls Clear to set each text field to an empty string. Serialize emits the text fields
 * followed by a datablock holding the gateids and deposits sections. DeSerialize reads those
 * fields and sections back and discards whatever the object held before.
 */
using System;
using System.Collections.Generic;

namespace PelviRia
{
    public class GetTransactionDepositsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        public List<Int32> gateids;
        public List<DepositRecord> deposits;

        public GetTransactionDepositsReply()
        {
            // Allocation has to come first, since Clear calls Clear on both lists.
            gateids = new List<Int32>();
            deposits = new List<DepositRecord>();
            this.Clear();
        }

        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            deposits.Clear();
            gateids.Clear();
        }

        public string Serialize()
        {
            string idsstring = "";
            foreach (Int32 x in gateids)
            {
                // Each gate id becomes its own int element, and an empty list leaves idsstring as
                // an empty string, which is then passed as the gateids content.
                idsstring += SlimCD.Utility.xml("int", x.ToString(), true);
            }

            string depsout = "";
            foreach (DepositRecord d in deposits)
            {
                // Each record supplies its own serialized fragment, appended in list order.
                depsout += d.Serialize();
            }

            string datablock = SlimCD.Utility.xml("gateids", idsstring, false)
                + SlimCD.Utility.xml("deposits", depsout, false);

            return SlimCD.Utility.xml("GetTransactionDepositsReply",
                SlimCD.Utility.xml("response", response, true)
                + SlimCD.Utility.xml("responsecode", responsecode, true)
                + SlimCD.Utility.xml("description", description, true)
                + SlimCD.Utility.xml("responseurl", responseurl, true)
                + SlimCD.Utility.xml("senddata", senddata, true)
                + SlimCD.Utility.xml("recvdata", recvdata, true)
                + SlimCD.Utility.xml("datablock", datablock, false)
            , false);
        }

        public void DeSerialize(string xml)
        {
            response = SlimCD.Utility.XMLExtract(xml, "response", false, false);
            responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode", false, false);
            description = SlimCD.Utility.XMLExtract(xml, "description", false, false);
            responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl", false, false);
            senddata = SlimCD.Utility.XMLExtract(xml, "senddata", false, false);
            recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata", false, false);

            deposits.Clear();
            gateids.Clear();

            foreach (string x in SlimCD.Utility.XMLExtractMulti(
                SlimCD.Utility.XMLExtract(xml, "gateids", false, false), "int", false))
            {
                // Every int fragment from the gateids section is converted with XMLExtractI and
                // appended in the order XMLExtractMulti returns them.
                gateids.Add(SlimCD.Utility.XMLExtractI(x, "int"));
            }

            foreach (string x in SlimCD.Utility.XMLExtractMulti(
                SlimCD.Utility.XMLExtract(xml, "deposits", false, false), "DepositRecord", false))
            {
                // A new DepositRecord for each fragment keeps the entries independent of one
                // another.
                DepositRecord d = new DepositRecord();
                d.Deserialize(x);
                deposits.Add(d);
            }
        }
    }
}
