/*
 * Carries the credentials, site identifiers and AdvancedSettings for a put-advanced-options call.
 * AsParams turns them into URL-encoded form parameters for AdvancedOptions to post, while
 * Serialize writes them as XML and Deserialize reads them back.
 */
using System;
using TaldeTo;

namespace PelviRia {
    public class PutAdvancedOptionsRequest {
        public String UserName;
        public String Password;
        public Int32 SiteId;
        public String Domain;
        public String RealmId;
        public String ClerkName;

        public AdvancedSettings settings;

        public PutAdvancedOptionsRequest() {
            // settings must exist before Clear runs, because Clear calls settings.Clear().
            settings = new AdvancedSettings();
            this.Clear();
        }

        public PutAdvancedOptionsRequest(String UserName, String Password, Int32 SiteId, String Domain, String RealmId, String ClerkName) {
            settings = new AdvancedSettings();
            // Clear runs first to reset the defaults and settings, then the arguments overwrite
            // every scalar field.
            this.Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.ClerkName = ClerkName;
        }

        public void Clear() {
            UserName = "";
            Password = "";
            SiteId = 0;
            // The defaults are Domain "QBO" and ClerkName "ADMIN"; the settings object below is
            // reset in place, not replaced.
            Domain = "QBO";
            RealmId = "";
            ClerkName = "ADMIN";
            this.settings.Clear();
        }

        public string AsParams() {
            String _settingsSerialized;
            // The settings XML is first wrapped in a settings element and then URL-encoded as a
            // whole below, so it travels as a single form value.
            _settingsSerialized = Utility.xml("settings", this.settings.Serialize(), false);
            String _params =
                Utility.parameters(
                    Utility.required("UserName", Utility.UrlEncode(UserName))
                    + Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))
                    + Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0"))
                    + Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO"))
                    + Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), ""))
                    + Utility.and(Utility.defaulted("ClerkName", Utility.UrlEncode(ClerkName), ""))
                    + Utility.and(Utility.defaulted("settings", Utility.UrlEncode(_settingsSerialized), ""))
                );
            return _params;
        }

        public string Serialize() {
            string _settingsSerialized;
            _settingsSerialized = this.settings.Serialize();
            // The fields nest inside a request element, which in turn sits inside a
            // PutAdvancedOptionsRequest element.
            string _request =
                Utility.xml("request",
                Utility.xml("UserName", UserName) +
                Utility.xml("Password", Password) +
                Utility.xml("SiteId", SiteId.ToString()) +
                Utility.xml("Domain", Domain) +
                Utility.xml("RealmId", RealmId) +
                Utility.xml("ClerkName", ClerkName) +
                Utility.xml("settings", _settingsSerialized, false), false);

            string _xml = Utility.xml("PutAdvancedOptionsRequest", _request, false);
            return _xml;
        }

        public void Deserialize(string xml) {
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName");
            Password = Utility.XMLExtract(xml, "Password");
            // SiteId is read through XMLExtractI, whose result is assigned to the Int32 field
            // directly.
            SiteId = Utility.XMLExtractI(xml, "SiteId");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            ClerkName = Utility.XMLExtract(xml, "ClerkName");
            // The existing settings object is refilled from the extracted text even when that text
            // is empty.
            string s = Utility.XMLExtract(xml, "settings");
            this.settings.Deserialize(s);
        }
    }
}
