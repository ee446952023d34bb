/*
    This file contains SlimCD client-server interface structures for this script.
*/

using SlimCD;

namespace PelviRia
    {
    ////////////////////////////////////////////////////////////////////////////////
    #region AdvancedSettings
    ////////////////////////////////////////////////////////////////////////////////
    public class AdvancedSettings
        {
        /// <summary>
        /// The settings form four list groups: invoice, customer, customer activity and activity.
        /// Each group has an auto-load flag and a page size. Three of the groups also have a day
        /// count, while the customer group has a zero-balance flag instead.
        /// </summary>
        public bool InvoiceListAutoLoad;
        public int InvoiceListDays;
        public int InvoiceListPageSize;
        public bool CustomerListAutoLoad;
        public bool CustomerListIncludeZeroBalances;
        public int CustomerListPageSize;
        public bool CustomerActivityListAutoLoad;
        public int CustomerActivityListDays;
        public int CustomerActivityListPageSize;
        public bool ActivityListAutoLoad;
        public int ActivityListDays;
        public int ActivityListPageSize;
        public bool AutoPaySource;
        public string SMSMessage;
        public string EmailMessage;
        public enumLogLevel LogLevel;

        /// <summary>
        /// The constructor delegates to Clear, so a new instance and a reset one start from the
        /// same defaults.
        /// </summary>
        public AdvancedSettings()
            {
            Clear();
            }

        /// <summary>
        /// Deserialize does not call this method. The defaults set here therefore apply only to a
        /// fresh object or one reset explicitly. After Deserialize, each field holds whatever the
        /// XML yields or the fallback passed there.
        /// </summary>
        public void Clear()
            {
            InvoiceListAutoLoad = true;
            InvoiceListDays = 30;
            InvoiceListPageSize = 10;
            CustomerListAutoLoad = true;
            CustomerListIncludeZeroBalances = true;
            CustomerListPageSize = 10;
            CustomerActivityListAutoLoad = true;
            CustomerActivityListDays = 1;
            CustomerActivityListPageSize = 10;
            ActivityListAutoLoad = true;
            ActivityListDays = 1;
            ActivityListPageSize = 10;
            AutoPaySource = false;
            SMSMessage = "Click To Pay";
            EmailMessage = "";
            LogLevel = enumLogLevel.Standard;
            }

        /// <summary>
        /// Serialize returns a run of sibling elements with no enclosing root element, unlike the
        /// two other classes here, so any wrapping is left to the caller. Booleans are written as
        /// the literal text "True" or "False" and numbers through ToString. After Clear, the output
        /// starts with InvoiceListAutoLoad True, InvoiceListDays 30 and InvoiceListPageSize 10, and
        /// it ends with LogLevel Standard.
        /// </summary>
        public string Serialize()
            {
            return Utility.xml("InvoiceListAutoLoad",InvoiceListAutoLoad ? "True" : "False",true)
                +  Utility.xml("InvoiceListDays",InvoiceListDays.ToString(),true)
                +  Utility.xml("InvoiceListPageSize",InvoiceListPageSize.ToString(),true)
                +  Utility.xml("CustomerListAutoLoad",CustomerListAutoLoad ? "True" : "False",true)
                +  Utility.xml("CustomerListIncludeZeroBalances",CustomerListIncludeZeroBalances ? "True" : "False",true)
                +  Utility.xml("CustomerListPageSize",CustomerListPageSize.ToString(),true)
                +  Utility.xml("CustomerActivityListAutoLoad",CustomerActivityListAutoLoad ? "True" : "False",true)
                +  Utility.xml("CustomerActivityListDays",CustomerActivityListDays.ToString(),true)
                +  Utility.xml("CustomerActivityListPageSize",CustomerActivityListPageSize.ToString(),true)
                +  Utility.xml("ActivityListAutoLoad",ActivityListAutoLoad ? "True" : "False",true)
                +  Utility.xml("ActivityListDays",ActivityListDays.ToString(),true)
                +  Utility.xml("ActivityListPageSize",ActivityListPageSize.ToString(),true)
                +  Utility.xml("AutoPaySource",AutoPaySource ? "True" : "False",true)
                +  Utility.xml("SMSMessage",SMSMessage,true)
                +  Utility.xml("EmailMessage",EmailMessage,true)
                +  Utility.xml("LogLevel",LogLevel.ToString(),true)
                ;
            }

        /// <summary>
        /// Every field is reassigned from the XML, so no earlier value carries over even though
        /// Clear is not called first. The tag names read here are the same ones Serialize writes.
        /// </summary>
        public void Deserialize(string xml)
            {
            // The fallback passed to safe_str_to_bool is set field by field and does not always
            // match Clear. CustomerListAutoLoad falls back to false, the reverse of its Clear
            // value.
            InvoiceListAutoLoad = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"InvoiceListAutoLoad",false,false),true);
            // Integer fields go through XMLExtractI with no fallback argument. Unlike the booleans
            // and LogLevel, they get no per-field default from this method.
            InvoiceListDays = Utility.XMLExtractI(xml, "InvoiceListDays");
            InvoiceListPageSize = Utility.XMLExtractI(xml, "InvoiceListPageSize");
            CustomerListAutoLoad = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"CustomerListAutoLoad",false,false),false);
            CustomerListIncludeZeroBalances = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"CustomerListIncludeZeroBalances",false,false),true);
            CustomerListPageSize = Utility.XMLExtractI(xml, "CustomerListPageSize");
            CustomerActivityListAutoLoad = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"CustomerActivityListAutoLoad",false,false),true);
            CustomerActivityListDays = Utility.XMLExtractI(xml, "CustomerActivityListDays");
            CustomerActivityListPageSize = Utility.XMLExtractI(xml, "CustomerActivityListPageSize");
            ActivityListAutoLoad = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"ActivityListAutoLoad",false,false),true);
            ActivityListDays = Utility.XMLExtractI(xml, "ActivityListDays");
            ActivityListPageSize = Utility.XMLExtractI(xml, "ActivityListPageSize");
            AutoPaySource = Utility.safe_str_to_bool(Utility.XMLExtract(xml,"AutoPaySource",false,false),false);
            // The two message fields are the only strings here read with true as XMLExtract's
            // third argument. Every other XMLExtract call in this class passes false.
            SMSMessage = Utility.XMLExtract(xml, "SMSMessage",true,false);
            EmailMessage = Utility.XMLExtract(xml, "EmailMessage",true,false);
            // LogLevel is stored by its enum name, for example Standard, and is parsed back
            // against the enumLogLevel type. The Standard fallback matches the value Clear sets.
            LogLevel = (enumLogLevel) Utility.safe_str_to_enum(Utility.XMLExtract(xml, "LogLevel",false,false), typeof(enumLogLevel), enumLogLevel.Standard);
            }
        }
    #endregion
    
    ////////////////////////////////////////////////////////////////////////////////
    #region GetAdvancedOptionsRequest
    ////////////////////////////////////////////////////////////////////////////////
    public class GetAdvancedOptionsRequest
        {
        public string UserName;
        public string Password;
        public int SiteId;
        public string Domain;
        public string RealmId;
        public string ClerkName;

        public GetAdvancedOptionsRequest()
            {
            Clear();
            }

        /// <summary>
        /// Clear runs first, but every field is then overwritten by the arguments. The defaults
        /// only matter for the parameterless constructor or a later reset.
        /// </summary>
        public GetAdvancedOptionsRequest(string UserName, string Password, int SiteId, string Domain, string RealmId, string ClerkName)
            {
            Clear();
            this.UserName = UserName;
            this.Password = Password;
            this.SiteId = SiteId;
            this.Domain = Domain;
            this.RealmId = RealmId;
            this.ClerkName = ClerkName;
            }

        public void Clear()
            {
            UserName = "";
            Password = "";
            SiteId = 0;
            // Domain defaults to QBO here. AsParams uses the same QBO, and SiteId "0", as its
            // defaulted comparison values.
            Domain = "QBO";
            RealmId = "";
            ClerkName = "ADMIN";
            }

        /// <summary>
        /// Each value is URL-encoded first. UserName goes through required, while the other five go
        /// through defaulted with a comparison value. The pieces are joined with Utility.and before
        /// Utility.parameters wraps the whole string. SiteId is converted to text before encoding,
        /// so 0 becomes "0" and equals its default. ClerkName's default here is empty, not Clear's
        /// ADMIN.
        /// </summary>
        public string AsParams()
            {
            return Utility.parameters(
                 Utility.required("UserName",    Utility.UrlEncode(UserName))
                +Utility.and    (Utility.defaulted("Password", Utility.UrlEncode(Password),""))
                +Utility.and    (Utility.defaulted("SiteId", Utility.UrlEncode(SiteId.ToString()),"0"))
                +Utility.and    (Utility.defaulted("Domain",   Utility.UrlEncode(Domain),"QBO"))
                +Utility.and    (Utility.defaulted("RealmId",   Utility.UrlEncode(RealmId), ""))
                +Utility.and    (Utility.defaulted("ClerkName",   Utility.UrlEncode(ClerkName),""))
                );
            }

        /// <summary>
        /// The root element is GetJournalEntryOptions, not the class name. RealmId is neither
        /// written here nor read in Deserialize. After a trip through XML it is left at the empty
        /// value Clear sets, even though AsParams does send it.
        /// </summary>
        public string Serialize()
            {
            return Utility.xml("GetJournalEntryOptions",
                    Utility.xml("UserName",    UserName,true)
                   +Utility.xml("Password",    Password,true)
                   +Utility.xml("SiteId",      SiteId.ToString(),true)
                   +Utility.xml("Domain",      Domain,true)
                   +Utility.xml("ClerkName",   ClerkName,true)
                ,false);
            }

        public void Deserialize(string xml)
            {
            // Clear runs first, so RealmId, which has no tag in this XML, is reset rather than
            // kept from earlier use.
            Clear();
            UserName            = Utility.XMLExtract(xml, "UserName", false, false);
            Password            = Utility.XMLExtract(xml, "Password", false, false);
            SiteId              = Utility.XMLExtractI(xml, "SiteId");
            Domain              = Utility.XMLExtract(xml, "Domain", false, false);
            ClerkName           = Utility.XMLExtract(xml, "ClerkName", false, false);
            }
        }
    #endregion

    ////////////////////////////////////////////////////////////////////////////////
    #region PutAdvancedOptionsReply
    ////////////////////////////////////////////////////////////////////////////////
    public class PutAdvancedOptionsReply
        {
        /// <summary>
        /// All six fields are plain strings that default to empty. Each is written and read under a
        /// tag named exactly like the field.
        /// </summary>
        public string response;
        public string responsecode;
        public string description;
        public string responseurl;

        public string senddata;
        public string recvdata;

        public PutAdvancedOptionsReply()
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
        /// Unlike AdvancedSettings.Serialize, this output is wrapped in a PutAdvancedOptionsReply
        /// root element, with the six fields as children in declaration order.
        /// </summary>
        public string Serialize()
            {
            return Utility.xml("PutAdvancedOptionsReply",
                  Utility.xml("response",response,true)
                 +Utility.xml("responsecode",responsecode,true)
                 +Utility.xml("description",description,true)
                 +Utility.xml("responseurl",responseurl,true)
                 +Utility.xml("senddata",senddata,true)
                 +Utility.xml("recvdata",recvdata,true)
                ,false);
            }

        public void Deserialize(string xml)
            {
            // Clear runs first, although all six fields are then assigned from the XML by tag
            // name.
            Clear();
            response                = Utility.XMLExtract(xml, "response", false, false);
            responsecode            = Utility.XMLExtract(xml, "responsecode", false, false);
            description             = Utility.XMLExtract(xml, "description", false, false);
            responseurl             = Utility.XMLExtract(xml, "responseurl", false, false);
            senddata                = Utility.XMLExtract(xml, "senddata", false, false);
            recvdata                = Utility.XMLExtract(xml, "recvdata", false, false);
            }
        }
    #endregion
    }
