/*
 * Carries the credentials, site and realm identifiers and GL account settings for a
 * PutGLAccountOptions call. It renders them either as URL-encoded parameters or as XML. The
 * settings object is serialized by its own class and embedded as a nested settings element in both
 * forms. Clear resets each field to the default that AsParams also passes to defaulted.
 */
using System.Web;

namespace PelviRia
{
    #region ServiceURLs

    /// <summary>
    /// Request for PutGLAccountOptions
    /// </summary>
    public class PutGLAccountOptionsRequest
    {
        public string UserName;
        public string Password;
        public int SiteId;
        public string Domain;
        public string RealmId;
        public GLAccountSettings settings;

        public PutGLAccountOptionsRequest()
        {
            // settings must exist before Clear, which calls settings.Clear.
            settings = new GLAccountSettings();
            Clear();
        }

        public PutGLAccountOptionsRequest(string UserName, string Password, int SiteId, string Domain, string RealmId)
        {
            settings = new GLAccountSettings(Domain);
            // Clear runs before the arguments are assigned so it cannot overwrite them, though it
            // does call settings.Clear on the object just built from Domain.
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
        }

        public void Clear()
        {
            UserName = "";
            Password = "";
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            settings.Clear();
        }

        public string AsParams()
        {
            // The settings XML is wrapped once here and then URL-encoded as the value of a single
            // settings parameter.
            string s = SlimCD.Utility.xml("settings", settings.Serialize(), false);
            // UserName goes through required; every other field goes through defaulted with a
            // default equal to what Clear assigns: empty, 0, QBO, empty and empty.
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteId", SlimCD.Utility.UrlEncode(SiteId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), "QBO")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("settings", SlimCD.Utility.UrlEncode(s), ""))
                );
        }

        public string Serialize()
        {
            return SlimCD.Utility.xml("PutGLAccountOptionsRequest",
                SlimCD.Utility.xml("request",
                    SlimCD.Utility.xml("UserName", UserName) +
                    SlimCD.Utility.xml("Password", Password) +
                    SlimCD.Utility.xml("SiteId", SiteId.ToString()) +
                    SlimCD.Utility.xml("Domain", Domain) +
                    SlimCD.Utility.xml("RealmId", RealmId) +
                    SlimCD.Utility.xml("settings", settings.Serialize(), false)
                , false)
            , false);
        }

        public void Deserialize(string xml)
        {
            // Clear runs first, so settings starts from its reset state before
            // settings.Deserialize reads the extracted settings element; every other field is then
            // assigned from its own tag.
            Clear();
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName");
            Password = SlimCD.Utility.XMLExtract(xml, "Password");
            SiteId = SlimCD.Utility.XMLExtractI(xml, "SiteId");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain");
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId");
            settings.Deserialize(SlimCD.Utility.XMLExtract(xml, "settings"));
        }

    }

    #endregion

}
