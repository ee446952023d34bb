/*
 * Defines request and reply message classes for operations on deposited transactions, deposit
 * batches and gate id lists. Each request holds a username, a password, a site id, a domain that
 * defaults to "QBO", and fields specific to its operation. A request can be written two ways:
 * AsParams builds a URL-encoded parameter string, and Serialize builds an XML element. DeSerialize
 * reads an XML string back into the public fields, using the same tag names that Serialize writes.
 * Every constructor calls Clear first, and the two list requests nest their gate ids as int
 * elements.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using TaldeTo;

namespace PelviRia
{
    // simple request class for sending deletedepositedbatchid XML objects
    public class DeleteDepositedBatchIdRequest
    {
        /// <summary>
        /// Fields are public, and the constructors, Clear and DeSerialize write them directly.
        /// AsParams and Serialize read them at call time, so any change made after construction
        /// appears in the next output.
        /// </summary>
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        public Int32 batchid;
        //---- Constructors
        public DeleteDepositedBatchIdRequest()
        {
            // Without Clear, the string fields would start as null. This constructor therefore
            // gives a new instance empty strings, zero ids and the domain "QBO".
            Clear();
        }

        public DeleteDepositedBatchIdRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, Int32 BatchId)
        {
            // Clear runs first, but every field is then overwritten from the arguments, so none of
            // its defaults survive here. A null string argument leaves that field null.
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            batchid = BatchId;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            // Every request class in this file uses "QBO" as its default domain, so a request
            // built without arguments still sends a domain value.
            domain = "QBO";
            realmId = "";
            batchid = 0;
        }
        /// <summary>
        /// The first named piece goes straight into Utility.parameters, and each later piece is
        /// joined through Utility.and. Each value is URL-encoded before it is wrapped. Password is
        /// the only field passed through Utility.defaulted, with "" as its third argument; the
        /// other fields use Utility.required. These parameter names are separate from the XML tags
        /// below.
        /// </summary>
        public string AsParams()
        {
            return
            Utility.parameters(Utility.required("username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("siteid", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("realmid", Utility.UrlEncode(realmId))) +
            Utility.and(Utility.required("batchid", Utility.UrlEncode(batchid.ToString()))));
        }

        // to xml
        public string Serialize()
        {
            // The six fields become child elements of a single DeleteDepositedBatchIdRequest
            // element. DeSerialize searches for these same tag spellings, so renaming a tag on
            // only one side breaks the round trip.
            return Utility.xml("DeleteDepositedBatchIdRequest",
             Utility.xml("username", username, true) +
             Utility.xml("password", password, true) +
             Utility.xml("siteid", siteid.ToString(), true) +
             Utility.xml("domain", domain, true) +
             Utility.xml("realmid", realmId, true) +
             Utility.xml("batchid", batchid.ToString(), true)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            // Each field is looked up on its own by tag name, so the order of the reads does not
            // matter. The two integer fields are read through Utility.XMLExtractI instead of
            // XMLExtract.
            username = Utility.XMLExtract(xml, "username");
            password = Utility.XMLExtract(xml, "password");
            batchid = Utility.XMLExtractI(xml, "batchid");
            siteid = Utility.XMLExtractI(xml, "siteid");
            domain = Utility.XMLExtract(xml, "domain");
            realmId = Utility.XMLExtract(xml, "realmid");
        }
    }

    public class DeleteDepositedBatchIdReply
    {
        /// <summary>
        /// The reply holds six plain strings. Clear sets each of them to "", so a new reply never
        /// holds null.
        /// </summary>
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;

        // * Construction
        public DeleteDepositedBatchIdReply()
        {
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
        }

        // to xml
        public string Serialize()
        {
            // This writes the same six tags that DeSerialize below reads, in the same spelling.
            // Keep the two methods in step.
            return

            Utility.xml("DeleteDepositedBatchIdReply",
                Utility.xml("response", response, true) +
                Utility.xml("responsecode", responsecode, true) +
                Utility.xml("description", description, true) +
                Utility.xml("responseurl", responseurl, true) +
                Utility.xml("senddata", senddata, true) +
                Utility.xml("recvdata", recvdata, true));
        }

        // from xml
        public void DeSerialize(string xml)
        {
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            senddata = Utility.XMLExtract(xml, "senddata");
            recvdata = Utility.XMLExtract(xml, "recvdata");
        }
    }

    // simple request class for sending getdeposits XML objects
    public class GetDepositsRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        /// <summary>
        /// startdate and enddate bound the requested range. Clear sets both to DateTime.Today,
        /// whose time part is midnight.
        /// </summary>
        public DateTime startdate;
        public DateTime enddate;
        //---- Constructors

        public GetDepositsRequest()
        {
            Clear();
        }

        public GetDepositsRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, DateTime StartDate, DateTime EndDate)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            startdate = StartDate;
            enddate = EndDate;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            realmId = "";
            startdate = DateTime.Today;
            enddate = DateTime.Today;
        }
        /// <summary>
        /// Only the date part is sent. With the format MM/dd/yyyy, a date in month 3, day 5 becomes
        /// "03/05/" followed by the four-digit year, and the result is then URL-encoded.
        /// </summary>
        public string AsParams()
        {
            // The "/" in a custom DateTime format is the current culture's date separator, not a
            // literal slash. The invariant culture is passed so the value always reads month/day/year.
            return
            Utility.parameters(Utility.required("username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("startdate", Utility.UrlEncode(startdate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))) +
            Utility.and(Utility.required("enddate", Utility.UrlEncode(enddate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))) +
            Utility.and(Utility.required("siteid", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId))));
        }

        // to xml
        public string Serialize()
        {
            // No culture is passed to ToString here, so the separator between month, day and year
            // follows the current culture, unlike in AsParams. domain.ToString() and
            // realmId.ToString() throw NullReferenceException if either field is null.
            return Utility.xml("GetDepositsRequest",
             Utility.xml("username", username, true) +
             Utility.xml("password", password, true) +
             Utility.xml("startdate", startdate.ToString("MM/dd/yyyy"), true) +
             Utility.xml("enddate", enddate.ToString("MM/dd/yyyy"), true) +
             Utility.xml("siteid", siteid.ToString(), true) +
             Utility.xml("domain", domain.ToString(), true) +
             Utility.xml("RealmId", realmId.ToString(), true)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "username");
            password = Utility.XMLExtract(xml, "password");
            // The second argument passed to safe_str_to_date is DateTime.Now, which includes the
            // time of day. Clear uses DateTime.Today, which is midnight.
            startdate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "startdate"), DateTime.Now);
            enddate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "enddate"), DateTime.Now);
            siteid = Utility.XMLExtractI(xml, "siteid");
            domain = Utility.XMLExtract(xml, "domain");
            // The tag read here is "RealmId" with a capital R, matching what Serialize in this
            // class writes. The batch request uses "realmid" instead.
            realmId = Utility.XMLExtract(xml, "RealmId");
        }
    }

    // simple request class for sending gettransactiondeposits XML objects
    public class GetTransactionDepositsRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        public DateTime startdate;
        public DateTime enddate;
        /// <summary>
        /// paymenttype is the one field this class adds beyond GetDepositsRequest's set. Clear sets
        /// it to "", and AsParams sends it under the name PaymentType.
        /// </summary>
        public string paymenttype;
        //---- Constructors

        public GetTransactionDepositsRequest()
        {
            Clear();
        }

        public GetTransactionDepositsRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, DateTime StartDate, DateTime EndDate, string PaymentType)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            startdate = StartDate;
            enddate = EndDate;
            paymenttype = PaymentType;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            realmId = "";
            startdate = DateTime.Today;
            enddate = DateTime.Today;
            paymenttype = "";
        }
        public string AsParams()
        {
            // Same structure as GetDepositsRequest.AsParams, with PaymentType appended last. The
            // dates use the invariant culture, so the separator is always a slash.
            return
            Utility.parameters(Utility.required("username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("startdate", Utility.UrlEncode(startdate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))) +
            Utility.and(Utility.required("enddate", Utility.UrlEncode(enddate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))) +
            Utility.and(Utility.required("siteid", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId))) +
            Utility.and(Utility.required("PaymentType", Utility.UrlEncode(paymenttype))));
        }

        // to xml
        public string Serialize()
        {
            // domain, realmId and paymenttype are each called with ToString, so any of them left
            // null by the constructor throws NullReferenceException here. The empty strings that
            // Clear sets avoid this.
            return Utility.xml("GetTransactionDepositsRequest",
             Utility.xml("username", username, true) +
             Utility.xml("password", password, true) +
             Utility.xml("startdate", startdate.ToString("MM/dd/yyyy"), true) +
             Utility.xml("enddate", enddate.ToString("MM/dd/yyyy"), true) +
             Utility.xml("siteid", siteid.ToString(), true) +
             Utility.xml("domain", domain.ToString(), true) +
             Utility.xml("RealmId", realmId.ToString(), true) +
             Utility.xml("PaymentType", paymenttype.ToString(), true)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "username");
            password = Utility.XMLExtract(xml, "password");
            // As in GetDepositsRequest, the value handed to safe_str_to_date for both dates is
            // DateTime.Now rather than Today.
            startdate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "startdate"), DateTime.Now);
            enddate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "enddate"), DateTime.Now);
            siteid = Utility.XMLExtractI(xml, "siteid");
            domain = Utility.XMLExtract(xml, "domain");
            realmId = Utility.XMLExtract(xml, "RealmId");
            paymenttype = Utility.XMLExtract(xml, "PaymentType");
        }
    }

    // simple request class for sending putdepositedtransaction XML objects
    public class PutDepositedTransactionRequest
    {
        /// <summary>
        /// This class and the list request use capitalized names such as Username, SiteId and
        /// GateId. The batch and delete requests use lowercase names. Each class keeps its own
        /// spelling the same across AsParams, Serialize and DeSerialize.
        /// </summary>
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        /// <summary>
        /// A single gate id, sent as its decimal text. Clear sets it to zero.
        /// </summary>
        public int gateid;
        //---- Constructors
        public PutDepositedTransactionRequest()
        {
            Clear();
        }

        public PutDepositedTransactionRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, int GateId)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            gateid = GateId;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            realmId = "";
            gateid = 0;
        }
        public string AsParams()
        {
            // The structure is the same as the other single-id requests, but with capitalized
            // parameter names. GateId is sent last, after RealmId.
            return
            Utility.parameters(Utility.required("Username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("SiteId", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("Domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId))) +
            Utility.and(Utility.required("GateId", Utility.UrlEncode(gateid.ToString()))));
        }

        // to xml
        public string Serialize()
        {
            return Utility.xml("PutDepositedTransactionRequest",
             Utility.xml("Username", username, true) +
             Utility.xml("Password", password, true) +
             Utility.xml("SiteId", siteid.ToString(), true) +
             Utility.xml("Domain", domain, true) +
             Utility.xml("RealmId", realmId, true) +
             Utility.xml("GateId", gateid.ToString(), true)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "Username");
            password = Utility.XMLExtract(xml, "Password");
            // GateId and SiteId are parsed as integers through XMLExtractI. The string fields are
            // read as raw text.
            gateid = Utility.XMLExtractI(xml, "GateId");
            siteid = Utility.XMLExtractI(xml, "SiteId");
            domain = Utility.XMLExtract(xml, "Domain");
            realmId = Utility.XMLExtract(xml, "RealmId");
        }
    }

    public class PutDepositedTransactionReply
    {
        /// <summary>
        /// The reply has the same six string fields, and the same Clear, Serialize and DeSerialize
        /// pattern, as the other reply classes in this file. Only the outer element name differs.
        /// </summary>
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        //---- Constructors
        public PutDepositedTransactionReply()
        {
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
        }

        // to xml
        public string Serialize()
        {
            return
            Utility.xml("PutDepositedTransactionReply",
            Utility.xml("response", response, true) +
            Utility.xml("responsecode", responsecode, true) +
            Utility.xml("description", description, true) +
            Utility.xml("responseurl", responseurl, true) +
            Utility.xml("senddata", senddata, true) +
            Utility.xml("recvdata", recvdata, true));
        }

        // from xml
        public void DeSerialize(string xml)
        {
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            senddata = Utility.XMLExtract(xml, "senddata");
            recvdata = Utility.XMLExtract(xml, "recvdata");
        }
    }

    // put deposited transaction list request class for sending XML objects
    public class PutDepositedTransactionListRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        /// <summary>
        /// Holds the ids to send, in list order. After Clear it is an empty list, so AsParams and
        /// Serialize can enumerate it at once.
        /// </summary>
        public List<int> gateids;
        //---- Constructors
        public PutDepositedTransactionListRequest()
        {
            Clear();
        }

        public PutDepositedTransactionListRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, List<Int32> GateIds)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            // The caller's list reference is stored as it is, so later changes to that list appear
            // in the output. A null argument makes AsParams and Serialize throw when they
            // enumerate gateids.
            gateids = GateIds;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            realmId = "";
            gateids = new List<Int32>();
        }
        public string AsParams()
        {
            // The ids are first built into an XML fragment: the opening <GateIds> tag, one
            // Utility.xml("int", ...) piece per id, and then the closing tag. For ids 5 and 12,
            // the fragment is <GateIds>, the int piece for "5", the int piece for "12", then
            // </GateIds>. An empty list gives just <GateIds></GateIds>.
            string GateIds = "<GateIds>";
            foreach (Int32 Key in gateids)
            {
                GateIds += Utility.xml("int", Key.ToString(), true);
            }
            GateIds += "</GateIds>";
            // The whole fragment is URL-encoded and sent as the single GateIds parameter value,
            // next to the plain scalar parameters.
            return
            Utility.parameters(Utility.required("Username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("SiteId", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("Domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId))) +
            Utility.and(Utility.required("GateIds", Utility.UrlEncode(GateIds))));
        }

        // to xml
        public string Serialize()
        {
            // Unlike AsParams, the fragment starts empty and has no wrapper tags, because the
            // Utility.xml("GateIds", ...) call below supplies the enclosing element. An empty list
            // therefore gives a GateIds element with no content.
            string GateIds = "";
            foreach (Int32 Key in gateids)
            {
                GateIds += Utility.xml("int", Key.ToString(), true);
            }
            return Utility.xml("PutDepositedTransactionListRequest",
             Utility.xml("Username", username, true) +
             Utility.xml("Password", password, true) +
             Utility.xml("SiteId", siteid.ToString(), true) +
             Utility.xml("Domain", domain, true) +
             Utility.xml("RealmId", realmId, true) +
             Utility.xml("GateIds", GateIds, false)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            // Parsed ids are appended to the existing gateids list rather than replacing it. Call
            // this on a new instance or after Clear, or earlier ids will remain ahead of the
            // parsed ones.
            username = Utility.XMLExtract(xml, "Username");
            password = Utility.XMLExtract(xml, "Password");
            siteid = Utility.XMLExtractI(xml, "SiteId");
            domain = Utility.XMLExtract(xml, "Domain");
            realmId = Utility.XMLExtract(xml, "RealmId");
            // The content of the GateIds element is fetched first and then split into its int
            // entries. Each entry is passed back through XMLExtractI with the "int" tag to get its
            // number, so the ids keep their document order.
            List<string> gateid_list = Utility.XMLExtractMulti(Utility.XMLExtract(xml, "GateIds"), "int");
            foreach (string k in gateid_list)
            {
                gateids.Add(Utility.XMLExtractI(k, "int"));
            }
        }
    }

    // delete deposited transaction request class for sending XML objects
    public class DeleteDepositedTransactionRequest
    {
        /// <summary>
        /// This request carries no realm id, unlike the other requests here. Its three methods
        /// handle only username, password, siteid, domain and gateid.
        /// </summary>
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public int gateid;
        //---- Constructors
        public DeleteDepositedTransactionRequest()
        {
            Clear();
        }

        public DeleteDepositedTransactionRequest(string UserName, string Password, int SiteId, string Domain, int GateId)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            gateid = GateId;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            gateid = 0;
        }
        public string AsParams()
        {
            // Lowercase parameter names, matching this class's XML tags. gateid is sent as its
            // decimal text, and zero after Clear.
            return
            Utility.parameters(Utility.required("username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("siteid", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("gateid", Utility.UrlEncode(gateid.ToString()))));
        }

        // to xml
        public string Serialize()
        {
            return Utility.xml("DeleteDepositedTransactionRequest",
             Utility.xml("username", username, true) +
             Utility.xml("password", password, true) +
             Utility.xml("siteid", siteid.ToString(), true) +
             Utility.xml("domain", domain, true) +
             Utility.xml("gateid", gateid.ToString(), true)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "username");
            password = Utility.XMLExtract(xml, "password");
            // Reads the same five lowercase tags that Serialize writes. The two integers go
            // through XMLExtractI.
            gateid = Utility.XMLExtractI(xml, "gateid");
            siteid = Utility.XMLExtractI(xml, "siteid");
            domain = Utility.XMLExtract(xml, "domain");
        }
    }

    public class DeleteDepositedTransactionReply
    {
        /// <summary>
        /// This reply has the same six-string shape as the other replies. It is cleared to "" on
        /// construction and written under its own element name.
        /// </summary>
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        //---- Constructors
        public DeleteDepositedTransactionReply()
        {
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
        }

        // to xml
        public string Serialize()
        {
            return

            Utility.xml("DeleteDepositedTransactionReply",
                Utility.xml("response", response, true) +
                Utility.xml("responsecode", responsecode, true) +
                Utility.xml("description", description, true) +
                Utility.xml("responseurl", responseurl, true) +
                Utility.xml("senddata", senddata, true) +
                Utility.xml("recvdata", recvdata, true));
        }

        // from xml
        public void DeSerialize(string xml)
        {
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            senddata = Utility.XMLExtract(xml, "senddata");
            recvdata = Utility.XMLExtract(xml, "recvdata");
        }
    }
    // simple request class for sending updatedepositedgateidlist XML objects
    public class UpdateDepositedGateIdListRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        /// <summary>
        /// Clear sets the enum to DepositRecordType.None, depositId to "" and depositDate to
        /// DateTime.MinValue. These three values are sent together with the gate id list.
        /// </summary>
        public DepositRecordType depositRecordType;
        public string depositId;
        public DateTime depositDate;
        public List<int> gateids;
        //---- Constructors

        public UpdateDepositedGateIdListRequest()
        {
            Clear();
        }

        public UpdateDepositedGateIdListRequest(string UserName, string Password, int SiteId,
                                                string Domain, string RealmId, DepositRecordType DepositRecordType,
                                                string DepositId, DateTime DepositDate, List<Int32> GateIds)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            depositRecordType = DepositRecordType;
            depositId = DepositId;
            depositDate = DepositDate;
            // As in the list request, the caller's list is stored by reference and must not be
            // null, because AsParams and Serialize enumerate it.
            gateids = GateIds;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            realmId = "";
            depositRecordType = DepositRecordType.None;
            depositId = "";
            // The default date here is DateTime.MinValue rather than Today. DeSerialize passes the
            // same value as its second argument when it reads DepositDate.
            depositDate = DateTime.MinValue;
            gateids = new List<Int32>();

        }
        public string AsParams()
        {
            // The GateIds fragment is built exactly as in
            // PutDepositedTransactionListRequest.AsParams, with wrapper tags included, and is sent
            // as one URL-encoded parameter.
            string GateIds = "<GateIds>";
            foreach (Int32 Key in gateids)
            {
                GateIds += Utility.xml("int", Key.ToString(), true);
            }
            GateIds += "</GateIds>";
            // For a defined enum value, ToString gives the member name, so None is sent as "None".
            // depositDate.ToString() has no format, so it uses the current culture's general date
            // and time pattern, including the time.
            return
            Utility.parameters(Utility.required("Username", Utility.UrlEncode(username)) +
            Utility.and(Utility.defaulted("Password", Utility.UrlEncode(password), "")) +
            Utility.and(Utility.required("SiteId", Utility.UrlEncode(siteid.ToString()))) +
            Utility.and(Utility.required("Domain", Utility.UrlEncode(domain))) +
            Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId))) +
            Utility.and(Utility.required("DepositRecordType", Utility.UrlEncode(depositRecordType.ToString()))) +
            Utility.and(Utility.required("DepositId", Utility.UrlEncode(depositId))) +
            Utility.and(Utility.required("DepositDate", Utility.UrlEncode(depositDate.ToString()))) +
            Utility.and(Utility.required("GateIds", Utility.UrlEncode(GateIds))));
        }

        // to xml
        public string Serialize()
        {
            // The ids are built without wrapper tags, as in the list request, because the
            // Utility.xml("GateIds", ...) call supplies the element. The date and enum are written
            // with the same ToString forms that AsParams uses.
            string GateIds = "";
            foreach (Int32 Key in gateids)
            {
                GateIds += Utility.xml("int", Key.ToString(), true);
            }
            return Utility.xml("UpdateDepositedGateIdListRequest",
             Utility.xml("Username", username, true) +
             Utility.xml("Password", password, true) +
             Utility.xml("SiteId", siteid.ToString(), true) +
             Utility.xml("Domain", domain, true) +
             Utility.xml("RealmId", realmId, true) +
             Utility.xml("DepositRecordType", depositRecordType.ToString(), true) +
             Utility.xml("DepositId", depositId, true) +
             Utility.xml("DepositDate", depositDate.ToString(), true) +
             Utility.xml("GateIds", GateIds, false)
                    );
        }

        // from xml
        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "Username");
            password = Utility.XMLExtract(xml, "Password");
            siteid = Utility.XMLExtractI(xml, "SiteId");
            domain = Utility.XMLExtract(xml, "Domain");
            realmId = Utility.XMLExtract(xml, "RealmId");
            // The enum is read back from its text with DepositRecordType.None as the third
            // argument, and the result needs a cast to DepositRecordType.
            depositRecordType = (DepositRecordType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DepositRecordType"), 
                                                typeof(DepositRecordType), DepositRecordType.None);
            depositId = Utility.XMLExtract(xml, "DepositId");
            // DateTime.MinValue is the second argument here, the same value Clear uses for
            // depositDate.
            depositDate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "DepositDate"), DateTime.MinValue);
            // Ids are appended to gateids in document order. As in the list request, start from a
            // new or cleared instance so that old ids are not kept.
            List<string> gateid_list = Utility.XMLExtractMulti(Utility.XMLExtract(xml, "GateIds"), "int");
            foreach (string k in gateid_list)
            {
                gateids.Add(Utility.XMLExtractI(k, "int"));
            }
        }
    }

    public class UpdateDepositedGateIdListReply
    {
        /// <summary>
        /// This reply follows the same six-string pattern as the other replies in this file,
        /// written under the UpdateDepositedGateIdListReply element.
        /// </summary>
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        //---- Constructors
        public UpdateDepositedGateIdListReply()
        {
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
        }

        // to xml
        public string Serialize()
        {
            // Writes the same tag names that DeSerialize below reads, so the two methods must
            // change together.
            return

            Utility.xml("UpdateDepositedGateIdListReply",
                Utility.xml("response", response, true) +
                Utility.xml("responsecode", responsecode, true) +
                Utility.xml("description", description, true) +
                Utility.xml("responseurl", responseurl, true) +
                Utility.xml("senddata", senddata, true) +
                Utility.xml("recvdata", recvdata, true));
        }

        // from xml
        public void DeSerialize(string xml)
        {
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            senddata = Utility.XMLExtract(xml, "senddata");
            recvdata = Utility.XMLExtract(xml, "recvdata");
        }
    }
}
