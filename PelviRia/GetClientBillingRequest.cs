/*
 * Carries a login and the client and site ids for a billing lookup. AsParams renders them as URL
 * parameters, Serialize renders them as XML, and Deserialize reads that XML back. Clear sets empty
 * strings and zero ids, and both constructors call it before any field is assigned.
 */
using TaldeTo;

namespace PelviRia
{
    public class GetClientBillingRequest
    {
        public string UserName;
        public string Password;

        public int ClientId;
        public int SiteId;

        public GetClientBillingRequest()
        {
            Clear();
        }

        public GetClientBillingRequest(
            string UserName, string Password,
            int ClientId, int SiteId)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;

            this.ClientId = ClientId;
            this.SiteId = SiteId;
        }
        public void Clear()
        {
            UserName = "";
            Password = "";

            ClientId = 0;
            SiteId = 0;
        }

        /// <summary>
        /// Every value is URL-encoded before it is added, and Utility.and joins each one to the
        /// text before it. UserName goes through Utility.required. Password and the ids go through
        /// Utility.defaulted, each with the value Clear gives it ("" or "0") as the default.
        /// </summary>
        public string AsParams()
        {
            return Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName))
              + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))

              + Utility.and(Utility.defaulted("ClientId", Utility.UrlEncode(ClientId.ToString()), "0"))
              + Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0"))
            );
        }

        public string Serialize()
        {
            return Utility.xml("GetClientBillingRequest",
                    Utility.xml("UserName", UserName, true)
                  + Utility.xml("Password", Password, true)

                  + Utility.xml("ClientId", ClientId.ToString(), true)
                  + Utility.xml("SiteId", SiteId.ToString(), true)
                , false
            );
        }

        /// <summary>
        /// Clear runs first so the same object can be reused. The element names here must match the
        /// ones Serialize writes, because each field is found by that name alone.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            UserName = Utility.XMLExtract(xml, "UserName", false, false);
            Password = Utility.XMLExtract(xml, "Password", false, false);

            ClientId = Utility.XMLExtractI(xml, "ClientId");
            SiteId   = Utility.XMLExtractI(xml, "SiteId");
        }
    }// public class GetClientBillingRequest
}
