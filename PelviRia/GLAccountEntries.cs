/*
 * Holds request and reply data for the SlimCD calls and the base addresses they are sent to. Each
 * class sets its defaults in a Clear method, which every constructor calls first; the constructors
 * that take values then overwrite the fields. The request classes turn their fields into a
 * parameter string through AsParams, and into XML through Serialize, using helper calls on
 * Utility. GLAccounts joins a base address and a caller's suffix to make a full address. The reply
 * class and the journal subtotals request can also read their fields back from XML.
 */
using System;
using System.Net;
using System.Globalization;
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// Holds six string fields of a reply, and writes and reads them as XML under the same six
    /// element names, in the same order.
    /// </summary>
    public class PutGLAccountOptionsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        /// <summary>
        /// Clear sets every field to "", so no field of a new instance starts as null.
        /// </summary>
        public PutGLAccountOptionsReply()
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
        /// <summary>
        /// Each inner element is built with true as the third argument and the outer wrapper with
        /// false. The inner strings are joined with + in the order the fields are declared.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("PutGLAccountOptionsReply",
                Utility.xml("response", response, true) +
                Utility.xml("responsecode", responsecode, true) +
                Utility.xml("description", description, true) +
                Utility.xml("responseurl", responseurl, true) +
                Utility.xml("senddata", senddata, true) +
                Utility.xml("recvdata", recvdata, true), false);
        }
        public void Deserialize(string xml)
        {
            // Clear first, so a reused instance never keeps values from an earlier reply.
            Clear();
            // Each element is read separately with the same two false flags, so one missing
            // element does not stop the others from being read.
            response = Utility.XMLExtract(xml, "response", false, false);
            responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
            description = Utility.XMLExtract(xml, "description", false, false);
            responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
            senddata = Utility.XMLExtract(xml, "senddata", false, false);
            recvdata = Utility.XMLExtract(xml, "recvdata", false, false);
        }
    }

    /// <summary>
    /// Holds three base addresses together with proxy and debug settings. Each Build method joins
    /// one of the addresses with a caller's suffix.
    /// </summary>
    public class GLAccounts
    {
        public string transURL;
        public string statsURL;
        public string qbServicesURL;
        public IWebProxy Proxy;
        public bool UsePreconfigProxy;
        public bool debug;

        public GLAccounts()
        {
            Clear();
        }

        /// <summary>
        /// Passing null for any address stores null, and the matching Build method then returns
        /// only the suffix, since C# concatenation treats null as "".
        /// </summary>
        public GLAccounts(string TransUrl, string StatsUrl, string QBServicesURL)
        {
            // Clear runs first so Proxy, UsePreconfigProxy and debug get their defaults, and only
            // the three addresses are replaced.
            Clear();
            transURL = TransUrl;
            statsURL = StatsUrl;
            qbServicesURL = QBServicesURL;
        }

        public void Clear()
        {
            transURL = "https://trans.slimcd.com";
            statsURL = "https://stats.slimcd.com";
            // The services address defaults to the same host as the stats address until a caller
            // overrides it.
            qbServicesURL = "https://stats.slimcd.com";
            Proxy = null;
            UsePreconfigProxy = true;
            debug = true;
        }

        // Build the urls that need it. As named.
        public string BuildTransURL(string suffix)
        {
            // Plain concatenation with no separator added, so the suffix must bring its own
            // leading slash if the base has none.
            return transURL + suffix;
        }

        public string BuildStatsURL(string suffix)
        {
            return statsURL + suffix;
        }

        /// <summary>
        /// After Clear, this method and BuildStatsURL return the same string for the same suffix,
        /// because both bases start out equal.
        /// </summary>
        public string BuildQBServicesURL(string suffix)
        {
            return qbServicesURL + suffix;
        }
    };

    /// <summary>
    /// Carries the sign-in values, the site, the domain, a realmId and a date range, and renders
    /// them either as parameters or as XML.
    /// </summary>
    public class GetSettledBatchStatusRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public String realmId;
        public DateTime startdate;
        public DateTime enddate;

        public GetSettledBatchStatusRequest()
        {
            Clear();
        }

        /// <summary>
        /// Every field that Clear sets is overwritten here. A null Domain or Realmid is therefore
        /// kept as null, and Serialize then throws NullReferenceException when it calls ToString on
        /// it.
        /// </summary>
        public GetSettledBatchStatusRequest(
            string UserName, string Password, int SiteId, string Domain,
            string Realmid,  DateTime StartDate, DateTime EndDate)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = Realmid;
            startdate = StartDate;
            enddate = EndDate;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            // Without a caller value, requests go to the "QBO" domain and cover today only, since
            // both dates are midnight today.
            domain = "QBO";
            realmId = "";
            startdate = DateTime.Today;
            enddate = DateTime.Today;
        }

        /// <summary>
        /// Password goes through defaulted with "" as its default, and the other six values go
        /// through required. Every piece after the first is wrapped in Utility.and. Dates are
        /// written month/day/four-digit year with leading zeros, and the invariant culture keeps
        /// "/" as the separator.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(
               Utility.required("Username", Utility.UrlEncode(username))
               + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(password), ""))
               + Utility.and(Utility.required("SiteId", Utility.UrlEncode(siteid.ToString())))
               + Utility.and(Utility.required("Domain", Utility.UrlEncode(domain)))
               + Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId)))
               + Utility.and(Utility.required("StartDate", Utility.UrlEncode(startdate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture))))
               + Utility.and(Utility.required("EndDate", Utility.UrlEncode(enddate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)))));
        }

        /// <summary>
        /// These dates are formatted without a culture, so the "/" in the pattern becomes the
        /// current culture's date separator. The result can therefore differ from the AsParams text
        /// on machines with other regional settings.
        /// </summary>
        public string Serialize()
        {
            // XML element order differs from AsParams. Dates come before SiteId here.
            return Utility.xml("GetSettledBatchStatusRequest",
                        Utility.xml("Username", username, true) + 
                        Utility.xml("Password", password, true) +
                        Utility.xml("StartDate", startdate.ToString("MM/dd/yyyy"), true) +
                        Utility.xml("EndDate", enddate.ToString("MM/dd/yyyy"), true) +        
                        Utility.xml("SiteId", siteid.ToString(), true) +
                        Utility.xml("Domain", domain.ToString(), true) +
                        Utility.xml("RealmId", realmId.ToString(), true),
                        false);
        }

        // no Deserialize
    }

    /// <summary>
    /// Has the same shape as the settled batch request but without realmId. It adds DeSerialize,
    /// which reads the six lower-case elements back from XML.
    /// </summary>
    public class GetJournalEntrySubtotalsRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public DateTime startdate;
        public DateTime enddate;

        public GetJournalEntrySubtotalsRequest()
        {
            Clear();
        }

        /// <summary>
        /// As in the settled batch request, a null Domain passed here makes Serialize throw when it
        /// calls domain.ToString().
        /// </summary>
        public GetJournalEntrySubtotalsRequest(
            string UserName, string Password, int SiteId, string Domain,
            DateTime StartDate, DateTime EndDate)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            startdate = StartDate;
            enddate = EndDate;
        }

        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            domain = "QBO";
            startdate = DateTime.Today;
            enddate = DateTime.Today;
        }

        /// <summary>
        /// The parameters go in the order username, password, startdate, enddate, siteid and
        /// domain. This is the same order Serialize uses for its elements in this class.
        /// </summary>
        public string AsParams()
        {
            // These parameter names are all lower case, while the settled batch request uses
            // capitalised names. Each set is kept exactly as written.
            return Utility.parameters(
               Utility.required("username", Utility.UrlEncode(username))
               + Utility.and(Utility.defaulted("password", Utility.UrlEncode(password), ""))
               + Utility.and(Utility.required("startdate", Utility.UrlEncode(startdate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture))))
               + Utility.and(Utility.required("enddate", Utility.UrlEncode(enddate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture))))
               + Utility.and(Utility.required("siteid", Utility.UrlEncode(siteid.ToString())))
               + Utility.and(Utility.required("domain", Utility.UrlEncode(domain))));
        }

        /// <summary>
        /// The element names and their order match those in AsParams, and DeSerialize reads these
        /// same names.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("GetJournalEntrySubtotalsRequest",
                        Utility.xml("username", username, true) + 
                        Utility.xml("password", password, true) +
                        Utility.xml("startdate", startdate.ToString("MM/dd/yyyy"), true) +
                        Utility.xml("enddate", enddate.ToString("MM/dd/yyyy"), true) +       
                        Utility.xml("siteid", siteid.ToString(), true) +
                        Utility.xml("domain", domain.ToString(), true) ,
                        false);
        }

        public void DeSerialize(string xml)
        {
            username = Utility.XMLExtract(xml, "username", false, false);
            password = Utility.XMLExtract(xml, "password", false, false);
            // A missing or unreadable date falls back to DateTime.Now, which keeps the time of
            // day, unlike Clear, which sets midnight today. This method does not call Clear, but
            // every field is reassigned below.
            startdate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "startdate", false, false), DateTime.Now);
            enddate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "enddate", false, false), DateTime.Now);
            // siteid comes through XMLExtractI, which returns an int directly. No fallback value
            // is passed in this call.
            siteid = Utility.XMLExtractI(xml, "siteid");
            // No "QBO" fallback is applied here, so whatever XMLExtract returns for a missing
            // element replaces the default from Clear.
            domain = Utility.XMLExtract(xml, "domain", false, false);
        }
    }
}
