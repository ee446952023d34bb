/*
 * These reply classes hold a service reply's outcome strings (response, code, description, URL)
 * together with document records or site names, and convert them to and from XML text through the
 * Utility helpers. Each constructor sets up the nested storage and then calls Clear, and each
 * Deserialize calls Clear before reading, so values from an earlier parse never survive into a new
 * one. Nested items are written by their own Serialize, joined inside a wrapper element, and on
 * reading are split out one by one and rebuilt as new objects. senddata and recvdata stay in
 * memory but are always written as empty elements and never read back.
 */
using System.Collections.Generic;
using SlimCD;

namespace PelviRia {
    // Get Document Record Reply
    public class GetDocumentRecordReply {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        /// <summary>
        /// senddata and recvdata are reset by Clear, written empty by Serialize and skipped by
        /// Deserialize, so they only ever hold values assigned by other code.
        /// </summary>
        public string senddata;
        public string recvdata;
        /// <summary>
        /// Can be null after Deserialize reads a reply with no DocumentRecord element; Serialize
        /// then leaves the element out, and the next Clear recreates the instance.
        /// </summary>
        public DocumentRecord documentRecord;

        public GetDocumentRecordReply() {
            documentRecord = new DocumentRecord();
            Clear();
        }

        public void Clear() {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            // Rebuilds the record when an earlier Deserialize left it null, so the Deserialize
            // below can call into it without its own null check.
            if (documentRecord == null) {
                documentRecord = new DocumentRecord();
            }
            documentRecord.Clear();
        }

        public string Serialize() {
            // Child elements are appended in a fixed order, and the nested record's own XML is
            // wrapped in a DocumentRecord element that Deserialize looks for by that name.
            return Utility.xml("GetDocumentRecordReply",
                Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") + // not serialized
                Utility.xml("recvdata", "") + // not serialized
                (documentRecord == null ? "" :
                    Utility.xml("DocumentRecord", documentRecord.Serialize(), false)), false);
        }

        public void Deserialize(string xml) {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            string recordXml = Utility.XMLExtract(xml, "DocumentRecord");
            // A missing or empty DocumentRecord section becomes null rather than an empty record,
            // so callers must check for null before using documentRecord.
            if (string.IsNullOrEmpty(recordXml)) {
                documentRecord = null;
            } else {
                // Reuses the existing instance; Clear above has already reset it
                // before the nested fields are read.
                documentRecord.Deserialize(recordXml);
            }
        }
    }

    // Get Document Record List Reply
    public class GetDocumentRecordListReply {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        /// <summary>
        /// Created once by the constructor and never replaced; Clear empties it in place, so any
        /// caller holding this list also sees it emptied on the next Deserialize.
        /// </summary>
        public List<DocumentRecord> DocumentRecords;

        public GetDocumentRecordListReply() {
            DocumentRecords = new List<DocumentRecord>();
            Clear();
        }

        public void Clear() {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            DocumentRecords.Clear();
        }

        public string Serialize() {
            string docRecordListStr = "";
            foreach (DocumentRecord r in DocumentRecords) {
                // Items are concatenated in list order, so the XML lists records in the same order
                // as DocumentRecords.
                docRecordListStr += r.Serialize();
            }
            return Utility.xml("GetDocumentRecordReply",
                Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") + // not serialized
                Utility.xml("recvdata", "") + // not serialized
                Utility.xml("DocumentRecords", docRecordListStr, false), false);
        }

        public void Deserialize(string xml) {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            string class_xml = Utility.XMLExtract(xml, "DocumentRecords");
            // Each extracted item becomes a fresh DocumentRecord appended in document order; when
            // the wrapper is missing or holds no items, the list stays empty.
            foreach (string item_xml in Utility.XMLExtractMulti(class_xml, "DocumentRecord", false)) {
                DocumentRecord rec = new DocumentRecord();
                rec.Deserialize(item_xml);
                DocumentRecords.Add(rec);
            }
        }
    }

