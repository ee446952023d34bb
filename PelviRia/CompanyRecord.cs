/*
 * Wraps a set of remote web-service operations on company records, refresh tokens and client
 * billing, and defines the reply types they fill. Each operation builds its address from the
 * services base URL held in a shared GLAccounts object, posts the request's parameters through
 * Utility.HttpPost or HttpPostAsync, and then picks one of two ways to fill the reply. If the
 * service reports a non-success result, the HTTP-level status fields are copied into the reply.
 * Otherwise the reply parses the returned XML itself. The transport settings (URLs, proxy, debug)
 * are all read from Parent, so every CompanyRecord built on the same GLAccounts instance shares
 * them.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using SlimCD;

namespace PelviRia
  {
    /// <summary>
    /// Forwards every setting to Parent and never keeps its own copy, so changing a property here
    /// changes the GLAccounts object that other holders of Parent also see.
    /// </summary>
    public class CompanyRecord
      {
        /// <summary>
        /// Null until a constructor or a property accessor fills it. The parameterless constructor
        /// fills it with a default GLAccounts, and any property below creates one if it is null.
        /// </summary>
        public GLAccounts Parent = null;
        /// <summary>
        /// Even a read creates a default GLAccounts when Parent is null, so reading a property can
        /// never throw for a missing Parent, but it does replace null with a fresh object.
        /// </summary>
        public string transURL
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.transURL;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.transURL = value;}
          }
        public string statsURL
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.statsURL;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.statsURL = value;}
          }
        public string qbServicesURL
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.qbServicesURL;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.qbServicesURL = value;}
          }

        /// <summary>
        /// Passed as the proxy argument of every HTTP call below and read again on each call, so a
        /// change takes effect on the next request without rebuilding this object.
        /// </summary>
        public IWebProxy Proxy
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.Proxy;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.Proxy = value;}
          }
        /// <summary>
        /// Passed to every HttpPost call next to Proxy; how the two interact is decided inside
        /// Utility.
        /// </summary>
        public bool UsePreconfigProxy
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.UsePreconfigProxy;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.UsePreconfigProxy = value;}
          }

        /// <summary>
        /// When true, each operation copies the raw request and reply text into the returned reply;
        /// when false those fields stay empty strings from the reply's Clear.
        /// </summary>
        public bool debug
          {
            get {if (Parent == null) {Parent = new GLAccounts();} else{}; return Parent.debug;}
            set {if (Parent == null) {Parent = new GLAccounts();} else{}; Parent.debug = value;}
          }

        /// <summary>
        /// Creates a default Parent, since the service methods use Parent directly. Setting a
        /// property or Parent afterwards works as before.
        /// </summary>
        public CompanyRecord()
          {
            Parent = new GLAccounts();
          }

        /// <summary>
        /// Parent starts null here. The first setter call creates a default GLAccounts and the next
        /// two reuse it, so all three URLs land on one object.
        /// </summary>
        public CompanyRecord(string TransURL, string StatsURL, string QBServicesURL)
          {
            // Order only matters for creation: transURL's setter creates Parent, and statsURL and
            // qbServicesURL then write into that same instance.
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
          }

        /// <summary>
        /// A null argument is replaced with a default GLAccounts, so the service methods can use
        /// Parent without checking it. A non-null argument is kept by reference and shared with the
        /// caller.
        /// </summary>
        public CompanyRecord(GLAccounts parent)
          {
            Parent = parent == null ? new GLAccounts() : parent;
          }

        /// <summary>
        /// Appended to the services base URL by Parent.BuildQBServicesURL. Every suffix in this
        /// class shares the same service path and differs only in the final operation name.
        /// </summary>
        internal const string GetCompanyRecordSuffix = @"/wsqbservices/wsSlimCDQB.asmx/GetCompanyRecord";
        /// <summary>
        /// A timeout of 0 is passed to Utility as it stands; its meaning is decided there. The
        /// request must not be null, since AsParams is called on it.
        /// </summary>
        public GetCompanyRecordReply GetCompanyRecord(GetCompanyRecordRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordReply();
            // Unlike the properties, Parent is used here directly. It is non-null after any of the
            // three constructors, but assigning null to the public field afterwards would make
            // this line throw.
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordSuffix);
            // The request turns itself into the posted parameter string; this class never looks at
            // the request's fields.
            var poststring = request.AsParams();
            // The final false is one of the two values this class passes for that argument;
            // GetClientBilling is the only caller passing true.
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            // Trim and ToUpper make the test tolerant of case and surrounding spaces, so " success
            // " and "Success" both count as success. Any other value, including an empty string,
            // takes the failure branch.
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                // On success the reply's status fields come from the XML body, not from
                // hpresponse. Deserialize begins with Clear, which is why the debug copy below
                // must run after this line.
                reply.Deserialize(hpresponse.recvdata);
              }
            // Runs after both branches, so debug text is attached to failed and successful replies
            // alike. Putting it before Deserialize would lose it to Clear.
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Same steps as GetCompanyRecord, except the post is awaited, so the calling thread is
        /// free while the request is in flight.
        /// </summary>
        public async Task<GetCompanyRecordReply> GetCompanyRecordAsync(GetCompanyRecordRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordReply();
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordSuffix);
            var poststring = request.AsParams();
            // Proxy, UsePreconfigProxy and debug are read from Parent when each line runs, so a
            // change made by another holder of Parent during the await affects the debug check
            // below.
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Shares its reply type with GetCompanyRecord; only the endpoint and the request type
        /// differ.
        /// </summary>
        internal const string GetCompanyRecordByRealmIdSuffix = @"/wsqbservices/wsSlimCDQB.asmx/GetCompanyRecordByRealmId";
        /// <summary>
        /// Returns GetCompanyRecordReply, so the parsing of the success body is the same as for
        /// GetCompanyRecord.
        /// </summary>
        public GetCompanyRecordReply GetCompanyRecordByRealmId(GetCompanyRecordByRealmIdRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordReply();
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordByRealmIdSuffix);
            var poststring = request.AsParams();
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        public async Task<GetCompanyRecordReply> GetCompanyRecordByRealmIdAsync(GetCompanyRecordByRealmIdRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordReply();
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordByRealmIdSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// This endpoint's reply holds a list and is parsed by
        /// GetCompanyRecordListReply.Deserialize, which reads several records.
        /// </summary>
        internal const string GetCompanyRecordListSuffix = @"/wsqbservices/wsSlimCDQB.asmx/GetCompanyRecordList";
        /// <summary>
        /// On success the list is rebuilt from the XML, so a reply with no record elements yields
        /// an empty list, not null.
        /// </summary>
        public GetCompanyRecordListReply GetCompanyRecordList(GetCompanyRecordListRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordListReply();
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordListSuffix);
            var poststring = request.AsParams();
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        public async Task<GetCompanyRecordListReply> GetCompanyRecordListAsync(GetCompanyRecordListRequest request, int timeout=0)
          {
            var reply = new GetCompanyRecordListReply();
            var url   = Parent.BuildQBServicesURL(GetCompanyRecordListSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Writes a record; the reply type is PutCompanyRecordReply and is filled in the same two
        /// ways as the getters.
        /// </summary>
        internal const string PutCompanyRecordSuffix = @"/wsqbservices/wsSlimCDQB.asmx/PutCompanyRecord";
        public PutCompanyRecordReply PutCompanyRecord(PutCompanyRecordRequest request, int timeout=0)
          {
            var reply = new PutCompanyRecordReply();
            var url   = Parent.BuildQBServicesURL(PutCompanyRecordSuffix);
            var poststring = request.AsParams();
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        public async Task<PutCompanyRecordReply> PutCompanyRecordAsync(PutCompanyRecordRequest request, int timeout=0)
          {
            var reply = new PutCompanyRecordReply();
            var url   = Parent.BuildQBServicesURL(PutCompanyRecordSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Follows the same post-then-parse steps as the other operations; only the suffix and the
        /// request and reply types change.
        /// </summary>
        internal const string UpdateRefreshTokenSuffix = @"/wsqbservices/wsSlimCDQB.asmx/UpdateRefreshToken";
        public UpdateRefreshTokenReply UpdateRefreshToken(UpdateRefreshTokenRequest request, int timeout=0)
          {
            var reply = new UpdateRefreshTokenReply();
            var url   = Parent.BuildQBServicesURL(UpdateRefreshTokenSuffix);
            var poststring = request.AsParams();
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        public async Task<UpdateRefreshTokenReply> UpdateRefreshTokenAsync(UpdateRefreshTokenRequest request, int timeout=0)
          {
            var reply = new UpdateRefreshTokenReply();
            var url   = Parent.BuildQBServicesURL(UpdateRefreshTokenSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Client billing calls go to the same services base URL as the company record calls.
        /// </summary>
        internal const string GetClientBillingSuffix = @"/wsqbservices/wsSlimCDQB.asmx/GetClientBilling";
        public GetClientBillingReply GetClientBilling(GetClientBillingRequest request, int timeout=0)
          {
            var reply = new GetClientBillingReply();
            var url   = Parent.BuildQBServicesURL(GetClientBillingSuffix);
            var poststring = request.AsParams();
            // This is the only call in the class that passes true as the last HttpPost argument;
            // what that flag changes lives in Utility.
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, true);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Awaits HttpPostAsync with the final argument false.
        /// </summary>
        public async Task<GetClientBillingReply> GetClientBillingAsync(GetClientBillingRequest request, int timeout=0)
          {
            var reply = new GetClientBillingReply();
            var url   = Parent.BuildQBServicesURL(GetClientBillingSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        /// <summary>
        /// Last operation in the class; its sync and async forms both pass false as the final
        /// argument.
        /// </summary>
        internal const string UpdateClientBillingSuffix = @"/wsqbservices/wsSlimCDQB.asmx/UpdateClientBilling";
        public UpdateClientBillingReply UpdateClientBilling(UpdateClientBillingRequest request, int timeout=0)
          {
            var reply = new UpdateClientBillingReply();
            var url   = Parent.BuildQBServicesURL(UpdateClientBillingSuffix);
            var poststring = request.AsParams();
            var hpresponse = Utility.HttpPost(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }

        public async Task<UpdateClientBillingReply> UpdateClientBillingAsync(UpdateClientBillingRequest request, int timeout=0)
          {
            var reply = new UpdateClientBillingReply();
            var url   = Parent.BuildQBServicesURL(UpdateClientBillingSuffix);
            var poststring = request.AsParams();
            var hpresponse = await Utility.HttpPostAsync(url, poststring, timeout, Proxy, UsePreconfigProxy, false);
            if (hpresponse.response.Trim().ToUpper() != "SUCCESS")
              {
                reply.response     = hpresponse.response;
                reply.responsecode = hpresponse.responsecode;
                reply.description  = hpresponse.description;
                reply.responseurl  = hpresponse.responseurl;
              }
            else
              {
                reply.Deserialize(hpresponse.recvdata);
              }
            if (debug)
              {
                reply.senddata = hpresponse.senddata;
                reply.recvdata = hpresponse.recvdata;
              }
            return reply;
          }
      }

    /// <summary>
    /// Carries the status fields every operation reports plus a single company record, which is
    /// never null because the constructor creates it.
    /// </summary>
    public class GetCompanyRecordReply
      {
        public string response;          // result indicator 'success' or 'failure'
        public string responsecode;      // numeric response code, if any, or empty string
        public string description;       // description if error, or empty string
        public string responseurl;       // url used to reference service, if any, else empty string
        public string senddata;          // HTTP request, if requested to return, else empty string
        public string recvdata;          // HTTP reply, if requested to return, else empty string
        public CompanyRecordData companyrecord;  // company record
        /// <summary>
        /// companyrecord must exist before Clear runs, because Clear calls companyrecord.Clear.
        /// </summary>
        public GetCompanyRecordReply()
          {
            companyrecord = new CompanyRecordData();
            Clear();
          }
        /// <summary>
        /// Resets every string to empty rather than null and clears the existing record in place,
        /// so references to companyrecord held elsewhere stay valid.
        /// </summary>
        public void Clear()
          {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            companyrecord.Clear();
          }
        /// <summary>
        /// Wraps each status field in its own element and then appends the record inside a
        /// datablock element.
        /// </summary>
        public string Serialize()   // build XML encapsulated response and data payload
          {
            string reply = "";
            reply += Utility.xml("response", response, true);
            reply += Utility.xml("responsecode", responsecode, true);
            reply += Utility.xml("description", description, true);
            reply += Utility.xml("responseurl", responseurl, true);
            // senddata and recvdata are always written empty, whatever they hold, so debug text
            // never goes into the serialized form.
            reply += Utility.xml("senddata", "", true);
            reply += Utility.xml("recvdata", "", true);
            var block = Utility.xml("datablock", companyrecord.Serialize(), false);
            reply = Utility.xml("GetCompanyRecordListReply", reply + block, false);
            return reply;
          }        
        /// <summary>
        /// Status fields missing from the input are left as whatever XMLExtract returns for an
        /// absent tag. senddata and recvdata are not read, so they stay empty after Clear.
        /// </summary>
        public void Deserialize(string xml)       // deconstruct encapsulated and serialized xml
          {
            // Clearing first keeps values from an earlier parse out of this one when the same
            // reply object is reused.
            Clear();
            response      = Utility.XMLExtract(xml, "response", false, false);
            responsecode  = Utility.XMLExtract(xml, "responsecode", false, false);
            description   = Utility.XMLExtract(xml, "description", false, false);
            responseurl   = Utility.XMLExtract(xml, "responseurl", false, false);
            // Only the content of the CompanyRecord element is handed to the record's own
            // Deserialize; the rest of the XML is ignored for the record.
            var blob = Utility.XMLExtract(xml, "CompanyRecord", false, false);
            companyrecord.Deserialize(blob);
          }
      }

    /// <summary>
    /// Same status fields as GetCompanyRecordReply, but holding zero or more records in a list.
    /// </summary>
    public class GetCompanyRecordListReply
      {
        public string response;          // result indicator 'success' or 'failure'
        public string responsecode;      // numeric response code, if any, or empty string
        public string description;       // description if error, or empty string
        public string responseurl;       // url used to reference service, if any, else empty string
        public string senddata;          // HTTP request, if requested to return, else empty string
        public string recvdata;          // HTTP reply, if requested to return, else empty string
        public List<CompanyRecordData> companyrecords;  // result set
        /// <summary>
        /// The list is created once here and only emptied afterward, never replaced.
        /// </summary>
        public GetCompanyRecordListReply()
          {
            companyrecords = new List<CompanyRecordData>();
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
            // Empties the list in place, so a caller holding the list sees it emptied by the next
            // Clear or Deserialize.
            companyrecords.Clear();
          }
        /// <summary>
        /// Builds the record elements first and wraps them in CompanyRecords, then places that
        /// block after the status fields inside datablock.
        /// </summary>
        public string Serialize()   // build XML encapsulated response and data payload
          {
            string res = "";
            // With an empty list res stays "", and the CompanyRecords element is still written,
            // with empty content.
            foreach (CompanyRecordData entry in companyrecords) {res += entry.Serialize();};
            var entries = Utility.xml("CompanyRecords", res, false);
            string reply = "";
            reply += Utility.xml("response", response, true);
            reply += Utility.xml("responsecode", responsecode, true);
            reply += Utility.xml("description", description, true);
            reply += Utility.xml("responseurl", responseurl, true);
            reply += Utility.xml("senddata", "", true);
            reply += Utility.xml("recvdata", "", true);
            // senddata and recvdata were written empty just above, so only status fields and
            // records reach the output.
            var block = Utility.xml("datablock", entries, false);
            reply = Utility.xml("GetCompanyRecordListReply", reply + block, false);
            return reply;
          }        
        /// <summary>
        /// Parses the status fields, then one record per CompanyRecordData element found inside
        /// CompanyRecords, appending them in document order.
        /// </summary>
        public void Deserialize(string xml)       // deconstruct encapsulated and serialized xml
          {
            Clear();
            response      = Utility.XMLExtract(xml, "response", false, false);
            responsecode  = Utility.XMLExtract(xml, "responsecode", false, false);
            description   = Utility.XMLExtract(xml, "description", false, false);
            responseurl   = Utility.XMLExtract(xml, "responseurl", false, false);
            // Narrows the search to the CompanyRecords block first, so CompanyRecordData elements
            // elsewhere in the XML are not picked up.
            var str = Utility.XMLExtract(xml, "CompanyRecords", false, false);
            // Each match gets a new CompanyRecordData, so the records in the list never share an
            // object. With no matches the list stays empty after Clear.
            foreach (var recordXml in Utility.XMLExtractMulti(str, "CompanyRecordData", false))
              {
                var inst = new CompanyRecordData();
                inst.Deserialize(recordXml);
                companyrecords.Add(inst);
              };
          }
      }
  }
