/*
 * Two reply types for document-session updates that share one shape: status fields plus senddata
 * and recvdata, all strings that Clear resets to "". Each can be serialized to XML under its own
 * class name and filled back from XML. Serialize always writes senddata and recvdata as empty
 * elements, while Deserialize does read them. A serialize-then-deserialize round trip therefore
 * leaves both empty even if they held text.
 */
namespace PelviRia {
   public class UpdateDocumentSessionLinkedDocumentsReply {
      public string response;
      public string responsecode;
      public string description;
      public string responseurl;
      public string senddata;
      public string recvdata;

      public UpdateDocumentSessionLinkedDocumentsReply() {
         Clear();
      }

      public void Clear() {
         response = "";
         responsecode = "";
         description = "";
         responseurl = "";
         senddata = "";
         recvdata = "";
      }

      /// <summary>
      /// The child elements follow field order, and the wrapper closes right after the empty
      /// recvdata element.
      /// </summary>
      public string Serialize() {
         return SlimCD.Utility.xml("UpdateDocumentSessionLinkedDocumentsReply",
            SlimCD.Utility.xml("response", response, true) +
            SlimCD.Utility.xml("responsecode", responsecode, true) +
            SlimCD.Utility.xml("description", description, true) +
            SlimCD.Utility.xml("responseurl", responseurl, true) +
            SlimCD.Utility.xml("senddata", "", true) +
            SlimCD.Utility.xml("recvdata", "", true), false);
      }

      /// <summary>
      /// Unlike GetCustomerPaymentIdReply, this reads senddata and recvdata as well, so those two
      /// come from the input XML rather than staying "".
      /// </summary>
      public void Deserialize(string xml) {
         Clear();
         response = SlimCD.Utility.XMLExtract(xml, "response", false, false);
         responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode", false, false);
         description = SlimCD.Utility.XMLExtract(xml, "description", false, false);
         responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl", false, false);
         senddata = SlimCD.Utility.XMLExtract(xml, "senddata", false, false);
         recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata", false, false);
      }
   }

   /// <summary>
   /// Same fields and behavior as UpdateDocumentSessionLinkedDocumentsReply; only the wrapper
   /// element name in Serialize differs.
   /// </summary>
   public class UpdateSessionTransactionReply {
      public string response;
      public string responsecode;
      public string description;
      public string responseurl;
      public string senddata;
      public string recvdata;

      public UpdateSessionTransactionReply() {
         Clear();
      }

      public void Clear() {
         response = "";
         responsecode = "";
         description = "";
         responseurl = "";
         senddata = "";
         recvdata = "";
      }

      /// <summary>
      /// The wrapper element is named UpdateSessionTransactionReply, which is the only thing that
      /// sets this output apart from the linked-documents reply.
      /// </summary>
      public string Serialize() {
         return SlimCD.Utility.xml("UpdateSessionTransactionReply",
            SlimCD.Utility.xml("response", response, true) +
            SlimCD.Utility.xml("responsecode", responsecode, true) +
            SlimCD.Utility.xml("description", description, true) +
            SlimCD.Utility.xml("responseurl", responseurl, true) +
            SlimCD.Utility.xml("senddata", "", true) +
            SlimCD.Utility.xml("recvdata", "", true), false);
      }

      public void Deserialize(string xml) {
         Clear();
         response = SlimCD.Utility.XMLExtract(xml, "response", false, false);
         responsecode = SlimCD.Utility.XMLExtract(xml, "responsecode", false, false);
         description = SlimCD.Utility.XMLExtract(xml, "description", false, false);
         responseurl = SlimCD.Utility.XMLExtract(xml, "responseurl", false, false);
         senddata = SlimCD.Utility.XMLExtract(xml, "senddata", false, false);
         recvdata = SlimCD.Utility.XMLExtract(xml, "recvdata", false, false);
      }
   }
}
