/*
 * Builds a request for a list of document records and converts it to URL parameters, to XML, and
 * back from XML through SlimCD.Utility. The request can name specific document ids, kept in a
 * private list. AsParams and Serialize both turn that list into a DocumentIds block with
 * DocumentIds_to_xml, and Deserialize rebuilds it with XMLExtractMulti. Clear runs at the start of
 * each constructor and of Deserialize.
 */
using System.Collections.Generic;
using SlimCD;

namespace PelviRia
{
    public class GetDocumentRecordListRequest
    {
        public string UserName = "";
        public string Password = "";
        public int ClientId = 0;
        public int SiteId = 0;

        public string Domain = "QBO";
        public string RealmId = "";
        /// <summary>
        /// Defaults to All here and in Clear, unlike the single-record requests, which start at
        /// Unknown.
        /// </summary>
        public DocumentType DocumentType = DocumentType.All;

        /// <summary>
        /// Null means no ids were given. It is set only by the second constructor or by
        /// Deserialize, and a list passed in is stored by reference, not copied.
        /// </summary>
        private List<string> DocumentIds = null;

        public GetDocumentRecordListRequest()
        {
            Clear();
        }

        public GetDocumentRecordListRequest(string UserName, string Password, int ClientId, int SiteId, string Domain, string RealmId, DocumentType DocumentType)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentIds = null;
        }

        /// <summary>
        /// Selects by id list rather than by client and site, so ClientId and SiteId keep the 0 set
        /// by Clear.
        /// </summary>
        public GetDocumentRecordListRequest(string UserName, string Password, string Domain, string RealmId, DocumentType DocumentType, List<string> DocumentIds)
        {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentIds = DocumentIds;
        }

        public void Clear()
        {
            UserName = "";
            Password = "";
            ClientId = 0;
            SiteId = 0;
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.All;
            DocumentIds = null;
        }

        /// <summary>
        /// Always yields a DocumentIds wrapper. Null gives
        /// "&lt;DocumentIds&gt;&lt;/DocumentIds&gt;", and a list such as A, B gives the wrapper
        /// around one DocumentId element per entry, in list order. The parameter shadows the field,
        /// and callers pass the field.
        /// </summary>
        private string DocumentIds_to_xml(List<string> DocumentIds)
        {
            string retval = "<DocumentIds>";
            if (DocumentIds != null)
            {
                retval = "<DocumentIds>";
                foreach (string s in DocumentIds)
                    retval += SlimCD.Utility.xml("DocumentId", s, true);
            }
            retval += "</DocumentIds>";

            return (retval);
        }

        /// <summary>
        /// The id list is sent as a single parameter holding the URL-encoded XML block from
        /// DocumentIds_to_xml.
        /// </summary>
        public string AsParams()
        {
            return SlimCD.Utility.parameters(
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("ClientId", SlimCD.Utility.UrlEncode(ClientId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("SiteId", SlimCD.Utility.UrlEncode(SiteId.ToString()), "0")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), "QBO")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), "")) +
                SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentIds", SlimCD.Utility.UrlEncode(DocumentIds_to_xml(DocumentIds)), "")
            ));
        }

        public string Serialize()
        {
            return SlimCD.Utility.xml("GetDocumentRecordRequest",
                SlimCD.Utility.xml("UserName", UserName, true) +
                SlimCD.Utility.xml("Password", Password, true) +
                SlimCD.Utility.xml("ClientId", ClientId.ToString(), true) +
                SlimCD.Utility.xml("SiteId", SiteId.ToString(), true) +
                SlimCD.Utility.xml("Domain", Domain, true) +
                SlimCD.Utility.xml("RealmId", RealmId, true) +
                SlimCD.Utility.xml("DocumentType", DocumentType.ToString(), true) +
                DocumentIds_to_xml(DocumentIds)
            , false);
        }

        public void Deserialize(string xml)
        {
            Clear();

            UserName = SlimCD.Utility.XMLExtract(xml, "UserName", false, false);
            Password = SlimCD.Utility.XMLExtract(xml, "Password", false, false);
            ClientId = SlimCD.Utility.XMLExtractI(xml, "ClientId");
            SiteId = SlimCD.Utility.XMLExtractI(xml, "SiteId");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain", false, false);
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId", false, false);
            // Unknown, not the All that Clear sets, is passed as the fallback value here.
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType", false, false), typeof(DocumentType), DocumentType.Unknown);
            
            // Clear has just set the list to null, so a new list is made and any list given to a
            // constructor is left untouched. Ids are then read from the DocumentId elements inside
            // DocumentIds.
            if (DocumentIds == null)
                DocumentIds = new List<string>();
            else
                DocumentIds.Clear();
            foreach (string s in SlimCD.Utility.XMLExtractMulti(SlimCD.Utility.XMLExtract(xml, "DocumentIds", false, false), "DocumentId", false))
                DocumentIds.Add(s);
        }
    };
}
