/*
 * Holds the program's settings as static fields shared by every caller, and moves them to and from
 * an XML config file. Load resets the fields through Clear and reads the file, or its
 * backups\*.bak copy when the file is missing. It passes the text to FromXML, which parses each
 * tag and then runs applyConstraints. Save runs applyConstraints, builds text with ToXML, can
 * rotate backups through BackupFile, and writes the file. Each file read or write is tried up to
 * five times with a random pause between tries. Proxy credentials and a remembered SlimCD username
 * are written through cSharedUtilities.Encrypt and read back through Decrypt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace RalriRex
{
    /// <summary>
    /// All members are static, so a Load or FromXML call replaces the values that every part of the
    /// program reads at that moment.
    /// </summary>
    public static class cSharedConfiguration
    {
        /// <summary>
        /// This default path also appears in Clear and as the FromXML fallback, so changing the
        /// default means changing all three places.
        /// </summary>
        public static string QuickBooks_Company_Folder = "C:\\Program Files (x86)\\Intuit\\QuickBooks 2013\\";
        public static string QuickBooks_Title_Segment = "QuickBooks Pro";
        /// <summary>
        /// The launcher position is clamped by applyConstraints to a range that keeps a 180 by 111
        /// area inside the largest screen size found.
        /// </summary>
        public static int Launcher_Position_X = 0;
        public static int Launcher_Position_Y = 0;
        public static bool Allow_Launcher_Movement = false;
        /// <summary>
        /// These auto-properties start as null until Clear or FromXML assigns them; ToXML runs the
        /// proxy username and password through `?? ""` before encrypting them.
        /// </summary>
        public static string proxy_ip { get; set; }
        public static int proxy_port { get; set; }
        public static string proxy_username { get; set; }
        public static string proxy_password { get; set; }
        public static bool proxy_preconfig { get; set; }
        /// <summary>
        /// A value of -1 marks a form setting that has not been stored yet. applyConstraints turns
        /// -1 into 0 for the two locations and into the 300 or 310 minimum for the two sizes.
        /// Form_Control_Scale is not touched by applyConstraints.
        /// </summary>
        public static int Form_Location_Top = -1;
        public static int Form_Location_Left = -1;
        public static int Form_Size_Height = -1;
        public static int Form_Size_Width = -1;
        public static int Form_Control_Scale = -1;
        public static int Current_Font_Size = 8;
        /// <summary>
        /// Default_LogFileName returns "", so the log file name starts empty, and it stays empty
        /// after loading a file that has no Log_Filename element.
        /// </summary>
        public static string LogFilename = Default_LogFileName();
        public static PelviRia.enumLogLevel LogLevel = PelviRia.enumLogLevel.verbose;
        public static bool LoadInvoiceList = true;
        /// <summary>
        /// The day counts are kept as text and are written and read verbatim; nothing in this class
        /// checks that they are numbers.
        /// </summary>
        public static string InvoiceListDays = "30";
        public static bool LoadCustomerList = true;
        public static bool IncludeZeroBalances = false;
        public static bool LoadCustomerActivityList = true;
        public static string CustomerActivityListDays = "30";
        public static bool LoadActivityList = true;
        public static string ActivityListDays = "30";
        /// <summary>
        /// These URL defaults are repeated as the fallbacks in FromXML, which is the only place
        /// they are reset, because Clear does not touch them.
        /// </summary>
        public static string SlimCD_Stats_URL = "https://stats.gateway.example";
        public static string SlimCD_Trans_URL = "https://trans.gateway.example";
        public static string SlimCD_QBServices_URL = "https://stats.gateway.example";
        /// <summary>
        /// ToXML always writes SlimCD_Password as an empty element, and it writes SlimCD_Username,
        /// encrypted, only while SlimCD_RememberMe is true.
        /// </summary>
        public static string SlimCD_Username = "";
        public static string SlimCD_Password = "";
        public static bool SlimCD_RememberMe = false;
        public static string SlimCD_ClientID = "";
        public static string SlimCD_SiteID = "";
        public static string SlimCD_CC_Address = "";
        public static bool SlimCD_SendCC = false;
        public static bool SlimCD_UseHTMLEmail = false;
        public static bool SlimCD_UseClientEmail = false;
        public static bool SlimCD_AutoPaySource = false;
        public static int SlimCD_Font_Size = 8;
        public static string SlimCD_SMSMessage = "Click to Pay";
        public static string SlimCD_EmailMessage = "";
        // TaldeTo_* is the newer name of each SlimCD_* setting: one value under both names.
        public static string TaldeTo_Username { get { return SlimCD_Username; } set { SlimCD_Username = value; } }
        public static string TaldeTo_Password { get { return SlimCD_Password; } set { SlimCD_Password = value; } }
        public static string TaldeTo_Stats_URL { get { return SlimCD_Stats_URL; } set { SlimCD_Stats_URL = value; } }
        public static string TaldeTo_Trans_URL { get { return SlimCD_Trans_URL; } set { SlimCD_Trans_URL = value; } }
        public static bool TaldeTo_AutoPaySource { get { return SlimCD_AutoPaySource; } set { SlimCD_AutoPaySource = value; } }
        public static string TaldeTo_QBServices_URL { get { return SlimCD_QBServices_URL; } set { SlimCD_QBServices_URL = value; } }
        public static bool TaldeTo_UseClientEmail { get { return SlimCD_UseClientEmail; } set { SlimCD_UseClientEmail = value; } }
        public static bool TaldeTo_UseHTMLEmail { get { return SlimCD_UseHTMLEmail; } set { SlimCD_UseHTMLEmail = value; } }
        public static string TaldeTo_EmailMessage { get { return SlimCD_EmailMessage; } set { SlimCD_EmailMessage = value; } }
        public static bool TaldeTo_RememberMe { get { return SlimCD_RememberMe; } set { SlimCD_RememberMe = value; } }
        public static string TaldeTo_SMSMessage { get { return SlimCD_SMSMessage; } set { SlimCD_SMSMessage = value; } }
        public static string TaldeTo_CC_Address { get { return SlimCD_CC_Address; } set { SlimCD_CC_Address = value; } }
        public static string TaldeTo_ClientID { get { return SlimCD_ClientID; } set { SlimCD_ClientID = value; } }
        public static bool TaldeTo_SendCC { get { return SlimCD_SendCC; } set { SlimCD_SendCC = value; } }
        public static string TaldeTo_SiteID { get { return SlimCD_SiteID; } set { SlimCD_SiteID = value; } }
        public static bool TaldeToDoRequestXmlLogging { get { return SlimCDDoRequestXmlLogging; } set { SlimCDDoRequestXmlLogging = value; } }
        public static bool ChargeInvoices_SendReceipts = false;
        public static bool ChargeInvoices_SendCC = false;
        public static string ChargeInvoices_CC_Address = "";
        /// <summary>
        /// The initializer uses a const declared further down; C# consts are compile-time values,
        /// so the order of declaration here does not matter.
        /// </summary>
        public static string ReceiptType = ReceiptType_SessionNumber;
        public static string ReceiptPrinter_Type = "";
        public static string ReceiptPrinter_Font = "Courier New";
        public static int ReceiptPrinter_FontSize = 10;
        public static string CompanyFilename = "";
        public static string CompanyName = "";
        public static string CompanyFileClientId = "";
        public static bool AcceptVisa = false;
        public static string VisaListId = "";
        public static bool AcceptMasterCard = false;
        public static string MasterCardListId = "";
        public static bool AcceptAmex = false;
        public static string AmexListId = "";
        public static bool AcceptDiscover = false;
        public static string DiscoverListId = "";
        public static bool Launch_Quickbooks_On_Start = true;
        public static bool Offer_Import_Functionality = false;
        /// <summary>
        /// These limits match the fallbacks in FromXML and the values Clear assigns: 300 for
        /// customers, invoices and sales receipts, and 500 for vendors and items.
        /// </summary>
        public static int CustomerMaxReturned = 300;
        public static int InvoiceMaxReturned = 300;
        public static int SalesReceiptMaxReturned = 300;
        public static int VendorMaxReturned = 500;
        public static int ItemMaxReturned = 500;
        /// <summary>
        /// This flag is also reachable as TaldeToDoRequestXmlLogging. ToXML writes it inside the
        /// QuickBooks section, not the SlimCD section.
        /// </summary>
        public static bool SlimCDDoRequestXmlLogging = false;
        /// <summary>
        /// Clear fills this list through cSharedDefaults.Create_Default_QBTitles, and FromXML then
        /// appends any QBTitle entries found in the text. ToXML writes no QBTitles element.
        /// </summary>
        public static List<cComboboxItem> QBTitles = new List<cComboboxItem>();
        /// <summary>
        /// Font_Size is not written by ToXML or read by FromXML, so any change to it lasts only for
        /// the running process.
        /// </summary>
        public static int Font_Size = 8;
        /// <summary>
        /// Both QBFC enums are saved as their member names by ToXML, and they are parsed back by
        /// name in FromXML, with these same values as the fallbacks.
        /// </summary>
        public static QBFC16Lib.ENConnectionType enConnectionType = QBFC16Lib.ENConnectionType.ctLocalQBD;
        public static QBFC16Lib.ENOpenMode enOpenMode = QBFC16Lib.ENOpenMode.omDontCare;



        /// <summary>
        /// These three strings are the only values ReceiptTypeIsValid accepts, and the chosen one
        /// is written to the file as plain text.
        /// </summary>
        public const String ReceiptType_None = "None";
        public const String ReceiptType_SessionNumber = "Session Receipt";
        public const String ReceiptType_TicketNumber = "Ticket# Receipt";
        /// <summary>
        /// The comparison is exact and case-sensitive: "Ticket# Receipt" returns true, but "ticket#
        /// receipt" or an empty string returns false.
        /// </summary>
        public static bool ReceiptTypeIsValid()
        {
            // A null ReceiptType is treated as "", so it returns false instead of throwing.
            String rt = (ReceiptType ?? "");
            return (rt == ReceiptType_None) ||
                    (rt == ReceiptType_SessionNumber) ||
                    (rt == ReceiptType_TicketNumber);
        }


        /// <summary>
        /// Builds six section strings, one element per line, and wraps them in a Settings root.
        /// Each tag name must match the name FromXML asks for. Several differ from the field names,
        /// such as ProxyIP, Log_Filename and LaunchQuickbooksOnStart. Booleans are written as "Y"
        /// or "N".
        /// </summary>
        public static String ToXML()
        {
            // Leaf elements are built with the arguments (tab, 0), sections with (1, 1) and the
            // root with (0, 0); those values pick the layout used by cSharedUtilities.xml.
            const int tab = 2;
            String LauncherXML = "\r\n" +
                cSharedUtilities.xml("QuickBooks_Company_Folder", QuickBooks_Company_Folder, tab, 0) + "\r\n" +
                cSharedUtilities.xml("QuickBooks_Title_Segment", QuickBooks_Title_Segment, tab, 0) + "\r\n" +
                cSharedUtilities.xml("Launcher_Position_X", Launcher_Position_X.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Launcher_Position_Y", Launcher_Position_Y.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Allow_Launcher_Movement", (Allow_Launcher_Movement) ? "Y" : "N", tab, 0) + "\r\n";

            String InternetXML =
                "\r\n" +
                cSharedUtilities.xml("ProxyIP", proxy_ip, tab, 0) + "\r\n" +
                cSharedUtilities.xml("ProxyPort", proxy_port.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("ProxyUsername", cSharedUtilities.Encrypt(proxy_username ?? ""), tab, 0) + "\r\n" +
                cSharedUtilities.xml("ProxyPassword", cSharedUtilities.Encrypt(proxy_password ?? ""), tab, 0) + "\r\n" +
                cSharedUtilities.xml("ProxyPreConfig", (proxy_preconfig) ? "Y" : "N", tab, 0) + "\r\n";

            String ClientXML = "\r\n" +
                cSharedUtilities.xml("Form_Location_Top", Form_Location_Top.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Form_Location_Left", Form_Location_Left.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Form_Size_Height", Form_Size_Height.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Form_Size_Width", Form_Size_Width.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Form_Control_Scale", Form_Control_Scale.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Current_Font_Size", Current_Font_Size.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("Log_Filename", LogFilename, tab, 0) + "\r\n" +
                cSharedUtilities.xml("Log_Level", LogLevel.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("LoadInvoiceList", (LoadInvoiceList) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("InvoiceListDays", InvoiceListDays, tab, 0) + "\r\n" +
                cSharedUtilities.xml("LoadCustomerList", (LoadCustomerList) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("IncludeZeroBalances", (IncludeZeroBalances) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("LoadCustomerActivityList", (LoadCustomerActivityList) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("CustomerActivityListDays", CustomerActivityListDays, tab, 0) + "\r\n" +
                cSharedUtilities.xml("LoadActivityList", (LoadActivityList) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("ActivityListDays", ActivityListDays, tab, 0) + "\r\n";

            String ReceiptPrinterXML = "\r\n" +
                cSharedUtilities.xml("ReceiptType", ReceiptType, tab, 0) + "\r\n" +
                cSharedUtilities.xml("ReceiptPrinter_Type", ReceiptPrinter_Type, tab, 0) + "\r\n" +
                cSharedUtilities.xml("ReceiptPrinter_Font", ReceiptPrinter_Font, tab, 0) + "\r\n" +
                cSharedUtilities.xml("ReceiptPrinter_FontSize", ReceiptPrinter_FontSize.ToString(), tab, 0) + "\r\n";

            String SlimCDXML = "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_Stats_URL", SlimCD_Stats_URL, tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_Trans_URL", SlimCD_Trans_URL, tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_QBServices_URL", SlimCD_QBServices_URL, tab, 0) + "\r\n";
            // When RememberMe is false, the username element is still written, but empty, so the
            // tag is always present in the file.
            if (SlimCD_RememberMe) SlimCDXML += cSharedUtilities.xml("SlimCD_Username", cSharedUtilities.Encrypt(SlimCD_Username), tab, 0) + "\r\n";
            else SlimCDXML += cSharedUtilities.xml("SlimCD_Username", "", tab, 0) + "\r\n";
            // The password is never stored by ToXML; the element is always empty.
            SlimCDXML += cSharedUtilities.xml("SlimCD_Password", "", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_RememberMe", (SlimCD_RememberMe) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_ClientID", SlimCD_ClientID.ToString(), tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_SiteID", SlimCD_SiteID.ToString(), tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_SendCC", (SlimCD_SendCC) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_CC_Address", SlimCD_CC_Address.ToString(), tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_UseHTMLEmail", (SlimCD_UseHTMLEmail) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_UseClientEmail", (SlimCD_UseClientEmail) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_AutoPaySource", (SlimCD_AutoPaySource) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_Font_Size", SlimCD_Font_Size.ToString(), tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_SMSMessage", SlimCD_SMSMessage.ToString(), tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("SlimCD_EmailMessage", SlimCD_EmailMessage.ToString(), tab, 0) + "\r\n";
            // The three ChargeInvoices settings are stored inside the SlimCD section, although
            // they are separate fields.
            SlimCDXML += cSharedUtilities.xml("ChargeInvoices_SendReceipts", (ChargeInvoices_SendReceipts) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("ChargeInvoices_SendCC", (ChargeInvoices_SendCC) ? "Y" : "N", tab, 0) + "\r\n";
            SlimCDXML += cSharedUtilities.xml("ChargeInvoices_CC_Address", ChargeInvoices_CC_Address.ToString(), tab, 0) + "\r\n";

            // Besides the company and card settings, this section also holds the import flag, the
            // MaxReturned limits, the request-logging flag and the two QBFC enums.
            String QuickBooksXML = "\r\n" +
                cSharedUtilities.xml("CompanyFilename", CompanyFilename, tab, 0) + "\r\n" +
                cSharedUtilities.xml("CompanyName", CompanyName, tab, 0) + "\r\n" +
                cSharedUtilities.xml("CompanyFileClientId", CompanyFileClientId, tab, 0) + "\r\n" +
                cSharedUtilities.xml("AcceptVisa", (AcceptVisa) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("VisaListId", VisaListId, tab, 0) + "\r\n" +
                cSharedUtilities.xml("AcceptMasterCard", (AcceptMasterCard) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("MasterCardListId", MasterCardListId, tab, 0) + "\r\n" +
                cSharedUtilities.xml("AcceptAmex", (AcceptAmex) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("AmexListId", AmexListId, tab, 0) + "\r\n" +
                cSharedUtilities.xml("AcceptDiscover", (AcceptDiscover) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("DiscoverListId", DiscoverListId, tab, 0) + "\r\n" +
                cSharedUtilities.xml("LaunchQuickbooksOnStart", (Launch_Quickbooks_On_Start) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("Offer_Import_Functionality", (Offer_Import_Functionality) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("CustomerMaxReturned", CustomerMaxReturned.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("InvoiceMaxReturned", InvoiceMaxReturned.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("SalesReceiptMaxReturned", SalesReceiptMaxReturned.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("VendorMaxReturned", VendorMaxReturned.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("ItemMaxReturned", ItemMaxReturned.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("SlimCDDoRequestXmlLogging", (SlimCDDoRequestXmlLogging) ? "Y" : "N", tab, 0) + "\r\n" +
                cSharedUtilities.xml("ENConnectionType", enConnectionType.ToString(), tab, 0) + "\r\n" +
                cSharedUtilities.xml("ENOpenMode", enOpenMode.ToString(), tab, 0) + "\r\n";



            // Sections are emitted in the order Launcher, Internet, Client, SlimCD,
            // ReceiptPrinter, QuickBooks. The order in which they are written does not need to
            // match the order in which FromXML reads them.
            String xml = cSharedUtilities.xml("Launcher", LauncherXML, 1, 1) + "\r\n";
            xml += cSharedUtilities.xml("Internet", InternetXML, 1, 1) + "\r\n";
            xml += cSharedUtilities.xml("Client", ClientXML, 1, 1) + "\r\n";
            xml += cSharedUtilities.xml("SlimCD", SlimCDXML, 1, 1) + "\r\n";
            xml += cSharedUtilities.xml("ReceiptPrinter", ReceiptPrinterXML, 1, 1) + "\r\n";
            xml += cSharedUtilities.xml("QuickBooks", QuickBooksXML, 1, 1) + "\r\n";
            // The leading line break follows the same pattern as each section string, which also
            // begins with "\r\n" before its first element.
            xml = "\r\n" + xml;
            xml = cSharedUtilities.xml("Settings", xml, 0, 0);
            return xml;
        }



        /// <summary>
        /// Every lookup is given the whole text, not a section, so each tag is found by its name
        /// alone. A missing element yields the fallback given as the third argument of XMLExtract.
        /// </summary>
        public static void FromXML(String xml)
        {
            // Clear runs first so that fields FromXML does not assign, such as Font_Size, and the
            // default QBTitles are already in a known state before parsing starts.
            Clear();
            QuickBooks_Company_Folder = cSharedUtilities.XMLExtract(xml, "QuickBooks_Company_Folder", "C:\\Program Files (x86)\\Intuit\\QuickBooks 2013\\");
            QuickBooks_Title_Segment = cSharedUtilities.XMLExtract(xml, "QuickBooks_Title_Segment", "QuickBooks Pro");
            // Each fallback given to safe_str_to_int here matches the field's initializer, so
            // loading a file without the element leaves the field at its usual default.
            Launcher_Position_X = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Launcher_Position_X", ""), 0);
            Launcher_Position_Y = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Launcher_Position_Y", ""), 0);
            // Only the exact text "Y" reads as true. "y", "Yes" or "true" all read as false,
            // because this is a plain string comparison.
            Allow_Launcher_Movement = (cSharedUtilities.XMLExtract(xml, "Allow_Launcher_Movement", "N") == "Y") ? true : false;
            proxy_ip = cSharedUtilities.XMLExtract(xml, "ProxyIP", "");
            proxy_port = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "ProxyPort", "0"), 0);
            // Proxy credentials are written encrypted by ToXML and passed through Decrypt on
            // read.
            proxy_username = cSharedUtilities.Decrypt(cSharedUtilities.XMLExtract(xml, "ProxyUsername", ""));
            proxy_password = cSharedUtilities.Decrypt(cSharedUtilities.XMLExtract(xml, "ProxyPassword", ""));
            // ProxyPreConfig goes through safe_str_to_bool rather than the "Y" comparison used
            // elsewhere, although ToXML writes it as "Y" or "N" like the other flags.
            proxy_preconfig = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "ProxyPreConfig", "N"), false);
            Form_Location_Top = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Form_Location_Top", ""), -1);
            Form_Location_Left = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Form_Location_Left", ""), -1);
            Form_Size_Height = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Form_Size_Height", ""), -1);
            Form_Size_Width = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Form_Size_Width", ""), -1);
            Form_Control_Scale = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Form_Control_Scale", ""), -1);
            Current_Font_Size = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "Current_Font_Size", ""), 8);
            LogFilename = cSharedUtilities.XMLExtract(xml, "Log_Filename", Default_LogFileName());
            // The log level is parsed by enum name, with verbose as the fallback.
            LogLevel = (PelviRia.enumLogLevel)SlimCD.Utility.safe_str_to_enum(cSharedUtilities.XMLExtract(xml, "Log_Level", ""), typeof(PelviRia.enumLogLevel), PelviRia.enumLogLevel.verbose);
            LoadInvoiceList = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "LoadInvoiceList", ""), true);
            InvoiceListDays = cSharedUtilities.XMLExtract(xml, "InvoiceListDays", "30");
            LoadCustomerList = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "LoadCustomerList", ""), true);
            IncludeZeroBalances = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "IncludeZeroBalances", ""), false);
            LoadCustomerActivityList = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "LoadCustomerActivityList", ""), true);
            CustomerActivityListDays = cSharedUtilities.XMLExtract(xml, "CustomerActivityListDays", "30");
            LoadActivityList = cSharedUtilities.safe_str_to_bool(cSharedUtilities.XMLExtract(xml, "LoadActivityList", ""), true);
            ActivityListDays = cSharedUtilities.XMLExtract(xml, "ActivityListDays", "30");
            SlimCD_Stats_URL = cSharedUtilities.XMLExtract(xml, "SlimCD_Stats_URL", "https://stats.gateway.example");
            SlimCD_Trans_URL = cSharedUtilities.XMLExtract(xml, "SlimCD_Trans_URL", "https://trans.gateway.example");
            SlimCD_QBServices_URL = cSharedUtilities.XMLExtract(xml, "SlimCD_QBServices_URL", "https://stats.gateway.example");
            // When the tag is missing, the fallback is Encrypt(""), so Decrypt always receives
            // text in the encrypted form.
            SlimCD_Username = cSharedUtilities.Decrypt(cSharedUtilities.XMLExtract(xml, "SlimCD_Username", cSharedUtilities.Encrypt("")));
            // A file written by ToXML carries an empty password element, and Load throws away what
            // is read here unless load_credentials is true.
            SlimCD_Password = cSharedUtilities.Decrypt(cSharedUtilities.XMLExtract(xml, "SlimCD_Password", cSharedUtilities.Encrypt("")));
            SlimCD_RememberMe = (cSharedUtilities.XMLExtract(xml, "SlimCD_RememberMe", "N") == "Y") ? true : false;
            SlimCD_ClientID = cSharedUtilities.XMLExtract(xml, "SlimCD_ClientID", "");
            SlimCD_SiteID = cSharedUtilities.XMLExtract(xml, "SlimCD_SiteID", "");
            SlimCD_SendCC = (cSharedUtilities.XMLExtract(xml, "SlimCD_SendCC", "N") == "Y") ? true : false;
            SlimCD_CC_Address = cSharedUtilities.XMLExtract(xml, "SlimCD_CC_Address", "");
            SlimCD_UseHTMLEmail = (cSharedUtilities.XMLExtract(xml, "SlimCD_UseHTMLEmail", "N") == "Y") ? true : false;
            SlimCD_UseClientEmail = (cSharedUtilities.XMLExtract(xml, "SlimCD_UseClientEmail", "N") == "Y") ? true : false;
            SlimCD_AutoPaySource = (cSharedUtilities.XMLExtract(xml, "SlimCD_AutoPaySource", "N") == "Y") ? true : false;
            SlimCD_SMSMessage = cSharedUtilities.XMLExtract(xml, "SlimCD_SMSMessage", "Click to Pay");
            SlimCD_EmailMessage = cSharedUtilities.XMLExtract(xml, "SlimCD_EmailMessage", "");
            ChargeInvoices_SendReceipts = (cSharedUtilities.XMLExtract(xml, "ChargeInvoices_SendReceipts", "N") == "Y") ? true : false;
            ChargeInvoices_SendCC = (cSharedUtilities.XMLExtract(xml, "ChargeInvoices_SendCC", "N") == "Y") ? true : false;
            ChargeInvoices_CC_Address = cSharedUtilities.XMLExtract(xml, "ChargeInvoices_CC_Address", "");
            SlimCD_Font_Size = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "SlimCD_Font_Size", ""), 8);
            // Any text is accepted here without checking it; callers can use ReceiptTypeIsValid to
            // test the result.
            ReceiptType = cSharedUtilities.XMLExtract(xml, "ReceiptType", ReceiptType_SessionNumber);
            ReceiptPrinter_Type = cSharedUtilities.XMLExtract(xml, "ReceiptPrinter_Type", "");
            ReceiptPrinter_Font = cSharedUtilities.XMLExtract(xml, "ReceiptPrinter_Font", "Courier New");
            ReceiptPrinter_FontSize = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "ReceiptPrinter_FontSize", 10.ToString()), 0);
            CompanyFilename = cSharedUtilities.XMLExtract(xml, "CompanyFilename", "");
            CompanyName = cSharedUtilities.XMLExtract(xml, "CompanyName", "");
            CompanyFileClientId = cSharedUtilities.XMLExtract(xml, "CompanyFileClientId", "");
            AcceptVisa = (cSharedUtilities.XMLExtract(xml, "AcceptVisa", "N") == "Y") ? true : false;
            VisaListId = cSharedUtilities.XMLExtract(xml, "VisaListId", "");
            AcceptMasterCard = (cSharedUtilities.XMLExtract(xml, "AcceptMasterCard", "N") == "Y") ? true : false;
            MasterCardListId = cSharedUtilities.XMLExtract(xml, "MasterCardListId", "");
            AcceptAmex = (cSharedUtilities.XMLExtract(xml, "AcceptAmex", "N") == "Y") ? true : false;
            AmexListId = cSharedUtilities.XMLExtract(xml, "AmexListId", "");
            AcceptDiscover = (cSharedUtilities.XMLExtract(xml, "AcceptDiscover", "N") == "Y") ? true : false;
            DiscoverListId = cSharedUtilities.XMLExtract(xml, "DiscoverListId", "");
            // This is the only Y/N flag whose fallback is "Y", so a file without
            // LaunchQuickbooksOnStart starts QuickBooks on launch.
            Launch_Quickbooks_On_Start = (cSharedUtilities.XMLExtract(xml, "LaunchQuickbooksOnStart", "Y") == "Y") ? true : false;
            Offer_Import_Functionality = (cSharedUtilities.XMLExtract(xml, "Offer_Import_Functionality", "N") == "Y") ? true : false;
            CustomerMaxReturned = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "CustomerMaxReturned", ""), 300);
            InvoiceMaxReturned = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "InvoiceMaxReturned", ""), 300);
            SalesReceiptMaxReturned = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "SalesReceiptMaxReturned", ""), 300);
            VendorMaxReturned = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "VendorMaxReturned", ""), 500);
            ItemMaxReturned = cSharedUtilities.safe_str_to_int(cSharedUtilities.XMLExtract(xml, "ItemMaxReturned", ""), 500);
            // The fallback is taken from the current value, which Clear has just set to false, so
            // a missing element reads as "N".
            SlimCDDoRequestXmlLogging = (cSharedUtilities.XMLExtract(xml, "SlimCDDoRequestXmlLogging", (SlimCDDoRequestXmlLogging) ? "Y" : "N") == "Y") ? true : false;
            enConnectionType = (QBFC16Lib.ENConnectionType)SlimCD.Utility.safe_str_to_enum(cSharedUtilities.XMLExtract(xml, "ENConnectionType", ""), typeof(QBFC16Lib.ENConnectionType), QBFC16Lib.ENConnectionType.ctLocalQBD);
            enOpenMode = (QBFC16Lib.ENOpenMode)SlimCD.Utility.safe_str_to_enum(cSharedUtilities.XMLExtract(xml, "ENOpenMode", ""), typeof(QBFC16Lib.ENOpenMode), QBFC16Lib.ENOpenMode.omDontCare);

            // QBTitles
            String xmlQBTitles = cSharedUtilities.XMLExtract(xml, "QBTitles", "");
            // The entries are appended to the list Clear filled, not used to replace it, and each
            // missing key or value becomes "unknown".
            List<String> xmlQBTitlesList = cSharedUtilities.SplitXML(xmlQBTitles, "QBTitle");
            foreach (String s in xmlQBTitlesList)
            {
                String key = cSharedUtilities.XMLExtract(s, "key", "unknown");
                String value = cSharedUtilities.XMLExtract(s, "value", "unknown");
                QBTitles.Add(new cComboboxItem(key, value));
            }

            // Running the constraints last means FromXML always returns with positions and sizes
            // in range; a -1 read from the file does not survive it.
            applyConstraints();
        }


        /// <summary>
        /// Resets most settings to their defaults. QuickBooks_Title_Segment, LoadCustomerList,
        /// IncludeZeroBalances, the SlimCD URLs, SlimCD_ClientID, SlimCD_AutoPaySource, the SMS and
        /// email messages and Launch_Quickbooks_On_Start keep their current values; FromXML assigns
        /// them afterwards.
        /// </summary>
        public static void Clear()
        {
            QuickBooks_Company_Folder = "C:\\Program Files (x86)\\Intuit\\QuickBooks 2013\\";
            Launcher_Position_X = 0;
            Launcher_Position_Y = 0;
            Allow_Launcher_Movement = false;
            proxy_ip = "";
            proxy_port = 0;
            proxy_username = "";
            proxy_password = "";
            proxy_preconfig = false;
            Form_Location_Top = -1;
            Form_Location_Left = -1;
            Form_Size_Height = -1;
            Form_Size_Width = -1;
            Form_Control_Scale = -1;
            Current_Font_Size = 8;
            // This assigns "" directly, which is the same value Default_LogFileName returns.
            LogFilename = "";
            LogLevel = PelviRia.enumLogLevel.verbose;
            LoadInvoiceList = true;
            InvoiceListDays = "30";
            LoadCustomerActivityList = true;
            CustomerActivityListDays = "30";
            LoadActivityList = true;
            ActivityListDays = "30";
            SlimCD_Username = "";
            SlimCD_Password = "";
            SlimCD_RememberMe = false;
            SlimCD_SiteID = "";
            SlimCD_SendCC = false;
            SlimCD_CC_Address = "";
            SlimCD_UseHTMLEmail = false;
            SlimCD_UseClientEmail = false;
            SlimCD_Font_Size = 8;
            ChargeInvoices_SendReceipts = false;
            ChargeInvoices_SendCC = false;
            ChargeInvoices_CC_Address = "";
            ReceiptType = ReceiptType_SessionNumber;
            ReceiptPrinter_Type = "";
            ReceiptPrinter_Font = "Courier New";
            ReceiptPrinter_FontSize = 10;
            CompanyFilename = "";
            CompanyName = "";
            CompanyFileClientId = "";
            AcceptVisa = false;
            VisaListId = "";
            AcceptMasterCard = false;
            MasterCardListId = "";
            AcceptAmex = false;
            AmexListId = "";
            AcceptDiscover = false;
            DiscoverListId = "";
            Offer_Import_Functionality = false;
            CustomerMaxReturned = 300;
            InvoiceMaxReturned = 300;
            SalesReceiptMaxReturned = 300;
            VendorMaxReturned = 500;
            ItemMaxReturned = 500;
            SlimCDDoRequestXmlLogging = false;
            enConnectionType = QBFC16Lib.ENConnectionType.ctLocalQBD;
            enOpenMode = QBFC16Lib.ENOpenMode.omDontCare;
            // QBTitles is passed to the defaults helper; FromXML then adds to whatever list that
            // call leaves behind.
            cSharedDefaults.Create_Default_QBTitles(QBTitles);
        }



        /// <summary>
        /// This empty name is used both as the initializer of LogFilename and as its fallback in
        /// FromXML.
        /// </summary>
        public static String Default_LogFileName()
        {
            return "";
        }

        /// <summary>
        /// The config file is PelveTor.cfg in the folder of the entry executable (of the program's
        /// assembly where there is no entry executable, as in a test runner's domain), not in the
        /// current working directory.
        /// </summary>
        public static String Default_ConfigFileName()
        {
            String filename = Path.GetDirectoryName(Path.GetFullPath((System.Reflection.Assembly.GetEntryAssembly() ?? typeof(cSharedConfiguration).Assembly).Location));
            filename += "\\" + "PelveTor.cfg";
            return filename;
        }


        /// <summary>
        /// The id is formatted to two digits, so for "...\backups\PelveTor.cfg" and 7 the
        /// result is "...\backups\PelveTor.b07". Ids of 100 or more give three digits.
        /// </summary>
        public static String Create_BackupFileName(String filename, int id)
        {
            // For example, id 0 gives ".b00" and id 42 gives ".b42"; Path.ChangeExtension replaces
            // any existing extension, such as ".cfg".
            String ext = ".b" + id.ToString("00");
            return Path.ChangeExtension(filename, ext);
        }

        /// <summary>
        /// Moves the config file into a "backups" folder beside it, under the same name with a .bak
        /// extension. When generations is above 0, the previous .bak and numbered copies are
        /// shifted first. Because the file is moved rather than copied, the config is absent until
        /// the caller writes it again.
        /// </summary>
        private static void BackupFile(String filename, int generations)
        {
            /// if generations > 0 then keep .bak + b00-b99
            /// otherwise just keep .bak

            // first create the backup folder if it doesn't exist
            // folder = same foldername + /backups
            // filename = same + .bak

            String backupfolder = Path.GetDirectoryName(filename) + "\\backups";
            // The backups folder is created on demand, so the first backup works even in a fresh
            // install folder.
            if (!Directory.Exists(backupfolder))
            {
                Directory.CreateDirectory(backupfolder);
            }

            // Every backup name comes from this path, with only the extension changed, so
            // "PelveTor.cfg" becomes backups\PelveTor.bak, PelveTor.b00 and so on.
            String backupfilename = backupfolder + "\\" + Path.GetFileName(filename);

            String fn;
            if (generations > 0)
            {
                // get rid of the last file
                fn = Create_BackupFileName(backupfilename, generations);
                // The oldest slot is deleted first, so the shift below never moves a file onto an
                // existing one.
                if (File.Exists(fn)) { File.Delete(fn); }

                // shuffle up the remaining bxx files
                for (int i = generations - 1; i >= 0; i--)
                {
                    // The shift runs from the highest slot down, because File.Move throws when the
                    // target exists. With 99 generations, .b99 is deleted, then .b98 moves to
                    // .b99, and so on down to .b00 moving to .b01, which keeps at most 100
                    // numbered copies.
                    fn = Create_BackupFileName(backupfilename, i);
                    if (File.Exists(fn))
                    {
                        File.Move(fn, Create_BackupFileName(backupfilename, i + 1));
                    }
                }

                // rename the .bak file
                fn = Path.ChangeExtension(backupfilename, ".bak");
                // The previous .bak becomes .b00; slot .b00 is free because the loop has just
                // moved its file to .b01.
                if (File.Exists(fn))
                {
                    File.Move(fn, Create_BackupFileName(backupfilename, 0));
                }
            }
            else
            {
                // With no generations, only one .bak is kept, and it is deleted so the move below
                // has a free target.
                fn = Path.ChangeExtension(backupfilename, ".bak");
                if (File.Exists(fn))
                {
                    File.Delete(fn);
                }
            }

            // backup the config file
            if (File.Exists(filename))
            {
                // In both branches fn holds the .bak path here, so the current config always ends
                // up as the newest .bak; that is the file Load falls back to when the config is
                // missing.
                File.Move(filename, fn);
            }
        }


        /// <summary>
        /// By default, the SlimCD username and password already in memory survive a load, and those
        /// read from the file are dropped; passing true for load_credentials keeps the file's
        /// values instead. An empty file name means Default_ConfigFileName.
        /// </summary>
        public static void Load(bool load_credentials = false, String configfilename = "")
        {
            // The credentials are captured before Clear erases them, so they can be put back after
            // both a successful and a failed load.
            String savecredentials_username = SlimCD_Username;
            String savecredentials_password = SlimCD_Password;

            try
            {
                // Clearing first means that a missing config with no .bak leaves every setting at
                // its Clear default, without an error.
                Clear();
                if (String.IsNullOrWhiteSpace(configfilename))
                {
                    configfilename = Default_ConfigFileName();
                }
                if (File.Exists(configfilename))
                {
                    // A failed read or parse is retried, to cope with another process holding the
                    // file, for example while Save is writing it.
                    bool notDone = true;
                    int resetabortcounter = 0;
                    while (notDone)
                    {
                        try
                        {
                            String xml = File.ReadAllText(configfilename);
                            FromXML(xml);
                            notDone = false;
                        }
                        catch (Exception e)
                        {
                            // this is the handle the error that happens because we don't have a lock
                            Random rnd = new Random();
                            // Random.Next(1, 500) returns 1 to 499, so each pause lasts between
                            // 501 and 999 ms.
                            int sleepdelay = rnd.Next(1, 500);
                            System.Threading.Thread.Sleep(500 + sleepdelay);

                            resetabortcounter++;
                            // The counter reaches 5 on the fifth failure, so there are five
                            // attempts in all, and the last error is rethrown after its pause.
                            notDone = resetabortcounter < 5;

                            if (!notDone) throw e;
                        }
                    }
                }
                else
                {
                    // Restore From Backup
                    String backupfolder = Path.GetDirectoryName(configfilename) + "\\backups";
                    // The backups folder is created even on this read-only path, so a missing
                    // folder does not throw.
                    if (!Directory.Exists(backupfolder))
                    {
                        Directory.CreateDirectory(backupfolder);
                    }

                    String backupfilename = backupfolder + "\\" + Path.GetFileName(configfilename);
                    String backfn = Path.ChangeExtension(backupfilename, ".bak");
                    // When neither the config nor its .bak exists, nothing is parsed and no
                    // exception is raised.
                    if (File.Exists(backfn))
                    {
                        bool notDone = true;
                        int resetabortcounter = 0;
                        while (notDone)
                        {
                            try
                            {
                                String xml = File.ReadAllText(backfn);
                                FromXML(xml);
                                notDone = false;
                            }
                            catch (Exception e)
                            {
                                // this is the handle the error that happens because we don't have a lock
                                Random rnd = new Random();
                                int sleepdelay = rnd.Next(1, 500);
                                System.Threading.Thread.Sleep(500 + sleepdelay);

                                resetabortcounter++;
                                notDone = resetabortcounter < 5;

                                if (!notDone) throw e;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one thrown after FromXML has filled some fields, leaves
                // the settings at Clear defaults rather than half-loaded.
                Clear();

                // The credentials are restored before the wrapped exception is thrown, so callers
                // that catch it still keep the user's sign-in values.
                if (!load_credentials)
                {
                    SlimCD_Username = savecredentials_username;
                    SlimCD_Password = savecredentials_password;
                }

                // The wrapped message names the file that was tried; when no name was given, that
                // is the default path.
                throw new Exception("Unable to Load Configuration from " + configfilename + "\n\n" + e.Message);
            }

            // On success with load_credentials false, the username and password decrypted from the
            // file are overwritten by those captured at entry.
            if (!load_credentials)
            {
                SlimCD_Username = savecredentials_username;
                SlimCD_Password = savecredentials_password;
            }
        }


        /// <summary>
        /// With an empty file name the default config path is used. A backup is made only when
        /// make_backup is true and the new text differs from the file's current text. Any failure
        /// is wrapped in an exception that names the file.
        /// </summary>
        public static void Save(String configfilename = "", bool make_backup = false)
        {
            // applyConstraints clamps the live fields, not a copy, so saving also changes the
            // positions and sizes that the forms read afterwards.
            try
            {
                // Apply constraints to form size and position
                applyConstraints();

                if (String.IsNullOrWhiteSpace(configfilename))
                {
                    configfilename = Default_ConfigFileName();
                }
                // The text is built after the constraints run, so the file always holds clamped
                // values.
                String xml = cSharedConfiguration.ToXML();

                if (File.Exists(configfilename))
                {
                    bool notDone = true;
                    int resetabortcounter = 0;
                    while (notDone)
                    {
                        try
                        {
                            String backxml = File.ReadAllText(configfilename);
                            // The comparison trims whitespace and ignores case, so a file that
                            // differs only in letter case or surrounding whitespace is not backed
                            // up again.
                            if (xml.Trim().ToUpper() != backxml.Trim().ToUpper())
                            {
                                // make a backup
                                if (make_backup)
                                {
                                    // With 99 generations, up to 100 numbered copies plus a .bak
                                    // are kept. The config file is moved away here, and the write
                                    // below creates it again.
                                    BackupFile(configfilename, 99);
                                }
                            }
                            notDone = false;
                        }
                        catch (Exception e)
                        {
                            // this is the handle the error that happens because we don't have a lock
                            Random rnd = new Random();
                            int sleepdelay = rnd.Next(1, 500);
                            System.Threading.Thread.Sleep(500 + sleepdelay);

                            resetabortcounter++;
                            notDone = resetabortcounter < 5;

                            if (!notDone) throw e;
                        }
                    }
                }

                // The write has its own counter and the same five-attempt retry as the read, with
                // a pause of 501 to 999 ms after each failure.
                bool notDoneWriting = true;
                int abortcounter = 0;
                while (notDoneWriting)
                {
                    try
                    {
                        // WriteAllText creates the file or overwrites it, so it works whether
                        // BackupFile moved the config away or not.
                        File.WriteAllText(configfilename, xml);
                        notDoneWriting = false;
                    }
                    catch (Exception e)
                    {
                        // this is the handle the error that happens because we don't have a lock
                        Random rnd = new Random();
                        int sleepdelay = rnd.Next(1, 500);
                        System.Threading.Thread.Sleep(500 + sleepdelay);

                        abortcounter++;
                        notDoneWriting = abortcounter < 5;

                        if (!notDoneWriting) throw e;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures from applyConstraints, the backup step or the write all arrive here and
                // are rethrown with the target path.
                throw new Exception("Unable to Save Configuration to " + configfilename + "\n\n" + e.Message);
            }
        }


        // apply constraints to form size and position
        public static void applyConstraints()
        {
            // Each limit starts from the primary monitor's full size and is raised by any screen
            // whose working area is larger. Width and height are taken separately, so they may
            // come from different screens.
            int maxWidth = SystemInformation.PrimaryMonitorSize.Width;
            int maxHeight = SystemInformation.PrimaryMonitorSize.Height;

            foreach (var screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Width > maxWidth) maxWidth = screen.WorkingArea.Width;
                if (screen.WorkingArea.Height > maxHeight) maxHeight = screen.WorkingArea.Height;
            }

            // For example, with a largest width of 1920, an X of -5 becomes 0 and an X of 1800
            // becomes 1740, the highest value that keeps 180 pixels visible.
            Launcher_Position_X = (Launcher_Position_X < 0) ? 0 : Launcher_Position_X;
            Launcher_Position_X = (Launcher_Position_X > maxWidth - 180) ? maxWidth - 180 : Launcher_Position_X;

            Launcher_Position_Y = (Launcher_Position_Y < 0) ? 0 : Launcher_Position_Y;
            Launcher_Position_Y = (Launcher_Position_Y > maxHeight - 111) ? maxHeight - 111 : Launcher_Position_Y;

            // The sizes are clamped before the locations, because the location limits below use
            // the final sizes. An unset -1 height becomes 300 and an unset -1 width becomes 310.
            Form_Size_Height = (Form_Size_Height < 300) ? 300 : Form_Size_Height;
            Form_Size_Height = (Form_Size_Height > maxHeight) ? maxHeight : Form_Size_Height;

            Form_Size_Width = (Form_Size_Width < 310) ? 310 : Form_Size_Width;
            Form_Size_Width = (Form_Size_Width > maxWidth) ? maxWidth : Form_Size_Width;

            Form_Location_Top = (Form_Location_Top < 0) ? 0 : Form_Location_Top;
            // For example, with a largest height of 1080 and a form height of 300, a top of 900
            // becomes 780, so the bottom edge lands at 1080. An unset -1 top becomes 0 first.
            Form_Location_Top = (Form_Location_Top + Form_Size_Height > maxHeight) ? maxHeight - Form_Size_Height : Form_Location_Top;

            Form_Location_Left = (Form_Location_Left < 0) ? 0 : Form_Location_Left;
            Form_Location_Left = (Form_Location_Left + Form_Size_Width > maxWidth) ? maxWidth - Form_Size_Width : Form_Location_Left;
        }


    }
}
