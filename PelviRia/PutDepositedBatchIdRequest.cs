/*
 * Carries the credentials, site, domain, realm and batch number for a deposited-batch-id request
 * in two encodings. AsParams builds a URL-encoded parameter string, and Serialize and DeSerialize
 * convert to and from XML under a PutDepositedBatchIdRequest element. Both constructors run Clear
 * first, so a request built with the parameterless constructor starts with domain "QBO", both
 * numbers at 0 and the other strings empty.
 */
using System.Net.Http;
using SlimCD;

namespace PelviRia
{
    //request
    public class PutDepositedBatchIdRequest
    {
        public string username;
        public string password;
        public int siteid;
        public string domain;
        public string realmId;
        public int batchid;

        public PutDepositedBatchIdRequest()
        {
            Clear();
        }
        public PutDepositedBatchIdRequest(string UserName, string Password, int SiteId,
                                        string Domain, string RealmId, int BatchId)
        {
            Clear();
            username = UserName;
            password = Password;
            siteid = SiteId;
            domain = Domain;
            realmId = RealmId;
            batchid = BatchId;
        }
        // common functions
        public void Clear()
        {
            username = "";
            password = "";
            siteid = 0;
            // "QBO" is the domain default, kept unless a caller or DeSerialize overwrites it.
            domain = "QBO";
            realmId = "";
            batchid = 0;
        }
        public string AsParams ()
        {
            // Each value is URL-encoded before it is added. Password alone goes through defaulted
            // with an empty-string default, while the other five go through required. Every entry
            // after Username is joined with Utility.and. Numbers are turned to text first, so
            // siteid 42 is sent as "42".
            return Utility.parameters(
                  Utility.required("Username", Utility.UrlEncode(username))
                + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(password), ""))
                + Utility.and(Utility.required("SiteId", Utility.UrlEncode(siteid.ToString())))
                + Utility.and(Utility.required("Domain", Utility.UrlEncode(domain)))
                + Utility.and(Utility.required("RealmId", Utility.UrlEncode(realmId)))
                + Utility.and(Utility.required("BatchId", Utility.UrlEncode(batchid.ToString()))));
        }
        public string Serialize()
        {
            return Utility.xml("PutDepositedBatchIdRequest",
                Utility.xml("Username", username, true) +
                Utility.xml("Password", password, true) +
                Utility.xml("SiteId", siteid.ToString(), true) +
                Utility.xml("Domain", domain, true) +
                Utility.xml("RealmId", realmId, true) +
                Utility.xml("BatchId", batchid.ToString(),true),
                false);
        }
        public void DeSerialize(string xml)
        {
            // The element names use the capitalized forms that Serialize writes, such as
            // "Username" and "SiteId", not the field names. BatchId and SiteId are read with
            // XMLExtractI because those fields are ints. Each lookup reads the same input string,
            // so the order of these lines does not matter.
            username = Utility.XMLExtract(xml, "Username", false, false);
            password = Utility.XMLExtract(xml, "Password", false, false);
            batchid = Utility.XMLExtractI(xml, "BatchId");
            siteid = Utility.XMLExtractI(xml, "SiteId");
            domain = Utility.XMLExtract(xml, "Domain", false, false);
            realmId = Utility.XMLExtract(xml, "RealmId", false, false);
        }
    }
}
