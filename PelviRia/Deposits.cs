/*
 * Sends deposit requests to a set of web service endpoints and renders deposit records as HTML.
 * Every operation method takes the same path: build the endpoint URL from Parent and one of the
 * path constants, turn the request into form parameters with AsParams, and post them through the
 * shared HTTP helper, either blocking or awaited. It then either copies the helper's failure
 * fields into the reply or deserializes the received data into it. Connection settings (URLs,
 * proxy, preconfigured-proxy flag and debug flag) live on the Parent object, so instances built
 * over the same parent share them. The HTML builders make no network calls and only read
 * DepositRecord lists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;

namespace PelviRia
{
    public class Deposits
    {
        /// <summary>
        /// Holds every connection setting this class reads. The properties below create a default
        /// one on demand. Passing the same object to several instances makes them share URLs, proxy
        /// and debug settings, because the reference is stored and not copied.
        /// </summary>
        public GLAccounts Parent;
        /// <summary>
        /// Each endpoint path is passed to Parent.BuildQBServicesURL to form the full URL for one
        /// sync/async method pair. PutDepositedTransactionList has its own path, although it reuses
        /// the PutDepositedTransactionReply type.
        /// </summary>
        internal const string GetDepositsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetDeposits";
        internal const string PutDepositedBatchIdSuffix = "/wsqbservices/wsSlimCDQB.asmx/PutDepositedBatchId";
        internal const string DeleteDepositedBatchIdSuffix = "/wsqbservices/wsSlimCDQB.asmx/DeleteDepositedBatchId";
        internal const string GetTransactionDepositsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetTransactionDeposits";
        internal const string PutDepositedTransactionSuffix = "/wsqbservices/wsSlimCDQB.asmx/PutDepositedTransaction";
        internal const string PutDepositedTransactionListSuffix = "/wsqbservices/wsSlimCDQB.asmx/PutDepositedTransactionList";
        internal const string DeleteDepositedTransactionSuffix = "/wsqbservices/wsSlimCDQB.asmx/DeleteDepositedTransaction";
        internal const string UpdateDepositedGateIdListSuffix = "/wsqbservices/wsSlimCDQB.asmx/UpdateDepositedGateIdList";
        /// <summary>
        /// Gives a parameterless instance its own default parent, so the operation methods can call
        /// Parent.BuildQBServicesURL straight after construction.
        /// </summary>
        public Deposits()
        {
            if (Parent == null)
                Parent = new GLAccounts();
        }
        /// <summary>
        /// A null argument is replaced with a default parent, so Parent is set after construction.
        /// A non-null argument is kept by reference, so a later change made through either this
        /// instance or the caller's object is seen by both.
        /// </summary>
        public Deposits(GLAccounts parent)
        {
            Parent = parent != null ? parent : new GLAccounts();
        }
        /// <summary>
        /// Parent is not assigned here. The first property setter creates a default parent, and the
        /// next two setters write into that same object, so all three URLs end up on one parent.
        /// </summary>
        public Deposits(string TransURL,
                        string StatsURL,
                        string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }
        #region Parent Defaults
        /// <summary>
        /// Every property in this region forwards to Parent and first creates a default parent if
        /// none is set. Reads and writes therefore never meet a null Parent, and none of these
        /// properties keeps a value of its own.
        /// </summary>
        public string transURL
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.transURL;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.transURL = value;
            }
        }
        /// <summary>
        /// Kept on the parent alongside the other URLs. No method in this class reads it; the
        /// operation methods only build URLs through BuildQBServicesURL.
        /// </summary>
        public string statsURL
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.statsURL;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.statsURL = value;
            }
        }
        /// <summary>
        /// Stored on the parent and not read directly here. The operation methods get their URLs
        /// from Parent.BuildQBServicesURL instead.
        /// </summary>
        public string qbServicesURL
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.qbServicesURL;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.qbServicesURL = value;
            }
        }
        /// <summary>
        /// Read on every operation call and handed to the HTTP helper together with
        /// UsePreconfigProxy. Changing it affects the next call made through any instance that
        /// shares this parent.
        /// </summary>
        public IWebProxy Proxy
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.Proxy;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.Proxy = value;
            }
        }
        /// <summary>
        /// Forwarded to the HTTP helper as its last argument on every call, beside Proxy. What it
        /// selects is decided by that helper.
        /// </summary>
        public bool UsePreconfigProxy
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.UsePreconfigProxy;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.UsePreconfigProxy = value;
            }
        }
        /// <summary>
        /// When true, each operation method copies the raw sent and received data into its reply.
        /// The async methods read it after the await, so a change made while a call is in flight
        /// applies to that call's reply.
        /// </summary>
        public bool debug
        {
            get
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                return Parent.debug;
            }
            set
            {
                if (Parent == null)
                    Parent = new GLAccounts();
                Parent.debug = value;
            }
        }
        #endregion Parent Defaults
        
        /// <summary>
        /// Blocking call that posts the request and builds the reply. If the helper's response is
        /// anything other than SUCCESS, the reply carries the helper's response, code, description
        /// and URL, and DeSerialize is skipped. Otherwise the reply is filled by DeSerialize from
        /// the received data.
        /// </summary>
        public GetDepositsReply GetDeposits(GetDepositsRequest request, int timeout = 0)
        {
            GetDepositsReply reply = new GetDepositsReply();
            // timeout is passed to the helper unchanged. The default of 0 is interpreted by the
            // helper, not by this class.
            string url = Parent.BuildQBServicesURL(GetDepositsSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            // The response is trimmed and upper-cased before the comparison, so " success " or
            // "Success" count as success, while an empty or any other text takes the failure
            // branch.
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                // Only the success path parses the body. On failure the received data is never
                // deserialized, so the reply's parsed fields keep whatever values its constructor
                // gave them.
                reply.DeSerialize(h.recvdata);
            }
            // Debug data is added on both success and failure, after the branch, so the raw
            // exchange can be inspected even when the call failed.
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Same steps as GetDeposits, but the post is awaited so the calling thread is not blocked.
        /// The reply-building code after the await matches the blocking version line for line, and
        /// the two should be changed together.
        /// </summary>
        public async Task<GetDepositsReply> GetDepositsAsync(GetDepositsRequest request, int timeout = 0)
        {
            GetDepositsReply reply = new GetDepositsReply();
            string url = Parent.BuildQBServicesURL(GetDepositsSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Blocking post to the PutDepositedBatchId endpoint. The reply is built the same way as in
        /// GetDeposits: failure fields come from the helper, and success fields come from
        /// DeSerialize.
        /// </summary>
        public PutDepositedBatchIdReply PutDepositedBatchId(PutDepositedBatchIdRequest request, int timeout = 0)
        {
            PutDepositedBatchIdReply reply = new PutDepositedBatchIdReply();
            string url = Parent.BuildQBServicesURL(PutDepositedBatchIdSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            // The same trimmed, case-insensitive SUCCESS test as the other operations, so every
            // reply type reports failure through the same four fields.
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of PutDepositedBatchId. Only the HTTP call differs, so a change to how the
        /// reply is filled must be made in both.
        /// </summary>
        public async Task<PutDepositedBatchIdReply> PutDepositedBatchIdAsync(PutDepositedBatchIdRequest request, int timeout = 0)
        {
            PutDepositedBatchIdReply reply = new PutDepositedBatchIdReply();
            string url = Parent.BuildQBServicesURL(PutDepositedBatchIdSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Blocking post to the DeleteDepositedBatchId endpoint, using the same request-to-reply
        /// steps as every other operation in this class.
        /// </summary>
        public DeleteDepositedBatchIdReply DeleteDepositedBatchId(DeleteDepositedBatchIdRequest request, int timeout = 0)
        {
            DeleteDepositedBatchIdReply reply = new DeleteDepositedBatchIdReply();
            string url = Parent.BuildQBServicesURL(DeleteDepositedBatchIdSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of DeleteDepositedBatchId. It builds the URL and parameters before the
        /// await, so they reflect the settings at call time, while debug is read after the post
        /// completes.
        /// </summary>
        public async Task<DeleteDepositedBatchIdReply> DeleteDepositedBatchIdAsync(DeleteDepositedBatchIdRequest request, int timeout = 0)
        {
            DeleteDepositedBatchIdReply reply = new DeleteDepositedBatchIdReply();
            string url = Parent.BuildQBServicesURL(DeleteDepositedBatchIdSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Blocking post to the GetTransactionDeposits endpoint. On success the reply's content
        /// comes entirely from GetTransactionDepositsReply.DeSerialize of the received data.
        /// </summary>
        public GetTransactionDepositsReply
            GetTransactionDeposits(GetTransactionDepositsRequest request, int timeout = 0)
        {
            GetTransactionDepositsReply reply = new GetTransactionDepositsReply();
            string url = Parent.BuildQBServicesURL(GetTransactionDepositsSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of GetTransactionDeposits with identical reply handling.
        /// </summary>
        public async Task<GetTransactionDepositsReply> 
            GetTransactionDepositsAsync(GetTransactionDepositsRequest request, int timeout = 0)
        {
            GetTransactionDepositsReply reply = new GetTransactionDepositsReply();
            string url = Parent.BuildQBServicesURL(GetTransactionDepositsSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Blocking post of a single deposited transaction. The reply type is shared with
        /// PutDepositedTransactionList, so one DeSerialize serves both endpoints.
        /// </summary>
        public PutDepositedTransactionReply 
            PutDepositedTransaction(PutDepositedTransactionRequest request, int timeout = 0)
        {
            PutDepositedTransactionReply reply = new PutDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(PutDepositedTransactionSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of PutDepositedTransaction.
        /// </summary>
        public async Task<PutDepositedTransactionReply> 
            PutDepositedTransactionAsync(PutDepositedTransactionRequest request, int timeout = 0)
        {
            PutDepositedTransactionReply reply = new PutDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(PutDepositedTransactionSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Posts a request of the list type but returns PutDepositedTransactionReply, the same
        /// reply type as the single-transaction call. Only the endpoint path and the request's
        /// AsParams output differ.
        /// </summary>
        public PutDepositedTransactionReply
            PutDepositedTransactionList(PutDepositedTransactionListRequest request, int timeout = 0)
        {
            // The reply object is the single-transaction type, so whatever the list endpoint
            // returns must be readable by PutDepositedTransactionReply.DeSerialize.
            PutDepositedTransactionReply reply = new PutDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(PutDepositedTransactionListSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of PutDepositedTransactionList, also returning
        /// PutDepositedTransactionReply.
        /// </summary>
        public async Task<PutDepositedTransactionReply>
            PutDepositedTransactionListAsync(PutDepositedTransactionListRequest request, int timeout = 0)
        {
            PutDepositedTransactionReply reply = new PutDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(PutDepositedTransactionListSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Blocking post to the DeleteDepositedTransaction endpoint, with the same failure and
        /// success handling as the other operations.
        /// </summary>
        public DeleteDepositedTransactionReply
            DeleteDepositedTransaction(DeleteDepositedTransactionRequest request, int timeout = 0)
        {
            DeleteDepositedTransactionReply reply = 
                new DeleteDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(DeleteDepositedTransactionSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of DeleteDepositedTransaction.
        /// </summary>
        public async Task<DeleteDepositedTransactionReply>
            DeleteDepositedTransactionAsync(DeleteDepositedTransactionRequest request, int timeout = 0)
        {
            DeleteDepositedTransactionReply reply =
                new DeleteDepositedTransactionReply();
            string url = Parent.BuildQBServicesURL(DeleteDepositedTransactionSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Blocking post to the UpdateDepositedGateIdList endpoint. The reply is filled the same
        /// way as in the other operations.
        /// </summary>
        public UpdateDepositedGateIdListReply
            UpdateDepositedGateIdList(UpdateDepositedGateIdListRequest request, int timeout = 0)
        {
            UpdateDepositedGateIdListReply reply =
                new UpdateDepositedGateIdListReply();
            string url = Parent.BuildQBServicesURL(UpdateDepositedGateIdListSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = SlimCD.Utility.HttpPost(url, prms,
                                                              timeout, Proxy,
                                                              UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// Awaited twin of UpdateDepositedGateIdList, the last async operation in this class, with
        /// the same reply handling.
        /// </summary>
        public async Task<UpdateDepositedGateIdListReply>
            UpdateDepositedGateIdListAsync(UpdateDepositedGateIdListRequest request, int timeout = 0)
        {
            UpdateDepositedGateIdListReply reply =
                new UpdateDepositedGateIdListReply();
            string url = Parent.BuildQBServicesURL(UpdateDepositedGateIdListSuffix);
            string prms = request.AsParams();
            SlimCD.HttpPostReply h = await SlimCD.Utility.HttpPostAsync(url, prms,
                                                                        timeout, Proxy,
                                                                        UsePreconfigProxy);
            if (h.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = h.response;
                reply.responsecode = h.responsecode;
                reply.description = h.description;
                reply.responseurl = h.responseurl;
            }
            else
            {
                reply.DeSerialize(h.recvdata);
            }
            if (debug)
            {
                reply.senddata = h.senddata;
                reply.recvdata = h.recvdata;
            }
            return reply;
        }
        /// <summary>
        /// HTML-encodes the text before wrapping it in a table cell, so characters such as &lt; or
        /// &amp; in descriptions or account names display as text. For example, "A&amp;B" becomes
        /// "A&amp;amp;B".
        /// </summary>
        private string MakeCol(string s)
        {
            return "<td>" + WebUtility.HtmlEncode(s) + "</td>";
        }
        /// <summary>
        /// Builds one five-cell table row per record, in list order: row type name, amount,
        /// description, then two identifier cells. An empty list returns an empty string. Each cell
        /// passes through MakeCol, so every value is HTML-encoded.
        /// </summary>
        private string MakeItemRows(List<DepositEntityRecord> area)
        {
            string rows = "";
            foreach (DepositEntityRecord d in area)
            {
                rows += "<tr>";
                rows += MakeCol(d.rowtype.ToString());
                // The "0.00" format always gives two decimals and no thousands separator. For
                // example, 1234.5 renders as "1234.50" and 7 as "7.00".
                rows += MakeCol(d.Amount.ToString("0.00"));
                rows += MakeCol(d.Description);
                // Rows tied to a customer transaction show the linked transaction's id and line
                // id. Every other row type shows the line item's account name and id. This is the
                // same split as in MakeNumberedItemRows.
                if (d.rowtype == DepositRowType.Invoice ||
                    d.rowtype == DepositRowType.SalesReceipt ||
                    d.rowtype == DepositRowType.CreditMemo ||
                    d.rowtype == DepositRowType.CustomerPayment)
                {
                    rows += MakeCol(d.linkedTx.id);
                    rows += MakeCol(d.linkedTx.lineid);
                }
                else
                {
                    rows += MakeCol(d.LineItem.Account.fullname);
                    rows += MakeCol(d.LineItem.Account.id);
                }
                rows += "</tr>";
            }
            return rows;
        }

        /// <summary>
        /// Returns a complete HTML page listing each deposit with its heading lines and up to three
        /// tables. A null or empty list yields a page containing only a "No records" heading.
        /// </summary>
        public string CreateHTMLDeposits(List<DepositRecord> deposits)
        {
            int cnt = 0;
            string s = "<html><head><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\"></head><body style =\"font-family:Arial;\" leftmargin=0 topmargin=0 rightmargin=0 bottommargin=0 marginwidth=0 marginheight=0>";
            cnt = 0;
            if (deposits == null || deposits.Count == 0)
            {
                s += "<h3>&nbsp;&nbsp;&nbsp;No records</h3>";
            }
            else
            {
                foreach(DepositRecord d in deposits)
                {
                    cnt++;
                    // Deposits are numbered from 1 in list order. For example, the third record in
                    // the list is headed "Deposit 3".
                    s += "<h3>Deposit " + cnt.ToString() + "</h3>";
                    s += "<h4>Date: " + d.Date.ToString() + "</h3>";
                    s += "<h4>Amount: " + d.Amount.ToString("0.00") + "</h3>";
                    // Account name, account id and description are HTML-encoded. The date and the
                    // amount are inserted as formatted text without encoding.
                    s += "<h5>Deposit To: " + WebUtility.HtmlEncode(d.DepositToAccountRef.fullname) + "</h5>";
                    s += "<h5>AccountID: " + WebUtility.HtmlEncode(d.DepositToAccountRef.id) + "</h5>";
                    s += "<h5>Description: " + WebUtility.HtmlEncode(d.Description) + "</h5>";
                    // Each of the sales, refunds and totals tables is written only when its list
                    // is non-null and has at least one record. A deposit with all three empty
                    // shows just its heading lines.
                    if (d.SalesArea != null && d.SalesArea.Count > 0)
                    {
                        s += "<table border=1>";
                        s += "<tr><th>Sales</th></tr>";
                        s += MakeItemRows(d.SalesArea);
                        s += "</table>";
                    }
                    if (d.RefundsArea != null && d.RefundsArea.Count > 0)
                    {
                        s += "<table border=1>";
                        s += "<tr><th>Refunds</th></tr>";
                        s += MakeItemRows(d.RefundsArea);
                        s += "</table>";
                    }
                    if (d.TotalsArea != null && d.TotalsArea.Count > 0)
                    {
                        s += "<table border=1>";
                        s += "<tr><th>Totals</th></tr>";
                        s += MakeItemRows(d.TotalsArea);
                        s += "</table>";
                    }
                }
            }
            s += "</body></html>";
            return s;
        }
        /// <summary>
        /// Writes numbered five-cell rows: number, name, description, count and amount. rowid is
        /// passed by reference and advanced once for every row written, including the extra
        /// sales-receipt rows. This lets the caller continue the numbering across a deposit's
        /// sales, refunds and totals sections.
        /// </summary>
        private string MakeNumberedItemRows(List<DepositEntityRecord> area,
                                     List<DocumentReference> DocumentReferences,
                                     ref int rowid)
        {
            string rows = "";
            foreach (DepositEntityRecord d in area)
            {
                // These row types are tied to a customer transaction, so the name
                // comes from the document references. Every other row type takes its name from the
                // line item's account. This condition matches the one in MakeItemRows; keep the
                // two in step.
                if (d.rowtype == DepositRowType.Invoice ||
                    d.rowtype == DepositRowType.SalesReceipt ||
                    d.rowtype == DepositRowType.CreditMemo ||
                    d.rowtype == DepositRowType.CustomerPayment)
                {
                    rows += "<tr>";
                    rows += "<td>" + rowid.ToString() + "</td>";
                    // The customer name is taken from the first document reference whose PaymentId
                    // equals the linked transaction id. If no entry matches, the name cell is left
                    // empty. The list is scanned from the start for each row.
                    string customerName = "";
                    for (int i = 0; i < DocumentReferences.Count; i++)
                    {
                        if (DocumentReferences[i].PaymentId == d.linkedTx.id)
                        {
                            customerName = DocumentReferences[i].CustomerName;
                            break;
                        }
                    }
                    rows += "<td>" + WebUtility.HtmlEncode(customerName)  + "</td>";
                    rows += "<td>" + WebUtility.HtmlEncode(d.Description) + "</td>";
                    rows += "<td>" + d.Count.ToString() + "</td>";
                    // The sales-receipt share is taken out of this row's amount and shown on its
                    // own row below. For example, Amount 100 with SalesReceiptAmount 30 shows
                    // 70.00 here and 30.00 on the next row. With no sales-receipt share, the full
                    // amount appears here.
                    rows += "<td>" + (d.Amount - d.SalesReceiptAmount).ToString("0.00") + "</td>";
                    rows += "</tr>";
                    rowid++;
                    // The extra row is written only for a non-zero share. It repeats the customer
                    // name, uses the sales-receipt description, and always shows a count of 1.
                    // Numbering shifts by one for every such row: two sales records, one with a
                    // share, use numbers 1 to 3, so refunds start at 4.
                    if (d.SalesReceiptAmount != 0)
                    {
                        rows += "<tr>";
                        rows += "<td>" + rowid.ToString() + "</td>";
                        rows += "<td>" + WebUtility.HtmlEncode(customerName) + "</td>";
                        rows += "<td>" + WebUtility.HtmlEncode(d.SalesReceiptDescription) + "</td>";
                        rows += "<td>" + "1" + "</td>";
                        rows += "<td>" + d.SalesReceiptAmount.ToString("0.00") + "</td>";
                        rows += "</tr>";
                        rowid++;
                    }
                }
                else
                {
                    // Rows not tied to a customer transaction take their name from the line item's
                    // account and show the full amount, with no split.
                    rows += "<tr>";
                    rows += "<td>" + rowid.ToString() + "</td>";
                    rows += "<td>" + WebUtility.HtmlEncode(d.LineItem.Account.fullname) + "</td>";
                    rows += "<td>" + WebUtility.HtmlEncode(d.Description) + "</td>";
                    rows += "<td>" + d.Count.ToString() + "</td>";
                    rows += "<td>" + d.Amount.ToString("0.00") + "</td>";
                    rows += "</tr>";
                    rowid++;
                }
            }
            return rows;
        }
        /// <summary>
        /// Returns a styled HTML page that shows each deposit as a header bar, a two-by-two summary
        /// block and one numbered item table. If show_printbutton is true and there are records, a
        /// print button is added at the top.
        /// </summary>
        public string CreateHTMLDeposits2(bool show_printbutton, List<DepositRecord> deposits)
        {
            int cnt = 0;
            string s = "<html><head><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">";        
            // The header class draws the green deposit banner. The nocolor class gives cells a
            // white background, so the banner and summary cells are not tinted by the striping
            // rule that colors odd table rows.
            s +=    "    <style>"
                +   "        .header {"
                +   "            overflow: hidden;"
                +   "            background-color: #C1E1C1;"
                +   "            padding: 10px 10px;"
                +   "            text-decoration: none;"
                +   "            font-size: 18px;"
                +   "            line-height: 15px;"
                +   "            font-weight: bold;"
                +   "        }"
                +   "        p {"
                +   "\t\t\t\t\t                 font-family: Helvetica, sans-serif;"
                +   "               font-size: 14px;"
                +   "\t\t\t                 text-decoration: none;"
                +   "\t\t                 margin-top: 10px;"
                +   "\t\t                 margin-left: 10px;"
                +   "\t\t                 padding-left: 10px;"
                +   "\t\t                 background-color: #ffffff;"
                +   "\t             }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             body {"
                +   "\t\t\t\t                 font-family: Arial;"
                +   "\t\t                 font-size: 9pt;"
                +   "\t\t\t             }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             table {"
                +   "\t\t\t\t                 width: 100%;"
                +   "\t\t\t                 font-size: 14px;"
                +   "\t\t\t             }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             th {"
                +   "\t\t\t\t                 text-align: left;"
                +   "\t\t                 padding: 8px;"
                +   "\t\t\t                 background-color: #BFC9CA;"
                +   "            }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             td {"
                +   "\t\t\t\t                 text-align: left;"
                +   "\t\t                 padding: 8px;"
                +   "\t\t\t             }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             tr:nth-child(odd) {"
                +   "\t\t\t                 background-color: #B6D0E2;"
                +   "\t         }"
                +   "\t\t\t\t\t     "
                +   "\t\t\t\t\t\t             .nocolor {"
                +   "\t\t\t\t                 font-family: Helvetica, sans-serif;"
                +   "               font-size: 14px;"
                +   "\t\t\t                 text-decoration: none;"
                +   "\t\t                 margin-top: 10px;"
                +   "\t\t                 margin-left: 10px;"
                +   "\t\t                 padding-left: 10px;"
                +   "\t\t                 background-color: #ffffff;"
                +   "\t             }"
                +   "    </style>";
            s += "</head><body leftmargin=0 topmargin=0 rightmargin=0 bottommargin=0 marginwidth=0 marginheight=0><title>Deposit</title>";
            cnt = 0;
            // A null or empty list gives only the "No records" heading, with no print button and
            // no outer table.
            if (deposits == null || deposits.Count == 0)
            {
                s += "<h3>&nbsp;&nbsp;&nbsp;No records</h3>";
            }
            else
            {
                // The button hides itself before opening the print dialog, so it does not appear
                // on the printed page.
                if (show_printbutton)
                    s += "<center><input type=\"button\" value=\"Print this page\" onClick=\"this.style.display='none';window.print();\"/></center>";
                // An outer table holds all deposits. Each deposit adds a banner row, a summary row
                // and an item table, and the table is closed once after the loop.
                s += "<table>";
                foreach (DepositRecord d in deposits)
                {
                    // Item numbering restarts at 1 for each deposit, while the deposit counter cnt
                    // keeps increasing across the list.
                    int rowid = 1;
                    cnt++;
                    s += "<tr>";
                    s += "<td colspan=\"2\" class=\"nocolor\">";
                    s += "<br>";
                    s += "<div class=\"header\">";
                        s += "Deposit " + cnt.ToString();
                    s += "</div>";
                    s += "</td>";
                    s += "</tr>";
                    s += "<tr>";
                    s += "<td colspan=\"2\" class=\"nocolor\">";
                    // A nested table arranges the summary as account and date on the first line,
                    // then description and amount on the second. The account name and description
                    // are HTML-encoded.
                    s += "<table><tr><td class=\"nocolor\">";
                        s += "Deposit To: <b>" + WebUtility.HtmlEncode(d.DepositToAccountRef.fullname) +"</b>";
                        s += "</td>";
                        s += "<td class=\"nocolor\">";
                        s += "Date: " + d.Date.ToString();
                        s += "</td>";
                    s += "</tr>";
                    s += "<tr>";
                        s += "<td class=\"nocolor\">";
                        s += "Description: " + WebUtility.HtmlEncode(d.Description);
                        s += "</td>";
                        s += "<td class=\"nocolor\">";
                        s += "Amount: <b>$" + d.Amount.ToString("0.00") + "</b>";
                        s += "</td>";
                    s += "</tr>";
                    s += "</table>";
                    s += "</td>";
                    s += "</tr>";
                    // A single item table holds all three sections under one header row. The
                    // sections are written in the order sales, refunds, totals, and they share
                    // rowid, so their numbers run on without a break.
                    s += "<td colspan=\"2\" class=\"nocolor\">";
                    s += "        <table>";
                    s += "            <tr>";
                    s += "                <th>#</th>";
                    s += "                <th> Account </th>";
                    s += "                <th> Description </th>";
                    s += "                <th> Count </th>";
                    s += "                <th> Amount </th>";
                    s += "            </tr>";
                    // Unlike CreateHTMLDeposits, these area lists are not tested for null before
                    // Count is read, so each DepositRecord is expected to carry all three lists,
                    // even when they are empty.
                    if (d != null && d.SalesArea.Count > 0)
                    {
                        s += MakeNumberedItemRows(d.SalesArea, d.DocumentReferences, ref rowid);
                    }
                    if (d != null && d.RefundsArea.Count > 0)
                    {
                        s += MakeNumberedItemRows(d.RefundsArea, d.DocumentReferences, ref rowid);
                    }
                    if (d != null && d.TotalsArea.Count > 0)
                    {
                        s += MakeNumberedItemRows(d.TotalsArea, d.DocumentReferences, ref rowid);
                    }
                    s += "            </table>";
                    s += "            <hr/>";
                    s += "            </td>";
                    s += "            </tr>";
                }
                // Closes the outer table opened before the loop. The closing body and html tags
                // are appended after the if/else, so they are added in both the empty and
                // non-empty cases.
                s += "            </table>";
            }
            s += "</body></html>";
            return s;
        }
    }
}
