/*
 * Request and reply message types for searching document records, updating one record, and
 * updating a document session or its linked documents. Each request carries the same login and
 * scope fields plus an operation-specific payload, and offers two encodings. AsParams builds a
 * URL-encoded parameter string in which the list payload travels as one encoded XML element.
 * Serialize and Deserialize turn the object into nested XML and back. Clear resets every field to
 * a default and is called at the start of constructors and of Deserialize, so parsed values never
 * mix with earlier ones; the reply type parses a Count and a list of DocumentRecord objects, each
 * handed its own XML fragment.
 */
using System;
using System.Collections.Generic;

namespace PelviRia
{
    /// <summary>
    /// Search criteria: login and scope fields, a DocumentType filter, ReverseOrder and CountOnly
    /// flags, and an optional list of column/value pairs.
    /// </summary>
    public class SearchDocumentRecordsRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public DocumentType DocumentType;
        public bool ReverseOrder;
        public bool CountOnly;
        /// <summary>
        /// Column-name/value pairs sent as the Fields element. It is private, so it is filled only
        /// through the Fields constructor or Deserialize. Being a list, not a dictionary, it keeps
        /// insertion order and allows duplicate keys.
        /// </summary>
        private List<KeyValuePair<string,string>> fields;

        public SearchDocumentRecordsRequest()
        {
            // Clear would also create the list when it is null; creating it here first leaves
            // Clear only emptying it.
            fields = new List<KeyValuePair<string, string>>();
            Clear();
        }

        /// <summary>
        /// Starts from Clear's defaults, then overwrites every scalar; the field list stays empty.
        /// </summary>
        public SearchDocumentRecordsRequest(string UserName, string Password, string Domain, string RealmId, DocumentType DocumentType, bool ReverseOrder, bool CountOnly)
        {
            fields = new List<KeyValuePair<string, string>>();
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.ReverseOrder = ReverseOrder;
            this.CountOnly = CountOnly;
        }

        /* Fields has zero or more fields as a list of tuples where the key is the database column name and the value is the value of the update param.*/
        public SearchDocumentRecordsRequest(string UserName, string Password, string Domain, string RealmId, DocumentType DocumentType, bool ReverseOrder, bool CountOnly, List<KeyValuePair<string,string>> Fields)
        {
            // No list exists yet at this point, so Clear's null branch creates one, which is then
            // replaced by the caller's list below.
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.ReverseOrder = ReverseOrder;
            this.CountOnly = CountOnly;
            // The caller's list object is stored itself, not copied, so later changes by the
            // caller, and any Clear or Deserialize on this request, act on that same list. A null
            // argument is swapped for an empty list so the loops in AsParams and Serialize never
            // meet null.
            fields = Fields;
            if (fields == null) fields = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Defaults are empty strings for credentials and RealmId, Domain "QBO", DocumentType.All,
        /// both flags false and an empty field list. The null check lets it run from the Fields
        /// constructor before any list has been assigned.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.All;
            ReverseOrder = false;
            CountOnly = false;
            if (fields == null) fields = new List<KeyValuePair<string, string>>();
            else fields.Clear();
        }

        /// <summary>
        /// UserName goes through required, and every other value goes through defaulted with a
        /// default of "" or "false"; each value is URL-encoded first. DocumentType is sent by its
        /// enum name and the flags as bool.ToString text, "True" or "False". The pairs become one
        /// Fields XML element, which is URL-encoded as a single parameter value.
        /// </summary>
        public string AsParams()
        {
            string fields_xml = "";
            // Each pair becomes a Field element with Key and Value children, in list order, so
            // pairs ("A","1") then ("B","2") give two Field elements with A first. An empty list
            // leaves fields_xml empty, and Fields is still sent as an element with no children.
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);
            string fields_element = SlimCD.Utility.xml("Fields", fields_xml, false);

