/*
 * Carries the reply to a deposits lookup, made of six text fields, a list of integer batch ids and
 * a list of DepositRecord entries, and converts it to and from a markup string with SlimCD.Utility
 * helpers. Serialize writes the text fields first and nests both lists inside a datablock element,
 * while DeSerialize overwrites every field and rebuilds both lists from the input.
 */
using System;
using System.Collections.Generic;

namespace PelviRia
{
    public class GetDepositsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        public List<Int32> batchids;
        public List<DepositRecord> deposits;

        public GetDepositsReply()
        {
            // The lists are created before Clear runs because Clear empties them and would throw
            // on a null list.
            batchids = new List<Int32>();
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
            batchids.Clear();
        }

        public string Serialize()
        {
            string batchidsout = "";
            foreach(Int32 x in batchids)
            {
                // Each id becomes its own int element, in list order, so batch ids 3 and 7 give
                // the fragment for 3 followed by the fragment for 7.
                batchidsout += SlimCD.Utility.xml("int", x.ToString(), true);
            }

            string depsout = "";
            foreach(DepositRecord d in deposits)
            {
                depsout += d.Serialize();
            }

            // These two calls pass false as the last argument, unlike the text fields below, and
            // their content is markup already built above.
            string datablock = SlimCD.Utility.xml("batchids", batchidsout, false)
                + SlimCD.Utility.xml("deposits", depsout, false);

            return SlimCD.Utility.xml("GetDepositsReply",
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

            // Emptying the lists first means a second DeSerialize call on the same object replaces
            // the earlier entries rather than adding to them.
            deposits.Clear();
            batchids.Clear();

            foreach (string x in SlimCD.Utility.XMLExtractMulti(
                SlimCD.Utility.XMLExtract(xml, "batchids", false, false), "int", false))
            {
                batchids.Add(SlimCD.Utility.XMLExtractI(x, "int"));
            }

            foreach (string x in SlimCD.Utility.XMLExtractMulti(
                SlimCD.Utility.XMLExtract(xml, "deposits", false, false), "DepositRecord", false))
            {
                // Each fragment gets its own new DepositRecord, which fills itself through its
                // Deserialize method.
                DepositRecord d = new DepositRecord();
                d.Deserialize(x);
                deposits.Add(d);
            }
        }
    }
}
