/*
 * Carries the login and site details for a GL account options request. These can be rendered as
 * URL query parameters or as a GetGLAccountOptions element, and read back from element text.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using SlimCD;


namespace PelviRia
{
	public class GetGLAccountOptionsRequest{
		public string UserName;
		public string Password;
		public int SiteId;
		public string Domain;
		public string RealmId;

		public GetGLAccountOptionsRequest(){ // New
			Clear();
		}
		public GetGLAccountOptionsRequest(string UserName, string Password, int SiteId, string Domain, string RealmId) {
			Clear();
			this.UserName = UserName;
			this.Password = Password;
			this.SiteId = SiteId;
			this.Domain = Domain;
			this.RealmId = RealmId;
		}
		public void Clear() {
			UserName = "";
			Password = "";
			SiteId = 0;
			Domain = "QBO";
			RealmId = "";
		}
		public string AsParams() {
			// UserName goes through Utility.required and the rest through Utility.defaulted, whose
			// default strings match Clear's values. Each value is URL-encoded first, with SiteId
			// turned to text, so an unset SiteId of 0 gives "0".
			return Utility.parameters(Utility.required("UserName", Utility.UrlEncode(UserName)) +
				Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
				Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0")) +
				Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO")) +
				Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")));
		}
		public string Serialize(){
			return Utility.xml("GetGLAccountOptions",
				Utility.xml("UserName", UserName, true) +
				Utility.xml("Password", Password, true) +
				Utility.xml("SiteId", SiteId.ToString(), true) +
				Utility.xml("Domain", Domain, true) +
				Utility.xml("RealmId", RealmId, true)
				, false);
		}
		public void Deserialize(string xml){
			Clear();
			UserName = Utility.XMLExtract(xml, "UserName", false, false);
			Password = Utility.XMLExtract(xml, "Password", false, false);
			// Domain and RealmId are not read here, so they keep Clear's values: "QBO" and empty.
			SiteId = Utility.XMLExtractI(xml, "SiteId");
		}
	}
}
