/*
 * Holds the fields for creating a document record and converts them between three forms: a URL
 * parameter string built by AsParams, an XML string built by Serialize, and back from XML through
 * Deserialize. Clear sets every field to its starting value. Both constructors and Deserialize
 * call Clear first, so an object always starts from the same state before values are copied or
 * parsed in. CreateDocumentRecordReply follows the same Clear, Serialize and Deserialize pattern
 * for the answer, and all conversion goes through SlimCD.Utility helpers.
 */
using SlimCD;

namespace PelviRia
{
    public class CreateDocumentRecordRequest
    {
        public string UserName = "";
        public string Password = "";
        /// <summary>
        /// SiteId is private, unlike the other fields, so outside code can set it only through the
        /// long constructor or through Deserialize.
        /// </summary>
        private int SiteId = 0;
        public string Domain = "QBO";
        public string RealmId = "";
        public DocumentType DocumentType = DocumentType.Unknown;
        public string DocumentId = "";
        public string CustomerId = "";
        public string CustomerName = "";
        public string InvoiceNumber = "";
        public string Description = "";
        public string SessionId = "";
        public string SessionFormName = "";
        public double Amount = 0;
        public int PaySourceGateId = 0;
        /// <summary>
        /// AutoApply starts true while the other three flags start false, and Clear and the
        /// Deserialize fallbacks keep the same starting values.
        /// </summary>
        public bool AutoApply = true;
        public bool AmountEditable = false;
        public bool InvoicesSelectable = false;
        public bool AutoPaySource = false;

        public CreateDocumentRecordRequest()
        {
            Clear();
        }

