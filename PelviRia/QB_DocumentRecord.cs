using System;
using System.Collections.Generic;
using System.Linq;
using TaldeTo;


namespace PelviRia
{
	/// <summary>
	/// One accounting document row plus its payment sessions. It round-trips through XML as a
	/// DocumentRecord element whose DocumentSessions element holds one DocumentSession element per
	/// entry, in list order.
	/// </summary>
	public class DocumentRecord
	{
		/// <summary>
		/// Stores a record of the QB document entry : Sales Receipt, Invoice
		/// associated with the details of the session, the parties involved, 
		/// as well as the account keys for the QB doc, the QB customer and the TaldeTo site
		/// </summary>
		public int id;
		public int siteid; 
		public string domain; // (QBO or IPP)
		public string RealmId; // QBO Company Id
		public DateTime DateCreated;
		public DocumentType documentType; //Values for QB Document Type including Sales Receipt, Invoice, Estimate, etc.
		public DocumentRecordStatus documentRecordStatus; //The status of the entire document row
		public string QBDocumentId; //The id of the document in QB
		public string QBCustomerId; //The id of the customer assoc. with the document in QB
		public string QBCustomerName; //The name associated with the customer in QB
		public string QBInvoiceNumber; //The number of the invoice assoc. with the referenced transaction
		public string Description; //Any description associated with the document (like "order signup form" 
		public DateTime LastUpdated;
		public List<DocumentSession> DocumentSessions; //List of QB Document Session instances for the above attributes.

		/// <summary>
		/// The list must exist before Clear runs, because Clear calls DocumentSessions.Clear().
		/// Swapping these two lines would throw a NullReferenceException.
		/// </summary>
		public DocumentRecord()
		{
			DocumentSessions = new List<DocumentSession>();
			Clear();
		}

		public void Clear()
		{
			id = 0;
			siteid = 0;
			domain = "QBO";
			RealmId = "";
			DateCreated = DateTime.Now;
			documentType = DocumentType.Unknown;
			documentRecordStatus = DocumentRecordStatus.None;
			QBDocumentId = "";
			QBCustomerId = "";
			QBCustomerName = "";
			QBInvoiceNumber = "";
			Description = "";
			// Taken from DateCreated rather than a second DateTime.Now call, so a fresh record has
			// both timestamps exactly equal.
			LastUpdated = DateCreated;
			DocumentSessions.Clear();
		}

		public string Serialize()
		{
			// Each session writes its own element. The combined text is passed below with false,
			// while every scalar field passes true.
			string documentSessionsXml = "";
			foreach (DocumentSession documentSession in DocumentSessions)
			{
				documentSessionsXml += documentSession.Serialize();
			}

			return Utility.xml("DocumentRecord",
				Utility.xml("id", id.ToString(), true) +
				Utility.xml("siteid", siteid.ToString(), true) +
				Utility.xml("domain", domain, true) +
				Utility.xml("RealmId", RealmId, true) +
				Utility.xml("DateCreated", DateCreated.ToString(), true) +
				Utility.xml("DocumentType", documentType.ToString(), true) +
				Utility.xml("DocumentRecordStatus", documentRecordStatus.ToString(), true) +
				Utility.xml("QBDocumentId", QBDocumentId, true) +
				Utility.xml("QBCustomerId", QBCustomerId, true) +
				Utility.xml("QBCustomerName", QBCustomerName, true) +
				Utility.xml("QBInvoiceNumber", QBInvoiceNumber, true) +
				Utility.xml("Description", Description, true) +
				Utility.xml("LastUpdated", LastUpdated.ToString(), true) +
				Utility.xml("DocumentSessions", documentSessionsXml, false)
			);
		}

