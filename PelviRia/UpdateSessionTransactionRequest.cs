using TaldeTo;

namespace PelviRia
{
	/// <summary>
	/// This class acts as a data structure for 
	/// UpdateSessionTransaction - Request
	/// </summary>
	public class UpdateSessionTransactionRequest
	{
		public string UserName;
		public string Password;
		public int SiteId; // account - optional, default 0
		public string SessionId; // session id when a sale is taking place
		private long GateId; //The Gateway ID of the account being passed to the system.
		private string ProcessorToken; //The Token provided by the payment processor (optional; can be blank or excluded for a standard customer payment and is required for externally processed sales)
		private string Surcharge; //Surcharge Amount for application to transaction.
		private string ConvenienceFee; //Convenience Fee Amount for application to transaction.

		/// <summary>
		/// Clear runs first so every field starts from a known value before the arguments overwrite
		/// the ones they cover.
		/// </summary>
		public UpdateSessionTransactionRequest(string UserName, string Password, int SiteId, string SessionId, long GateId, string ProcessorToken)
		{
			Clear();
			this.UserName = UserName;
			this.Password = Password;
			this.SiteId = SiteId;
			this.SessionId = SessionId;
			this.GateId = GateId;
			this.ProcessorToken = ProcessorToken;
		}

		public void Clear()
		{
			UserName = "";
			Password = "";
			SessionId = "";
			SiteId = 0;
			GateId = 0;
			ProcessorToken = "";
		}

		/// <summary>
		/// Builds the URL query form of the request, with every value URL-encoded before joining.
		/// Only UserName is passed as required. The others go through defaulted with the same value
		/// Clear gives them ("" or "0"), so a field left at its cleared value is treated as its
		/// default.
		/// </summary>
		public string AsParams()
		{
			return Utility.parameters(
				 Utility.required("UserName", Utility.UrlEncode(UserName)) +
				 Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
				 Utility.and(Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "0")) +
				 Utility.and(Utility.defaulted("SessionId", Utility.UrlEncode(SessionId), "")) +
				 Utility.and(Utility.defaulted("GateId", Utility.UrlEncode(GateId.ToString()), "0")) +
				 Utility.and(Utility.defaulted("ProcessorToken", Utility.UrlEncode(ProcessorToken), ""))
			 );
		}

		public string Serialize()
		{
			return Utility.xml("UpdateSessionTransactionRequest",
				Utility.xml("UserName", UserName, true) +
				Utility.xml("Password", Password, true) +
				Utility.xml("SiteId", SiteId.ToString(), true) +
				Utility.xml("SessionId", SessionId, true) +
				Utility.xml("GateId", GateId.ToString(), true) +
				Utility.xml("ProcessorToken", ProcessorToken, true) +
				Utility.xml("surcharge", Surcharge, true) +
				Utility.xml("conveniencefee", ConvenienceFee, true)
			);
		}

		/// <summary>
		/// Clear runs first so a tag missing from the xml leaves the matching field at its cleared
		/// value rather than one left by an earlier call.
		/// </summary>
		public void Deserialize(string xml)
		{
			Clear();
			UserName = Utility.XMLExtract(xml, "UserName");
			Password = Utility.XMLExtract(xml, "Password");
			SiteId = Utility.XMLExtractI(xml, "SiteId");
			SessionId = Utility.XMLExtract(xml, "SessionId");
			// GateId is a long but is read through the integer extractor used for SiteId.
			GateId = Utility.XMLExtractI(xml, "GateId");
			ProcessorToken = Utility.XMLExtract(xml, "ProcessorToken");
			Surcharge = Utility.XMLExtract(xml, "surcharge");
			ConvenienceFee = Utility.XMLExtract(xml, "conveniencefee");
		}
	}
}