        /// <summary>
        /// Clear runs first, but every field is then overwritten by a parameter, so the result
        /// depends only on the arguments; null strings are stored as given.
        /// </summary>
        public CreateDocumentRecordRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, DocumentType DocumentType, string DocumentId, string CustomerId, string CustomerName, string InvoiceNumber, string Description, string SessionId, string SessionFormName, double Amount, int PaySourceGateId, bool AutoApply, bool AmountEditable, bool InvoicesSelectable, bool AutoPaySource)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;

            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentId = DocumentId;
            this.CustomerId = CustomerId;
            this.CustomerName = CustomerName;
            this.InvoiceNumber = InvoiceNumber;
            this.Description = Description;
            this.SessionId = SessionId;
            this.SessionFormName = SessionFormName;
            this.Amount = Amount;
            this.PaySourceGateId = PaySourceGateId;
            this.AutoApply = AutoApply;
            this.AmountEditable = AmountEditable;
            this.InvoicesSelectable = InvoicesSelectable;
            this.AutoPaySource = AutoPaySource;
        }

        /// <summary>
        /// Restores the field initializer values, including the non-empty Domain "QBO" and
        /// AutoApply true. The constructors and Deserialize rely on it to start from a known state.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";

            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.Unknown;
            DocumentId = "";
            CustomerId = "";
            CustomerName = "";
            InvoiceNumber = "";
            Description = "";
            SessionId = "";
            SessionFormName = "";
            Amount = 0;
            PaySourceGateId = 0;
            AutoApply = true;
            AmountEditable = false;
            InvoicesSelectable = false;
            AutoPaySource = false;
        }

        /// <summary>
        /// Builds the parameter string. UserName goes through required, and every other field goes
        /// through defaulted with a default string and is joined on with and. Each value is
        /// URL-encoded after ToString, so SiteId 0 becomes "0" and DocumentType gives its member
        /// name. Booleans become "True" or "False", and Amount uses the current culture's number
        /// format, so 12.5 may become "12,5" on some systems.
        /// </summary>
        public string AsParams()
        {
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteId", SlimCD.Utility.UrlEncode(SiteId.ToString()), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), "QBO")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentId", SlimCD.Utility.UrlEncode(DocumentId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("CustomerId", SlimCD.Utility.UrlEncode(CustomerId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("CustomerName", SlimCD.Utility.UrlEncode(CustomerName), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("InvoiceNumber", SlimCD.Utility.UrlEncode(InvoiceNumber), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Description", SlimCD.Utility.UrlEncode(Description), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SessionId", SlimCD.Utility.UrlEncode(SessionId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SessionFormName", SlimCD.Utility.UrlEncode(SessionFormName), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Amount", SlimCD.Utility.UrlEncode(Amount.ToString()), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("PaySourceGateId", SlimCD.Utility.UrlEncode(PaySourceGateId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("AutoApply", SlimCD.Utility.UrlEncode(AutoApply.ToString()), "true")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("AmountEditable", SlimCD.Utility.UrlEncode(AmountEditable.ToString()), "true")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("InvoicesSelectable", SlimCD.Utility.UrlEncode(InvoicesSelectable.ToString()), "true")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("AutoPaySource", SlimCD.Utility.UrlEncode(AutoPaySource.ToString()), "false"))
            );
        }

        /// <summary>
        /// Wraps one element per field, named after the field, inside a CreateDocumentRecordRequest
        /// root. Fields appear in the order they are declared and use the same ToString conversions
        /// as AsParams.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("CreateDocumentRecordRequest",
                SlimCD.Utility.xml("UserName", UserName, true) +
                SlimCD.Utility.xml("Password", Password, true) +
                SlimCD.Utility.xml("SiteId", SiteId.ToString(), true) +
                SlimCD.Utility.xml("Domain", Domain, true) +
                SlimCD.Utility.xml("RealmId", RealmId, true) +
                SlimCD.Utility.xml("DocumentType", DocumentType.ToString(), true) +
                SlimCD.Utility.xml("DocumentId", DocumentId, true) +
                SlimCD.Utility.xml("CustomerId", CustomerId, true) +
                SlimCD.Utility.xml("CustomerName", CustomerName, true) +
                SlimCD.Utility.xml("InvoiceNumber", InvoiceNumber, true) +
                SlimCD.Utility.xml("Description", Description, true) +
                SlimCD.Utility.xml("SessionId", SessionId, true) +
                SlimCD.Utility.xml("SessionFormName", SessionFormName, true) +
                SlimCD.Utility.xml("Amount", Amount.ToString(), true) +
                SlimCD.Utility.xml("PaySourceGateId", PaySourceGateId.ToString(), true) +
                SlimCD.Utility.xml("AutoApply", AutoApply.ToString(), true) +
                SlimCD.Utility.xml("AmountEditable", AmountEditable.ToString(), true) +
                SlimCD.Utility.xml("InvoicesSelectable", InvoicesSelectable.ToString(), true) +
                SlimCD.Utility.xml("AutoPaySource", AutoPaySource.ToString(), true)
            , false);
        }

        /// <summary>
        /// Reads each field back by element name after Clear. Strings come straight from XMLExtract
        /// and SiteId uses XMLExtractI. The other typed fields go through safe_str_to_* converters,
        /// each given a fallback value: 0 for Amount and PaySourceGateId, true for AutoApply, and
        /// false for the other flags.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            UserName = SlimCD.Utility.XMLExtract(xml, "UserName", false, false);
            Password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            SiteId = SlimCD.Utility.XMLExtractI(xml, "SiteId");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId", false, false);
            // The text written by DocumentType.ToString() in Serialize is turned back into the
            // enum here, with Unknown passed as the fallback.
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType", false, false), typeof(DocumentType), DocumentType.Unknown);
            DocumentId = SlimCD.Utility.XMLExtract(xml, "DocumentId", false, false);
            CustomerId = SlimCD.Utility.XMLExtract(xml, "CustomerId", false, false);
            CustomerName = SlimCD.Utility.XMLExtract(xml, "CustomerName", false, false);
            InvoiceNumber = SlimCD.Utility.XMLExtract(xml, "InvoiceNumber", false, false);
            Description = SlimCD.Utility.XMLExtract(xml, "Description", false, false);
            SessionId = SlimCD.Utility.XMLExtract(xml, "SessionId", false, false);
            SessionFormName = SlimCD.Utility.XMLExtract(xml, "SessionFormName", false, false);
            Amount = SlimCD.Utility.safe_str_to_double(SlimCD.Utility.XMLExtract(xml, "Amount", false, false), 0d, 2);
            PaySourceGateId = SlimCD.Utility.safe_str_to_int(SlimCD.Utility.XMLExtract(xml, "PaySourceGateId", false, false), 0);
            AutoApply = SlimCD.Utility.safe_str_to_bool(SlimCD.Utility.XMLExtract(xml, "AutoApply", false, false), true);
            AmountEditable = SlimCD.Utility.safe_str_to_bool(SlimCD.Utility.XMLExtract(xml, "AmountEditable", false, false), false);
            InvoicesSelectable = SlimCD.Utility.safe_str_to_bool(SlimCD.Utility.XMLExtract(xml, "InvoicesSelectable", false, false), false);
            AutoPaySource = SlimCD.Utility.safe_str_to_bool(SlimCD.Utility.XMLExtract(xml, "AutoPaySource", false, false), false);
        }
    };

    /// <summary>
    /// Carries the reply to a create request as plain strings. The four response fields round-trip
    /// through XML, while senddata and recvdata do not.
    /// </summary>
    public class CreateDocumentRecordReply
    {
        public string response = "";
        public string responsecode = "";
        public string description = "";
        public string responseurl = "";
        public string senddata = "";
        public string recvdata = "";

        public CreateDocumentRecordReply()
        {
            Clear();
        }

        /// <summary>
        /// Also resets senddata and recvdata, which Deserialize never refills.
        /// </summary>
        public void Clear()
        {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
        }

        /// <summary>
        /// senddata and recvdata are written as empty elements whatever they hold, so their
        /// contents never reach the XML output.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("CreateDocumentRecordReply",
                SlimCD.Utility.xml("response", response, true) +
                SlimCD.Utility.xml("responsecode", responsecode, true) +
                SlimCD.Utility.xml("description", description, true) +
                SlimCD.Utility.xml("responseurl", responseurl, true) +
                SlimCD.Utility.xml("senddata", "", true) +
                SlimCD.Utility.xml("recvdata", "", true)
            , false);
        }

        /// <summary>
        /// Reads only the four response fields, so senddata and recvdata keep the empty values
        /// Clear gave them.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            response = SlimCD.Utility.XMLExtract(xml, "response", false, false);
            responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode", false, false);
            description = SlimCD.Utility.XMLExtract(xml, "description", false, false);
            responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl", false, false);
        }
    };
}
