/*
 * Holds the inputs for creating a document session and converts them to and from text: AsParams
 * builds a URL-encoded parameter string, Serialize builds an XML element, and Deserialize reads
 * that XML back. The reply class carries the text results with its own XML writer and reader. Both
 * classes set their defaults in field initializers and repeat them in Clear. Every constructor and
 * Deserialize call Clear first, so an object is reset to those defaults before any field is
 * filled.
 */
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// All fields are public except SiteId, which is private, so outside code can set it only
    /// through the full constructor or Deserialize. Defaults are Domain "QBO", DocumentType
    /// Unknown, AutoApply true, the other flags false and the numbers zero.
    /// </summary>
    public class CreateDocumentSessionRequest
    {
        public string UserName = "";
        public string Password = "";
        int SiteId;
        public string Domain = "QBO";
        public string RealmId = "";
        public DocumentType DocumentType = DocumentType.Unknown;
        public string DocumentId = "";
        public string CustomerName;
        public string InvoiceNumber;
        public string Description;
        public string SessionId = "";
        public string SessionFormName = "";
        public double Amount = 0;
        public int PaySourceGateId = 0;
        public bool AutoApply = true;
        public bool AmountEditable = false;
        public bool InvoicesSelectable = false;
        public bool AutoPaySource = false;

        public CreateDocumentSessionRequest()
        {
            Clear();
        }

        /// <summary>
        /// Takes one argument for each of the fifteen fields that Clear resets and assigns them
        /// after Clear, so every argument replaces its default.
        /// </summary>
        public CreateDocumentSessionRequest(
            string UserName,
            string Password,
            int SiteId,
            string Domain, 
            string RealmId, 
            DocumentType DocumentType,
            string DocumentId,
            string SessionId,
            string SessionFormName,
            double Amount,
            int PaySourceGateId,
            bool AutoApply,
            bool AmountEditable,
            bool InvoicesSelectable,
            bool AutoPaySource)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentId = DocumentId;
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
        /// Holds the same defaults as the field initializers, and both constructors and Deserialize
        /// start from it, so a changed default must be changed in both places to stay consistent.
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
        /// Numbers, the enum and the flags become text through ToString, and every value is
        /// URL-encoded before it is paired with its name. UserName goes through Utility.required
        /// and each other field through Utility.defaulted with a fallback text. The pieces are
        /// joined by Utility.and and wrapped by Utility.parameters.
        /// </summary>
        public string AsParams()
        {
            // The fallback texts echo Clear's defaults in string form, for example "QBO" for
            // Domain, "0" for PaySourceGateId and "true" for AutoApply.
            return Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName)) + Utility.and(
                Utility.defaulted("Password", Utility.UrlEncode(Password), "")) + Utility.and(
                Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()), "")) + Utility.and(
                Utility.defaulted("Domain", Utility.UrlEncode(Domain), "QBO")) + Utility.and(
                Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), "")) + Utility.and(
                Utility.defaulted("DocumentType", Utility.UrlEncode(DocumentType.ToString()), "")) + Utility.and(
                Utility.defaulted("DocumentId", Utility.UrlEncode(DocumentId), "")) + Utility.and(
                Utility.defaulted("SessionId", Utility.UrlEncode(SessionId), "")) + Utility.and(
                Utility.defaulted("SessionFormName", Utility.UrlEncode(SessionFormName), "")) + Utility.and(
                Utility.defaulted("Amount", Utility.UrlEncode(Amount.ToString()), "")) + Utility.and(
                Utility.defaulted("PaySourceGateId", Utility.UrlEncode(PaySourceGateId.ToString()), "0")) + Utility.and(
                Utility.defaulted("AutoApply", Utility.UrlEncode(AutoApply.ToString()), "true")) + Utility.and(
                Utility.defaulted("AmountEditable", Utility.UrlEncode(AmountEditable.ToString()), "false")) + Utility.and(
                Utility.defaulted("InvoicesSelectable", Utility.UrlEncode(InvoicesSelectable.ToString()), "false")) + Utility.and(
                Utility.defaulted("AutoPaySource", Utility.UrlEncode(AutoPaySource.ToString()), "false")));
        }

        /// <summary>
        /// Writes one child element per field, in declaration order, inside a
        /// CreateDocumentSessionRequest element. Unlike in AsParams, values are not URL-encoded
        /// here, and the enum is written by name, for example Unknown.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("CreateDocumentSessionRequest",
                                Utility.xml("UserName", UserName) +
                                Utility.xml("Password", Password) +
                                Utility.xml("SiteId", SiteId.ToString()) +
                                Utility.xml("Domain", Domain) +
                                Utility.xml("RealmId", RealmId) +
                                Utility.xml("DocumentType", DocumentType.ToString()) +
                                Utility.xml("DocumentId", DocumentId) +
                                Utility.xml("SessionId", SessionId) +
                                Utility.xml("SessionFormName", SessionFormName) +
                                Utility.xml("Amount", Amount.ToString()) +
                                Utility.xml("PaySourceGateId", PaySourceGateId.ToString()) +
                                Utility.xml("AutoApply", AutoApply.ToString()) +
                                Utility.xml("AmountEditable", AmountEditable.ToString()) +
                                Utility.xml("InvoicesSelectable", InvoicesSelectable.ToString()) +
                                Utility.xml("AutoPaySource", AutoPaySource.ToString()));
        }

        /// <summary>
        /// Reverses Serialize: after Clear, each field is taken from the element of the same name.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName");
            Password = Utility.XMLExtract(xml, "Password");
            SiteId = Utility.XMLExtractI(xml, "SiteId");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            // Parses the enum name back to DocumentType, passing Unknown as the fallback.
            DocumentType = (DocumentType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DocumentType"), typeof(DocumentType), DocumentType.Unknown);
            DocumentId = Utility.XMLExtract(xml, "DocumentId");
            SessionId = Utility.XMLExtract(xml, "SessionId");
            SessionFormName = Utility.XMLExtract(xml, "SessionFormName");
            // The typed fields use the safe_str_to_ helpers with fallbacks equal to Clear's
            // defaults: 0.00 for Amount, 0 for PaySourceGateId, true for AutoApply and false for
            // the other flags.
            Amount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "Amount"), 0.00, 2);
            PaySourceGateId = Utility.safe_str_to_int(Utility.XMLExtract(xml, "PaySourceGateId"), 0);
            AutoApply = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AutoApply"), true);
            AmountEditable = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AmountEditable"), false);
            InvoicesSelectable = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "InvoicesSelectable"), false);
            AutoPaySource = Utility.safe_str_to_bool(Utility.XMLExtract(xml, "AutoPaySource"), false);
        }
    }

    public class CreateDocumentSessionReply
    {
        public string response = "";
        public string responsecode = "";
        public string description = "";
        public string responseurl = "";
        public string senddata = "";
        public string recvdata = "";

        public CreateDocumentSessionReply()
        {
            Clear();
        }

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
        /// Always writes senddata and recvdata as empty elements whatever the fields hold, so those
        /// two values never travel in this XML.
        /// </summary>
        public string Serialize()
        {
            return Utility.xml("CreateDocumentSessionReply", Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") +
                Utility.xml("recvdata", ""));
        }

        /// <summary>
        /// Reads only the four fields that Serialize fills, so senddata and recvdata keep the empty
        /// value set by Clear.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
        }
    }
}
