/*
 * Wraps the QB services web methods that create, delete, update, list and fetch customer pay
 * sources. Each call appends a fixed path suffix to the base address built by the shared
 * GLAccounts parent, posts the request's AsParams string with Utility.HttpPost or
 * Utility.HttpPostAsync, and fills a typed reply object. That reply holds either the transport's
 * status fields or the fields parsed from the returned body. URLs, proxy settings and the debug
 * flag live on the parent, so every object sharing one parent shares those settings.
 * GetCustomerPaySourceReply holds a single call's result and the CustomerPaySourceData records
 * parsed from the returned XML.
 */
using SlimCD;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelviRia
{
    /// <summary>
    /// Holds no connection settings of its own; every setting property forwards to Parent, and
    /// every request method reads Parent directly to build its URL.
    /// </summary>
    public class CustomerPaySource
    {
        /// <summary>
        /// Public and writable, so callers may swap in a GLAccounts instance shared with other
        /// service wrappers. The request methods call Parent.BuildQBServicesURL directly rather
        /// than through a property, so Parent must be non-null when they run.
        /// </summary>
        public GLAccounts Parent;

        /// <summary>
        /// Each suffix is combined with the parent's QB services address by BuildQBServicesURL;
        /// only these path strings differ between the six operations.
        /// </summary>
        internal const string CreateCustomerPaySourceSuffix = "/wsqbservices/wsSlimCDQB.asmx/CreateCustomerPaySource";
        internal const string DeleteCustomerPaySourceSuffix = "/wsqbservices/wsSlimCDQB.asmx/DeleteCustomerPaySource";
        internal const string UpdateCustomerPaySourceSuffix = "/wsqbservices/wsSlimCDQB.asmx/UpdateCustomerPaySource";
        internal const string GetCompanyCustomerPaySourceListSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetCompanyCustomerPaySourceList";
        internal const string GetCustomerPaySourceListSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetCustomerPaySourceList";
        internal const string GetCustomerPaySourceSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetCustomerPaySource";

        /// <summary>
        /// Parent has no initializer, so it is always null when this check runs, and a fresh
        /// GLAccounts is always created here.
        /// </summary>
        public CustomerPaySource()
        {
            if (Parent == null) { Parent = new GLAccounts(); }
        }

        /// <summary>
        /// A null argument is replaced by a new GLAccounts, so Parent is non-null after either
        /// constructor.
        /// </summary>
        public CustomerPaySource(GLAccounts parent)
        {
            if (parent != null) { Parent = parent; } else { Parent = new GLAccounts(); }
        }

        /// <summary>
        /// Parent is not set before these assignments; the first property setter sees it null and
        /// creates a GLAccounts, and the next two setters write into that same instance.
        /// </summary>
        public CustomerPaySource(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }


        // Suffix+ all of the following get passed to <global@parent values>+<suffix>
        public string transURL { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.transURL; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.transURL = value; } }

        /// <summary>
        /// Like the other forwarding properties, the getter and setter create a GLAccounts when
        /// Parent is null. Reading a setting therefore never throws for a missing parent, but it
        /// does attach a new default parent as a side effect.
        /// </summary>
        public string statsURL { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.statsURL; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.statsURL = value; } }

        public string qbServicesURL { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.qbServicesURL; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.qbServicesURL = value; } }

        /// <summary>
        /// Passed to every HttpPost and HttpPostAsync call below together with UsePreconfigProxy;
        /// this class does not choose between the two itself.
        /// </summary>
        public System.Net.IWebProxy Proxy { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.Proxy; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.Proxy = value; } }

        public bool UsePreconfigProxy { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.UsePreconfigProxy; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.UsePreconfigProxy = value; } }

        /// <summary>
        /// When true, each request method copies the raw sent and received text into the reply
        /// after it has been filled.
        /// </summary>
        public bool debug { get { if (Parent == null) { Parent = new GLAccounts(); } return Parent.debug; } set { if (Parent == null) { Parent = new GLAccounts(); } Parent.debug = value; } }


        /// <summary>
        /// Every request method follows the same pattern: a new reply, URL from suffix, form-style
        /// parameters, POST, then a status check. The synchronous and Async variants differ only in
        /// awaiting HttpPostAsync.
        /// </summary>
        public CreateCustomerPaySourceReply CreateCustomerPaySource(CreateCustomerPaySourceRequest request, int timeout = 0)
        {
            CreateCustomerPaySourceReply reply = new CreateCustomerPaySourceReply();
            // Returns the parent's QB services address joined with the Create suffix; the
            // combining logic belongs to GLAccounts.
            string url = Parent.BuildQBServicesURL(CreateCustomerPaySourceSuffix);
            // The request object formats its own fields into the POST body; a null request throws
            // here before any network call.
            string requeststr = request.AsParams();
            // The timeout default of 0 and the trailing false are passed through unchanged; how
            // HttpPost reads them is decided inside Utility.
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            // Trimming and upper-casing make the check tolerant of case and whitespace, so "
            // Success " becomes "SUCCESS" and is treated as a good transport result. Any other
            // text leaves the body unparsed.
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                // On a transport failure the reply gets the HTTP layer's own status fields, so the
                // caller sees why the POST failed rather than an empty reply.
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                // On a transport success the service's body supplies response, responsecode and
                // the other reply fields, so a "SUCCESS" here can still yield a reply whose own
                // response reports a failure.
                reply.Deserialize(http_reply.recvdata);
            }
            // This step runs after Deserialize. For GetCustomerPaySourceReply, whose Deserialize
            // calls Clear, doing it earlier would blank senddata and recvdata again.
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Same flow as CreateCustomerPaySource; only the suffix, request type and reply type
        /// change.
        /// </summary>
        public DeleteCustomerPaySourceReply DeleteCustomerPaySource(DeleteCustomerPaySourceRequest request, int timeout = 0)
        {
            DeleteCustomerPaySourceReply reply = new DeleteCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(DeleteCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Same flow as CreateCustomerPaySource, posting to the Update suffix.
        /// </summary>
        public UpdateCustomerPaySourceReply UpdateCustomerPaySource(UpdateCustomerPaySourceRequest request, int timeout = 0)
        {
            UpdateCustomerPaySourceReply reply = new UpdateCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(UpdateCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// The URL and parameter string are built synchronously, before the first await, so a null
        /// request throws at once rather than inside the awaited POST.
        /// </summary>
        public async Task<CreateCustomerPaySourceReply> CreateCustomerPaySourceAsync(CreateCustomerPaySourceRequest request, int timeout = 0)
        {
            CreateCustomerPaySourceReply reply = new CreateCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(CreateCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Asynchronous counterpart of DeleteCustomerPaySource with identical status handling.
        /// </summary>
        public async Task<DeleteCustomerPaySourceReply> DeleteCustomerPaySourceAsync(DeleteCustomerPaySourceRequest request, int timeout = 0)
        {
            DeleteCustomerPaySourceReply reply = new DeleteCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(DeleteCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Asynchronous counterpart of UpdateCustomerPaySource with identical status handling.
        /// </summary>
        public async Task<UpdateCustomerPaySourceReply> UpdateCustomerPaySourceAsync(UpdateCustomerPaySourceRequest request, int timeout = 0)
        {
            UpdateCustomerPaySourceReply reply = new UpdateCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(UpdateCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }



        /// <summary>
        /// Posts to the company-wide list suffix; the request object alone decides which records
        /// the service returns.
        /// </summary>
        public GetCompanyCustomerPaySourceListReply GetCompanyCustomerPaySourceList(GetCompanyCustomerPaySourceListRequest request, int timeout = 0)
        {
            GetCompanyCustomerPaySourceListReply reply = new GetCompanyCustomerPaySourceListReply();
            string url = Parent.BuildQBServicesURL(GetCompanyCustomerPaySourceListSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Asynchronous counterpart of GetCompanyCustomerPaySourceList.
        /// </summary>
        public async Task<GetCompanyCustomerPaySourceListReply> GetCompanyCustomerPaySourceListAsync(GetCompanyCustomerPaySourceListRequest request, int timeout = 0)
        {
            GetCompanyCustomerPaySourceListReply reply = new GetCompanyCustomerPaySourceListReply();
            string url = Parent.BuildQBServicesURL(GetCompanyCustomerPaySourceListSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }



        /// <summary>
        /// Posts to the customer list suffix; the status check and debug copy match every other
        /// method here.
        /// </summary>
        public GetCustomerPaySourceListReply GetCustomerPaySourceList(GetCustomerPaySourceListRequest request, int timeout = 0)
        {
            GetCustomerPaySourceListReply reply = new GetCustomerPaySourceListReply();
            string url = Parent.BuildQBServicesURL(GetCustomerPaySourceListSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Asynchronous counterpart of GetCustomerPaySourceList.
        /// </summary>
        public async Task<GetCustomerPaySourceListReply> GetCustomerPaySourceListAsync(GetCustomerPaySourceListRequest request, int timeout = 0)
        {
            GetCustomerPaySourceListReply reply = new GetCustomerPaySourceListReply();
            string url = Parent.BuildQBServicesURL(GetCustomerPaySourceListSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Fetches through the single-record suffix, but the reply type shown below stores its
        /// result as a list of records.
        /// </summary>
        public GetCustomerPaySourceReply GetCustomerPaySource(GetCustomerPaySourceRequest request, int timeout = 0)
        {
            GetCustomerPaySourceReply reply = new GetCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(GetCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = Utility.HttpPost(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                // GetCustomerPaySourceReply.Deserialize clears the reply first, so the values set
                // by its constructor are replaced by whatever the body contains.
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// Asynchronous counterpart of GetCustomerPaySource.
        /// </summary>
        public async Task<GetCustomerPaySourceReply> GetCustomerPaySourceAsync(GetCustomerPaySourceRequest request, int timeout = 0)
        {
            GetCustomerPaySourceReply reply = new GetCustomerPaySourceReply();
            string url = Parent.BuildQBServicesURL(GetCustomerPaySourceSuffix);
            string requeststr = request.AsParams();
            HttpPostReply http_reply = await Utility.HttpPostAsync(url, requeststr, timeout, Proxy, UsePreconfigProxy, false);
            if (http_reply.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http_reply.response;
                reply.responsecode = http_reply.responsecode;
                reply.description = http_reply.description;
                reply.responseurl = http_reply.responseurl;
            }
            else
            {
                reply.Deserialize(http_reply.recvdata);
            }
            if (debug)
            {
                reply.senddata = http_reply.senddata;
                reply.recvdata = http_reply.recvdata;
            }
            return reply;
        }
    }

    /// <summary>
    /// Carries one call's outcome: four status strings, the optional debug text, and the parsed
    /// records.
    /// </summary>
    public class GetCustomerPaySourceReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        /// <summary>
        /// Created once in the constructor and only emptied afterwards, so callers may keep a
        /// reference to the list across Clear and Deserialize.
        /// </summary>
        public List<CustomerPaySourceData> PaySourceRecords;

        public GetCustomerPaySourceReply()
        {
            // The list must exist before Clear runs, because Clear calls PaySourceRecords.Clear
            // and would throw on a null list.
            PaySourceRecords = new List<CustomerPaySourceData>();
            Clear();
        }

        /// <summary>
        /// Resets every string to empty rather than null, so callers can compare or trim the fields
        /// without null checks after a failed or partial parse.
        /// </summary>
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
        /// Builds a GetPaySourceRecordReply element whose datablock child wraps a PaySourceRecords
        /// element holding each record's own Serialize output, concatenated in list order.
        /// </summary>
        public string Serialize()
        {
            string data = "";
            foreach (CustomerPaySourceData item in PaySourceRecords)
            {
                data += item.Serialize();
            }
            // Passes false as the third argument, as the datablock and root calls below do; the
            // plain string fields pass true.
            string datablock = Utility.xml("PaySourceRecords", data, false);

            // senddata and recvdata are always written as empty elements, so the debug text held
            // in this object is never included in the output.
            return Utility.xml("GetPaySourceRecordReply",
                        Utility.xml("response", response, true) +
                        Utility.xml("responsecode", responsecode, true) +
                        Utility.xml("description", description, true) +
                        Utility.xml("responseurl", responseurl, true) +
                        Utility.xml("senddata", "", true) +
                        Utility.xml("recvdata", "", true) +
                        Utility.xml("datablock", datablock, false)
                        , false);
        }

        /// <summary>
        /// Parses the four status fields and the record list from one XML string; all extraction
        /// and tag matching is left to Utility.
        /// </summary>
        public void Deserialize(string xml)
        {
            // Clearing first means a second Deserialize on the same object replaces the records
            // instead of appending to the earlier ones.
            Clear();
            response = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description = Utility.XMLExtract(xml, "description", false, false);
            responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
            // Looks up PaySourceRecords in the whole string rather than inside a datablock
            // element, then splits its contents into one string per CustomerPaySourceData element.
            string datablock = Utility.XMLExtract(xml, "PaySourceRecords", false, false);
            string[] blocks = Utility.XMLExtractMulti(datablock, "CustomerPaySourceData", false);
            foreach (string item in blocks)
            {
                // Each block gets its own new record object, and records are added in the order
                // the blocks were returned.
                CustomerPaySourceData New = new CustomerPaySourceData();
                New.Deserialize(item);
                PaySourceRecords.Add(New);
            }
        }
    }
}