    // Get Site Name List Reply
    public class GetSiteNameListReply {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        public List<SiteName> SiteNames;

        public GetSiteNameListReply() {
            SiteNames = new List<SiteName>();
            Clear();
        }

        public void Clear() {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            // Emptied in place like the document list, so a reused reply drops its old site names
            // before new ones are added.
            SiteNames.Clear();
        }

        public string Serialize() {
            string sitenamelistXml = "";
            foreach (SiteName r in SiteNames) {
                sitenamelistXml += r.Serialize();
            }
            return Utility.xml("GetSiteNameReply",
                Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") + // not serialized
                Utility.xml("recvdata", "") + // not serialized
                Utility.xml("SiteNames", sitenamelistXml, false), false);
        }

        public void Deserialize(string xml) {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            string class_xml = Utility.XMLExtract(xml, "SiteNames");
            // Same split-and-rebuild pattern as the document list: each SiteName element is parsed
            // into a new object and appended in order.
            foreach (string item_xml in Utility.XMLExtractMulti(class_xml, "SiteName", false)) {
                SiteName rec = new SiteName();
                rec.Deserialize(item_xml);
                SiteNames.Add(rec);
            }
        }
    }

    public class GetDocumentRecordDictionaryReply {
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;
        public string senddata;
        public string recvdata;
        /// <summary>
        /// Null here means the reply had no records; an empty dictionary is kept distinct from null
        /// only until the next Clear or Deserialize.
        /// </summary>
        public Dictionary<string, DocumentRecord> documentRecords;

        public GetDocumentRecordDictionaryReply() {
            // Clear sets the same null, so this line only makes the starting state explicit.
            documentRecords = null;
            Clear();
        }

        public void Clear() {
            response = "";
            responsecode = "";
            description = "";
            responseurl = "";
            senddata = "";
            recvdata = "";
            documentRecords = null;
        }

        public string Serialize() {
            string drstr = "";

            // With a null dictionary the DocumentRecords element is omitted entirely, while an
            // existing but empty dictionary still writes an empty DocumentRecords element.
            if (documentRecords != null) {
                foreach (KeyValuePair<string, DocumentRecord> kvp in documentRecords) {
                    DocumentRecord dr = kvp.Value;
                    // Null entries are skipped, and the keys themselves are never written; only
                    // each record's own XML is kept, so keys must be recoverable from the records.
                    if (dr != null) {
                        drstr += dr.Serialize();
                    }
                }
            }
            return Utility.xml("GetDocumentRecordDictionaryReply",
                Utility.xml("response", response) +
                Utility.xml("responsecode", responsecode) +
                Utility.xml("description", description) +
                Utility.xml("responseurl", responseurl) +
                Utility.xml("senddata", "") + // not serialized
                Utility.xml("recvdata", "") + // not serialized
                (documentRecords == null ? "" :
                    Utility.xml("DocumentRecords", drstr, false)), false);
        }

        public void Deserialize(string xml) {
            Clear();
            response = Utility.XMLExtract(xml, "response");
            responsecode = Utility.XMLExtract(xml, "responsecode");
            description = Utility.XMLExtract(xml, "description");
            responseurl = Utility.XMLExtract(xml, "responseurl");
            string documentrecords = Utility.XMLExtract(xml, "DocumentRecords");
            List<string> docrecordsxml = Utility.XMLExtractMulti(documentrecords, "DocumentRecord", false);
            foreach (string drxml in docrecordsxml) {
                DocumentRecord dr = new DocumentRecord();
                dr.Deserialize(drxml);
                // The dictionary is created only when at least one record is found. For example,
                // serializing an empty dictionary and deserializing the result leaves
                // documentRecords null, not empty.
                if (documentRecords == null) {
                    documentRecords = new Dictionary<string, DocumentRecord>();
                }
                // Keys come from each record's QBDocumentId; Dictionary.Add throws
                // ArgumentException when two records share an id and ArgumentNullException when
                // the id is null.
                documentRecords.Add(dr.QBDocumentId, dr);
            }
        }
    }

}
