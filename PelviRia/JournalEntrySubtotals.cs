/*
 * Fetches journal entry subtotals from two service endpoints and models the reply as a list of
 * debit and credit subtotal items. JournalEntrySubtotals repeats the request pattern of
 * GetSettledBatches: a URL from a suffix via the GLAccounts parent, a POST of the request's
 * parameters, then either the failure fields or a deserialized body. Raw traffic is copied into
 * the reply in debug mode. GetJournalEntrySubtotalsReply holds the outcome fields and the items,
 * and each JournalEntrySubtotalItem writes and reads its own XML, nesting the serialized form of
 * its two GLAccountRef objects. LineItemDetails is a separate memo-and-amount holder.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using System.Threading.Tasks;
using System.Net;

namespace PelviRia
{
    #region JournalEntrySubtotals

    public class JournalEntrySubtotals
    {
        public const string GetJournalEntrySubtotalsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetJournalEntrySubtotals";
        /// <summary>
        /// Used only by the two Check methods, which take the same request type and return the same
        /// reply type as the plain subtotal calls.
        /// </summary>
        public const string GetJournalEntryCheckSubtotalsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetJournalEntryCheckSubtotals";


        public JournalEntrySubtotals()
        {
            // Parent is still null here, so each instance built this way gets its own GLAccounts.
            if (Parent == null) Parent = new GLAccounts();
        }

        public JournalEntrySubtotals(GLAccounts parent)
        {
            // Substitutes a new GLAccounts for null, since the request methods dereference Parent
            // without a check.
            Parent = (parent != null) ? parent : new GLAccounts();
        }

        /// <summary>
        /// Leaves Parent to the property setters; the first one creates a GLAccounts to hold all
        /// three URLs.
        /// </summary>
        public JournalEntrySubtotals(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }

        public GLAccounts Parent;

        /// <summary>
        /// These properties delegate to Parent and create it on first use, so the connection
        /// settings are stored once on the parent and shared with every object built on it.
        /// </summary>
        public string transURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.transURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.transURL = value; } }
        public string statsURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.statsURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.statsURL = value; } }
        public string qbServicesURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.qbServicesURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.qbServicesURL = value; } }
        public IWebProxy Proxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.Proxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.Proxy = value; } }
        public bool UsePreconfigProxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.UsePreconfigProxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.UsePreconfigProxy = value; } }
        public bool debug { get { if (Parent == null) Parent = new GLAccounts(); return Parent.debug; } set { if (Parent == null) Parent = new GLAccounts(); Parent.debug = value; } }


        /// <summary>
        /// On a non-success answer only response, responsecode, description and responseurl are
        /// filled and subtotals stays empty; on success the whole reply is parsed from the body.
        /// </summary>
        public GetJournalEntrySubtotalsReply GetJournalEntrySubtotals(GetJournalEntrySubtotalsRequest request, int timeout = 0)
        {
            GetJournalEntrySubtotalsReply reply = new GetJournalEntrySubtotalsReply();
            string url = Parent.BuildQBServicesURL(GetJournalEntrySubtotalsSuffix);
            string aparams = request.AsParams();

            var hpr = SlimCD.Utility.HttpPost(url, aparams, timeout, Proxy, UsePreconfigProxy, false);
            // The test tolerates case and padding, so " Success" passes, while an empty or any
            // other value is treated as failure.
            if (hpr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hpr.response;
                reply.responsecode = hpr.responsecode;
                reply.description = hpr.description;
                reply.responseurl = hpr.responseurl;
            }
            else
            {
                reply.DeSerialize(hpr.recvdata);
            }
            // Placed after DeSerialize so the raw traffic overwrites any senddata or recvdata
            // values read from the body.
            if (debug)
            {
                reply.senddata = hpr.senddata;
                reply.recvdata = hpr.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Async form of GetJournalEntrySubtotals; everything before the awaited POST runs
        /// synchronously on the caller's thread.
        /// </summary>
        public async Task<GetJournalEntrySubtotalsReply> GetJournalEntrySubtotalsAsync(GetJournalEntrySubtotalsRequest request, int timeout = 0)
        {
            GetJournalEntrySubtotalsReply reply = new GetJournalEntrySubtotalsReply();
            string url = Parent.BuildQBServicesURL(GetJournalEntrySubtotalsSuffix);
            string aparams = request.AsParams();

            var hpr = await SlimCD.Utility.HttpPostAsync(url, aparams, timeout, Proxy, UsePreconfigProxy, false);
            if (hpr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hpr.response;
                reply.responsecode = hpr.responsecode;
                reply.description = hpr.description;
                reply.responseurl = hpr.responseurl;
            }
            else
            {
                reply.DeSerialize(hpr.recvdata);
            }
            if (debug)
            {
                reply.senddata = hpr.senddata;
                reply.recvdata = hpr.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Differs from GetJournalEntrySubtotals only in the endpoint suffix; the answer is parsed
        /// into the same reply and item types.
        /// </summary>
        public GetJournalEntrySubtotalsReply GetJournalEntryCheckSubtotals(GetJournalEntrySubtotalsRequest request, int timeout = 0)
        {
            GetJournalEntrySubtotalsReply reply = new GetJournalEntrySubtotalsReply();
            string url = Parent.BuildQBServicesURL(GetJournalEntryCheckSubtotalsSuffix);
            string aparams = request.AsParams();

            var hpr = SlimCD.Utility.HttpPost(url, aparams, timeout, Proxy, UsePreconfigProxy, false);
            if (hpr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hpr.response;
                reply.responsecode = hpr.responsecode;
                reply.description = hpr.description;
                reply.responseurl = hpr.responseurl;
            }
            else
            {
                reply.DeSerialize(hpr.recvdata);
            }
            if (debug)
            {
                reply.senddata = hpr.senddata;
                reply.recvdata = hpr.recvdata;
            }
            return reply;
        }

        public async Task<GetJournalEntrySubtotalsReply> GetJournalEntryCheckSubtotalsAsync(GetJournalEntrySubtotalsRequest request, int timeout = 0)
        {
            GetJournalEntrySubtotalsReply reply = new GetJournalEntrySubtotalsReply();
            string url = Parent.BuildQBServicesURL(GetJournalEntryCheckSubtotalsSuffix);
            string aparams = request.AsParams();

            var hpr = await SlimCD.Utility.HttpPostAsync(url, aparams, timeout, Proxy, UsePreconfigProxy, false);
            if (hpr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hpr.response;
                reply.responsecode = hpr.responsecode;
                reply.description = hpr.description;
                reply.responseurl = hpr.responseurl;
            }
            else
            {
                reply.DeSerialize(hpr.recvdata);
            }
            if (debug)
            {
                reply.senddata = hpr.senddata;
                reply.recvdata = hpr.recvdata;
            }
            return reply;
        }

    }

    /// <summary>
    /// Each individual subtotal is one "entry" for the specified batch
    /// </summary>
    public class JournalEntrySubtotalItem
    {
        /// <summary>
        /// Plain text, written and read under the BatchID tag without conversion.
        /// </summary>
        public string BatchID;
        public GLAccountRef DebitAccount;
        public GLAccountRef CreditAccount;
        public string Description;
        /// <summary>
        /// Written with the format 0.00, so 12.5 becomes 12.50 and 3 becomes 3.00; the decimal
        /// separator comes from the current culture.
        /// </summary>
        public double Amount;
        /// <summary>
        /// Set to DateTime.Now by Clear, so a freshly built or cleared item carries the current
        /// time rather than an empty date.
        /// </summary>
        public DateTime Date;
        public string Reference;


        /// <summary>
        /// The two account objects are created before Clear because Clear calls their own Clear
        /// methods.
        /// </summary>
        public JournalEntrySubtotalItem()
        {
            DebitAccount = new GLAccountRef();
            CreditAccount = new GLAccountRef();
            Clear();
        }

        public void Clear()
        {
            BatchID = "";
            DebitAccount.Clear();
            CreditAccount.Clear();
            Description = "";
            Amount = 0;
            Date = DateTime.Now;
            Reference = "";
        }

        /// <summary>
        /// Each account is serialized by GLAccountRef and nested as XML. Date is written month
        /// first as MM/dd/yyyy, dropping the time of day, and the slash in that format is replaced
        /// by the current culture's date separator.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("subtotal",
                SlimCD.Utility.xml("BatchID", BatchID) +
                SlimCD.Utility.xml("DebitAccount", DebitAccount.Serialize(), false) +
                SlimCD.Utility.xml("CreditAccount", CreditAccount.Serialize(), false) +
                SlimCD.Utility.xml("Description", Description) +
                SlimCD.Utility.xml("Amount", Amount.ToString("0.00")) +
                SlimCD.Utility.xml("Date", Date.ToString("MM/dd/yyyy")) +
                SlimCD.Utility.xml("Reference", Reference)
            , false);
        }

        public void DeSerialize(string xml)
        {
            BatchID = SlimCD.Utility.XMLExtract(xml, "BatchID");
            // Each account receives the extracted contents of its own tag and parses them with
            // GLAccountRef.Deserialize.
            DebitAccount.Deserialize(SlimCD.Utility.XMLExtract(xml, "DebitAccount"));
            CreditAccount.Deserialize(SlimCD.Utility.XMLExtract(xml, "CreditAccount"));
            Description = SlimCD.Utility.XMLExtract(xml, "Description");
            // Parsed with 0.00 passed as the default value, the same zero that Clear assigns.
            Amount = SlimCD.Utility.safe_str_to_double(SlimCD.Utility.XMLExtract(xml, "Amount"), 0.00, 2);
            // The default passed is DateTime.Now, the same value Clear assigns.
            Date = SlimCD.Utility.safe_str_to_datetime(SlimCD.Utility.XMLExtract(xml, "Date"), DateTime.Now);
            Reference = SlimCD.Utility.XMLExtract(xml, "Reference");
        }

    }

    public class GetJournalEntrySubtotalsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        public List<JournalEntrySubtotalItem> subtotals;
        /// <summary>
        /// Created before Clear, which empties it, so the order of these two lines matters.
        /// </summary>
        public GetJournalEntrySubtotalsReply()
        {
            subtotals = new List<JournalEntrySubtotalItem>();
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
            subtotals.Clear();
        }

        /// <summary>
        /// Items are concatenated in list order and nested as subtotals inside datablock within the
        /// GetJournalEntrySubtotalsReply element.
        /// </summary>
        public string Serialize()
        {
            string subtotalsXml = "";
            foreach (JournalEntrySubtotalItem item in subtotals) subtotalsXml = subtotalsXml + item.Serialize();
            string b = SlimCD.Utility.xml("subtotals", subtotalsXml, false);

            return SlimCD.Utility.xml("GetJournalEntrySubtotalsReply",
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
            // Cleared first so that a second DeSerialize replaces the list rather than appending
            // to it.
            subtotals.Clear();
            // Only elements tagged JournalEntrySubtotalItem become items, and each fragment is
            // parsed by a new JournalEntrySubtotalItem.
            foreach (string dataitem in SlimCD.Utility.XMLExtractMulti(xml, "JournalEntrySubtotalItem"))
            {
                JournalEntrySubtotalItem item = new JournalEntrySubtotalItem();
                item.DeSerialize(dataitem);
                subtotals.Add(item);
            }
        }
    }

    #endregion

    #region LineItemDetails


    public class LineItemDetails
    {
        public string Memo;
        public double Amount = 0;


        public LineItemDetails(double amount = 0, string memo = "")
        {
            // Clear runs before the arguments are stored, so the passed memo and amount are kept;
            // both parameter defaults match the values Clear sets.
            Clear();
            Memo = memo;
            Amount = amount;
        }

        public void Clear()
        {
            Memo = "";
            Amount = 0;
        }
    }

    #endregion


}
