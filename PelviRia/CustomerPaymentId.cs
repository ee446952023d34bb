/*
 * Holds the request and reply for looking up a customer payment id, plus a client and site name
 * record, each kept as plain public fields that can be written out as XML and read back. A request
 * is filled through its constructor or its fields, then turned into a URL query string by AsParams
 * or into an XML document by Serialize. Replies are filled from a returned XML string by
 * Deserialize. Each class resets its fields through Clear, which the constructors and every
 * Deserialize call first, so no value from an earlier use survives.
 */
namespace PelviRia {
   /// <summary>
   /// The fields are public and are read directly by AsParams and Serialize, so whatever they hold
   /// at call time is what gets sent.
   /// </summary>
   public class GetCustomerPaymentIdRequest {
      public string UserName;
      public string Password;
      public string Domain;
      public string RealmId;
      public string QBCustomerId;
      public string ReferenceNumber;

      /// <summary>
      /// Leaves every field empty except Domain, which Clear sets to "QBO".
      /// </summary>
      public GetCustomerPaymentIdRequest() {
         Clear();
      }

      /// <summary>
      /// Clear runs first, but every field is then assigned from the arguments, so a caller passing
      /// "" for Domain gets "" rather than "QBO", and a null argument is stored as null.
      /// </summary>
      public GetCustomerPaymentIdRequest( string UserName, string Password, string Domain, string RealmId, string QBCustomerId, string ReferenceNumber ) {
         Clear();
         this.UserName = UserName;
         this.Password = Password;
         this.Domain = Domain;
         this.RealmId = RealmId;
         this.QBCustomerId = QBCustomerId;
         this.ReferenceNumber = ReferenceNumber;
      }

      /// <summary>
      /// Domain is the only field with a non-empty reset value, "QBO"; the others go back to "".
      /// </summary>
      public void Clear() {
         UserName = "";
         Password = "";
         Domain = "QBO";
         RealmId = "";
         QBCustomerId = "";
         ReferenceNumber = "";
      }

      /// <summary>
      /// Builds the query string. UserName goes through required and the rest through defaulted.
      /// Each default is "". Every
      /// value is URL-encoded before it is added.
      /// </summary>
      public string AsParams() {
         // The pieces are concatenated in field order before parameters receives them, and every
         // piece after UserName is first passed through and.
         return SlimCD.Utility.parameters(
             SlimCD.Utility.required( "UserName", SlimCD.Utility.UrlEncode( UserName ) ) +
             SlimCD.Utility.and( SlimCD.Utility.defaulted( "Password", SlimCD.Utility.UrlEncode( Password ), "" ) ) +
             SlimCD.Utility.and( SlimCD.Utility.defaulted( "Domain", SlimCD.Utility.UrlEncode( Domain ), "" ) ) +
             SlimCD.Utility.and( SlimCD.Utility.defaulted( "RealmId", SlimCD.Utility.UrlEncode( RealmId ), "" ) ) +
             SlimCD.Utility.and( SlimCD.Utility.defaulted( "QBCustomerId", SlimCD.Utility.UrlEncode( QBCustomerId ), "" ) ) +
             SlimCD.Utility.and( SlimCD.Utility.defaulted( "ReferenceNumber", SlimCD.Utility.UrlEncode( ReferenceNumber ), "" ) )
            );
      }

      /// <summary>
      /// Wraps six child elements, in field order, inside a GetCustomerPaymentIdRequest element.
      /// The children pass true as the last argument and the wrapper passes false. Values go in
      /// without the UrlEncode step that AsParams applies.
      /// </summary>
      public string Serialize() {
         return SlimCD.Utility.xml( "GetCustomerPaymentIdRequest",
            SlimCD.Utility.xml( "UserName", UserName, true ) +
            SlimCD.Utility.xml( "Password", Password, true ) +
            SlimCD.Utility.xml( "Domain", Domain, true ) +
            SlimCD.Utility.xml( "RealmId", RealmId, true ) +
            SlimCD.Utility.xml( "QBCustomerId", QBCustomerId, true ) +
            SlimCD.Utility.xml( "ReferenceNumber", ReferenceNumber, true )
            , false );
      }

