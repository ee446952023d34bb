/*
 * Carries a login plus the ids, company names and refresh-token data needed to store a company
 * record. AsParams renders them as URL parameters, Serialize renders them as XML, and Deserialize
 * reads that XML back. Clear gives empty strings, zero ids, "QBO" as the domain and the current
 * local time as RefreshExpires; both constructors call it before assigning. AsParams and Serialize
 * list the fields in the same order. The XML element names match the field names exactly, and
 * Deserialize looks them up by those names.
 */
using System;
using TaldeTo;

namespace PelviRia
{
    public class PutCompanyRecordRequest
    {
        public string UserName;
        public string Password;

        public int ClientId;
        public int SiteId;
        public string Domain;
        public string RealmId;
        public string CompanyName;
        public string CompanyFileName;
        public string RefreshToken;
        public DateTime RefreshExpires;

        public PutCompanyRecordRequest()
        {
            Clear();
        }

        /// <summary>
        /// Every field is assigned from an argument after Clear, so a null string argument leaves
        /// null in its field rather than the empty string Clear sets.
        /// </summary>
        public PutCompanyRecordRequest(
            string UserName, string Password,
            int ClientId, int SiteId, string Domain, string RealmId, 
            string CompanyName, string CompanyFileName, string RefreshToken,
            DateTime RefreshExpires)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;

            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.CompanyName = CompanyName;
            this.CompanyFileName = CompanyFileName;
            this.RefreshToken = RefreshToken;
            this.RefreshExpires = RefreshExpires;
        }
        /// <summary>
        /// Domain starts as "QBO", the same value AsParams passes as its default. RefreshExpires
        /// takes DateTime.Now at the moment of the call, so two cleared objects rarely hold equal
        /// times.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";

            ClientId = 0;
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            CompanyName = "";
            CompanyFileName = "";
            RefreshToken = "";
            RefreshExpires = DateTime.Now;
        }

        /// <summary>
        /// Each field is URL-encoded and passed to Utility.defaulted with its Clear value as the
        /// default, and UserName alone goes through Utility.required. RefreshExpires is sent as the
        /// current culture's DateTime text, so its exact form depends on the machine building the
        /// request.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName))
              + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))

              + Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0"))
              + Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0"))
              + Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO"))
              + Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), ""))
              + Utility.and(Utility.defaulted("CompanyName", Utility.UrlEncode(CompanyName), ""))
              + Utility.and(Utility.defaulted("CompanyFileName", Utility.UrlEncode(CompanyFileName), ""))
              + Utility.and(Utility.defaulted("RefreshToken", Utility.UrlEncode(RefreshToken), ""))
              + Utility.and(Utility.defaulted("RefreshExpires", Utility.UrlEncode(RefreshExpires.ToString()), ""))
            );
        }

        public string Serialize()
        {
            return Utility.xml("PutCompanyRecordRequest",
                    Utility.xml("UserName", UserName, true)
                  + Utility.xml("Password", Password, true)

                  + Utility.xml("ClientId", ClientId.ToString(), true)
                  + Utility.xml("SiteId", SiteId.ToString(), true)
                  + Utility.xml("Domain", Domain, true)
                  + Utility.xml("RealmId", RealmId, true)
                  + Utility.xml("CompanyName", CompanyName, true)
                  + Utility.xml("CompanyFileName", CompanyFileName, true)
                  + Utility.xml("RefreshToken", RefreshToken, true)
                  + Utility.xml("RefreshExpires", RefreshExpires.ToString(), true)
                , false
            );
        }

        /// <summary>
        /// RefreshExpires is parsed with DateTime.Now given as the fallback, matching what Clear
        /// sets. The other strings and ids are taken as the Utility extract helpers return them.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            UserName        = Utility.XMLExtract(xml, "UserName", false, false);
            Password        = Utility.XMLExtract(xml, "Password", false, false);

            ClientId        = Utility.XMLExtractI(xml, "ClientId");
            SiteId          = Utility.XMLExtractI(xml, "SiteId");
            Domain          = Utility.XMLExtract(xml, "Domain", false, false);
            RealmId         = Utility.XMLExtract(xml, "RealmId", false, false);
            CompanyName     = Utility.XMLExtract(xml, "CompanyName", false, false);
            CompanyFileName = Utility.XMLExtract(xml, "CompanyFileName", false, false);
            RefreshToken    = Utility.XMLExtract(xml, "RefreshToken", false, false);
            RefreshExpires  = Utility.safe_str_to_date(Utility.XMLExtract(xml, "RefreshExpires", false, false), DateTime.Now);
        }
    }// public class PutCompanyRecordRequest
}
