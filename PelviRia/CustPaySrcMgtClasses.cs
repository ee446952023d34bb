/*
 * Plain data classes for pay-source management requests and replies. Each class can write itself
 * as an XML string and read itself back from XML, and each request class can also render itself as
 * URL query parameters. All of them follow one pattern: the constructors call Clear so every field
 * starts at a known value, Serialize wraps each field in a child element under a root named after
 * the class, and Deserialize calls Clear and then pulls each field back out by the same element
 * name. CompanyCustomerPaySourceData nests a list of CustomerPaySourceData records, so its XML
 * embeds each child record's own Serialize output.
 */
using System;
using System.Collections.Generic;
using SlimCD;

namespace PelviRia
{
	//-----------------------------------------------------------------------------------
	public class CreateCustomerPaySourceRequest
	{
		public string		UserName;
		public string		Password;
		public string		Domain;
		public string		RealmId;
		public string		QBCustomerId;
		/// <summary>
		/// Type has no constructor parameter and does not appear in AsParams or Serialize. Only
		/// Clear and Deserialize assign it, so a request built from arguments carries it as "".
		/// </summary>
		public string		Type;
		public string		Last4;
		public string		ExpMonth;
		public string		ExpYear;
		/// <summary>
		/// GateId is a long here but an int (Gateid) in CustomerPaySourceData, so copying a value
		/// from a request into a record needs an explicit cast.
		/// </summary>
		public long			GateId;
		public string		ProcessorToken;

