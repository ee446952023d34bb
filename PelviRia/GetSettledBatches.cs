/*
 * Calls two remote service endpoints by HTTP POST and turns each answer into a typed reply object.
 * Every method takes the same path. It builds the URL from a suffix constant through the parent
 * GLAccounts and turns the request into parameters with AsParams. After posting, it either copies
 * the transport's failure fields into the reply or deserializes the received body. URLs, proxy and
 * debug settings live on the GLAccounts parent, so instances built on the same parent share them.
 * The async variants differ only in awaiting HttpPostAsync.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using System.Net;

namespace PelviRia
{
    #region GetSettledBatches

    public class GetSettledBatches
    {
        public const string GetJournalEntrySubtotalsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetJournalEntrySubtotals";
        public const string GetSettledBatchStatusSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetSettledBatchStatus";


        public GetSettledBatches()
        {
            // Parent is always null at this point in a new instance, so this line always creates a
            // GLAccounts owned by this object alone.
            if (Parent == null) Parent = new GLAccounts();
        }

        public GetSettledBatches(GLAccounts parent)
        {
            // A null argument falls back to a new GLAccounts, because the request methods call
            // Parent.BuildQBServicesURL without a null check.
            Parent = (parent != null) ? parent : new GLAccounts();
        }

        /// <summary>
        /// Parent is not assigned directly; the first property setter creates it, so all three URLs
        /// end up on a new GLAccounts.
        /// </summary>
        public GetSettledBatches(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }

        public GLAccounts Parent;

        /// <summary>
        /// Each of these properties forwards to Parent and creates a GLAccounts first if Parent is
        /// null. Values set here are therefore stored on the parent and seen by every object
        /// sharing it.
        /// </summary>
        public string transURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.transURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.transURL = value; } }
        public string statsURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.statsURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.statsURL = value; } }
        public string qbServicesURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.qbServicesURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.qbServicesURL = value; } }
        public IWebProxy Proxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.Proxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.Proxy = value; } }
        public bool UsePreconfigProxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.UsePreconfigProxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.UsePreconfigProxy = value; } }
        public bool debug { get { if (Parent == null) Parent = new GLAccounts(); return Parent.debug; } set { if (Parent == null) Parent = new GLAccounts(); Parent.debug = value; } }


        /// <summary>
        /// On a non-success answer the reply carries only the transport's failure fields and an
        /// empty subtotal list, so callers check reply.response before using the data.
        /// </summary>
        public GetJournalEntrySubtotalsReply GetJournalEntrySubtotals(GetJournalEntrySubtotalsRequest request, int timeout = 0)
        {
            GetJournalEntrySubtotalsReply reply = new GetJournalEntrySubtotalsReply();
            string url = Parent.BuildQBServicesURL(GetJournalEntrySubtotalsSuffix);
            string aparams = request.AsParams();

            var hpr = SlimCD.Utility.HttpPost(url, aparams, timeout, Proxy, UsePreconfigProxy, false);
            // Trim and ToUpper make the test ignore case and padding, so " success " counts as
            // success; any other text, including an empty string, takes the failure branch.
            if (hpr.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = hpr.response;
                reply.responsecode = hpr.responsecode;
                reply.description = hpr.description;
                reply.responseurl = hpr.responseurl;
            }
            else
            {
                // On success every reply field, response included, comes from the parsed body
                // rather than from hpr.
                reply.DeSerialize(hpr.recvdata);
            }
            // Runs after DeSerialize so the raw sent and received text replaces any senddata or
            // recvdata parsed from the body; with debug off those fields keep whatever DeSerialize
            // left.
            if (debug)
            {
                reply.senddata = hpr.senddata;
                reply.recvdata = hpr.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Same steps as GetJournalEntrySubtotals; the URL and parameter building run before the
        /// first await, and only the POST is awaited.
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
        /// Same flow as the subtotal call, but it posts to the batch-status suffix and fills a
        /// GetSettledBatchStatusReply, whose batches list stays empty on failure.
        /// </summary>
        public GetSettledBatchStatusReply GetSettledBatchStatus(GetSettledBatchStatusRequest request, int timeout = 0)
        {
            GetSettledBatchStatusReply reply = new GetSettledBatchStatusReply();
            string url = Parent.BuildQBServicesURL(GetSettledBatchStatusSuffix);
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

        /// <summary>
        /// Async form of GetSettledBatchStatus with the same success test and debug handling.
        /// </summary>
        public async Task<GetSettledBatchStatusReply> GetSettledBatchStatusAsync(GetSettledBatchStatusRequest request, int timeout = 0)
        {
            GetSettledBatchStatusReply reply = new GetSettledBatchStatusReply();
            string url = Parent.BuildQBServicesURL(GetSettledBatchStatusSuffix);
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


    #endregion


}
