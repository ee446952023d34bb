using System;
using System.Threading.Tasks;
using TaldeTo;
using static TaldeTo.Utility;

namespace PelviRia
{
    #region Log API
    public class Log
    {
        /// <summary>
        /// Appended to the QB Services base URL by Parent.BuildQBServicesURL; the request is posted
        /// to this path.
        /// </summary>
        internal const string AddLogRecordSuffix = "/wsqbservices/wsSlimCDQB.asmx/AddLogRecord";
        public GLAccounts Parent;

        /// <summary>
        /// Initializes an instance of Log class without setting any parameters; gLAccounts class is used to hold parameter values
        /// </summary>
        public Log()
        {
            // Parent is always null at this point, so a fresh GLAccounts is always created here.
            if (Parent == null) Parent = new GLAccounts();
        }

        /// <summary>
        /// Initializes an instance of Log class with set url values; gLAccounts class is used to hold parameter values
        /// </summary>
        /// <param name="parent">Existing GLAccounts class to use as parent to hold parameter values</param>
        public Log(GLAccounts parent)
        {
            // A null argument falls back to a new GLAccounts, so Parent is never left null by this
            // constructor.
            Parent = parent ?? new GLAccounts();
        }

        /// <summary>
        /// Initializes an instance of Log class with set url values; gLAccounts class is used to hold parameter values
        /// </summary>
        /// <param name="TransURL">QuickBooks Instance - Transaction URL</param>
        /// <param name="StatsURL">QuickBooks Instance - Stats URL</param>
        /// <param name="QBServicesURL">QuickBooks Instance - QBServices URL</param>
        public Log(string TransURL, string StatsURL, string QBServicesURL)
        {
            // Each setter creates Parent on first use, so this constructor never leaves Parent
            // null either.
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }
        /// <summary>
        /// These properties forward to Parent and recreate it if a caller has set the public field
        /// to null, so values set before that are lost.
        /// </summary>
        public string transURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.transURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.transURL = value; } }
        public string statsURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.statsURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.statsURL = value; } }
        public string qbServicesURL { get { if (Parent == null) Parent = new GLAccounts(); return Parent.qbServicesURL; } set { if (Parent == null) Parent = new GLAccounts(); Parent.qbServicesURL = value; } }
        public System.Net.IWebProxy Proxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.Proxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.Proxy = value; } }
        public bool UsePreconfigProxy { get { if (Parent == null) Parent = new GLAccounts(); return Parent.UsePreconfigProxy; } set { if (Parent == null) Parent = new GLAccounts(); Parent.UsePreconfigProxy = value; } }
        public bool debug { get { if (Parent == null) Parent = new GLAccounts(); return Parent.debug; } set { if (Parent == null) Parent = new GLAccounts(); Parent.debug = value; } }

        /// <summary>
        /// Adds a Log entry on the QuickBooks Service 
        /// </summary>
        /// <param name="request">AddLogRecordRequest object that contains each of the request elements in a object as types, instead of a single comma delimited text string.</param>
        /// <param name="timeout">Timeout used for HTTP POST in milliseconds.</param>
        /// <returns>AddLogRecordReply object that will contain all returned elements in a object as types, instead of a single comma delimited text string.</returns>
        public AddLogRecordReply AddLogRecord(AddLogRecordRequest request, int timeout = 0)
        {
            AddLogRecordReply reply = new AddLogRecordReply();
            // Uses Parent directly, without the null guard the properties have, so Parent must not
            // be null when this is called.
            string url = Parent.BuildQBServicesURL(AddLogRecordSuffix);
            // A null request throws here, before any HTTP call is made.
            string parameters = request.AsParams();
            var http = HttpPost(url, parameters, timeout, Proxy, UsePreconfigProxy, false);
            // Only a SUCCESS transport status, compared after trimming and ignoring case, leads to
            // parsing the body. Otherwise the transport status and error details are copied across
            // and the body is not parsed.
            if (http.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http.response;
                reply.responsecode = http.responsecode;
                reply.description = http.description;
                reply.responseurl = http.responseurl;
            }
            else reply.DeSerialize(http.recvdata);
            // Raw request and reply text are attached only in debug mode, so they stay null
            // otherwise.
            if (debug)
            {
                reply.senddata = http.senddata;
                reply.recvdata = http.recvdata;
            }
            return reply;
        }

        /// <summary>
        /// (Async) Adds a Log entry on the QuickBooks Service 
        /// </summary>
        /// <param name="request">AddLogRecordRequest object that contains each of the request elements in a object as types, instead of a single comma delimited text string.</param>
        /// <param name="timeout">Timeout used for HTTP POST in milliseconds.</param>
        /// <returns>Task (AddLogRecordReply object that will contain all returned elements in a object as types, instead of a single comma delimited text string.)</returns>
        public async Task<AddLogRecordReply> AddLogRecordAsync(AddLogRecordRequest request, int timeout = 0)
        {
            AddLogRecordReply reply = new AddLogRecordReply();
            // Same sequence as AddLogRecord; keep both methods in step when changing either one.
            string url = Parent.BuildQBServicesURL(AddLogRecordSuffix);
            string parameters = request.AsParams();
            // The awaited post keeps the calling thread free; the reply is built the same way as
            // in the blocking form.
            var http = await HttpPostAsync(url, parameters, timeout, Proxy, UsePreconfigProxy, false);
            if (http.response.Trim().ToUpper() != "SUCCESS")
            {
                reply.response = http.response;
                reply.responsecode = http.responsecode;
                reply.description = http.description;
                reply.responseurl = http.responseurl;
            }
            else reply.DeSerialize(http.recvdata);
            if (debug)
            {
                reply.senddata = http.senddata;
                reply.recvdata = http.recvdata;
            }
            return reply;
        }

    }
    #endregion
}