		//-------------------------------------------------------
		public CreateCustomerPaySourceRequest() {
			Clear();
		}
		/// <summary>
		/// Clear runs before the assignments so Type, which gets no argument, ends up as "" instead
		/// of the null a string field would otherwise hold.
		/// </summary>
		public CreateCustomerPaySourceRequest(string UserName, string Password, string Domain, string RealmId, string QBCustomerId,
			string Last4, string ExpMonth, string ExpYear, long GateId, string ProcessorToken) {
			Clear();

			this.UserName = UserName;
			this.Password = Password;
			this.Domain = Domain;
			this.RealmId = RealmId;
			this.QBCustomerId = QBCustomerId;
			this.Last4 = Last4;
			this.ExpMonth = ExpMonth;
			this.ExpYear = ExpYear;
			this.GateId = GateId;
			this.ProcessorToken = ProcessorToken;
		}
		//-------------------------------------------------------
		public void Clear() {
			// After construction no string field is null, so the UrlEncode and xml calls get
			// strings from this class's own defaults. GateId 0 serializes as "0", which is also
			// the fallback AsParams gives it.
			UserName = "";
			Password = "";
			Domain = "'";
			RealmId = "";
			QBCustomerId = "";
			Type = "";
			Last4 = "";
			ExpMonth = "";
			ExpYear = "";
			GateId = 0;
			ProcessorToken = "";
		}
		//-------------------------------------------------------
		public string AsParams() {
			// UserName is the only field passed to required; the others go through defaulted with
			// a fallback, "0" for the numeric GateId and "" for the string fields.
			return Utility.parameters(
				Utility.required("UserName", Utility.UrlEncode(UserName)) +
				Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
				Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "")) +
				Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")) +
				Utility.and(Utility.defaulted("QBCustomerId", Utility.UrlEncode(QBCustomerId), "")) +
				Utility.and(Utility.defaulted("Last4", Utility.UrlEncode(Last4), "")) +
				Utility.and(Utility.defaulted("ExpMonth", Utility.UrlEncode(ExpMonth), "")) +
				Utility.and(Utility.defaulted("ExpYear", Utility.UrlEncode(ExpYear), "")) +
				Utility.and(Utility.defaulted("GateId", Utility.UrlEncode(GateId.ToString()), "0")) +
				Utility.and(Utility.defaulted("ProcessorToken", Utility.UrlEncode(ProcessorToken), "")));
		}
		//-------------------------------------------------------
		public string Serialize() {
			// Each leaf value goes through Utility.xml with true, while the outer call receives
			// the already-built child markup with false; keep that split when adding fields.
			// GateId is written with ToString, so 12345 becomes the text 12345 and Deserialize
			// reads it back as a number.
			return Utility.xml("CreateCustomerPaySourceRequest",
				Utility.xml("UserName", UserName, true) +
				Utility.xml("Password", Password, true) +
				Utility.xml("Domain", Domain, true) +
				Utility.xml("RealmId", RealmId, true) +
				Utility.xml("QBCustomerId", QBCustomerId, true) +
				Utility.xml("Last4", Last4, true) +
				Utility.xml("ExpMonth", ExpMonth, true) +
				Utility.xml("ExpYear", ExpYear, true) +
				Utility.xml("GateId", GateId.ToString(), true) +
				Utility.xml("ProcessorToken", ProcessorToken, true), false);
		}
		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Element names read here must match those Serialize writes letter for letter. Type is
			// the one field read here that Serialize does not emit.
			Clear();
			UserName =	Utility.XMLExtract(xml, "UserName", false, false);
			Password =	Utility.XMLExtract(xml, "Password", false, false);
			Domain =	Utility.XMLExtract(xml, "Domain", false, false);
			RealmId =	Utility.XMLExtract(xml, "RealmId", false, false);
			QBCustomerId =	Utility.XMLExtract(xml, "QBCustomerId", false, false);
			Type =		Utility.XMLExtract(xml, "Type", false, false);
			Last4 =		Utility.XMLExtract(xml, "Last4", false, false);
			ExpMonth =	Utility.XMLExtract(xml, "ExpMonth", false, false);
			ExpYear =	Utility.XMLExtract(xml, "ExpYear", false, false);
			// GateId is read through XMLExtractI rather than XMLExtract, so it arrives as a number
			// instead of text.
			GateId =	Utility.XMLExtractI(xml, "GateId");
			ProcessorToken =	Utility.XMLExtract(xml, "ProcessorToken", false, false);
		}
	}

	//-----------------------------------------------------------------------------------
	public class CreateCustomerPaySourceReply
	{
		public string response;
		public string responsecode;
		public string description;
		public string responseurl;
		/// <summary>
		/// Deserialize never fills senddata and recvdata, so they stay at the "" Clear gives them.
		/// Serialize writes their elements empty whatever they hold, so their contents never travel
		/// in this class's XML.
		/// </summary>
		public string senddata;
		public string recvdata;

		//-------------------------------------------------------
		public CreateCustomerPaySourceReply() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			response = "";
			responsecode = "";
			description = "";
			responseurl = "";
			senddata = "";
			recvdata = "";
		}
		//-------------------------------------------------------
		public string Serialize() {

			// The root element name identifies which reply the XML holds. The four leaf values use
			// true, and the wrapper around the built markup uses false.
			return Utility.xml("CreateCustomerPaySourceReply",
					Utility.xml("response", response, true) +
					Utility.xml("responsecode", responsecode, true) +
					Utility.xml("description", description, true) +
					Utility.xml("responseurl", responseurl, true) +
					Utility.xml("senddata", "", true) +
					Utility.xml("recvdata", "", true), false);
		}

		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Clear matters here because the lines below do not touch senddata or recvdata.
			// Without it, values left from earlier use of the object would survive a reload.
			Clear();
			response = Utility.XMLExtract(xml, "response", false, false);
			responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
			description = Utility.XMLExtract(xml, "description", false, false);
			responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
		}
	}


	//-----------------------------------------------------------------------------------
	public class DeleteCustomerPaySourceReply
	{
		/// <summary>
		/// The fields and behaviour match CreateCustomerPaySourceReply, including the empty
		/// senddata and recvdata elements. Only the root element name that Serialize writes
		/// differs.
		/// </summary>
		public string response;
		public string responsecode;
		public string description;
		public string responseurl;
		public string senddata;
		public string recvdata;

		//-------------------------------------------------------
		public DeleteCustomerPaySourceReply() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			response = "";
			responsecode = "";
			description = "";
			responseurl = "";
			senddata = "";
			recvdata = "";
		}
		//-------------------------------------------------------
		public string Serialize() {

			return Utility.xml("DeleteCustomerPaySourceReply",
					Utility.xml("response", response, true) +
					Utility.xml("responsecode", responsecode, true) +
					Utility.xml("description", description, true) +
					Utility.xml("responseurl", responseurl, true) +
					Utility.xml("senddata", "", true) +
					Utility.xml("recvdata", "", true), false);
		}

		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Clear resets senddata and recvdata, which the extractions below leave alone, so a
			// reused object does not keep old values.
			Clear();
			response = Utility.XMLExtract(xml, "response", false, false);
			responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
			description = Utility.XMLExtract(xml, "description", false, false);
			responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
		}
	}

	//-----------------------------------------------------------------------------------
	public class UpdateCustomerPaySourceReply
	{
		/// <summary>
		/// The layout is the same as the other two reply classes; only the root element
		/// UpdateCustomerPaySourceReply sets it apart.
		/// </summary>
		public string response;
		public string responsecode;
		public string description;
		public string responseurl;
		public string senddata;
		public string recvdata;

		//-------------------------------------------------------
		public UpdateCustomerPaySourceReply() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			response = "";
			responsecode = "";
			description = "";
			responseurl = "";
			senddata = "";
			recvdata = "";
		}
		//-------------------------------------------------------
		public string Serialize() {

			return Utility.xml("UpdateCustomerPaySourceReply",
					Utility.xml("response", response, true) +
					Utility.xml("responsecode", responsecode, true) +
					Utility.xml("description", description, true) +
					Utility.xml("responseurl", responseurl, true) +
					Utility.xml("senddata", "", true) +
					Utility.xml("recvdata", "", true), false);
		}

		//-------------------------------------------------------
		public void Deserialize(string xml) {
			Clear();
			response = Utility.XMLExtract(xml, "response", false, false);
			responsecode = Utility.XMLExtract(xml, "responsecode", false, false);
			description = Utility.XMLExtract(xml, "description", false, false);
			responseurl = Utility.XMLExtract(xml, "responseurl", false, false);
		}
	}

	//-----------------------------------------------------------------------------------
	public class GetCompanyCustomerPaySourceListRequest
	{
		/// <summary>
		/// The field set matches GetCustomerPaySourceListRequest minus QBCustomerId, so AsParams
		/// and the XML carry only these four values.
		/// </summary>
		public string		UserName;
		public string		Password;
		public string		Domain;
		public string		RealmId;

		//-------------------------------------------------------
		public GetCompanyCustomerPaySourceListRequest() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			UserName = "";
			Password = "";
			Domain = "'";
			RealmId = "";
		}
		//-------------------------------------------------------
		public string AsParams() {
			// Parameters are joined in field order with UserName first, passed through required,
			// and each later field prefixed through Utility.and.
			return Utility.parameters(
				Utility.required("UserName", Utility.UrlEncode(UserName)) +
				Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
				Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "")) +
				Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")));
		}
		//-------------------------------------------------------
		public string Serialize() {
			return Utility.xml("GetCompanyCustomerPaySourceListRequest",
				Utility.xml("UserName", UserName, true) +
				Utility.xml("Password", Password, true) +
				Utility.xml("Domain", Domain, true) +
				Utility.xml("RealmId", RealmId, true), false);
		}
		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Every field is reassigned below, so Clear only decides what a field holds if its
			// extraction is removed.
			Clear();
			UserName = Utility.XMLExtract(xml, "UserName", false, false);
			Password = Utility.XMLExtract(xml, "Password", false, false);
			Domain = Utility.XMLExtract(xml, "Domain", false, false);
			RealmId = Utility.XMLExtract(xml, "RealmId", false, false);
		}
	}

	//-----------------------------------------------------------------------------------
	public class CompanyCustomerPaySourceData
	{
		public string QBCustomerId;
		/// <summary>
		/// The initializer and Clear both create a list, so PaySourceRecords is never null after
		/// construction and Serialize can iterate it at once.
		/// </summary>
		public List<CustomerPaySourceData> PaySourceRecords = new List<CustomerPaySourceData>();

		//-------------------------------------------------------
		public CompanyCustomerPaySourceData() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			QBCustomerId = "";
			// Clear swaps in a new list rather than emptying the old one. A caller still holding
			// the previous list keeps its records, and Deserialize starts from an empty list
			// instead of appending to stale ones.
			PaySourceRecords = new List<CustomerPaySourceData>(); 
		}
		//-------------------------------------------------------
		public string Serialize() {
			// Each record's Serialize output is concatenated in list order. For an empty list the
			// string stays "" and an empty PaySourceRecords element is written; with two records
			// it holds two CustomerPaySourceData elements back to back.
			string PaySourceRecordsList = "";
			foreach (CustomerPaySourceData data in PaySourceRecords) {
				PaySourceRecordsList += data.Serialize();
			}
			// PaySourceRecordsList is passed with false, like the outer wrapper, because it
			// already holds markup rather than a leaf value.
			return Utility.xml("CompanyCustomerPaySourceData",
				Utility.xml("QBCustomerId", QBCustomerId, true) +
				Utility.xml("PaySourceRecords", PaySourceRecordsList , false), false);
		}
		//-------------------------------------------------------
		public void Deserialize(string xml) {
			Clear();
			QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId", false, false);
			// This reverses Serialize in two steps: take the inner content of PaySourceRecords,
			// then split it into each CustomerPaySourceData element. Both tag names must stay
			// equal to those written above and by CustomerPaySourceData.Serialize, or the list
			// comes back empty of those records.
			string[] XMLTagPaySourceRecords = Utility.XMLExtractMulti(Utility.XMLExtract(xml, "PaySourceRecords", false, false), "CustomerPaySourceData", false);
			foreach (string PaySourceData in XMLTagPaySourceRecords) {
				// Each extracted piece gets a fresh object, so the records never share field
				// values.
				CustomerPaySourceData data = new CustomerPaySourceData();
				data.Deserialize(PaySourceData);
				PaySourceRecords.Add(data);
			}
		}
	}

	//-----------------------------------------------------------------------------------
	public class CustomerPaySourceData
	{
		/// <summary>
		/// Id, Priority and Gateid are ints written with ToString and read back through
		/// XMLExtractI. The other fields travel as text.
		/// </summary>
		public int Id;
		public string QBCustomerId;
		public int Priority;
		public string Type;
		public string Last4;
		/// <summary>
		/// The element names here are Expmonth, Expyear, Gateid and Processortoken, while
		/// CreateCustomerPaySourceRequest uses ExpMonth, ExpYear, GateId and ProcessorToken. XML
		/// written by one class therefore cannot fill those fields in the other.
		/// </summary>
		public string Expmonth;
		public string Expyear;
		public int Gateid;
		public string Sitename;
		public string Processortoken;

		//-------------------------------------------------------
		public CustomerPaySourceData() {
			Clear();
		}
		//-------------------------------------------------------
		public CustomerPaySourceData(int id, string QBCustomerid,
			int priority, string type, string last4, string expmonth, string expyear,
			int gateid, string sitename, string processortoken) {
			// The constructor then overwrites every field, so Clear before the assignments only
			// settles what a field holds if one of them is dropped.
			Clear();

			this.Id = id; 
			this.QBCustomerId = QBCustomerid;
			this.Priority = priority;
			this.Type = type;
			this.Last4 = last4;
			this.Expmonth = expmonth;
			this.Expyear = expyear;
			this.Gateid = gateid;
			this.Sitename = sitename;
			this.Processortoken = processortoken;
		}
		//-------------------------------------------------------
		public void Clear() {
			Id = 0;
			QBCustomerId = "";
			Priority = 0;
			Type = "";
			Last4 = "";
			Expmonth = "";
			Expyear = "";
			Gateid = 0;
			Sitename = "";
			Processortoken = "";
		}
		//-------------------------------------------------------
		public string Serialize() {
			// The element order follows the field order. Deserialize finds elements by name, not
			// position, so the order can change without breaking reads.
			return Utility.xml("CustomerPaySourceData",
				Utility.xml("Id", Id.ToString(), true) +
				Utility.xml("QBCustomerId", QBCustomerId, true) +
				Utility.xml("Priority", Priority.ToString(), true) +
				Utility.xml("Type", Type, true) +
				Utility.xml("Last4", Last4, true) +
				Utility.xml("Expmonth", Expmonth, true) +
				Utility.xml("Expyear", Expyear, true) +
				Utility.xml("Gateid", Gateid.ToString(), true) +
				Utility.xml("Sitename", Sitename, true) +
				Utility.xml("Processortoken", Processortoken, true), false);
		}
		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Clear runs first so a reused record is fully reset before the ten extractions below.
			// The three numeric fields come from XMLExtractI, matching the ToString calls in
			// Serialize.
			Clear();
			Id = Utility.XMLExtractI(xml, "Id");
			QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId", false, false);
			Priority = Utility.XMLExtractI(xml, "Priority");
			Type = Utility.XMLExtract(xml, "Type", false, false);
			Last4 = Utility.XMLExtract(xml, "Last4", false, false);
			Expmonth = Utility.XMLExtract(xml, "Expmonth", false, false);
			Expyear = Utility.XMLExtract(xml, "Expyear", false, false);
			Gateid = Utility.XMLExtractI(xml, "Gateid");
			Sitename = Utility.XMLExtract(xml, "Sitename", false, false);
			Processortoken = Utility.XMLExtract(xml, "Processortoken", false, false);
		}
	}


	//-----------------------------------------------------------------------------------
	public class GetCustomerPaySourceListRequest
	{
		/// <summary>
		/// The fields are those of GetCompanyCustomerPaySourceListRequest plus QBCustomerId, which
		/// comes last in both AsParams and the XML.
		/// </summary>
		public string		UserName;
		public string		Password;
		public string		Domain;
		public string		RealmId;
		public string		QBCustomerId;

		//-------------------------------------------------------
		public GetCustomerPaySourceListRequest() {
			Clear();
		}
		//-------------------------------------------------------
		public void Clear() {
			UserName = "";
			Password = "";
			Domain = "'";
			RealmId = "";
			QBCustomerId = "";
		}
		//-------------------------------------------------------
		public string AsParams() {
			return Utility.parameters(
				Utility.required("UserName", Utility.UrlEncode(UserName)) +
				Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), "")) +
				Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), "")) +
				Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")) +
				Utility.and(Utility.defaulted("QBCustomerId", Utility.UrlEncode(QBCustomerId), "")));
		}
		//-------------------------------------------------------
		public string Serialize() {
			return Utility.xml("GetCustomerPaySourceListRequest",
				Utility.xml("UserName", UserName, true) +
				Utility.xml("Password", Password, true) +
				Utility.xml("Domain", Domain, true) +
				Utility.xml("RealmId", RealmId, true) +
				Utility.xml("QBCustomerId", QBCustomerId, true), false);
		}
		//-------------------------------------------------------
		public void Deserialize(string xml) {
			// Clear is followed by extractions for all five fields, using the same element names
			// that Serialize writes.
			Clear();
			UserName = Utility.XMLExtract(xml, "UserName", false, false);
			Password = Utility.XMLExtract(xml, "Password", false, false);
			Domain = Utility.XMLExtract(xml, "Domain", false, false);
			RealmId = Utility.XMLExtract(xml, "RealmId", false, false);
			QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId", false, false);
		}
	}
}
