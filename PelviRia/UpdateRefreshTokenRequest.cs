/*
 * Carries a login, client and site ids, a domain, a realm id and a refresh token with its expiry
 * for a token update. AsParams renders them as URL parameters, Serialize renders them as XML, and
 * Deserialize reads that XML back. Clear sets empty strings, zero ids, "QBO" as Domain and
 * DateTime.Now as RefreshExpires, and both constructors call it first. The XML element names match
 * the field names, and AsParams and Serialize send the fields in the same order.
 */
using System;
using TaldeTo;

namespace PelviRia
{
    public class UpdateRefreshTokenRequest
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

        public UpdateRefreshTokenRequest()
        {
            Clear();
        }

        /// <summary>
        /// Takes no company names; it sets only the fields that AsParams and Serialize send.
        /// </summary>
        public UpdateRefreshTokenRequest(
            string UserName, string Password,
            int ClientId, int SiteId, string Domain, string RealmId,
            string RefreshToken, DateTime RefreshExpires)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;

            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.RefreshToken = RefreshToken;
            this.RefreshExpires = RefreshExpires;
        }
        /// <summary>
        /// RefreshExpires gets the time of this call, so a request built with the default
        /// constructor carries a current timestamp rather than a fixed value.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";

            ClientId = 0;
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            RefreshToken = "";
            RefreshExpires = DateTime.Now;
        }

        /// <summary>
        /// UserName goes through Utility.required, and the rest go through Utility.defaulted with
        /// their Clear values as defaults, Domain defaulting to "QBO". Every value is URL-encoded.
        /// RefreshExpires is sent as its current-culture ToString text, so its form depends on the
        /// machine building the request.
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
              + Utility.and(Utility.defaulted("RefreshToken", Utility.UrlEncode(RefreshToken), ""))
              + Utility.and(Utility.defaulted("RefreshExpires", Utility.UrlEncode(RefreshExpires.ToString()), ""))
            );
        }

        public string Serialize()
        {
            return Utility.xml("UpdateRefreshTokenRequest",
                    Utility.xml("UserName", UserName, true)
                  + Utility.xml("Password", Password, true)

                  + Utility.xml("ClientId", ClientId.ToString(), true)
                  + Utility.xml("SiteId", SiteId.ToString(), true)
                  + Utility.xml("Domain", Domain, true)
                  + Utility.xml("RealmId", RealmId, true)
                  + Utility.xml("RefreshToken", RefreshToken, true)
                  + Utility.xml("RefreshExpires", RefreshExpires.ToString(), true)
                , false
            );
        }

        /// <summary>
        /// RefreshExpires is parsed with DateTime.Now given as the fallback, matching Clear. Domain
        /// is taken as extracted, so it does not keep Clear's "QBO" when the helper returns an
        /// empty string.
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
            RefreshToken    = Utility.XMLExtract(xml, "RefreshToken", false, false);
            RefreshExpires  = Utility.safe_str_to_date(Utility.XMLExtract(xml, "RefreshExpires", false, false), DateTime.Now);
        }
    } // public class UpdateRefreshTokenRequest
} // TaldeTo_GL_AccountEntries
