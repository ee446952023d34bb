/*
 * Carries a login, the client and site ids and the name in ApprovedBy for a billing update.
 * AsParams renders them as URL parameters, Serialize renders them as XML, and Deserialize reads
 * that XML back. Clear sets empty strings and zero ids, and both constructors call it before
 * assigning.
 */
using TaldeTo;

namespace PelviRia
{
    public class UpdateClientBillingRequest
    {
        public string UserName;
        public string Password;

        public int ClientId;
        public int SiteId;

        /// <summary>
        /// Free text with no format check. AsParams URL-encodes it, and Serialize passes it
        /// straight to Utility.xml under an element of the same name.
        /// </summary>
        public string ApprovedBy;

        public UpdateClientBillingRequest()
        {
            Clear();
        }

        public UpdateClientBillingRequest(
            string UserName, string Password,
            int ClientId, int SiteId, string ApprovedBy)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;

            this.ClientId = ClientId;
            this.SiteId = SiteId;

            this.ApprovedBy = ApprovedBy;
        }
        public void Clear()
        {
            UserName = "";
            Password = "";

            ClientId = 0;
            SiteId = 0;

            ApprovedBy = "";
        }

        /// <summary>
        /// Only UserName goes through Utility.required. Password, the ids and ApprovedBy go through
        /// Utility.defaulted with their Clear values ("" or "0") as the default. Each value is
        /// URL-encoded first, and Utility.and joins the pieces in order.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName))
              + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))

              + Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0"))
              + Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0"))

              + Utility.and(Utility.defaulted("ApprovedBy", Utility.UrlEncode(ApprovedBy), ""))
            );
        }

        public string Serialize()
        {
            return Utility.xml("UpdateClientBillingRequest",
                    Utility.xml("UserName", UserName, true)
                  + Utility.xml("Password", Password, true)

                  + Utility.xml("ClientId", ClientId.ToString(), true)
                  + Utility.xml("SiteId", SiteId.ToString(), true)
                  + Utility.xml("ApprovedBy", ApprovedBy, true)
                , false
            );
        }

        /// <summary>
        /// Clear runs first, so any field the extract helpers cannot fill keeps its reset value
        /// until the assignment below replaces it.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            UserName   = Utility.XMLExtract(xml, "UserName", false, false);
            Password   = Utility.XMLExtract(xml, "Password", false, false);

            ClientId   = Utility.XMLExtractI(xml, "ClientId");
            SiteId     = Utility.XMLExtractI(xml, "SiteId");
            ApprovedBy = Utility.XMLExtract(xml, "ApprovedBy", false, false);
        }
    }// public class UpdateClientBillingRequest 
}
