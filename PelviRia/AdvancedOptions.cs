/*
 * Sends get and put requests for advanced options to a web service and turns each answer into a
 * reply object. Every connection setting (the three base URLs, proxy, preconfigured-proxy flag and
 * debug flag) lives on the GLAccounts held in Parent, not here, so objects built on the same
 * GLAccounts see each other's changes. Each request method builds its URL from
 * Parent.BuildQBServicesURL plus a fixed path suffix and posts the request's AsParams text through
 * Utility.HttpPost or HttpPostAsync. It then either copies the transport error fields or
 * deserializes the returned XML. The synchronous and asynchronous pairs differ only in the post
 * call they use.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using TaldeTo;

namespace PelviRia {
    public class AdvancedOptions {

        /// <summary>
        /// Relative paths handed to BuildQBServicesURL; the two get methods use the first, the two
        /// put methods the second.
        /// </summary>
        internal const string GetAdvancedOptionsSuffix = "/wsqbservices/wsSlimCDQB.asmx/GetAdvancedOptions";
        internal const string PutAdvancedOptionsSuffix = "/wsqbservices/wsSlimCDQB.asmx/PutAdvancedOptions";

        /// <summary>
        /// Created on first use by any forwarding property or request method below, so with the
        /// parameterless constructor it stays null until one of them is used.
        /// </summary>
        public GLAccounts Parent;

        public AdvancedOptions() {
        }

        /// <summary>
        /// Each assignment goes through a forwarding property, so the first one creates Parent and
        /// all three URLs end up on that new GLAccounts.
        /// </summary>
        public AdvancedOptions(string TransURL, string StatsURL, string QBServicesURL) {
            this.transURL = TransURL;
            this.statsURL = StatsURL;
            this.qbServicesURL = QBServicesURL;
        }

        public AdvancedOptions(GLAccounts parent) {
            // A null argument is replaced with a fresh GLAccounts, so Parent is non-null after
            // this constructor; passing an existing one shares its URLs, proxy and debug flag with
            // this object.
            this.Parent = (parent == null ? new GLAccounts() : parent);
        }

        /// <summary>
        /// The same pattern repeats in every property below: reading or writing creates Parent if
        /// it is still null, then reads or writes the value stored on Parent.
        /// </summary>
        public string transURL {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.transURL;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.transURL = value;
            }
        }

        public string statsURL {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.statsURL;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.statsURL = value;
            }
        }

        public string qbServicesURL {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.qbServicesURL;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.qbServicesURL = value;
            }
        }


        public IWebProxy Proxy {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.Proxy;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.Proxy = value;
            }
        }

        public bool UsePreconfigProxy {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.UsePreconfigProxy;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.UsePreconfigProxy = value;
            }
        }

        public bool debug {
            get {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                return Parent.debug;
            }
            set {
                if (this.Parent == null) {
                    this.Parent = new GLAccounts();
                }
                Parent.debug = value;
            }
        }


        /// <summary>
        /// Blocking call; timeout is passed straight to Utility.HttpPost, with 0 as the default.
        /// request must not be null, because AsParams is called on it.
        /// </summary>
        public GetAdvancedOptionsReply GetAdvancedOptions(GetAdvancedOptionsRequest request, int timeout = 0) {

            var reply = new GetAdvancedOptionsReply();

            // Creates Parent the same way the properties do if nothing has set it yet.
            string _URL = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(GetAdvancedOptionsSuffix);
            string _Body = request.AsParams();

            var _sendreply = Utility.HttpPost(_URL, _Body, timeout, Proxy, UsePreconfigProxy, false);
            // Trimmed and upper-cased before comparing, so a status such as " success " also
            // counts as success. On any other status the reply's settings stays null, since only
            // Deserialize creates it.
            if (_sendreply.response.Trim().ToUpper() != "SUCCESS") {
                reply.response = _sendreply.response;
                reply.responsecode = _sendreply.responsecode;
                reply.description = _sendreply.description;
                reply.responseurl = _sendreply.responseurl;
            } else {
                // Deserialize begins with Clear, which empties senddata and recvdata, so the debug
                // copy below must come after this call or the copied text would be wiped.
                reply.Deserialize(_sendreply.recvdata);
            }

            // Raw sent and received text is attached only when debug is set on Parent; otherwise
            // both keep the empty strings set by the reply's constructor.
            if (this.debug) {
                reply.senddata = _sendreply.senddata;
                reply.recvdata = _sendreply.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Same steps as GetAdvancedOptions, but awaits Utility.HttpPostAsync instead of blocking.
        /// </summary>
        public async Task<GetAdvancedOptionsReply> GetAdvancedOptionsAsync(GetAdvancedOptionsRequest request, int timeout = 0) {

            var reply = new GetAdvancedOptionsReply();

            string _URL = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(GetAdvancedOptionsSuffix);
            string _Body = request.AsParams();

            var _sendreply = await Utility.HttpPostAsync(_URL, _Body, timeout, Proxy, UsePreconfigProxy, false);
            if (_sendreply.response.Trim().ToUpper() != "SUCCESS") {
                reply.response = _sendreply.response;
                reply.responsecode = _sendreply.responsecode;
                reply.description = _sendreply.description;
                reply.responseurl = _sendreply.responseurl;
            }
            else {
                reply.Deserialize(_sendreply.recvdata);
            }

            if (this.debug) {
                reply.senddata = _sendreply.senddata;
                reply.recvdata = _sendreply.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Apart from the path suffix and reply type, this follows the same status check,
        /// deserialize and debug-copy order as GetAdvancedOptions.
        /// </summary>
        public PutAdvancedOptionsReply PutAdvancedOptions(PutAdvancedOptionsRequest request, int timeout = 0) {

            var reply = new PutAdvancedOptionsReply();

            string _URL = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(PutAdvancedOptionsSuffix);
            string _Body = request.AsParams();

            var _sendreply = Utility.HttpPost(_URL, _Body, timeout, Proxy, UsePreconfigProxy, false);
            if (_sendreply.response.Trim().ToUpper() != "SUCCESS") {
                reply.response = _sendreply.response;
                reply.responsecode = _sendreply.responsecode;
                reply.description = _sendreply.description;
                reply.responseurl = _sendreply.responseurl;
            } else {
                reply.Deserialize(_sendreply.recvdata);
            }

            if (this.debug) {
                reply.senddata = _sendreply.senddata;
                reply.recvdata = _sendreply.recvdata;
            }

            return reply;
        }

        /// <summary>
        /// Async form of PutAdvancedOptions, awaiting HttpPostAsync.
        /// </summary>
        public async Task<PutAdvancedOptionsReply> PutAdvancedOptionsAsync(PutAdvancedOptionsRequest request, int timeout = 0) {

            var reply = new PutAdvancedOptionsReply();

            string _URL = (Parent ?? (Parent = new GLAccounts())).BuildQBServicesURL(PutAdvancedOptionsSuffix);
            string _Body = request.AsParams();

            var _sendreply = await Utility.HttpPostAsync(_URL, _Body, timeout, Proxy, UsePreconfigProxy, false);
            if (_sendreply.response.Trim().ToUpper() != "SUCCESS") {
                reply.response = _sendreply.response;
                reply.responsecode = _sendreply.responsecode;
                reply.description = _sendreply.description;
                reply.responseurl = _sendreply.responseurl;
            } else {
                reply.Deserialize(_sendreply.recvdata);
            }

            if (this.debug) {
                reply.senddata = _sendreply.senddata;
                reply.recvdata = _sendreply.recvdata;
            }

            return reply;
        }
    }
}
