/*
 * Defines three pay-source request records, for get, delete and update, and a DocumentReference
 * record that ties a document to payment, deposit and sales-receipt details. Each class resets its
 * public fields in Clear, which its constructor calls, so a new instance starts with known values
 * instead of nulls. Serialize writes the fields as child elements inside an element named after
 * the class, and Deserialize reads the same element names back through Utility.XMLExtract. The
 * three request classes also have AsParams, which builds a parameter string from URL-encoded
 * values, with UserName as the only term passed to Utility.required.
 */
using System;
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// Holds login fields, realm, gate and customer id as plain strings, so even GateId travels as
    /// text with no numeric check here.
    /// </summary>
    public class GetCustomerPaySourceRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public string GateId;
        public string QBCustomerId;
        /// <summary>
        /// Calling Clear here matters because AsParams and Serialize hand every field straight to
        /// UrlEncode and Utility.xml with no null checks of their own.
        /// </summary>
        public GetCustomerPaySourceRequest()
        {
            Clear();
        }
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "'";
            RealmId = "";
            QBCustomerId = "";
            GateId = "";
        }
        /// <summary>
        /// Every value is URL-encoded before it is added. UserName goes through Utility.required
        /// and the rest through Utility.defaulted, where every field falls back to an empty string.
        /// </summary>
        public string AsParams()
        {
            // Only the first term, UserName, is left outside Utility.and; every later term is
            // wrapped in it, so a reordering must keep that pattern.
            return
            Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName)) +
                Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))+
                Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), ""))+
                Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), ""))+
                Utility.and(Utility.defaulted("QBCustomerId", Utility.UrlEncode(QBCustomerId), ""))+
                Utility.and(Utility.defaulted("GateId", Utility.UrlEncode(GateId), "")));
        }
        public string Serialize()
        {
            // The child element names here match the names Deserialize extracts, so renaming one
            // means renaming the other or that field's value will not be read back.
            return
                Utility.xml("GetCustomerPaySourceRequest",
                    Utility.xml("UserName", UserName, true) +
                    Utility.xml("Password", Password, true) +
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true) +
                    Utility.xml("QBCustomerId", QBCustomerId, true) +
                    Utility.xml("GateId", GateId, true));
        }
        public void Deserialize(string xml)
        {
            // Clear runs first so the instance is reset before each extracted value is written
            // over it.
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName");
            Password = Utility.XMLExtract(xml, "Password");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId");
            GateId = Utility.XMLExtract(xml, "GateId");
        }

    }

    /// <summary>
    /// Same fields as the get request except that PaySourceID takes the place of GateId, naming the
    /// single pay source the request is about.
    /// </summary>
    public class DeleteCustomerPaySourceRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public string QBCustomerId;
        public string PaySourceID;
        public DeleteCustomerPaySourceRequest()
        {
            // Leaves every field as a non-null string before any caller sets values.
            Clear();
        }
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "'";
            RealmId = "";
            QBCustomerId = "";
            PaySourceID = "";
        }
        public string AsParams()
        {
            // The query key is spelled PaySourceId while Serialize and Deserialize use the element
            // name PaySourceID; each spelling belongs to its own format, so changing one does not
            // change the other.
            return
            Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName)) +
                Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))+
                Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), ""))+
                Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), ""))+
                Utility.and(Utility.defaulted("PaySourceId", Utility.UrlEncode(PaySourceID), ""))+
                Utility.and(Utility.defaulted("QBCustomerId", Utility.UrlEncode(QBCustomerId), "")));
        }
        public string Serialize()
        {
            // Writes the six fields in the same order as Deserialize reads them, under the element
            // name DeleteCustomerPaySourceRequest.
            return
                Utility.xml("DeleteCustomerPaySourceRequest",
                    Utility.xml("UserName", UserName, true) +
                    Utility.xml("Password", Password, true) +
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true) +
                    Utility.xml("QBCustomerId", QBCustomerId, true) +
                    Utility.xml("PaySourceID", PaySourceID, true));
        }
        public void Deserialize(string xml)
        {
            // Resets first, then assigns all six fields from the XML.
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName");
            Password = Utility.XMLExtract(xml, "Password");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId");
            PaySourceID = Utility.XMLExtract(xml, "PaySourceID");
        }

    }

    /// <summary>
    /// Adds Priority, ExpMonth and ExpYear to the delete request's fields; all are strings with no
    /// range check in this class, so a month such as 13 passes through AsParams and Serialize
    /// unchanged.
    /// </summary>
    public class UpdateCustomerPaySourceRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public string QBCustomerId;
        public string PaySourceID;
        public string Priority;
        public string ExpMonth;
        public string ExpYear;
        public UpdateCustomerPaySourceRequest()
        {
            // Gives all nine fields a string value so the builders below never see null.
            Clear();
        }
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "'";
            RealmId = "";
            QBCustomerId = "";
            PaySourceID = "";
            Priority = "";
            ExpMonth = "";
            ExpYear = "";
        }
        public string AsParams()
        {
            // Nine terms: UserName through Utility.required and the other eight through
            // Utility.defaulted with an empty default; PaySourceId again uses the lower-case d
            // spelling that the XML methods do not.
            return
            Utility.parameters(
                Utility.required("UserName", Utility.UrlEncode(UserName)) +
                Utility.and(Utility.defaulted("Password", Utility.UrlEncode(Password), ""))+
                Utility.and(Utility.defaulted("Domain", Utility.UrlEncode(Domain), ""))+
                Utility.and(Utility.defaulted("RealmId", Utility.UrlEncode(RealmId), ""))+
                Utility.and(Utility.defaulted("QBCustomerId", Utility.UrlEncode(QBCustomerId), ""))+
                Utility.and(Utility.defaulted("PaySourceId", Utility.UrlEncode(PaySourceID), ""))+
                Utility.and(Utility.defaulted("Priority", Utility.UrlEncode(Priority), ""))+
                Utility.and(Utility.defaulted("ExpMonth", Utility.UrlEncode(ExpMonth), ""))+
                Utility.and(Utility.defaulted("ExpYear", Utility.UrlEncode(ExpYear), "")));
        }
        public string Serialize()
        {
            // Child names match the keys in Deserialize, including PaySourceID with an upper-case
            // D.
            return
                Utility.xml("UpdateCustomerPaySourceRequest",
                    Utility.xml("UserName", UserName, true) +
                    Utility.xml("Password", Password, true) +
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true) +
                    Utility.xml("QBCustomerId", QBCustomerId, true) +
                    Utility.xml("PaySourceID", PaySourceID, true) +
                    Utility.xml("Priority", Priority, true) +
                    Utility.xml("ExpMonth", ExpMonth, true) +
                    Utility.xml("ExpYear", ExpYear, true));
        }
        public void Deserialize(string xml)
        {
            // Reset before reading keeps this method in step with the other request classes, which
            // also call Clear first.
            Clear();
            UserName = Utility.XMLExtract(xml, "UserName");
            Password = Utility.XMLExtract(xml, "Password");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            QBCustomerId = Utility.XMLExtract(xml, "QBCustomerId");
            PaySourceID = Utility.XMLExtract(xml, "PaySourceID");
            Priority = Utility.XMLExtract(xml, "Priority");
            ExpMonth = Utility.XMLExtract(xml, "ExpMonth");
            ExpYear = Utility.XMLExtract(xml, "ExpYear");
        }

    }

    /// <summary>
    /// Mixes strings with enums, an int, a DateTime and a double; unlike the request classes it has
    /// no AsParams and is only written to and read from XML.
    /// </summary>
    public class DocumentReference
    {
        public string Description;
        public string Domain;
        public string RealmId;
        public string DocumentId;
        public DocumentType documentType;
        public string InvoiceNumber;
        public string CustomerId;
        public string CustomerName;
        public string PaymentId;
        public string PaymentLineId;
        public DocumentRecordStatus documentRecordStatus;
        public DocumentReferenceErrorType ErrorType;
        public DocumentReferenceSource Source;
        public string ErrorMsg;
        public string CompanyFileName;
        public string CompanyName;
        public int gateid;
        public PaymentAppliedTo paymentAppliedTo;
        public DepositStatus depositStatus;
        public DepositRecordType depositRecordType;
        public string DepositId;
        public DateTime DepositDate;
        public string SalesReceiptId;
        public double SalesReceiptAmount;
        public string SalesReceiptDescription;

        public DocumentReference()
        {
            // Sets the defaults in Clear before any field is used.
            Clear();
        }
        public void Clear()
        {
            // Strings become empty, enums go to their None or Unknown members, gateid and
            // SalesReceiptAmount to zero and DepositDate to DateTime.MinValue.
            Description = "";
            Domain = "";
            RealmId = "";
            DocumentId = "";
            InvoiceNumber = "";
            CustomerName = "";
            PaymentId = "";
            PaymentLineId = "";
            documentRecordStatus = DocumentRecordStatus.None;
            ErrorType = DocumentReferenceErrorType.None;
            Source = DocumentReferenceSource.Unknown;
            ErrorMsg = "";
            CompanyFileName = "";
            CompanyName = "";
            gateid = 0;
            paymentAppliedTo = PaymentAppliedTo.Unknown;
            depositStatus = DepositStatus.None;
            depositRecordType = DepositRecordType.None;
            DepositId = "";
            DepositDate = DateTime.MinValue;
            SalesReceiptId = "";
            SalesReceiptAmount = 0;
            SalesReceiptDescription = "";
        }
        public string Serialize()
        {
            // Enum fields are written by name through ToString, and gateid, DepositDate and
            // SalesReceiptAmount as text. DateTime and double ToString use the current culture, so
            // that text depends on the machine's settings: an amount of 12.5 is written as 12,5
            // under a culture that uses a comma as the decimal separator.
            return
                Utility.xml("DocumentReference",
                    Utility.xml("Description", Description, true) +
                    Utility.xml("Domain", Domain, true) +
                    Utility.xml("RealmId", RealmId, true) +
                    Utility.xml("DocumentId", DocumentId, true) +
                    Utility.xml("DocumentType", documentType.ToString(), true) +
                    Utility.xml("InvoiceNumber", InvoiceNumber, true) +
                    Utility.xml("CustomerName", CustomerName, true) +
                    Utility.xml("PaymentId", PaymentId, true) +
                    Utility.xml("PaymentLineId", PaymentLineId, true) +
                    Utility.xml("DocumentRecordStatus", documentRecordStatus.ToString(), true) +
                    Utility.xml("ErrorType", ErrorType.ToString(), true) +
                    Utility.xml("Source", Source.ToString(), true) +
                    Utility.xml("ErrorMsg", ErrorMsg, true) +
                    Utility.xml("CompanyFileName", CompanyFileName, true) +
                    Utility.xml("CompanyName", CompanyName, true) +
                    Utility.xml("GateId", gateid.ToString(), true) +
                    Utility.xml("PaymentAppliedTo", paymentAppliedTo.ToString(), true) +
                    Utility.xml("DepositStatus", depositStatus.ToString(), true) +
                    Utility.xml("DepositRecordType", depositRecordType.ToString(), true) +
                    Utility.xml("DepositId", DepositId.ToString(), true) +
                    Utility.xml("DepositDate", DepositDate.ToString(), true) +
                    Utility.xml("SalesReceiptId", SalesReceiptId, true) +
                    Utility.xml("SalesReceiptAmount", SalesReceiptAmount.ToString(), true) +
                    Utility.xml("SalesReceiptDescription", SalesReceiptDescription, true));
        }
        /// <summary>
        /// Unlike the request classes this does not call Clear first. Each field that Serialize
        /// writes is assigned here, and enum text goes through Utility.safe_str_to_enum with the
        /// matching None or Unknown member as its third argument.
        /// </summary>
        public void Deserialize(string xml)
        {
            Description = Utility.XMLExtract(xml, "Description");
            Domain = Utility.XMLExtract(xml, "Domain");
            RealmId = Utility.XMLExtract(xml, "RealmId");
            DocumentId = Utility.XMLExtract(xml, "DocumentId");
            // The explicit cast turns the value from safe_str_to_enum, which is given the enum
            // only as a Type, back into DocumentType.
            documentType = (DocumentType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DocumentType"), typeof(DocumentType), DocumentType.Unknown);
            InvoiceNumber = Utility.XMLExtract(xml, "InvoiceNumber");
            CustomerName = Utility.XMLExtract(xml, "CustomerName");
            PaymentId = Utility.XMLExtract(xml, "PaymentId");
            PaymentLineId = Utility.XMLExtract(xml, "PaymentLineId");
            // Same pattern as DocumentType, with None as the member passed for this enum, the same
            // value Clear assigns.
            documentRecordStatus = (DocumentRecordStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DocumentRecordStatus"), typeof(DocumentRecordStatus), DocumentRecordStatus.None);
            ErrorType = (DocumentReferenceErrorType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "ErrorType"), typeof(DocumentReferenceErrorType), DocumentReferenceErrorType.None);
            Source = (DocumentReferenceSource)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "Source"), typeof(DocumentReferenceSource), DocumentReferenceSource.Unknown);
            ErrorMsg = Utility.XMLExtract(xml, "ErrorMsg");
            CompanyFileName = Utility.XMLExtract(xml, "CompanyFileName");
            CompanyName = Utility.XMLExtract(xml, "CompanyName");
            // GateId is read with XMLExtractI, whose result goes straight into the int field that
            // Serialize wrote with gateid.ToString().
            gateid = Utility.XMLExtractI(xml, "GateId");
            // Unknown is passed here, the same member Clear assigns to paymentAppliedTo.
            paymentAppliedTo = (PaymentAppliedTo)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "PaymentAppliedTo"), typeof(PaymentAppliedTo), PaymentAppliedTo.Unknown);
            depositStatus = (DepositStatus)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DepositStatus"), typeof(DepositStatus), DepositStatus.None);
            depositRecordType = (DepositRecordType)Utility.safe_str_to_enum(Utility.XMLExtract(xml, "DepositRecordType"), typeof(DepositRecordType), DepositRecordType.None);
            DepositId = Utility.XMLExtract(xml, "DepositId");
            // DateTime.MinValue is passed to safe_str_to_date, the same value Clear uses for an
            // unset deposit date.
            DepositDate = Utility.safe_str_to_date(Utility.XMLExtract(xml, "DepositDate"), DateTime.MinValue);
            SalesReceiptId = Utility.XMLExtract(xml, "SalesReceiptId");
            // The 0 passed to safe_str_to_double matches the amount Clear sets.
            SalesReceiptAmount = Utility.safe_str_to_double(Utility.XMLExtract(xml, "SalesReceiptAmount"), 0, 2);
            SalesReceiptDescription = Utility.XMLExtract(xml, "SalesReceiptDescription");
        }
    }
}
