/*
 * Describes a request for one document record, picked by domain, realm, document type and id, and
 * converts it to URL parameters, to XML, and back from XML through SlimCD.Utility. Clear resets
 * the fields and runs first in both constructors and in Deserialize.
 */
using SlimCD;

namespace PelviRia
{
    public class GetDocumentRecordRequest
    {
        public string UserName = "";
        public string Password = "";

        public string Domain = "QBO";
        public string RealmId = "";
        /// <summary>
        /// Unknown until set; Clear restores it, along with "QBO" for Domain.
        /// </summary>
        public DocumentType DocumentType = DocumentType.Unknown;
        public string DocumentId = "";

        public GetDocumentRecordRequest()
        {
            Clear();
        }

        public GetDocumentRecordRequest(string UserName, string Password, string Domain, string RealmId, DocumentType DocumentType, string DocumentId)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentId = DocumentId;
        }

        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.Unknown;
            DocumentId = "";
        }

        /// <summary>
        /// UserName goes through required, and each other field through defaulted with an empty
        /// default. That includes Domain, even though its field default is "QBO".
        /// </summary>
        public string AsParams()
        {
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentId", SlimCD.Utility.UrlEncode(DocumentId), ""))
            );
        }

        /// <summary>
        /// Writes one element per field, in declaration order, under a GetDocumentRecordRequest
        /// root.
        /// </summary>
        public string Serialize()
        {
            return SlimCD.Utility.xml("GetDocumentRecordRequest",
                SlimCD.Utility.xml("UserName", UserName, true) +
                SlimCD.Utility.xml("Password", Password, true) +
                SlimCD.Utility.xml("Domain", Domain, true) +
                SlimCD.Utility.xml("RealmId", RealmId, true) +
                SlimCD.Utility.xml("DocumentType", DocumentType.ToString(), true) +
                SlimCD.Utility.xml("DocumentId", DocumentId, true)
            , false);
        }

        /// <summary>
        /// Reads each field back by element name after Clear. The DocumentType text written by
        /// ToString is converted back to the enum, with Unknown passed as the fallback.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();

            UserName = SlimCD.Utility.XMLExtract(xml, "UserName", false, false);
            Password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId", false, false);
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType", false, false), typeof(DocumentType), DocumentType.Unknown);
            DocumentId = SlimCD.Utility.XMLExtract(xml, "DocumentId", false, false);
        }
    };
}
