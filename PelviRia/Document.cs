using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net;



namespace PelviRia
{
    public class Document
    {
        public GLAccounts Parent;

        internal const string CreateDocumentRecordSuffix = "/wsqbservices/wsSlimCDQB.asmx/CreateDocumentRecordVer4";
        internal const string GetDocumentRecordSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetDocumentRecord";
        internal const string UpdateDocumentRecordSuffix = "/wsqbservices/wsSlimCDQB.asmx/UpdateDocumentRecord";
        internal const string UpdateDocumentSessionSuffix="/wsqbservices/wsSlimCDQB.asmx/UpdateDocumentSession";
        internal const string UpdateDocumentSessionLinkedDocumentsSuffix = "/wsqbservices/wsSlimCDQB.asmx/UpdateDocumentSessionLinkedDocuments";
        internal const string UpdateSessionTransactionSuffix = "/wsqbservices/wsSlimCDQB.asmx/UpdateSessionTransaction";
        internal const string CreateDocumentSessionSuffix = "/wsqbservices/wsSlimCDQB.asmx/CreateDocumentSessionVer3";
        internal const string GetDocumentRecordMissingPaymentListSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetDocumentRecordMissingPaymentList"; 
        internal const string GetDocumentRecordListSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetDocumentRecordList";
        internal const string SearchDocumentRecordsSuffix = "/wsqbservices/wsSlimCDQB.asmx/SearchDocumentRecords2";
        internal const string GetCustomerPaymentIdSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetCustomerPaymentIdVer2";
        internal const string GetSiteNameListSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetSiteNameList";

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public Document()
        {
            // Parent is always null at this point in a new instance, so a fresh GLAccounts is
            // always created here.
            if (Parent==null) {Parent = new GLAccounts();}
        }
        /// <summary>
        /// Pass in the parent document class instance
        /// </summary>
        /// <param name="parent">An instance of the parent GLAccounts class.</param>
        public Document(GLAccounts parent)
        {
            // A null parent is replaced with a new GLAccounts, so Parent is never null after this
            // constructor.
            Parent = parent == null ? new GLAccounts() : parent;
        }
        /// <summary>
        /// Constructor, lets you set the endpoints for the services. DON'T INCLUDE the wsqbservices/wsSlimCDQB.asmx part of the URL, just the protocol and hostname.
        /// </summary>
        /// <param name="TransURL">The Transaction URL (protocol, hostname and optional port)</param>
        /// <param name="StatsURL">The Statistics URL (protocol, hostname and optional port)</param>
        /// <param name="QBServicesURL">The QBServices URL (protocol, hostname and optional port)</param>
        public Document(string TransURL, string StatsURL, string QBServicesURL)
        {
            // Each property setter creates a GLAccounts when Parent is null, so the three URLs are
            // stored on a new parent.
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }
        /// <summary>
        /// The URL for accessing the Transaction server. The value is kept on the parent instance.
        /// </summary>
        public string transURL {
            get {
                // The null check lets these accessors work even after Parent was set to null from
                // outside.
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.transURL;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.transURL = value;
            }
        }


        /// <summary>
        /// The URL for accessing the Statistics server. The value is kept on the parent instance.
        /// </summary>
        public string statsURL {
            get {
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.statsURL;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.statsURL = value;
            }
        }


        /// <summary>
        /// The URL for accessing the QBServices server. The value is kept on the parent instance.
        /// </summary>
        public string qbServicesURL {
            get {
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.qbServicesURL;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.qbServicesURL = value;
            }
        }

        /// <summary>
        /// This is used to setup a proxy server for connections to the server. 
        /// </summary>
        public IWebProxy Proxy {
            get {
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.Proxy;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.Proxy = value;
            }
        }

