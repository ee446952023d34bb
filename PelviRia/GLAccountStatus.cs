/*
 * Holds the reply to a settled-batch status query and converts it to and from XML text with the
 * SlimCD.Utility helpers. BatchStatusItem extends a settled batch record with a status string.
 * GetSettledBatchStatusReply holds a list of these items plus the call's outcome fields. The
 * reply's Serialize joins each item's Serialize output under batches inside datablock. Its
 * DeSerialize rebuilds the list by extracting each batch fragment and handing it to a new item.
 * Both classes reset to empty strings and an empty list through Clear, which their constructors
 * call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;

namespace PelviRia
{
    #region Settled Batch Status

    public class BatchStatusItem : SlimCD.Reports.SettledBatchRecord
    {
        /// <summary>
        /// Empty after Clear and after copying from a settled batch record; only DeSerialize or a
        /// caller fills it.
        /// </summary>
        public string status;

        public BatchStatusItem()
        {
            Clear();
        }

        /// <summary>
        /// Copies the six record fields one by one after Clear, so status stays empty until it is
        /// set separately.
        /// </summary>
        public BatchStatusItem(SlimCD.Reports.SettledBatchRecord settledbatch)
        {
            Clear();
            id = settledbatch.id;
            batchdate = settledbatch.batchdate;
            merchantid = settledbatch.merchantid;
            batchnumber = settledbatch.batchnumber;
            recordcount = settledbatch.recordcount;
            amount = settledbatch.amount;
        }

        /// <summary>
        /// Declared with new, so it hides the base Clear rather than overriding it: a call through
        /// a SettledBatchRecord-typed reference resets only the base fields and leaves status
        /// unchanged.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            status = "";
        }
        /// <summary>
        /// Written under the tag "batch". GetSettledBatchStatusReply.DeSerialize reads both "batch"
        /// and "BatchStatusItem" elements, so Serialize and DeSerialize round-trip the
        /// list.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("batch",
                SlimCD.Utility.xml("id", id) +
                SlimCD.Utility.xml("batchdate", batchdate) +
                SlimCD.Utility.xml("merchantid", merchantid) +
                SlimCD.Utility.xml("batchnumber", batchnumber) +
                SlimCD.Utility.xml("recordcount", recordcount) +
                SlimCD.Utility.xml("amount", amount) +
                SlimCD.Utility.xml("status", status)
            );
        }

        /// <summary>
        /// Assigns every field from its tag, so no Clear is needed first.
        /// </summary>
        public void DeSerialize(string xml)
        {
            id = SlimCD.Utility.XMLExtract(xml, "id");
            batchdate = SlimCD.Utility.XMLExtract(xml, "batchdate");
            merchantid = SlimCD.Utility.XMLExtract(xml, "merchantid");
            batchnumber = SlimCD.Utility.XMLExtract(xml, "batchnumber");
            recordcount = SlimCD.Utility.XMLExtract(xml, "recordcount");
            amount = SlimCD.Utility.XMLExtract(xml, "amount");
            status = SlimCD.Utility.XMLExtract(xml, "status");
        }
    }

    public class GetSettledBatchStatusReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public List<BatchStatusItem> batches;
        /// <summary>
        /// The list is created before Clear because Clear empties it; reversing these two lines
        /// would dereference a null list.
        /// </summary>
        public GetSettledBatchStatusReply()
        {
            batches = new List<BatchStatusItem>();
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
            batches.Clear();
        }
        public string Serialize()
        {
            string batchesXml = "";
            foreach (BatchStatusItem item in batches) batchesXml = batchesXml + item.Serialize();
            string b = SlimCD.Utility.xml("batches", batchesXml, false);

            return SlimCD.Utility.xml("GetSettledBatchStatusReply",
                SlimCD.Utility.xml("response", response) +
                SlimCD.Utility.xml("responsecode", responsecode) +
                SlimCD.Utility.xml("description", description) +
                SlimCD.Utility.xml("responseurl", responseurl) +
                SlimCD.Utility.xml("senddata", senddata) +
                SlimCD.Utility.xml("recvdata", recvdata) +
                SlimCD.Utility.xml("datablock", b, false)
            , false);
        }

        public void DeSerialize(string xml)
        {
            response = SlimCD.Utility.XMLExtract(xml, "response");
            responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode");
            description = SlimCD.Utility.XMLExtract(xml, "description");
            responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl");
            senddata = SlimCD.Utility.XMLExtract(xml, "senddata");
            recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata");
            // Emptied first so that a repeated DeSerialize replaces the list instead of appending
            // to it.
            batches.Clear();
            // Elements tagged BatchStatusItem are collected before those tagged batch, so a reply
            // holding both kinds keeps all of them, grouped in that tag order.
            foreach (string tag in new string[] { "BatchStatusItem", "batch" })
            foreach (string dataitem in SlimCD.Utility.XMLExtractMulti(xml, tag))
            {
                BatchStatusItem item = new BatchStatusItem();
                item.DeSerialize(dataitem);
                batches.Add(item);
            }
        }
    }

    #endregion

    class Help
    {
        public Help()
        {
        }
    }

}