            return SlimCD.Utility.parameters
            (
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("ReverseOrder", SlimCD.Utility.UrlEncode(ReverseOrder.ToString()), "false"))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("CountOnly", SlimCD.Utility.UrlEncode(CountOnly.ToString()), "false"))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("Fields", SlimCD.Utility.UrlEncode(fields_element), ""))
            );
        }

        /// <summary>
        /// Produces the XML that Deserialize reads: each scalar as its own child element, then the
        /// pairs under Fields. The last argument of xml is true for plain values and false where
        /// the content is already-built markup. The flags are written as "True" or "False", which
        /// Deserialize accepts because it lowercases before comparing.
        /// </summary>
        public string Serialize()
        {
            string fields_xml = "";
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);

            return SlimCD.Utility.xml("UpdateDocumentRecordRequest", 
                SlimCD.Utility.xml("UserName", this.UserName, true) + 
                SlimCD.Utility.xml("Password", this.Password, true) +
                SlimCD.Utility.xml("Domain", this.Domain, true) +
                SlimCD.Utility.xml("RealmId", this.RealmId, true) +
                SlimCD.Utility.xml("DocumentType", this.DocumentType.ToString(), true) +
                SlimCD.Utility.xml("ReverseOrder", this.ReverseOrder.ToString(), true) +
                SlimCD.Utility.xml("CountOnly", this.CountOnly.ToString(), true) +
                SlimCD.Utility.xml("Fields", fields_xml, false)
            , false);
        }

        /// <summary>
        /// Clears first, so the field list is emptied and then refilled only from this XML; if the
        /// list came from a caller, that caller's list is emptied as well.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName");
            Password = SlimCD.Utility.XMLExtract(xml, "Password");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain");
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId");
            // The DocumentType text is mapped to the enum by name, with DocumentType.Unknown
            // passed as the default; Clear uses All instead.
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType"),typeof(DocumentType),DocumentType.Unknown);
            // Any text other than "true" in any letter case, including an empty value, gives
            // false; the "True" written by Serialize gives true.
            if (SlimCD.Utility.XMLExtract(xml, "ReverseOrder").ToLower() == "true") ReverseOrder = true; else ReverseOrder = false;
            if (SlimCD.Utility.XMLExtract(xml, "CountOnly").ToLower() == "true") CountOnly = true; else CountOnly = false;
            // Field elements are searched only inside the extracted Fields content; each one's Key
            // and Value are read separately and appended in document order.
            string FieldsXml = SlimCD.Utility.XMLExtract(xml,"Fields");
            foreach (string f in SlimCD.Utility.XMLExtractMulti(FieldsXml,"Field"))
            {
                string key = SlimCD.Utility.XMLExtract(f,"Key");
                string value = SlimCD.Utility.XMLExtract(f,"Value");
                fields.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }

    /// <summary>
    /// Result of a search: response status text, a Count and the parsed DocumentRecord list. Count
    /// is read from its own element and is not computed from the list.
    /// </summary>
    public class SearchDocumentRecordsReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        /// <summary>
        /// senddata and recvdata are reset by Clear, written as empty elements by Serialize and
        /// never read by Deserialize.
        /// </summary>
        public string senddata;
        public string recvdata;
        public int Count;
        public List<DocumentRecord> DocumentRecords;
        public SearchDocumentRecordsReply()
        {
            // The list must exist before Clear, which calls DocumentRecords.Clear() with no null
            // check.
            DocumentRecords = new List<DocumentRecord>();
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
            Count = 0;
            DocumentRecords.Clear();
        }

        /// <summary>
        /// Concatenates each record's own Serialize output under DocumentRecords; senddata and
        /// recvdata are written empty whatever they hold.
        /// </summary>
        public string Serialize()
        {
            string docrec = "";
            foreach (DocumentRecord r in DocumentRecords) docrec += r.Serialize();

            return SlimCD.Utility.xml("SearchDocumentRecordsReply",
                SlimCD.Utility.xml("response", response, true) +
                SlimCD.Utility.xml("responsecode", responsecode, true) +
                SlimCD.Utility.xml("description", description, true) +
                SlimCD.Utility.xml("responseurl", responseurl, true) +
                SlimCD.Utility.xml("senddata", "", true) +
                SlimCD.Utility.xml("recvdata", "", true) +
                SlimCD.Utility.xml("Count", Count.ToString(), true) +
                SlimCD.Utility.xml("DocumentRecords", docrec, false)
            , false);
        }

        /// <summary>
        /// Clears first, then reads the text fields, with XMLExtractI supplying Count as an int.
        /// Each DocumentRecord element found inside DocumentRecords gets a new DocumentRecord that
        /// parses its own fragment, added in document order.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
             response = SlimCD.Utility.XMLExtract(xml,"response");
             responsecode = SlimCD.Utility.XMLExtract(xml,"responsecode");
             description = SlimCD.Utility.XMLExtract(xml,"description");
             responseurl = SlimCD.Utility.XMLExtract(xml,"responseurl");
             Count = SlimCD.Utility.XMLExtractI(xml,"Count");
             string DocRecsXml = SlimCD.Utility.XMLExtract(xml,"DocumentRecords");
             foreach (string d in SlimCD.Utility.XMLExtractMulti(DocRecsXml,"DocumentRecord"))
             {
                DocumentRecord rec = new DocumentRecord();
                rec.Deserialize(d);
                DocumentRecords.Add(rec);
             }
        }
    }

    /// <summary>
    /// Update request for one document, chosen by DocumentType and DocumentId, with the
    /// column/value pairs to set.
    /// </summary>
    public class UpdateDocumentRecordRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public DocumentType DocumentType;
        public string DocumentId;
        /// <summary>
        /// Private pair list, filled only through the Fields constructor or Deserialize; order and
        /// duplicate keys are kept.
        /// </summary>
        private List<KeyValuePair<string,string>> fields;

        public UpdateDocumentRecordRequest()
        {
            fields = new List<KeyValuePair<string, string>>();
            Clear();
        }

        /* Fields has zero or more fields as a list of tuples where the key is the database column name and the value is the value of the update param.*/
        public UpdateDocumentRecordRequest(string UserName, string Password, string Domain, string RealmId, DocumentType DocumentType, string DocumentId, List<KeyValuePair<string,string>> Fields)
        {
            // Created so Clear has a list to empty, then replaced by the caller's list below; that
            // list object is stored itself, and null becomes an empty list.
            fields = new List<KeyValuePair<string, string>>();
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.DocumentType = DocumentType;
            this.DocumentId = DocumentId;
            fields = Fields;
            if (fields == null) fields = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Same defaults as the search request, except DocumentType is Unknown and DocumentId is
        /// empty; the null check creates the list when none exists.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "QBO";
            RealmId = "";
            DocumentType = DocumentType.Unknown;
            DocumentId = "";
            if (fields == null) fields = new List<KeyValuePair<string, string>>();
            else fields.Clear();
        }

        /// <summary>
        /// Same parameter layout as the search request, with DocumentId in place of the two flags;
        /// the pairs again travel as one URL-encoded Fields element, even when the list is empty.
        /// </summary>
        public string AsParams()
        {
            string fields_xml = "";
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);
            string fields_element = SlimCD.Utility.xml("Fields", fields_xml, false);

            return SlimCD.Utility.parameters
            (
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentType", SlimCD.Utility.UrlEncode(DocumentType.ToString()), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("DocumentId", SlimCD.Utility.UrlEncode(DocumentId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("Fields", SlimCD.Utility.UrlEncode(fields_element), ""))
            );
        }

        /// <summary>
        /// Writes the XML that Deserialize reads: the scalars first, then one Field element per
        /// pair under Fields.
        /// </summary>
        public string Serialize()
        {
            string fields_xml = "";
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);

            return SlimCD.Utility.xml("UpdateDocumentRecordRequest", 
                SlimCD.Utility.xml("UserName", this.UserName, true) + 
                SlimCD.Utility.xml("Password", this.Password, true) +
                SlimCD.Utility.xml("Domain", this.Domain, true) +
                SlimCD.Utility.xml("RealmId", this.RealmId, true) +
                SlimCD.Utility.xml("DocumentType", this.DocumentType.ToString(), true) +
                SlimCD.Utility.xml("DocumentId", this.DocumentId, true) +
                SlimCD.Utility.xml("Fields", fields_xml, false)
            , false);
        }

        /// <summary>
        /// Clears, then reads each scalar by element name; DocumentType.Unknown is passed as the
        /// enum default, the same value Clear sets.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName");
            Password = SlimCD.Utility.XMLExtract(xml, "Password");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain");
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId");
            DocumentType = (DocumentType)SlimCD.Utility.safe_str_to_enum(SlimCD.Utility.XMLExtract(xml, "DocumentType"),typeof(DocumentType),DocumentType.Unknown);
            DocumentId = SlimCD.Utility.XMLExtract(xml, "DocumentId");
            string FieldsXml = SlimCD.Utility.XMLExtract(xml,"Fields");
            // Appends one pair per Field element in document order; duplicate keys are kept.
            foreach (string f in SlimCD.Utility.XMLExtractMulti(FieldsXml,"Field"))
            {
                string key = SlimCD.Utility.XMLExtract(f,"Key");
                string value = SlimCD.Utility.XMLExtract(f,"Value");
                fields.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }

    /// <summary>
    /// Update request addressed by SessionId rather than by a document, carrying column/value
    /// pairs.
    /// </summary>
    public class UpdateDocumentSessionRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public string SessionId;
        private List<KeyValuePair<string,string>> fields;

        public UpdateDocumentSessionRequest()
        {
            // Must run before Clear: this Clear calls fields.Clear() with no null check, so a
            // missing list would throw NullReferenceException.
            fields = new List<KeyValuePair<string, string>>();
            Clear();
        }

        /* Fields has zero or more fields as a list of tuples where the key is the database column name and the value is the value of the update param.*/
        public UpdateDocumentSessionRequest(string UserName, string Password, string Domain, string RealmId, string SessionId, List<KeyValuePair<string,string>> Fields)
        {
            // Created only so the following Clear has a list to empty; it is then replaced by the
            // caller's list, or by a new empty one when that is null.
            fields = new List<KeyValuePair<string, string>>();
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.SessionId = SessionId;
            fields = Fields;
            if (fields == null) fields = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Resets to Domain "QBO" and empty strings elsewhere; it requires fields to be non-null.
        /// </summary>
        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "QBO";
            RealmId = "";
            SessionId = "";
            fields.Clear();
        }

        /// <summary>
        /// SessionId is the only operation-specific scalar; the pairs go as one URL-encoded Fields
        /// element.
        /// </summary>
        public string AsParams()
        {
            string fields_xml = "";
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);
            string fields_element = SlimCD.Utility.xml("Fields", fields_xml, false);

            return SlimCD.Utility.parameters
            (
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("SessionId", SlimCD.Utility.UrlEncode(SessionId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("Fields", SlimCD.Utility.UrlEncode(fields_element), ""))
            );
        }

        /// <summary>
        /// The UpdateDocumentSessionRequest root wraps the scalars and the Fields element built
        /// from the pairs in list order.
        /// </summary>
        public string Serialize()
        {
            string fields_xml = "";
            foreach (KeyValuePair<string,string> p in fields) fields_xml += SlimCD.Utility.xml("Field",SlimCD.Utility.xml("Key",p.Key,true) + SlimCD.Utility.xml("Value",p.Value,true),false);

            return SlimCD.Utility.xml("UpdateDocumentSessionRequest", 
                SlimCD.Utility.xml("UserName", this.UserName, true) + 
                SlimCD.Utility.xml("Password", this.Password, true) +
                SlimCD.Utility.xml("Domain", this.Domain, true) +
                SlimCD.Utility.xml("RealmId", this.RealmId, true) +
                SlimCD.Utility.xml("SessionId", this.SessionId, true) +
                SlimCD.Utility.xml("Fields", fields_xml, false)
            , false);
        }

        /// <summary>
        /// Clear runs first so the list refills only from this XML, with Field pairs appended in
        /// document order.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName");
            Password = SlimCD.Utility.XMLExtract(xml, "Password");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain");
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId");
            SessionId = SlimCD.Utility.XMLExtract(xml, "SessionId");
            string FieldsXml = SlimCD.Utility.XMLExtract(xml,"Fields");
            foreach (string f in SlimCD.Utility.XMLExtractMulti(FieldsXml,"Field"))
            {
                string key = SlimCD.Utility.XMLExtract(f,"Key");
                string value = SlimCD.Utility.XMLExtract(f,"Value");
                fields.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }

    /// <summary>
    /// Session update whose payload is a list of LinkedDocument objects, each of which serializes
    /// itself.
    /// </summary>
    public class UpdateDocumentSessionLinkedDocumentsRequest
    {
        public string UserName;
        public string Password;
        public string Domain;
        public string RealmId;
        public string SessionId;
        /// <summary>
        /// Having no access modifier, it is private; it is set only through the constructor or
        /// Deserialize.
        /// </summary>
        List<LinkedDocument> LinkedDocuments;

        public UpdateDocumentSessionLinkedDocumentsRequest()
        {
            // Created before Clear, which calls LinkedDocuments.Clear() with no null check.
            LinkedDocuments = new List<LinkedDocument>();
            Clear();
        }

        public UpdateDocumentSessionLinkedDocumentsRequest(string UserName, string Password, string Domain, string RealmId, string SessionId, List<LinkedDocument> LinkedDocuments)
        {
            this.LinkedDocuments = new List<LinkedDocument>();
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.SessionId = SessionId;
            // Stores the caller's list itself, not a copy; null becomes an empty list so the
            // serialization loops can run.
            this.LinkedDocuments = LinkedDocuments;
            if (this.LinkedDocuments == null) this.LinkedDocuments = new List<LinkedDocument>();
        }

        public void Clear()
        {
            UserName = "";
            Password = "";
            Domain = "QBO";
            RealmId = "";
            SessionId = "";
            LinkedDocuments.Clear();
        }

        /// <summary>
        /// Concatenates each LinkedDocument's Serialize output inside one LinkedDocuments element,
        /// then URL-encodes that whole element as a single parameter value; an empty list still
        /// sends the empty element.
        /// </summary>
        public string AsParams()
        {
            string lds = "";
            foreach (LinkedDocument ld in LinkedDocuments) lds += ld.Serialize();
            string lds_element = SlimCD.Utility.xml("LinkedDocuments", lds, false);

            return SlimCD.Utility.parameters
            (
                SlimCD.Utility.required("UserName", SlimCD.Utility.UrlEncode(UserName)) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Password", SlimCD.Utility.UrlEncode(Password), "")) 
				+ SlimCD.Utility.and(SlimCD.Utility.defaulted("Domain", SlimCD.Utility.UrlEncode(Domain), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("RealmId", SlimCD.Utility.UrlEncode(RealmId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("SessionId", SlimCD.Utility.UrlEncode(SessionId), ""))
                + SlimCD.Utility.and(SlimCD.Utility.defaulted("LinkedDocuments", SlimCD.Utility.UrlEncode(lds_element), ""))
            );
        }

        /// <summary>
        /// Same concatenation as AsParams, but placed directly in the XML tree without URL
        /// encoding.
        /// </summary>
        public string Serialize()
        {
            string lds = "";
            foreach (LinkedDocument ld in LinkedDocuments) lds += ld.Serialize();

            return SlimCD.Utility.xml("UpdateDocumentSessionLinkedDocumentsRequest", 
                SlimCD.Utility.xml("UserName", this.UserName, true) + 
                SlimCD.Utility.xml("Password", this.Password, true) +
                SlimCD.Utility.xml("Domain", this.Domain, true) +
                SlimCD.Utility.xml("RealmId", this.RealmId, true) +
                SlimCD.Utility.xml("SessionId", this.SessionId, true) +
                SlimCD.Utility.xml("LinkedDocuments", lds, false)
            , false);
        }

        /// <summary>
        /// After Clear empties the list, each LinkedDocument element inside LinkedDocuments becomes
        /// a new LinkedDocument that parses its own fragment, appended in document order.
        /// </summary>
        public void Deserialize(string xml)
        {
            Clear();
            UserName = SlimCD.Utility.XMLExtract(xml, "UserName");
            Password = SlimCD.Utility.XMLExtract(xml, "Password");
            Domain = SlimCD.Utility.XMLExtract(xml, "Domain");
            RealmId = SlimCD.Utility.XMLExtract(xml, "RealmId");
            SessionId = SlimCD.Utility.XMLExtract(xml, "SessionId");
            string LDsXml = SlimCD.Utility.XMLExtract(xml,"LinkedDocuments");
            foreach (string d in SlimCD.Utility.XMLExtractMulti(LDsXml,"LinkedDocument"))
            {
                LinkedDocument doc = new LinkedDocument();
                doc.Deserialize(d);
                this.LinkedDocuments.Add(doc);
            }
        }
    }
}
