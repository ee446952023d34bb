/*
 * Holds a missing-payments list request and turns it into two wire forms. AsParams builds a
 * URL-encoded parameter string, Serialize builds XML, and Deserialize reads the same element names
 * back into the fields. Both constructors and Deserialize call Clear() first, so every path starts
 * from one set of values before anything is assigned. Unlike the document-record list request, it
 * carries no list of document ids.
 */
using SlimCD;

namespace PelviRia
{
    /// <summary>
    /// Request for the list of missing payments for a client, site and realm, narrowed by
    /// DocumentType.
    /// </summary>
    public class GetMissingPaymentsRecordListRequest
    {
        public string UserName = "";
        public string Password = "";
        public int ClientId = 0;
        public int SiteId = 0;

        public string Domain = "QBO";
        public string RealmId = "";
        public DocumentType DocumentType = DocumentType.All;

        /// <summary>
        /// Clear() sets the starting values. DocumentType starts at All here, not at the Unknown
        /// used by GetDocumentRecordRequest.
        /// </summary>
        public GetMissingPaymentsRecordListRequest()
        {
            Clear();
        }

        /// <summary>
        /// Clear() runs first, yet every field is then taken from the arguments, so nothing from
        /// Clear survives, and a null string argument is stored as null.
        /// </summary>
        public GetMissingPaymentsRecordListRequest(string UserName, string Password, int ClientId, int SiteId, string Domain, string RealmId, DocumentType DocumentType)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
        }

        /// <summary>
        /// Sets each field to the same value as its initializer, so calling it on a used object
        /// resets it to what a new one holds.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            ClientId = 0;
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.All;
        }

        /// <summary>
        /// Same parameters as GetDocumentRecordListRequest without the id list. UserName is the one
        /// value passed through required.
        /// </summary>
        public string AsParams()
        {
            // The fallback given to defaulted is "0" for ClientId and SiteId, matching Clear(). It
            // is "" for every string, Domain included, whose Clear() value is "QBO".
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("ClientId", SlimCD.Utility.UrlEncode(ClientId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteId", SlimCD.Utility.UrlEncode(SiteId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), ""))
            );
        }

        /// <summary>
        /// Writes the child elements in a fixed order. ClientId and SiteId go out as int.ToString()
        /// text and DocumentType as the enum's ToString() text, which is the text Deserialize
        /// parses back.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("GetDocumentRecordRequest",
                SlimCD.Utility.xml("UserName", UserName, true) +
                SlimCD.Utility.xml("Password", Password, true) +
                SlimCD.Utility.xml("ClientId", ClientId.ToString(), true) +
                SlimCD.Utility.xml("SiteId", SiteId.ToString(), true) +
                SlimCD.Utility.xml("Domain", Domain, true) +
                SlimCD.Utility.xml("RealmId", RealmId, true) +
                SlimCD.Utility.xml("DocumentType", DocumentType.ToString(), true)
            , false);
        }

        /// <summary>
        /// Every field is overwritten from the XML. An unparsable DocumentType becomes Unknown, not
        /// the All that Clear() sets.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            // The element names read here are the ones Serialize writes.
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName", false, false);
            Password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            ClientId = SlimCD.Utility.XMLExtractI(xml, "ClientId");
            SiteId = SlimCD.Utility.XMLExtractI(xml, "SiteId");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId", false, false);
            // The result is cast because safe_str_to_enum is given the enum type as a runtime
            // argument.
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType", false, false), typeof(DocumentType), DocumentType.Unknown);
        }
    };
}