      /// <summary>
      /// Each of the six fields is reassigned from the element of the same name, so whatever
      /// XMLExtract returns for Domain replaces the "QBO" that Clear just set.
      /// </summary>
      public void Deserialize( string xml ) {
         Clear();
         UserName = SlimCD.Utility.XMLExtract( xml, "UserName", false, false );
         Password = SlimCD.Utility.XMLExtract( xml, "Password", false, false );
         Domain = SlimCD.Utility.XMLExtract( xml, "Domain", false, false );
         RealmId = SlimCD.Utility.XMLExtract( xml, "RealmId", false, false );
         QBCustomerId = SlimCD.Utility.XMLExtract( xml, "QBCustomerId", false, false );
         ReferenceNumber = SlimCD.Utility.XMLExtract( xml, "ReferenceNumber", false, false );
      }
   }

   /// <summary>
   /// Carries status text and the looked-up id. Serialize always writes senddata and recvdata as
   /// empty elements and Deserialize never reads them, so those two keep whatever the caller
   /// assigns, or "" after Clear.
   /// </summary>
   public class GetCustomerPaymentIdReply {
      public string response;
      public string responsecode;
      public string description;
      public string responseurl;
      public string senddata;
      public string recvdata;
      /// <summary>
      /// An integer that Serialize writes with ToString; for example, 42 becomes "42".
      /// </summary>
      public int CustomerPaymentId;

      public GetCustomerPaymentIdReply() {
         Clear();
      }

      public void Clear() {
         response = "";
         responsecode = "";
         description = "";
         responseurl = "";
         senddata = "";
         recvdata = "";
         CustomerPaymentId = 0;
      }

      /// <summary>
      /// senddata and recvdata are emitted as empty elements whatever the fields hold, so a
      /// serialized reply never carries their text.
      /// </summary>
      public string Serialize() {
         return SlimCD.Utility.xml("GetCustomerPaymentIdReply",
            SlimCD.Utility.xml("response", response, true) +
            SlimCD.Utility.xml("responsecode", responsecode, true) +
            SlimCD.Utility.xml("description", description, true) +
            SlimCD.Utility.xml("responseurl", responseurl, true) +
            SlimCD.Utility.xml("senddata", "", true) +
            SlimCD.Utility.xml("recvdata", "", true) +
            SlimCD.Utility.xml("CustomerPaymentId", CustomerPaymentId.ToString(), true)
            , false );
      }

      /// <summary>
      /// Only five fields are read here, so senddata and recvdata stay "" from the Clear call
      /// above.
      /// </summary>
      public void Deserialize( string xml ) {
         Clear();
         response = SlimCD.Utility.XMLExtract( xml, "response", false, false );
         responsecode = SlimCD.Utility.XMLExtract( xml, "responsecode", false, false );
         description = SlimCD.Utility.XMLExtract( xml, "description", false, false );
         responseurl = SlimCD.Utility.XMLExtract( xml, "responseurl", false, false );
         CustomerPaymentId = SlimCD.Utility.XMLExtractI( xml, "CustomerPaymentId" );
      }
   }

   /// <summary>
   /// Client and site numbers are longs and sname is a string; Clear sets the numbers to zero and
   /// the name to "".
   /// </summary>
   public class SiteName {
      public long clientid;
      public long siteid;
      public string sname;

      public SiteName() {
         Clear();
      }

      public void Clear() {
         clientid = 0;
         siteid = 0;
         sname = "";
      }

      /// <summary>
      /// Writes the two ids under the element names ClientId and SiteId and the name under sname.
      /// </summary>
      public string Serialize() {
         return SlimCD.Utility.xml( "SiteName",
            SlimCD.Utility.xml( "ClientId", clientid.ToString(), true ) +
            SlimCD.Utility.xml( "SiteId", siteid.ToString(), true ) +
            SlimCD.Utility.xml( "sname", sname, true )
            , false );
      }

      public void Deserialize( string xml ) {
         Clear();
         // Reads the ids from elements named clientid and siteid.
         clientid = SlimCD.Utility.XMLExtractI( xml, "clientid" );
         siteid = SlimCD.Utility.XMLExtractI( xml, "siteid" );
         sname = SlimCD.Utility.XMLExtract( xml, "sname", false, false );
      }
   }
}
