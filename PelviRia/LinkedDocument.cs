/*
 * Holds one linked document's id, type, QBDocumentId, due date and amount, and converts it to and
 * from XML. The due date stays unparsed text.
 */
namespace PelviRia {
   public class LinkedDocument {
      public int id;
      public DocumentType documentType;
      public string QBDocumentId;
      public string DueDate;
      public double amount;

      public LinkedDocument() {
         Clear();
      }

      public void Clear() {
         id = 0;
         documentType = DocumentType.Unknown;
         QBDocumentId = "";
         DueDate = "";
         amount = 0;
      }

      public string Serialize() {
         // documentType is written with enum ToString, so a defined value appears by name.
         // amount.ToString follows the current culture's number format; under en-US, 12.5 is
         // written as "12.5".
         return SlimCD.Utility.xml( "LinkedDocument",
            SlimCD.Utility.xml( "id", id.ToString(), true ) +
            SlimCD.Utility.xml( "DocumentType", documentType.ToString(), true ) +
            SlimCD.Utility.xml( "QBDocumentId", QBDocumentId, true ) +
            SlimCD.Utility.xml( "DueDate", DueDate, true ) +
            SlimCD.Utility.xml( "amount", amount.ToString(), true )
            , false );
      }

      public void Deserialize( string xml ) {
         Clear();
         id = SlimCD.Utility.XMLExtractI( xml, "id" );
         // The extracted text is turned back into the enum with DocumentType.Unknown passed as the
         // default argument, the same value Clear sets.
         documentType = (DocumentType)SlimCD.Utility.safe_str_to_enum( SlimCD.Utility.XMLExtract( xml, "DocumentType", false, false ), typeof( DocumentType ), DocumentType.Unknown );
         QBDocumentId = SlimCD.Utility.XMLExtract( xml, "QBDocumentId", false, false );
         DueDate = SlimCD.Utility.XMLExtract( xml, "DueDate", false, false );
         amount = SlimCD.Utility.safe_str_to_double( SlimCD.Utility.XMLExtract( xml, "amount", false, false ), 0, 2 );
      }
   }
}