		public void Deserialize(string xml)
		{
			// Clear also empties DocumentSessions, so calling Deserialize twice replaces the list
			// instead of appending to it.
			Clear();
			id = Utility.XMLExtractI(xml, "id");
			siteid = Utility.XMLExtractI(xml, "siteid");
			domain = Utility.XMLExtract(xml, "domain");
			RealmId = Utility.XMLExtract(xml, "RealmId");
			DateCreated = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "DateCreated"), DateTime.Now);
			// Enum values round-trip by name. Text that is missing or matches no member falls back
			// to Unknown here and None for the status.
			documentType = (DocumentType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DocumentType"), typeof(DocumentType), DocumentType.Unknown);
			documentRecordStatus = (DocumentRecordStatus) Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DocumentRecordStatus"), typeof(DocumentRecordStatus), DocumentRecordStatus.None);
			QBDocumentId = Utility.XMLExtract(xml, "QBDocumentId");
			QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId");
			QBCustomerName = Utility.XMLExtract(xml, "QBCustomerName");
			QBInvoiceNumber = Utility.XMLExtract(xml, "QBInvoiceNumber");
			Description = Utility.XMLExtract(xml, "Description");
			LastUpdated = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "LastUpdated"), DateTime.Now);

			string documentSessionXml;
			string documentSessionsXml = Utility.XMLExtract(xml, "DocumentSessions");
			// Only DocumentSession elements inside the DocumentSessions wrapper are read. Each
			// becomes a new DocumentSession added in the order found.
			List<string> documentSessionXmls = Utility.XMLExtractMulti(documentSessionsXml, "DocumentSession");
			foreach (string documentSessionXmlString in documentSessionXmls)
			{
				documentSessionXml = documentSessionXmlString;
				DocumentSession documentSession = new DocumentSession();
				documentSession.Deserialize(documentSessionXml);
				DocumentSessions.Add(documentSession);
			}
		}

		/// <summary>
		/// Returns The DocumentSession with an active status.
		/// </summary>
		/// <returns></returns>
		public DocumentSession GetActiveDocumentSession()
		{
			// Returns the first session in list order whose SessionActive is true. Later active
			// sessions are ignored. The result is null when the list is empty or no session is
			// active, so callers must check for null.
			DocumentSession activeDocumentSession = null;
			foreach (DocumentSession documentSession in DocumentSessions)
			{
				if (documentSession.SessionActive)
				{
					activeDocumentSession = documentSession;
					break;
				}
			}
			return activeDocumentSession;
		}
	}

	/// <summary>
	/// One payment session tied to a document, holding amounts, payment and postback status,
	/// deposit details and notification tracking. Its XML tag names must match exactly between
	/// Serialize and Deserialize for a value to survive the round trip.
	/// </summary>
	public class DocumentSession
	{
		public int id;
		public int documentrecordid;
		public DateTime DateCreated;
		public bool PaymentActive; //A flag indicating whether the PaymentId has been set or not.
		public string QBPaymentId; //The id of the QB payment lodging the payment on the document.
		public string QBPaymentLineId; //The id of the payment line on a QB payment lodging the payment on the document.
		public bool SessionActive; //A flag indicating whether the SessionId has been set or not.
		public string SessionId; //The sessionid of the taldeto transaction(s) associated with this document
		public string SessionFormName; //The type of signup form this is being submitted from - order form or program/recurring fee form
		public SessionIdStatus sessionIdStatus; //The status of the session id association
		public bool Completed; //Whether or not the document has been paid in full.
		public DateTime? DateCompleted; //Date when the document has been paid in full
		public int gateid;
		public PaymentType paymentType; //Check, CC, ACH, etc...
		public string CardType; //Based on validation of card number
		public string CardName; //Based on entry by client for the card
		public double amount; //amount of the payment, to be paid
		public double amountpaid; //amount paid (for entire document) up to and including this txn
		public double salestax;
		public double tip;
		public double surcharge;
		public double conveniencefee;
		public PaymentStatus paymentStatus; //Unpaid, Partially Paid, Fully Paid
		public PaymentAppliedTo paymentAppliedTo; //Invoice, SalesReceipt
		public DateTime? qbo_PostbackDate;
		public PostbackStatus qbo_PostbackStatus;
		public string qbo_PostbackError; //An error (if any) encountered in a previous QB post update. Used in generation of gltargets.

		//Post deposit variables
		public int DepositRunId; //The run id in which this session was depositted
		public DepositStatus depositStatus; //Pending or Done
		public DepositRecordType depositRecordType; //Tells where the data for the deposit is from.  Payment or Sales Receipt
		public string QBDepositId; //The id of the deposit in QB
		public DateTime? DepositDate; //The date when the session was deposited

		//Added to assist future dev work
		//[IGNORE]NOTE: NOT IN DB
		public int PaySourceGateId; //A unique identifier that is passed in to the paysource and should be same as the token used by whatever capture site we are working with.
		public string SalesReceiptId; //Only in use if there is no QB invoice -- will be used directly by the one time payment feature.
		public double SalesReceiptAmount; //Only in use if there is no QB invoice -- will be used directly by the one time payment feature.
		public bool AutoApply; //for multiple qbinvoice selections
		public bool AmountEditable; //for one time payment
		public bool InvoicesSelectable;
		public bool AutoPaySource; //For recurring - if pay source is multirecurring = true then no need for paysource id - auto recurrs.
		public bool AmountProvided; //max payment indicated

		//Tracking
		public SentType SentType; //NotSent, Email, Text, TextAndEmail --> For tracking that a message has been sent to the client
		public string SentPhone;
		public string SentEmail;

		//Used less often. 
		
		public List<LinkedDocument> LinkedDocuments;

		/// <summary>
		/// Created before Clear for the same reason as in DocumentRecord, because Clear calls
		/// LinkedDocuments.Clear().
		/// </summary>
		public DocumentSession()
		{
			LinkedDocuments = new List<LinkedDocument>();
			Clear();
		}

		public void Clear()
		{
			id = 0;
			documentrecordid = 0;
			DateCreated = DateTime.Now;
			PaymentActive = false;
			QBPaymentId = "";
			QBPaymentLineId = "";
			SessionActive = false;
			SessionId = "";
			SessionFormName = "";
			sessionIdStatus = SessionIdStatus.None;
			Completed = false;
			DateCompleted = null;
			paymentStatus = PaymentStatus.Unpaid;
			// A session with no card details reads as "U" / "Unknown" rather than empty strings.
			CardType = "U";
			CardName = "Unknown";
			gateid = 0;
			paymentType = PaymentType.Unknown;
			amount = 0;
			amountpaid = 0;
			salestax = 0;
			tip = 0;
			surcharge = 0;
			conveniencefee = 0;
			qbo_PostbackDate = null;
			qbo_PostbackStatus = PostbackStatus.None;
			qbo_PostbackError = "";
			DepositRunId = 0;
			depositStatus = DepositStatus.None;
			depositRecordType = DepositRecordType.None;
			QBDepositId = "";
			DepositDate = null;
			PaySourceGateId = 0;
			SalesReceiptId = "";
			SalesReceiptAmount = 0;
			// AutoApply is the only flag that defaults to true. Deserialize uses the same true
			// fallback, so a missing tag keeps this default.
			AutoApply = true;
			AmountEditable = false;
			InvoicesSelectable = false;
			AutoPaySource = false;
			AmountProvided = false;
			SentType = SentType.NotSent;
			SentPhone = "";
			SentEmail = "";
			LinkedDocuments.Clear();
		}

		public void Deserialize(string xml)
		{
			// Clear first so absent tags keep their defaults, and LinkedDocuments is emptied
			// before it is refilled.
			Clear();

			id = Utility.XMLExtractI(xml, "id");
			documentrecordid = Utility.XMLExtractI(xml, "documentrecordid");
			DateCreated = Utility.safe_str_to_datetime(Utility.XMLExtract(xml, "DateCreated"), DateTime.Now);
			PaymentActive = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "PaymentActive"), false);
			QBPaymentId = Utility.XMLExtract(xml, "QBPaymentId");
			QBPaymentLineId = Utility.XMLExtract(xml, "QBPaymentLineId");
			SessionActive = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "SessionActive"), false);
			SessionId = Utility.XMLExtract(xml, "SessionId");
			SessionFormName = Utility.XMLExtract(xml, "SessionFormName");
			sessionIdStatus = (SessionIdStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "SessionIdStatus"), typeof(SessionIdStatus), SessionIdStatus.None);
			Completed = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "Completed"), false);
			// Serialize writes an empty tag for a null date. Reading it back through the nullable
			// converter with a null fallback restores null instead of inventing a date.
			DateCompleted = Utility.safe_str_to_nullable_datetime(Utility.XMLExtract(xml, "DateCompleted"), null);
			paymentStatus = (PaymentStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PaymentStatus"), typeof(PaymentStatus), PaymentStatus.Unpaid);
			paymentAppliedTo = (PaymentAppliedTo)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PaymentAppliedTo"), typeof(PaymentAppliedTo), PaymentAppliedTo.Unknown);
			gateid = Utility.XMLExtractI(xml, "gateid");
			paymentType = (PaymentType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PaymentType"), typeof(PaymentType), PaymentType.Unknown);
			CardType = Utility.XMLExtract(xml, "cardtype");
			CardName = Utility.XMLExtract(xml, "cardname");
			// Amounts are parsed with a fallback of 0 and 2 as the extra argument. A missing or
			// unparsable amount becomes 0, so a bad tag cannot be told apart from a real zero.
			amount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "amount"), 0, 2);
			amountpaid = Utility.safe_str_to_double(Utility.XMLExtract(xml, "amountpaid"), 0, 2);
			salestax = Utility.safe_str_to_double(Utility.XMLExtract(xml, "salestax"), 0, 2);
			tip = Utility.safe_str_to_double(Utility.XMLExtract(xml, "tip"), 0, 2);
			surcharge = Utility.safe_str_to_double(Utility.XMLExtract(xml, "surcharge"), 0, 2);
			conveniencefee = Utility.safe_str_to_double(Utility.XMLExtract(xml, "conveniencefee"), 0, 2);
			qbo_PostbackDate = Utility.safe_str_to_nullable_datetime(Utility.XMLExtract(xml, "qbo_PostbackDate"), null);
			// The field is qbo_PostbackStatus but its tag is "PostbackStatus", matching what
			// Serialize writes. Renaming one side alone would reset the value to None on every
			// read.
			qbo_PostbackStatus = (PostbackStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PostbackStatus"), typeof(PostbackStatus), PostbackStatus.None);
			qbo_PostbackError = Utility.XMLExtract(xml, "qbo_PostbackError");
			DepositRunId = Utility.XMLExtractI(xml, "DepositRunId");
			depositStatus = (DepositStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DepositStatus"), typeof(DepositStatus), DepositStatus.None);
			depositRecordType = (DepositRecordType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DepositRecordType"), typeof(DepositRecordType), DepositRecordType.None);
			QBDepositId = Utility.XMLExtract(xml, "QBDepositId");
			DepositDate = Utility.safe_str_to_nullable_datetime(Utility.XMLExtract(xml, "DepositDate"), null);
			PaySourceGateId = Utility.XMLExtractI(xml, "PaySourceGateId");
			SalesReceiptId = Utility.XMLExtract(xml, "SalesReceiptId");
			SalesReceiptAmount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "SalesReceiptAmount"), 0, 2);
			// Same true fallback as in Clear, so a missing AutoApply tag leaves the flag on.
			AutoApply = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AutoApply"), true);
			AmountEditable = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AmountEditable"), false);
			InvoicesSelectable = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "InvoicesSelectable"), false);
			AutoPaySource = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AutoPaySource"), false);
			AmountProvided = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AmountProvided"), false);
			SentType = (SentType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "SentType"), typeof(SentType), SentType.NotSent);
			SentPhone = Utility.XMLExtract(xml, "SentPhone");
			SentEmail = Utility.XMLExtract(xml, "SentEmail");

			string linkedDocumentXml;
			string linkedDocumentsXml = Utility.XMLExtract(xml, "LinkedDocuments");
			// Only LinkedDocument elements inside the LinkedDocuments wrapper are read, and each
			// is added in the order found.
			List<string> linkedDocumentXmls = Utility.XMLExtractMulti(linkedDocumentsXml, "LinkedDocument");
			foreach (string linkedDocumentXmlString in linkedDocumentXmls)
			{
				linkedDocumentXml = linkedDocumentXmlString;
				LinkedDocument linkedDocument = new LinkedDocument();
				linkedDocument.Deserialize(linkedDocumentXml);
				LinkedDocuments.Add(linkedDocument);
			}
		}

		public string Serialize()
		{

			// Linked documents are serialized first, and their combined XML is nested below with
			// false, as DocumentRecord does for its sessions.
			string linkedDocumentsXml = "";
			foreach (LinkedDocument linkedDocument in LinkedDocuments)
			{
				linkedDocumentsXml += linkedDocument.Serialize();
			}

			return Utility.xml("DocumentSession",
				Utility.xml("id", id.ToString(), true) +
				Utility.xml("documentrecordid", documentrecordid.ToString(), true) +
				Utility.xml("DateCreated", DateCreated.ToString(), true) +
				Utility.xml("PaymentActive", PaymentActive.ToString(), true) +
				Utility.xml("QBPaymentId", QBPaymentId, true) +
				Utility.xml("QBPaymentLineId", QBPaymentLineId, true) +
				Utility.xml("SessionActive", SessionActive.ToString(), true) +
				Utility.xml("SessionId", SessionId, true) +
				Utility.xml("SessionFormName", SessionFormName, true) + 
				Utility.xml("SessionIdStatus", sessionIdStatus.ToString(), true) +
				Utility.xml("Completed", Completed.ToString(), true) +
				Utility.xml("DateCompleted",  (DateCompleted == null ? "" : DateCompleted.ToString()), true) +
				Utility.xml("PaymentStatus", paymentStatus.ToString(), true) +
				Utility.xml("PaymentAppliedTo", paymentAppliedTo.ToString(), true) +
				Utility.xml("gateid", gateid.ToString(), true) +
				Utility.xml("PaymentType", paymentType.ToString(), true) +
				Utility.xml("CardType", CardType, true) +
				Utility.xml("CardName", CardName, true) +
				Utility.xml("amount", amount.ToString(), true) +
				Utility.xml("amountpaid", amountpaid.ToString(), true) +
				Utility.xml("salestax", salestax.ToString(), true) +
				Utility.xml("tip", tip.ToString(), true) +
				Utility.xml("surcharge", surcharge.ToString(), true) +
				Utility.xml("conveniencefee", conveniencefee.ToString(), true) +
				Utility.xml("qbo_PostbackDate", (qbo_PostbackDate == null ? "" : qbo_PostbackDate.ToString()), true) +
				Utility.xml("PostbackStatus", qbo_PostbackStatus.ToString(), true) +
				Utility.xml("qbo_PostbackError", qbo_PostbackError, true) +
				Utility.xml("DepositRunId", DepositRunId.ToString(), true) +
				Utility.xml("DepositStatus", depositStatus.ToString(), true) +
				Utility.xml("DepositRecordType", depositRecordType.ToString(), true) +
				Utility.xml("QBDepositId", QBDepositId, true) +
				Utility.xml("DepositDate", (DepositDate == null ? "" : DepositDate.ToString()), true) +
				Utility.xml("PaySourceGateId", PaySourceGateId.ToString(), true) +
				Utility.xml("SalesReceiptId", SalesReceiptId, true) +
				Utility.xml("SalesReceiptAmount", SalesReceiptAmount.ToString(), true) +
				Utility.xml("AutoApply", AutoApply.ToString(), true) +
				Utility.xml("AmountEditable", AmountEditable.ToString(), true) +
				Utility.xml("InvoicesSelectable", InvoicesSelectable.ToString(), true) +
				Utility.xml("AutoPaySource", AutoPaySource.ToString(), true) +
				Utility.xml("AmountProvided", AmountProvided.ToString(), true) +
				Utility.xml("SentType", SentType.ToString(), true) +
				Utility.xml("SentPhone", SentPhone.ToString(), true) +
				Utility.xml("SentEmail", SentEmail.ToString(), true) +
				Utility.xml("LinkedDocuments", linkedDocumentsXml, false)
			);
		}
	}
}