        /// <summary>
        /// This lets you use the preconfigured proxy server.
        /// </summary>
        public bool UsePreconfigProxy {
            get {
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.UsePreconfigProxy;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.UsePreconfigProxy = value;
            }
        }
        /// <summary>
        /// This helps with debugging.  If this is true, it will fill the reponse with the request send to the server and the data that the server sent back.
        /// </summary>
        public bool debug {
            get {
                if (Parent == null) { Parent = new GLAccounts(); }
                return Parent.debug;
            }
            set {
                if (Parent == null) { Parent = new GLAccounts(); }
                Parent.debug = value;
            }
        }
        /// <summary>
        /// Calling this routine by itself will create an entry in the documentrecords table.  This is probably not what you want to be calling normally since you will usually want to create a session with this.
        /// </summary>
        public CreateDocumentRecordReply CreateDocumentRecord(CreateDocumentRecordRequest request,int timeout=0)
        {
            // The reply object is created first, so a failed call still returns a reply rather
            // than null.
            CreateDocumentRecordReply result=new CreateDocumentRecordReply();
            // The suffix is joined to the QBServices base URL held by the parent. That base must
            // be only the protocol, host and optional port.
            string CreateDocumentRecordURL = Parent.BuildQBServicesURL(CreateDocumentRecordSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t=SlimCD.Utility.HttpPost(CreateDocumentRecordURL, Request,timeout,Proxy,UsePreconfigProxy);
            // Only the text "SUCCESS", ignoring case and surrounding whitespace, counts as
            // success. Any other reply copies the failure details, and recvdata is not parsed.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response=t.response;
                result.responsecode=t.responsecode;
                result.description=t.description;
                result.responseurl=t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            // When debug is on, the raw request and reply are kept on every result, whether or not
            // the call succeeded.
            if (debug) {
                result.senddata=t.senddata;
                result.recvdata=t.recvdata;
            }

            return result;
        }

        /// <summary>
        /// Calling this routine by itself will create an entry in the documentrecords table.  This is probably not what you want to be calling normally since you will usually want to create a session with this.
        /// </summary>
        public async Task<CreateDocumentRecordReply> CreateDocumentRecordAsync(CreateDocumentRecordRequest request, int timeout = 0) {
            CreateDocumentRecordReply result = new CreateDocumentRecordReply();
            string CreateDocumentRecordURL = Parent.BuildQBServicesURL(CreateDocumentRecordSuffix);
            string Request = request.AsParams();
            // The HTTP post is awaited. The timeout and proxy settings are the same as in the
            // blocking form.
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(CreateDocumentRecordURL, Request, timeout, Proxy, UsePreconfigProxy);
            // Success is decided the same way as in the blocking form. Only a trimmed,
            // case-insensitive "SUCCESS" leads to Deserialize.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }

        /// <summary>
        /// This routine gets the documentrecord from QuickBooksServices for you.
        /// </summary>
        public GetDocumentRecordReply GetDocumentRecord(GetDocumentRecordRequest request,int timeout=0)
        {
            GetDocumentRecordReply result=new GetDocumentRecordReply();
            // The document record is looked up by the values that the request's AsParams encodes.
            string GetDocumentRecordURL = Parent.BuildQBServicesURL(GetDocumentRecordSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t=SlimCD.Utility.HttpPost(GetDocumentRecordURL, Request,timeout,Proxy,UsePreconfigProxy);
            // A failed call returns the reply with only response, code, description and URL set.
            // The record fields keep the values set by the reply's constructor.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response=t.response;
                result.responsecode=t.responsecode;
                result.description=t.description;
                result.responseurl=t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata=t.senddata;
                result.recvdata=t.recvdata;
            }

            return result;
        }
        /// <summary>
        /// This routine gets the documentrecord from QuickBooksServices for you.
        /// </summary>
        public async Task<GetDocumentRecordReply> GetDocumentRecordAsync(GetDocumentRecordRequest request, int timeout = 0) {
            GetDocumentRecordReply result = new GetDocumentRecordReply();
            string GetDocumentRecordURL = Parent.BuildQBServicesURL(GetDocumentRecordSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(GetDocumentRecordURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }
        /// <summary>
        /// Calling this routine by itself will update an entry in the documentrecords table.  You can use this to mark something
        /// as Paid or Cancelled.
        /// </summary>
        public UpdateDocumentRecordReply UpdateDocumentRecord(UpdateDocumentRecordRequest request, int timeout=0)
        {
            UpdateDocumentRecordReply result = new UpdateDocumentRecordReply();
            string UpdateDocumentRecordURL = Parent.BuildQBServicesURL(UpdateDocumentRecordSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(UpdateDocumentRecordURL, Request, timeout, Proxy, UsePreconfigProxy);
            // The field list inside the request is sent as given. Only the fields it names are
            // meant to change.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Calling this routine by itself will update an entry in the documentrecords table.  You can use this to mark something
        /// as Paid or Cancelled.
        /// </summary>
        public async Task<UpdateDocumentRecordReply> UpdateDocumentRecordAsync(UpdateDocumentRecordRequest request, int timeout = 0) {
            // This is the async counterpart. It uses the same endpoint and the same success rule.
            UpdateDocumentRecordReply result = new UpdateDocumentRecordReply();
            string UpdateDocumentRecordURL = Parent.BuildQBServicesURL(UpdateDocumentRecordSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(UpdateDocumentRecordURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        //
        //Document Session Functions
        //
        /// <summary>
        /// Returns a SiteID list of the default data that gets added to a documentrecords file whenever we create a new record.
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> GetDefaultFields(int SiteId)
        {
            // Only two fields are sent: the site id as a decimal string and the None record status
            // by enum name.
            return new List<KeyValuePair<string, string>>(){
                new KeyValuePair<string, string>("siteid", SiteId.ToString()),   
                new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.None.ToString()),
            };
        }

        //
        // Methods for updating DocumentSessions
        //
        /// <summary>
        /// Calling this function allows you to update the fields of a SessionId.
        /// You can use this result to determine if you have successfully updated the document session
        /// </summary>
        /// <param name="request">This UpdateDocumentSessionRequest object is populated with the data you want to send off to the server.</param>
        public UpdateDocumentSessionReply UpdateDocumentSession(UpdateDocumentSessionRequest request, int timeout = 0)
        {
            // Only the fields listed in the request are sent for the session.
            UpdateDocumentSessionReply result = new UpdateDocumentSessionReply();
            string UpdateDocumentSessionURL = Parent.BuildQBServicesURL(UpdateDocumentSessionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(UpdateDocumentSessionURL, Request, timeout, Proxy, UsePreconfigProxy);
            // Failure leaves the reply's data fields unparsed. Callers should check response
            // before reading them.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Calling this function allows you to update the fields of a SessionId.
        /// You can use this result to determine if you have successfully updated the document session
        /// </summary>
        /// <param name="request">This UpdateDocumentSessionRequest object is populated with the data you want to send off to the server.</param>
        public async Task<UpdateDocumentSessionReply> UpdateDocumentSessionAsync(UpdateDocumentSessionRequest request, int timeout = 0) {
            UpdateDocumentSessionReply result = new UpdateDocumentSessionReply();
            string UpdateDocumentSessionURL = Parent.BuildQBServicesURL(UpdateDocumentSessionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(UpdateDocumentSessionURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Calling this function allows you to update a SessionId with its linked document SessionIds.
        /// </summary>
        /// <param name="request">This UpdateDocumentSessionLinkedDocumentsRequest object is populated with the data you want to send off to the server.</param>
        public UpdateDocumentSessionLinkedDocumentsReply UpdateDocumentSessionLinkedDocuments(UpdateDocumentSessionLinkedDocumentsRequest request, int timeout = 0)
        {
            // Linked session ids are sent through their own endpoint, separate from the plain
            // session update.
            UpdateDocumentSessionLinkedDocumentsReply result = new UpdateDocumentSessionLinkedDocumentsReply();
            string UpdateDocumentSessionLinkedDocumentsURL = Parent.BuildQBServicesURL(UpdateDocumentSessionLinkedDocumentsSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(UpdateDocumentSessionLinkedDocumentsURL, Request, timeout, Proxy, UsePreconfigProxy);
            // The same success test is used: a trimmed, case-insensitive "SUCCESS".
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }


        /// <summary>
        /// Calling this function allows you to update a SessionId with its linked document SessionIds.
        /// </summary>
        /// <param name="request">This UpdateDocumentSessionLinkedDocumentsRequest object is populated with the data you want to send off to the server.</param>
        public async Task<UpdateDocumentSessionLinkedDocumentsReply> UpdateDocumentSessionLinkedDocumentsAsync(UpdateDocumentSessionLinkedDocumentsRequest request, int timeout = 0) {
            UpdateDocumentSessionLinkedDocumentsReply result = new UpdateDocumentSessionLinkedDocumentsReply();
            string UpdateDocumentSessionLinkedDocumentsURL = Parent.BuildQBServicesURL(UpdateDocumentSessionLinkedDocumentsSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(UpdateDocumentSessionLinkedDocumentsURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Calling this function allows you to update the transaction of a SessionId. 
        /// </summary>
        /// <param name="request">This UpdateSessionTransactionRequest object is populated with the data you want to send off to the server.</param>
        public UpdateSessionTransactionReply UpdateSessionTransaction(UpdateSessionTransactionRequest request, int timeout = 0)
        {
            // This updates the transaction linked to a session through the
            // UpdateSessionTransaction endpoint.
            UpdateSessionTransactionReply result = new UpdateSessionTransactionReply();
            string UpdateSessionTransactionURL = Parent.BuildQBServicesURL(UpdateSessionTransactionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(UpdateSessionTransactionURL, Request, timeout, Proxy, UsePreconfigProxy);
            // The same reply handling is used: failure details are copied, and only success is
            // deserialized.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }


        /// <summary>
        /// Calling this function allows you to update the transaction of a SessionId. 
        /// </summary>
        /// <param name="request">This UpdateSessionTransactionRequest object is populated with the data you want to send off to the server.</param>
        public async Task<UpdateSessionTransactionReply> UpdateSessionTransactionAsync(UpdateSessionTransactionRequest request, int timeout = 0) {
            UpdateSessionTransactionReply result = new UpdateSessionTransactionReply();
            string UpdateSessionTransactionURL = Parent.BuildQBServicesURL(UpdateSessionTransactionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(UpdateSessionTransactionURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        //
        //Document Session Functions
        //
        /// <summary>
        /// This routine creates a new documentsession Session for your request using the /wsqbservices/wsSlimCDQB.asmx/CreateDocumentSessionVer3 service. 
        /// </summary>
        public CreateDocumentSessionReply CreateDocumentSession(CreateDocumentSessionRequest request, int timeout = 0)
        {

            CreateDocumentSessionReply result = new CreateDocumentSessionReply();
            string CreateDocumentSessionURL = Parent.BuildQBServicesURL(CreateDocumentSessionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(CreateDocumentSessionURL, Request, timeout, Proxy, UsePreconfigProxy);
            // A new session is created through the Ver3 endpoint named by
            // CreateDocumentSessionSuffix.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// This routine creates a new documentsession Session for your request using the /wsqbservices/wsSlimCDQB.asmx/CreateDocumentSessionVer3 service. 
        /// </summary>
        public async Task<CreateDocumentSessionReply> CreateDocumentSessionAsync(CreateDocumentSessionRequest request, int timeout = 0) {

            CreateDocumentSessionReply result = new CreateDocumentSessionReply();
            string CreateDocumentSessionURL = Parent.BuildQBServicesURL(CreateDocumentSessionSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(CreateDocumentSessionURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Returns a list of the default data that gets added to a documentsessions file whenever we create a new record.
        /// </summary>
        /// <returns></returns>
        private List<KeyValuePair<string, string>> GetDefaultSessionFields(double Amount,string SessionId, string SessionFormName)
        {
            // This gives the full default state of a new session: unpaid, not deposited, not sent,
            // no card, and zero amounts. Each enum value is sent by its name.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // Amount uses the default double formatting of the current culture, so 10.5 may be
            // sent as "10,5" on some systems.
            fields.Add(new KeyValuePair<string, string>("Amount", Amount.ToString()));
            // DateCreated is the local time in the current culture's default format.
            fields.Add(new KeyValuePair<string, string>("DateCreated", DateTime.Now.ToString()));

            // A blank or whitespace session id leaves the status at None. Any other id marks the
            // session as Created.
            if (String.IsNullOrWhiteSpace(SessionId)) {
                fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.None.ToString()));
            } else {
                fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Created.ToString()));
            }

            fields.Add(new KeyValuePair<string, string>("PaymentStatus", PaymentStatus.Unpaid.ToString()));
            fields.Add(new KeyValuePair<string, string>("PaymentAppliedTo", PaymentAppliedTo.Unknown.ToString()));
            fields.Add(new KeyValuePair<string, string>("PaymentType", PaymentType.Unknown.ToString()));
            fields.Add(new KeyValuePair<string, string>("qbo_PostbackStatus", PostbackStatus.None.ToString()));
            fields.Add(new KeyValuePair<string, string>("DepositStatus", DepositStatus.None.ToString()));
            fields.Add(new KeyValuePair<string, string>("DepositRecordType", DepositRecordType.None.ToString()));

            // Booleans are sent as the lowercase strings "true" and "false". Money fields start at
            // "0", and ids and dates start empty.
            fields.Add(new KeyValuePair<string, string>("PaymentActive", "false"));
            fields.Add(new KeyValuePair<string, string>("QBPaymentId", ""));
            fields.Add(new KeyValuePair<string, string>("QBPaymentLineId", ""));
            fields.Add(new KeyValuePair<string, string>("SessionActive", "true"));
            fields.Add(new KeyValuePair<string, string>("SessionId", SessionId));
            fields.Add(new KeyValuePair<string, string>("SessionFormName", SessionFormName));
            fields.Add(new KeyValuePair<string, string>("DateCompleted", ""));
            fields.Add(new KeyValuePair<string, string>("Completed", "false"));
            // "U" and "Unknown" match the fallback values of GetCardType and GetPaymentType.
            fields.Add(new KeyValuePair<string, string>("CardType", "U"));
            fields.Add(new KeyValuePair<string, string>("CardName", "Unknown"));
            fields.Add(new KeyValuePair<string, string>("gateid", "0"));


            fields.Add(new KeyValuePair<string, string>("amountpaid", "0"));
            fields.Add(new KeyValuePair<string, string>("salestax", "0"));
            fields.Add(new KeyValuePair<string, string>("tip", "0"));
            fields.Add(new KeyValuePair<string, string>("surcharge", "0"));
            fields.Add(new KeyValuePair<string, string>("conveniencefee", "0"));
            fields.Add(new KeyValuePair<string, string>("qbo_PostbackDate", ""));
            fields.Add(new KeyValuePair<string, string>("qbo_PostbackError", ""));
            fields.Add(new KeyValuePair<string, string>("DepositRunId", "0"));
            fields.Add(new KeyValuePair<string, string>("DepositDate", ""));
            fields.Add(new KeyValuePair<string, string>("QBDepositId", ""));
            fields.Add(new KeyValuePair<string, string>("PaySourceGateId", ""));
            fields.Add(new KeyValuePair<string, string>("SalesReceiptId", ""));

            fields.Add(new KeyValuePair<string, string>("SalesReceiptAmount", "0"));

            fields.Add(new KeyValuePair<string, string>("AutoApply", "true"));
            fields.Add(new KeyValuePair<string, string>("AmountEditable", "false"));
            fields.Add(new KeyValuePair<string, string>("InvoicesSelectable", "false"));
            fields.Add(new KeyValuePair<string, string>("AutoPaySource", "false"));

            // A new session starts as NotSent with no phone or email recorded.
            fields.Add(new KeyValuePair<string, string>("SentType", "NotSent"));
            fields.Add(new KeyValuePair<string, string>("SentPhone", ""));
            fields.Add(new KeyValuePair<string, string>("SentEmail", ""));


            return fields;
        }


        /// <summary>
        /// Calling this function resets a DocumentRecord to its default fields and, if that succeeds, creates a new document session for it with the new amount and session ID.
        /// </summary>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        public UpdateDocumentRecordReply ClearDocumentRecordForNewSession(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, int SiteId, double Amount, string SessionId, string SessionFormName, int PaySourceGateId, bool AutoApply, bool AmountEditable, bool InvoicesSelectable, bool AutoPaySource)
        {
            // The reset sends siteid and DocumentRecordStatus None for the document identified by
            // type and QBDocumentId.
            List<KeyValuePair<string, string>> fields = GetDefaultFields(SiteId);
            UpdateDocumentRecordRequest UpdateDocumentRecordRequest = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            UpdateDocumentRecordReply r = UpdateDocumentRecord(UpdateDocumentRecordRequest);
            // The new session is created only when resetting the record to its defaults succeeded.
            // The comparison is case-insensitive but does not trim, unlike the check inside
            // UpdateDocumentRecord.
            if (r.response.ToUpper() == "SUCCESS")
            {
                // Clearing the list has no effect on the session request, which is built from its
                // own arguments rather than from fields.
                fields.Clear();
                CreateDocumentSessionRequest CreateDocumentSessionRequest = new CreateDocumentSessionRequest(Username, Password, SiteId, Domain, RealmId, documentType, QBDocumentId, SessionId, SessionFormName, Amount, PaySourceGateId, AutoApply, AmountEditable, InvoicesSelectable, AutoPaySource);
                CreateDocumentSessionReply r2 = CreateDocumentSession(CreateDocumentSessionRequest);
                // A session creation failure is copied onto the record reply. The record has
                // already been reset at that point.
                if (r2.response.ToUpper() != "SUCCESS")
                {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;
        }

        /// <summary>
        /// Calling this function resets a DocumentRecord to its default fields and, if that succeeds, creates a new document session for it with the new amount and session ID.
        /// </summary>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        public async Task<UpdateDocumentRecordReply> ClearDocumentRecordForNewSessionAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, int SiteId, double Amount, string SessionId, string SessionFormName, int PaySourceGateId, bool AutoApply, bool AmountEditable, bool InvoicesSelectable, bool AutoPaySource)
        {
            List<KeyValuePair<string, string>> fields = GetDefaultFields(SiteId);
            UpdateDocumentRecordRequest UpdateDocumentRecordRequest = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            UpdateDocumentRecordReply r = await UpdateDocumentRecordAsync(UpdateDocumentRecordRequest);
            // The session is created only after the record reset succeeds.
            if (r.response.ToUpper() == "SUCCESS") {
                fields.Clear();
                CreateDocumentSessionRequest CreateDocumentSessionRequest = new CreateDocumentSessionRequest(Username, Password, SiteId, Domain, RealmId, documentType, QBDocumentId, SessionId, SessionFormName, Amount, PaySourceGateId, AutoApply, AmountEditable, InvoicesSelectable, AutoPaySource);
                // The session is created by a blocking call inside this async method, so the
                // awaiting thread waits for that request.
                CreateDocumentSessionReply r2 = CreateDocumentSession(CreateDocumentSessionRequest);
                // A failed session creation replaces the status fields of the record reply. The
                // record reset is not undone.
                if (r2.response.ToUpper() != "SUCCESS") {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Session as "Sent" (which means that it was sent to a customer). 
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="SessionId">The session ID that you want to update to Sent.</param>
        public UpdateDocumentSessionReply MarkDocumentSessionAsSent(string Username, string Password, string Domain, string RealmId, string SessionId)
        {
            // Only SessionIdStatus is sent, so all other session fields are left as they are.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Sent.ToString()));

            UpdateDocumentSessionRequest request = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
            return UpdateDocumentSession(request);
        }

        /// <summary>
        /// Calling this function sends a SessionIdStatus of "Sent" as an update of the Document Record. 
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId.</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentSessionAsSentAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            // This sends SessionIdStatus Sent to the document record endpoint, keyed by document
            // type and QBDocumentId rather than by session id.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Sent.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return await UpdateDocumentRecordAsync(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Session as "Cancelled" (which means that it is no longer valid and will not be able to be Paid).
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="SessionId">The session ID that you want to update to Cancelled.</param>
        public UpdateDocumentSessionReply MarkDocumentSessionAsCancelled(string Username, string Password, string Domain, string RealmId, string SessionId)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // Only the status changes. Payment fields are not cleared.
            fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Cancelled.ToString()));

            UpdateDocumentSessionRequest request = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
            return UpdateDocumentSession(request);
        }

        /// <summary>
        /// Calling this function sends a SessionIdStatus of "Cancelled" as an update of the Document Record.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId.</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentSessionAsCancelledAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            // The Cancelled status is sent through the record endpoint, keyed by type and
            // QBDocumentId.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Cancelled.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return await UpdateDocumentRecordAsync(request);
        }


        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Paid" (which means that it has gone through operations with QuickBooks and should be closed).
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="SessionId">The session ID that you want to update to paid.</param>
        /// <param name="QBPaymentId">The QuickBooks Payment Id that will be stored in the SessionID</param>
        /// <param name="QBPaymentLineId">The QuickBooks Payment Id Line that will be stored in the SessionID</param>
        /// <param name="paymentAppliedTo">SalesReceipt, Invoice or Estimate</param>
        /// <param name="SalesReceiptId">The QuickBooks Id of the created Sales Receipt</param>
        /// <param name="SalesReceiptAmount">The total amount entered into the Sales Receipt object.</param>
        public UpdateDocumentRecordReply MarkDocumentRecordAsPaid(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, string SessionId, string QBPaymentId, string QBPaymentLineId, PaymentAppliedTo paymentAppliedTo, string SalesReceiptId = "", double SalesReceiptAmount = 0)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // The record is marked Paid before any payment data is written to the session.
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Paid.ToString()));

            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            UpdateDocumentRecordReply r = UpdateDocumentRecord(request);

            // The session fields are sent only after the record is marked Paid. A failure on the
            // record call skips the session update entirely.
            if (r.response.ToUpper() == "SUCCESS")
            {
                // The same list is reused for the second request. Clearing it keeps
                // DocumentRecordStatus out of the session update.
                fields.Clear();
                fields.Add(new KeyValuePair<string, string>("QBPaymentId", QBPaymentId));
                fields.Add(new KeyValuePair<string, string>("QBPaymentLineId", QBPaymentLineId));
                fields.Add(new KeyValuePair<string, string>("PaymentAppliedTo", paymentAppliedTo.ToString()));

                //If we specified a non-empty SalesReceiptId and a non-zero SalesReceiptAmount, then we also make record of those two fields.
                //Otherwise, these two fields should be blank, so that we know the SessionID didn't create a sales receipt.
                if (!String.IsNullOrEmpty(SalesReceiptId) && (SalesReceiptAmount != 0))
                {
                    fields.Add(new KeyValuePair<string, string>("SalesReceiptId", SalesReceiptId));
                    //We specify the ToString parameter, "0.00", so that it will always include a decimal point and
                    //two digits on the other side, so 119.5 is stored as "119.50"
                    fields.Add(new KeyValuePair<string, string>("SalesReceiptAmount", SalesReceiptAmount.ToString("0.00")));
                }

                UpdateDocumentSessionRequest request2 = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
                UpdateDocumentSessionReply r2 = UpdateDocumentSession(request2);
                // A session failure replaces the reply's status fields, so a record already marked
                // Paid is reported as a failure.
                if (r2.response.ToUpper() != "SUCCESS")
                {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;

        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Paid" (which means that it has gone through operations with QuickBooks and should be closed).
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="SessionId">The session ID that you want to update to paid.</param>
        /// <param name="QBPaymentId">The QuickBooks Payment Id that will be stored in the SessionID</param>
        /// <param name="QBPaymentLineId">The QuickBooks Payment Id Line that will be stored in the SessionID</param>
        /// <param name="paymentAppliedTo">SalesReceipt, Invoice or Estimate</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentRecordAsPaidAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, string SessionId, string QBPaymentId, string QBPaymentLineId, PaymentAppliedTo paymentAppliedTo)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Paid.ToString()));

            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            UpdateDocumentRecordReply r = await UpdateDocumentRecordAsync(request);

            // The session gets payment ids and the applied-to target only after the record update
            // succeeds. This form takes no sales receipt values.
            if (r.response.ToUpper() == "SUCCESS") {
                fields.Clear();
                fields.Add(new KeyValuePair<string, string>("QBPaymentId", QBPaymentId));
                fields.Add(new KeyValuePair<string, string>("QBPaymentLineId", QBPaymentLineId));
                fields.Add(new KeyValuePair<string, string>("PaymentAppliedTo", paymentAppliedTo.ToString()));

                UpdateDocumentSessionRequest request2 = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
                UpdateDocumentSessionReply r2 = await UpdateDocumentSessionAsync(request2);
                // A session failure is reported through the record reply. The record stays Paid.
                if (r2.response.ToUpper() != "SUCCESS") {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;

        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Detached".
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        public UpdateDocumentRecordReply MarkDocumentRecordAsDetached(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // This is a single call that changes only the record status.
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Detached.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return UpdateDocumentRecord(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Detached".
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentRecordAsDetachedAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Detached.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return await UpdateDocumentRecordAsync(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Cancelled" (which means that it is no longer valid and will not be completed successfully).
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        public UpdateDocumentRecordReply MarkDocumentRecordAsCancelled(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // This changes only the record status. The sessions are not touched.
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Cancelled.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return UpdateDocumentRecord(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Cancelled" (which means that it is no longer valid and will not be completed successfully).
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentRecordAsCancelledAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Cancelled.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return await UpdateDocumentRecordAsync(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Session as Deposited - which should usually occur only after depositing using QuickBooks.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="SessionId">The SessionID on the Invoice, Sales Receipt, Estimate, etc.</param>
        /// <param name="depositRecordType">The deposit record type that is stored with the session</param>
        /// <param name="QBDepositId">The QuickBooks ID that represents the deposit</param>
        /// <param name="DepositDate">The DateTime representing the date of the deposit</param>
        public UpdateDocumentSessionReply MarkDocumentSessionAsDeposited(string Username, string Password, string Domain, string RealmId, string SessionId, string depositRecordType, string QBDepositId, DateTime DepositDate)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // The deposit record type is passed through as given, with no check against the
            // DepositRecordType enum.
            fields.Add(new KeyValuePair<string, string>("DepositStatus", DepositStatus.Deposited.ToString()));
            fields.Add(new KeyValuePair<string, string>("DepositRecordType", depositRecordType));
            // DepositDate is sent in the current culture's default date and time format.
            fields.Add(new KeyValuePair<string, string>("DepositDate", DepositDate.ToString()));
            fields.Add(new KeyValuePair<string, string>("QBDepositId", QBDepositId));

            UpdateDocumentSessionRequest request = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
            return UpdateDocumentSession(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Session as Deposited - which should usually occur only after depositing using QuickBooks.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="SessionId">The SessionID on the Invoice, Sales Receipt, Estimate, etc.</param>
        /// <param name="depositRecordType">The deposit record type that is stored with the session</param>
        /// <param name="QBDepositId">The QuickBooks ID that represents the deposit</param>
        /// <param name="DepositDate">The DateTime representing the date of the deposit</param>
        public async Task<UpdateDocumentSessionReply> MarkDocumentSessionAsDepositedAsync(string Username, string Password, string Domain, string RealmId, string SessionId, string depositRecordType, string QBDepositId, DateTime DepositDate)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DepositStatus", DepositStatus.Deposited.ToString()));
            fields.Add(new KeyValuePair<string, string>("DepositRecordType", depositRecordType));
            fields.Add(new KeyValuePair<string, string>("DepositDate", DepositDate.ToString()));
            fields.Add(new KeyValuePair<string, string>("QBDepositId", QBDepositId));

            UpdateDocumentSessionRequest request = new UpdateDocumentSessionRequest(Username, Password, Domain, RealmId, SessionId, fields);
            return await UpdateDocumentSessionAsync(request);
        }

        //
        // Using the QuickBooksServices - Simple API Access
        //
        /// <summary>
        /// Calling this function allows you to mark a Document Record with a specific documentRecordStatus value.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="documentStatus">The status of the DocumentRecordStatus that you want to update.</param>
        public UpdateDocumentRecordReply MarkDocumentRecord(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, DocumentRecordStatus documentStatus)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            // Any DocumentRecordStatus value is sent by its enum name.
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", documentStatus.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return UpdateDocumentRecord(request);
        }

        /// <summary>
        /// Calling this function allows you to mark a Document Record with a specific documentRecordStatus value.
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <param name="Domain"></param>
        /// <param name="RealmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="QBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="documentStatus">The status of the DocumentRecordStatus that you want to update.</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentRecordAsync(string Username, string Password, string Domain, string RealmId, DocumentType documentType, string QBDocumentId, DocumentRecordStatus documentStatus)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", documentStatus.ToString()));
            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(Username, Password, Domain, RealmId, documentType, QBDocumentId, fields);
            return await UpdateDocumentRecordAsync(request);
        }

        /// <summary>
        /// Calling GetDocumentRecordMissingPaymentList returns a list of DocumentRecords for your company that are missing their SalesReceiptID or QBPayment Info
        /// </summary>
        /// <param name="request">The request for the list of DocumentRecords.</param>
        /// <param name="timeout"></param>
        public GetDocumentRecordListReply GetDocumentRecordMissingPaymentList(GetMissingPaymentsRecordListRequest request, int timeout = 0)
        {
            GetDocumentRecordListReply result = new GetDocumentRecordListReply();
            string GetDocumentRecordMissingPaymentListURL = Parent.BuildQBServicesURL(GetDocumentRecordMissingPaymentListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(GetDocumentRecordMissingPaymentListURL, Request, timeout, Proxy, UsePreconfigProxy);
            // The missing-payment list and the full list share one reply type, so both are parsed
            // the same way.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }

        /// <summary>
        /// Calling GetDocumentRecordMissingPaymentList returns a list of DocumentRecords for your company that are missing their SalesReceiptID or QBPayment Info
        /// </summary>
        /// <param name="request">The request for the list of DocumentRecords.</param>
        /// <param name="timeout"></param>
        public async Task<GetDocumentRecordListReply> GetDocumentRecordMissingPaymentListAsync(GetMissingPaymentsRecordListRequest request, int timeout = 0) {
            GetDocumentRecordListReply result = new GetDocumentRecordListReply();
            string GetDocumentRecordMissingPaymentListURL = Parent.BuildQBServicesURL(GetDocumentRecordMissingPaymentListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(GetDocumentRecordMissingPaymentListURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }

        //
        //DocumentSessionGetDocumentRecordListFunctions - gets subsets of the DocumentRecord list for various purposes
        //
        /// <summary>
        /// Calling GetDocumentRecordList returns a list of DocumentRecords for your company.
        /// </summary>
        /// <param name="request">The request for the list of DocumentRecords.</param>
        /// <param name="timeout"></param>
        public GetDocumentRecordListReply GetDocumentRecordList(GetDocumentRecordListRequest request, int timeout = 0)
        {
            GetDocumentRecordListReply result = new GetDocumentRecordListReply();
            // The full record list uses GetDocumentRecordList. The missing-payment variant uses a
            // separate endpoint.
            string GetDocumentRecordListURL = Parent.BuildQBServicesURL(GetDocumentRecordListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(GetDocumentRecordListURL, Request, timeout, Proxy, UsePreconfigProxy);
            // On failure the list reply is not deserialized, so its list content is whatever the
            // reply's constructor set up.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }

        /// <summary>
        /// Calling GetDocumentRecordListAsync returns a list of DocumentRecords for your company.
        /// </summary>
        /// <param name="request">The request for the list of DocumentRecords.</param>
        public async Task<GetDocumentRecordListReply> GetDocumentRecordListAsync(GetDocumentRecordListRequest request, int timeout = 0) {
            GetDocumentRecordListReply result = new GetDocumentRecordListReply();
            string GetDocumentRecordListURL = Parent.BuildQBServicesURL(GetDocumentRecordListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(GetDocumentRecordListURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }

            return result;
        }

        //
//DocumentSessionSearch Records Function
//
        /// <summary>
        /// This routine allows the merchant to search for records using a series of filters on their invoice data.
        /// </summary>
        public SearchDocumentRecordsReply SearchDocumentRecords(SearchDocumentRecordsRequest request, int timeout = 0)
        {
            SearchDocumentRecordsReply result = new SearchDocumentRecordsReply();
            string SearchDocumentRecordsURL = Parent.BuildQBServicesURL(SearchDocumentRecordsSuffix);
            string Request =request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(SearchDocumentRecordsURL, Request, timeout, Proxy,UsePreconfigProxy);
            // Search uses the SearchDocumentRecords2 endpoint.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// This routine allows the merchant to search for records using a series of filters on their invoice data.
        /// </summary>
        public async Task<SearchDocumentRecordsReply> SearchDocumentRecordsAsync(SearchDocumentRecordsRequest request, int timeout = 0) {
            SearchDocumentRecordsReply result = new SearchDocumentRecordsReply();
            string SearchDocumentRecordsURL = Parent.BuildQBServicesURL(SearchDocumentRecordsSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(SearchDocumentRecordsURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// This routine gets the Last Known GatePaymentId from the Customer and returns it for you.
        /// </summary>
        public GetCustomerPaymentIdReply GetCustomerPaymentId(GetCustomerPaymentIdRequest request, int timeout = 0)
        {
            GetCustomerPaymentIdReply result = new GetCustomerPaymentIdReply();
            string GetCustomerPaymentIdURL = Parent.BuildQBServicesURL(GetCustomerPaymentIdSuffix);
            string Request =request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(GetCustomerPaymentIdURL, Request, timeout, Proxy, UsePreconfigProxy);
            // The payment id is read from recvdata only on success.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// This routine gets the Last Known GatePaymentId from the Customer and returns it for you.
        /// </summary>
        public async Task<GetCustomerPaymentIdReply> GetCustomerPaymentIdAsync(GetCustomerPaymentIdRequest request, int timeout = 0) {
            GetCustomerPaymentIdReply result = new GetCustomerPaymentIdReply();
            string GetCustomerPaymentIdURL = Parent.BuildQBServicesURL(GetCustomerPaymentIdSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(GetCustomerPaymentIdURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        //
        //Document Session configuration functions
        //
        /// <summary>
        /// Gets the list of SiteNames and their values from the toolbar.siteids table.
        /// </summary>
        /// <param name="request">The request for a list of sitenames and their values from the toolbar.siteids table. </param>
        public GetSiteNameListReply GetSiteNameList(GetSiteNameListRequest request, int timeout = 0)
        {
            GetSiteNameListReply result = new GetSiteNameListReply();
            string GetSiteNameListURL = Parent.BuildQBServicesURL(GetSiteNameListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = SlimCD.Utility.HttpPost(GetSiteNameListURL, Request,timeout,Proxy,UsePreconfigProxy);
            // The site name list is parsed only when the service reports success.
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }

        /// <summary>
        /// Gets the list of SiteNames and their values from the toolbar.siteids table.
        /// </summary>
        /// <param name="request">The request for a list of sitenames and their values from the toolbar.siteids table. </param>
        public async Task<GetSiteNameListReply> GetSiteNameListAsync(GetSiteNameListRequest request, int timeout = 0) {
            GetSiteNameListReply result = new GetSiteNameListReply();
            string GetSiteNameListURL = Parent.BuildQBServicesURL(GetSiteNameListSuffix);
            string Request = request.AsParams();
            SlimCD.HttpPostReply t = await SlimCD.Utility.HttpPostAsync(GetSiteNameListURL, Request, timeout, Proxy, UsePreconfigProxy);
            if (t.response.Trim().ToUpper() != "SUCCESS") {
                //This is a failure.
                result.response = t.response;
                result.responsecode = t.responsecode;
                result.description = t.description;
                result.responseurl = t.responseurl;
            } else {
                result.Deserialize(t.recvdata);
            }
            if (debug) {
                result.senddata = t.senddata;
                result.recvdata = t.recvdata;
            }
            return result;
        }


        //
        // Document Session Mapping Functions
        //
        /// <summary>
        /// This support routine returns the payment type from the CardType Code
        /// </summary>
        /// <param name="cardtype"></param>
        public string GetPaymentType(string cardtype)
        {
            // Every path assigns paytype, so the empty starting value is never returned.
            string paytype = "";
            // The match is exact and case-sensitive. For example, "v" or " V" falls to Unknown. X
            // and Y both map to Check.
            switch (cardtype)
            {
                case "V": //Visa
                case "M": //MasterCard
                case "A": //Amex
                case "D": //Discover
                case "C": //Diners
                case "J": //JCB
                    paytype = "CreditCard";
                    break;
                // The returned strings contain spaces ("PIN Debit", "Gift Card"), and these
                // strings are what gets stored as the payment type.
                case "B":
                    paytype = "PIN Debit";
                    break;
                case "G":
                    paytype = "Gift Card";
                    break;
                case "T":
                    paytype = "EBT";
                    break;
                case "X":
                case "Y":
                    paytype = "Check";
                    break;
                case "O":
                    paytype = "Crypto";
                    break;
                default:
                    paytype = "Unknown";
                    break;
            }
            return paytype;
        }
        /// <summary>
        /// This support routine returns the cardtype from the CardName
        /// </summary>
        /// <param name="cardName"></param>
        public string GetCardType(string cardName)
        {
            // Every path assigns CardType, and "U" is returned when no name matches.
            string CardType = "U";
            // The match is exact and case-sensitive on the full name, so "Amex" or "visa" gives
            // "U". Each letter returned here is one that GetPaymentType accepts.
            switch (cardName)
            {
                case "Visa":
                    CardType = "V";
                    break;
                case "MasterCard":
                    CardType = "M";
                    break;
                case "American Express":
                    CardType = "A";
                    break;
                case "Discover":
                    CardType = "D";
                    break;
                case "Diners":
                    CardType = "C";
                    break;
                case "JCB":
                    CardType = "J";
                    break;
                case "PIN Debit":
                    CardType = "B";
                    break;
                case "Gift Card":
                    CardType = "G";
                    break;
                case "EBT":
                    CardType = "T";
                    break;
                // Paper and electronic checks keep separate letters, although both become "Check"
                // as a payment type.
                case "Paper Check":
                    CardType = "X";
                    break;
                case "Electronic Check":
                    CardType = "Y";
                    break;
                case "Digital Currency":
                    CardType = "O";
                    break;
                default:
                    CardType = "U";
                    break;
            }
            return CardType;
        }


        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Paid" (which means that it has gone through operations with QuickBooks and should be closed).
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="domain"></param>
        /// <param name="realmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="qBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="sessionId">The session ID that you want to update to paid.</param>
        /// <param name="qBPaymentId">The QuickBooks Payment Id that will be stored in the SessionID</param>
        /// <param name="qBPaymentLineId">The QuickBooks Payment Id Line that will be stored in the SessionID</param>
        /// <param name="paymentAppliedTo">SalesReceipt, Invoice or Estimate</param>
        public async Task<UpdateDocumentRecordReply> MarkDocumentRecordAsPaidByPaySourceAsync(string userName, string passWord, string domain, string realmId, DocumentType documentType, string qBDocumentId, string sessionId, string qBPaymentId, string qBPaymentLineId, PaymentAppliedTo paymentAppliedTo,
            string CardName, string approved,string amountpaid, string surcharge, string conveniencefee, string gateid)
        {
            // The record is marked Paid before the session is given the payment result, so a
            // declined payment still leaves the record Paid.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Paid.ToString()));

            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(userName, passWord, domain, realmId, documentType, qBDocumentId, fields);
            UpdateDocumentRecordReply r = await UpdateDocumentRecordAsync(request);

            // The session is touched only after the record update reports SUCCESS. A record
            // failure returns at once, and the session keeps its earlier values.
            if (r.response.ToUpper() == "SUCCESS") {

                // The session fields come from GetFieldValues, so the payment outcome depends on
                // the approved code: "y" or "b" gives Paid, "n" gives Declined, and anything else
                // gives an empty status.
                fields = GetFieldValues(qBPaymentId, qBPaymentLineId, paymentAppliedTo, CardName, approved, amountpaid,  surcharge,
                     conveniencefee,  gateid);

                UpdateDocumentSessionRequest request2 = new UpdateDocumentSessionRequest(userName, passWord, domain, realmId, sessionId, fields);
                UpdateDocumentSessionReply r2 = await UpdateDocumentSessionAsync(request2);
                // A session failure is copied onto the record reply. The caller then sees a
                // failure even though the record is already marked Paid, and the record is not
                // rolled back.
                if (r2.response.ToUpper() != "SUCCESS") {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;

        }
        /// <summary>
        /// Calling this function allows you to mark a Document Record as "Paid" (which means that it has gone through operations with QuickBooks and should be closed).
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="domain"></param>
        /// <param name="realmId"></param>
        /// <param name="documentType">Can be one of DocumentType.Estimate, DocumentType.Invoice or DocumentType.SalesReceipt</param>
        /// <param name="qBDocumentId">The corresponding QBDocumentId. The DocumentRecord will only be updated when there is a record with the specified QBDocumentId and DocumentType.</param>
        /// <param name="sessionId">The session ID that you want to update to paid.</param>
        /// <param name="qBPaymentId">The QuickBooks Payment Id that will be stored in the SessionID</param>
        /// <param name="qBPaymentLineId">The QuickBooks Payment Id Line that will be stored in the SessionID</param>
        /// <param name="paymentAppliedTo">SalesReceipt, Invoice or Estimate</param>
        /// <param name="SalesReceiptId">The QuickBooks Id of the created Sales Receipt</param>
        /// <param name="SalesReceiptAmount">The total amount entered into the Sales Receipt object.</param>
        public UpdateDocumentRecordReply MarkDocumentRecordAsPaidByPaySource(string userName, string passWord, string domain, string realmId, DocumentType documentType, string qBDocumentId, string sessionId, string qBPaymentId, string qBPaymentLineId, PaymentAppliedTo paymentAppliedTo,
            string CardName, string approved,string amountpaid, string surcharge, string conveniencefee, string gateid, string SalesReceiptId = "", double SalesReceiptAmount = 0)
        {
            // The record is marked Paid before the approval code is looked at.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("DocumentRecordStatus", DocumentRecordStatus.Paid.ToString()));

            UpdateDocumentRecordRequest request = new UpdateDocumentRecordRequest(userName, passWord, domain, realmId, documentType, qBDocumentId, fields);
            UpdateDocumentRecordReply r = UpdateDocumentRecord(request);

            // Same order as the async form: the record goes to Paid first, and the session is
            // updated only when that succeeds.
            if (r.response.ToUpper() == "SUCCESS") {

                // The sales receipt id and amount reach GetFieldValues here. They are stored only
                // when the id is non-empty and the amount is non-zero.
                fields = GetFieldValues(qBPaymentId, qBPaymentLineId, paymentAppliedTo, CardName, approved, amountpaid, surcharge, conveniencefee, gateid, SalesReceiptId, SalesReceiptAmount);
                UpdateDocumentSessionRequest request2 = new UpdateDocumentSessionRequest(userName, passWord, domain, realmId, sessionId, fields);
                UpdateDocumentSessionReply r2 = UpdateDocumentSession(request2);
                // A failed session update overwrites response, code and description on the record
                // reply. responseurl and the debug data still come from the record call.
                if (r2.response.ToUpper() != "SUCCESS")
                {
                    r.response = r2.response;
                    r.responsecode = r2.responsecode;
                    r.description = r2.description;
                }
            }
            return r;

        }

        /// <summary>
        /// Calling this function gets the field values that are sent to the document session once a payment has been made.
        /// </summary>
        /// <param name="qBPaymentId"></param>
        /// <param name="qBPaymentLineId"></param>
        /// <param name="paymentAppliedTo"></param>
        /// <param name="CardName"></param>
        /// <param name="approved"></param>
        /// <param name="amountpaid"></param>
        /// <param name="surcharge"></param>
        /// <param name="conveniencefee"></param>
        /// <param name="gateid"></param>
        /// <param name="SalesReceiptId"></param>
        /// <param name="SalesReceiptAmount"></param>
        /// <returns></returns>

        public List<KeyValuePair<string, string>> GetFieldValues(string qBPaymentId, string qBPaymentLineId, PaymentAppliedTo paymentAppliedTo,
            string CardName, string approved, string amountpaid, string surcharge, string conveniencefee, string gateid, string SalesReceiptId = "", double SalesReceiptAmount = 0)
        {
            // The card name is mapped twice: name to one-letter card type, then card type to
            // payment type. For example, "American Express" gives "A", which gives "CreditCard". A
            // name not listed gives "U", which gives "Unknown".
            string cardtype = GetCardType(CardName);
            string paymenttype = GetPaymentType(cardtype);
            // The list is created again on the next line, so the first instance is never used.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

            fields = new List<KeyValuePair<string, string>>();
            fields.Add(new KeyValuePair<string, string>("QBPaymentId", qBPaymentId));
            fields.Add(new KeyValuePair<string, string>("QBPaymentLineId", qBPaymentLineId));
            // Completed is sent as "1" here, while the default session fields use "false" for the
            // same field.
            fields.Add(new KeyValuePair<string, string>("Completed", "1"));
            // The completion date is the short date of the local clock, with no time part. The
            // format follows the current culture.
            fields.Add(new KeyValuePair<string, string>("DateCompleted", DateTime.Now.ToShortDateString()));
            fields.Add(new KeyValuePair<string, string>("Amountpaid", amountpaid));

            fields.Add(new KeyValuePair<string, string>("Surcharge", surcharge));
            fields.Add(new KeyValuePair<string, string>("Conveniencefee", conveniencefee));
            fields.Add(new KeyValuePair<string, string>("Gateid", gateid));
            fields.Add(new KeyValuePair<string, string>("CardType", cardtype));
            fields.Add(new KeyValuePair<string, string>("CardName", CardName));

            // Every payment result sets the postback status to PostNotNeeded, whether it was
            // approved or declined.
            fields.Add(new KeyValuePair<string, string>("qbo_PostbackStatus", PostbackStatus.PostNotNeeded.ToString()));
            //If we specified a non-empty SalesReceiptId and a non-zero SalesReceiptAmount, then we also make record of those two fields.
            //Otherwise, these two fields should be blank, so that we know the SessionID didn't create a sales receipt.
            if (!String.IsNullOrEmpty(SalesReceiptId) && (SalesReceiptAmount != 0))
            {
                fields.Add(new KeyValuePair<string, string>("SalesReceiptId", SalesReceiptId));
                //We specify the ToString parameter, "0.00", so that it will always include a decimal point and
                //two digits on the other side, so 119.5 is stored as "119.50"
                fields.Add(new KeyValuePair<string, string>("SalesReceiptAmount", SalesReceiptAmount.ToString("0.00")));
            }
            // Only "y" and "b", in either case, count as an approval. Those set the session to
            // Paid with PaidByPaySource, the applied-to target and the payment type. "n" sets
            // Declined. Any other value sends an empty SessionIdStatus. A null approved throws at
            // ToLower before any field from this branch is added.
            if ((approved.ToLower() == "y") || (approved.ToLower() == "b")) {
                fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Paid.ToString()));
                fields.Add(new KeyValuePair<string, string>("PaymentStatus", PaymentStatus.PaidByPaySource.ToString()));
                // The applied-to target and payment type are stored only for approved payments. A
                // decline leaves the earlier values.
                fields.Add(new KeyValuePair<string, string>("PaymentAppliedTo", paymentAppliedTo.ToString()));
                fields.Add(new KeyValuePair<string, string>("PaymentType", paymenttype));
            } else if (approved.ToLower() == "n"){
                // A decline sets only the status. The payment status and type keep their earlier
                // values.
                fields.Add(new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Declined.ToString()));
            } else {

                fields.Add(new KeyValuePair<string, string>("SessionIdStatus", ""));
            }
            // The list always holds the payment ids, completion data, fee fields, card data and
            // postback status. Sales receipt and approval fields depend on the arguments.
            return fields;
        }
    }


}
