/*
 * Holds one QuickBooks company's header details and in-memory caches of its customers, invoices,
 * items and other lists, and loads them through a QBFC session wrapper. The constructor reads
 * limits and connection settings from shared configuration, builds the dictionaries and clears
 * them. Load_Company_Info then opens a connection, sends a company query that asks for this
 * program's data extensions, closes the session and hands the reply to Parse_Response.
 * Parse_Response routes each matching detail to CompanyDetailsParser, and when no company GUID
 * comes back, the GUID is looked up, created or written through the data extension helpers.
 * Parse_XML_Response does the same routing for raw qbXML replies, and Add2Log adds the session
 * number to messages when one is set.
 */
using System;
using System.Collections.Generic;
using QBFC16Lib;
using VeldeDex;
using System.Data;
using System.Xml;
using PelviRia;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Logging delegate supplied by the caller. Add2Log forwards to it and does nothing while
        /// it is null, so it must be set before the first message is wanted.
        /// </summary>
        public VeldeDex.dlgAdd2Log _Add2Log = null;
        /// <summary>
        /// Owner ID sent in the company query's OwnerIDList in Load_Company_Info, so the reply
        /// carries the data extensions registered under this owner.
        /// </summary>
        public const string TaldeTo_QuickBooks_Guid = "{3550E7DE-9DCB-4B95-8738-311E4880D746}";
        public const string TaldeTo_Company_Guid_FieldName = "TaldeToForQuickBooksGuid";          // The QBXML Limitation is that the data extension name can only contain Letters, Numbers and underscores
        /// <summary>
        /// Record limits per request for each list type. The constructor first sets defaults of 300
        /// or 500, then replaces them with the shared configuration values.
        /// </summary>
        public int CUSTOMER_MAXRETURNED;
        public int INVOICE_MAXRETURNED;
        public int SALESRECEIPT_MAXRETURNED;
        public int VENDOR_MAXRETURNED;
        public int ITEM_MAXRETURNED;
        /// <summary>
        /// When above zero, Add2Log puts it in front of each message; for example, 5 gives "(S#5) :
        /// " before the text.
        /// </summary>
        public int SessionID;
        /// <summary>
        /// Passed to each QBConnection this class creates, as that connection's XML logging switch.
        /// </summary>
        public bool SLIMCDDOREQUEST_XML_LOGGING;
        public string ProgramName;
        public ENConnectionType enConnection;
        public ENOpenMode enOpenMode;
        public string CompanyFileName;
        public string CompanyName;
        public string Street1;
        public string Street2;
        public string Street3;
        public string Street4;
        public string City;
        public string State;
        public string Zipcode;
        public string Country;
        public string Phone;
        public string Fax;
        public string Email;
        public string Website;
        public string LastErrorMessage;
        /// <summary>
        /// Company identity value. It is filled from the company data extension named by
        /// TaldeTo_Company_Guid_FieldName, or generated in Load_Company_Info when none is found.
        /// Clear and Clear_Company reset it to an empty string.
        /// </summary>
        public string TaldeToGuid;
        /// <summary>
        /// Second name for TaldeToGuid; reads and writes go to the same field.
        /// </summary>
        public string SlimCDGuid { get => TaldeToGuid; set => TaldeToGuid = value; }
        public bool IsSampleCompany;
        public bool IsAccountantCopy;
        /// <summary>
        /// CompanyDetailsParser sets this to DateTime.Now when the reply has no accountant copy
        /// data or no dividing date.
        /// </summary>
        public DateTime AccountantDividingDate;
        /// <summary>
        /// Set by TestConnection. It starts as true for each test, so an exception during opening
        /// leaves it true.
        /// </summary>
        public bool LastQBTestConnectionFailed;

        public Dictionary<string, cQBCustomer> Customers;   // Key is CustomerId, entry is a Customer Object
        public Dictionary<string, cQBInvoice> Invoices;     // Key is InvoiceId, entry is a Invoice Object
        public Dictionary<string, cQBSalesReceipt> SalesReceipts;     // Key is SalesReceipt Id, entry is a SalesReceipt Object
        public Dictionary<string, cQBItem> Items;           // Key is ItemId, entry is a Item Object
        public Dictionary<string, cQBItem> SalesTaxItems;   // Key is ItemId, entry is a Item Object
        public Dictionary<string, cQBPaymentMethod> PaymentMethods; // Key is payment Method Id (FullName), entry is a cQBPaymentMethod Object
        public Dictionary<string, cQBSalesTaxCode> SalesTaxCodes;   // Key is sales tax code Id (FullName), entry is a cQBSalesTaxCode Object
        public Dictionary<string, cQBVendor> Vendors;   // Key is VendorId, entry is a Vendor Object
        public Dictionary<string, cQBGLAccount> GLAccounts; // Key is account name, entry is a cQBGLAccount Object
        public Dictionary<string, cQBGLAccountType> GLAccountTypes; // Key is account type number, entry is a cQBGLAccountType Object



        /// <summary>
        /// Order matters here. The logger is stored before the first log call, and the GL account
        /// types are loaded once into their new dictionary. Clear runs only after every dictionary
        /// it empties exists.
        /// </summary>
        public cQBCompany(string company_filename, VeldeDex.dlgAdd2Log add2log)
        {
            #region Intialize Arrays and Variables
            // Built-in defaults, overwritten just below by the shared configuration values.
            this.CUSTOMER_MAXRETURNED = 300;
            this.INVOICE_MAXRETURNED = 300;
            this.SALESRECEIPT_MAXRETURNED = 300;
            this.VENDOR_MAXRETURNED = 500;
            this.ITEM_MAXRETURNED = 500;

            this.ProgramName = "TaldeTo4QuickBooks";
            this.enConnection = ENConnectionType.ctLocalQBD;
            this.enOpenMode = ENOpenMode.omDontCare;
            this.CompanyFileName = "";
            this.CompanyName = "";
            this.Street1 = "";
            this.Street2 = "";
            this.Street3 = "";
            this.Street4 = "";
            this.City = "";
            this.State = "";
            this.Zipcode = "";
            this.Country = "";
            this.Phone = "";
            this.Fax = "";
            this.Email = "";
            this.Website = "";
            this.LastErrorMessage = "";
            this.TaldeToGuid = "";

            this.SessionID = 0;

            this._Add2Log = add2log;

            Add2Log(PelviRia.enumLogLevel.DEBUG, "Initializing cQBCompany Object");

            #region Get Configuration from SharedConfiguration File
            // Configuration values replace the defaults above. They include the connection type
            // and open mode that each OpenConnection call in this class uses.
            this.CUSTOMER_MAXRETURNED = RalriRex.cSharedConfiguration.CustomerMaxReturned;
            this.INVOICE_MAXRETURNED = RalriRex.cSharedConfiguration.InvoiceMaxReturned;
            this.SALESRECEIPT_MAXRETURNED = RalriRex.cSharedConfiguration.SalesReceiptMaxReturned;
            this.VENDOR_MAXRETURNED = RalriRex.cSharedConfiguration.VendorMaxReturned;
            this.ITEM_MAXRETURNED = RalriRex.cSharedConfiguration.ItemMaxReturned;
            SLIMCDDOREQUEST_XML_LOGGING = RalriRex.cSharedConfiguration.TaldeToDoRequestXmlLogging;
            this.enConnection = RalriRex.cSharedConfiguration.enConnectionType;
            this.enOpenMode = RalriRex.cSharedConfiguration.enOpenMode;

            #endregion

            if (Customers == null) this.Customers = new Dictionary<string, cQBCustomer>();
            if (Invoices == null) this.Invoices = new Dictionary<string, cQBInvoice>();
            if (SalesReceipts == null) this.SalesReceipts = new Dictionary<string, cQBSalesReceipt>();
            if (Items == null) this.Items = new Dictionary<string, cQBItem>();
            if (SalesTaxItems == null) this.SalesTaxItems = new Dictionary<string, cQBItem>();
            if (PaymentMethods == null) this.PaymentMethods = new Dictionary<string, cQBPaymentMethod>();
            if (SalesTaxCodes == null) this.SalesTaxCodes = new Dictionary<string, cQBSalesTaxCode>();
            if (GLAccounts == null) this.GLAccounts = new Dictionary<string, cQBGLAccount>();
            if (Vendors == null) this.Vendors = new Dictionary<string, cQBVendor>();
            // GL account types are loaded only when this dictionary is first created. Clear below
            // does not empty it, so the loaded types stay in place.
            if (GLAccountTypes == null)
            {
                this.GLAccountTypes = new Dictionary<string, cQBGLAccountType>();
                this.Load_GL_AccountTypes();
            }
            #endregion

            // Empties the cached lists and resets the company fields. CompanyFileName is not
            // touched by Clear and is set from the argument right after.
            this.Clear();

            this.CompanyFileName = company_filename;
        }

        /// <summary>
        /// Matches the ClassParser delegate used by Parse_Response, which calls it only for a
        /// response of the requested type. Load_Company_Info requests rtCompanyQueryRs, so Detail
        /// is cast straight to ICompanyRet, and its values are copied into this object's fields.
        /// </summary>
        public VeldeDex.QBObjectResults CompanyDetailsParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            VeldeDex.QBObjectResults results = new VeldeDex.QBObjectResults();

            ICompanyRet company = (ICompanyRet)Detail;

            // QBFC leaves absent elements null, so each value is read only after a null check. A
            // missing sample flag counts as false.
            if (company.IsSampleCompany != null)
            {
                this.IsSampleCompany = company.IsSampleCompany.GetValue();
            }
            else
            {
                this.IsSampleCompany = false;
            }

            // CompanyName is preferred, and LegalCompanyName is used only when it is absent. With
            // both absent, the name keeps its earlier value, which Load_Company_Info has already
            // reset to an empty string.
            if (company.CompanyName != null)
            {
                CompanyName = company.CompanyName.GetValue();
            }
            else if (company.LegalCompanyName != null)
            {
                this.CompanyName = company.LegalCompanyName.GetValue();
            }

            // The reply's dividing date is kept only when an accountant copy flag is present.
            // Otherwise, and when the date itself is missing, the current time is stored.
            if (company.AccountantCopy != null && company.AccountantCopy.AccountantCopyExists != null)
            {
                this.IsAccountantCopy = company.AccountantCopy.AccountantCopyExists.GetValue();
                if (company.AccountantCopy.DividingDate != null)
                {
                    this.AccountantDividingDate = company.AccountantCopy.DividingDate.GetValue();
                }
                else
                {
                    this.AccountantDividingDate = DateTime.Now;
                }
            }
            else
            {
                this.IsAccountantCopy = false;
                this.AccountantDividingDate = DateTime.Now;
            }

            Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Company Name = " + CompanyName, false);

            // Only one address source is used, in the order Address, LegalAddress,
            // CompanyAddressForCustomer. The first non-null source wins even if some of its lines
            // are missing. Within it, each line is copied only when present, so absent lines keep
            // their prior values.
            if (company.Address != null)
            {
                if (company.Address.Addr1 != null)
                {
                    this.Street1 = company.Address.Addr1.GetValue();
                }
                if (company.Address.Addr2 != null)
                {
                    this.Street2 = company.Address.Addr2.GetValue();
                }
                if (company.Address.Addr3 != null)
                {
                    this.Street3 = company.Address.Addr3.GetValue();
                }
                if (company.Address.Addr4 != null)
                {
                    this.Street4 = company.Address.Addr4.GetValue();
                }
                if (company.Address.City != null)
                {
                    this.City = company.Address.City.GetValue();
                }
                if (company.Address.State != null)
                {
                    this.State = company.Address.State.GetValue();
                }
                if (company.Address.PostalCode != null)
                {
                    this.Zipcode = company.Address.PostalCode.GetValue();
                }
                if (company.Address.Country != null)
                {
                    this.Country = company.Address.Country.GetValue();
                }
            }
            else if (company.LegalAddress != null)
            {
                if (company.LegalAddress.Addr1 != null)
                {
                    this.Street1 = company.LegalAddress.Addr1.GetValue();
                }
                if (company.LegalAddress.Addr2 != null)
                {
                    this.Street2 = company.LegalAddress.Addr2.GetValue();
                }
                if (company.LegalAddress.Addr3 != null)
                {
                    this.Street3 = company.LegalAddress.Addr3.GetValue();
                }
                if (company.LegalAddress.Addr4 != null)
                {
                    this.Street4 = company.LegalAddress.Addr4.GetValue();
                }
                if (company.LegalAddress.City != null)
                {
                    this.City = company.LegalAddress.City.GetValue();
                }
                if (company.LegalAddress.State != null)
                {
                    this.State = company.LegalAddress.State.GetValue();
                }
                if (company.LegalAddress.PostalCode != null)
                {
                    this.Zipcode = company.LegalAddress.PostalCode.GetValue();
                }
                if (company.LegalAddress.Country != null)
                {
                    this.Country = company.LegalAddress.Country.GetValue();
                }
            }
            else if (company.CompanyAddressForCustomer != null)
            {
                if (company.CompanyAddressForCustomer.Addr1 != null)
                {
                    this.Street1 = company.CompanyAddressForCustomer.Addr1.GetValue();
                }
                if (company.CompanyAddressForCustomer.Addr2 != null)
                {
                    this.Street2 = company.CompanyAddressForCustomer.Addr2.GetValue();
                }
                if (company.CompanyAddressForCustomer.Addr3 != null)
                {
                    this.Street3 = company.CompanyAddressForCustomer.Addr3.GetValue();
                }
                if (company.CompanyAddressForCustomer.Addr4 != null)
                {
                    this.Street4 = company.CompanyAddressForCustomer.Addr4.GetValue();
                }
                if (company.CompanyAddressForCustomer.City != null)
                {
                    this.City = company.CompanyAddressForCustomer.City.GetValue();
                }
                if (company.CompanyAddressForCustomer.State != null)
                {
                    this.State = company.CompanyAddressForCustomer.State.GetValue();
                }
                if (company.CompanyAddressForCustomer.PostalCode != null)
                {
                    this.Zipcode = company.CompanyAddressForCustomer.PostalCode.GetValue();
                }
                if (company.CompanyAddressForCustomer.Country != null)
                {
                    this.Country = company.CompanyAddressForCustomer.Country.GetValue();
                }
            }
            // Contact fields follow the same rule: each is copied when present and otherwise left
            // as it was.
            if (company.Phone != null)
            {
                this.Phone = company.Phone.GetValue();
            }
            if (company.Fax != null)
            {
                this.Fax = company.Fax.GetValue();
            }
            if (company.Email != null)
            {
                this.Email = company.Email.GetValue();
            }
            if (company.CompanyWebSite != null)
            {
                this.Website = company.CompanyWebSite.GetValue();
            }
            // Data extensions appear here because Load_Company_Info adds this program's owner ID
            // to the query. Each entry is read into a name and value pair. The entry whose name
            // equals TaldeTo_Company_Guid_FieldName sets TaldeToGuid, and if several match, the
            // last one wins.
            if(company.DataExtRetList != null)
            {
                for (int i = 0; i < company.DataExtRetList.Count; i++)
                {
                    IDataExtRet dataext = company.DataExtRetList.GetAt(i);

                    string dataext_name = "";
                    string dataext_value = "";

                    if (dataext != null)
                    {
                        if (dataext.OwnerID != null)
                        {
                            dataext.OwnerID.GetValue();
                        }
                        if (dataext.DataExtName != null)
                        {
                            dataext_name = dataext.DataExtName.GetValue();
                        }
                        if (dataext.DataExtType != null)
                        {
                            dataext.DataExtType.GetValue();
                        }
                        if (dataext.DataExtValue != null)
                        {
                            dataext_value = dataext.DataExtValue.GetValue();
                        }
                    }
                    // A null entry leaves the name empty, so it never matches the field name.
                    if (dataext_name == TaldeTo_Company_Guid_FieldName)
                    {
                        this.TaldeToGuid = dataext_value;
                    }
                }
            }         

            // The parser reports success once the fields are copied. A failure here shows up only
            // as an exception, which Parse_Response catches.
            results.success = true;

            return results;

        }

        /// <summary>
        /// Adds the session prefix when SessionID is positive, then forwards the message to the
        /// stored delegate. Nothing is logged while no delegate is set.
        /// </summary>
        public void Add2Log(PelviRia.enumLogLevel requiredLogLevel, string msg, bool clean_up_old_logs = false)
        {
            if (_Add2Log != null)
            {
                if (this.SessionID > 0)
                {
                    msg = "(S#" + this.SessionID.ToString() + ") : " + msg;
                }
                _Add2Log(requiredLogLevel, msg, false );
            }
        }

        /// <summary>
        /// Resets the company fields and the last error. It also empties the customer, invoice,
        /// sales receipt, item, payment method, sales tax code and GL account caches.
        /// </summary>
        public void Clear()
        {
            Add2Log(PelviRia.enumLogLevel.DEBUG, "Clearing Company Information and Arrays");
            this.Clear_Company();
            this.Customers.Clear();
            this.Invoices.Clear();
            this.SalesReceipts.Clear();
            this.Items.Clear();
            this.PaymentMethods.Clear();
            this.SalesTaxCodes.Clear();
            this.GLAccounts.Clear();
            this.LastErrorMessage = "";
            this.TaldeToGuid = "";
        }

        /// <summary>
        /// Resets the company name, address, contact fields and GUID to empty strings. The file
        /// name, flags, dates and cached lists are left unchanged.
        /// </summary>
        public void Clear_Company()
        {
            this.CompanyName = "";
            this.Street1 = "";
            this.Street2 = "";
            this.Street3 = "";
            this.Street4 = "";
            this.City = "";
            this.State = "";
            this.Zipcode = "";
            this.Country = "";
            this.Phone = "";
            this.Fax = "";
            this.Email = "";
            this.Website = "";
            this.TaldeToGuid = "";
        }

        /// <summary>
        /// Returns a customer from the cache, filling the cache on demand. When the cache is empty,
        /// it first loads customers, passing a one-item id list when CustomerId is non-empty and
        /// null otherwise. After that, a cache hit is returned directly, and a miss is fetched with
        /// Read_A_Customer. CustomerId must not be null at the lookup step, because
        /// Dictionary.ContainsKey throws on a null key.
        /// </summary>
        public QBCustomerResults FindCustomer(string CustomerId)
        {
            QBCustomerResults results = new QBCustomerResults();

            if (this.Customers == null || this.Customers.Count == 0)
            {
                List<string> customer_ids = null;
                if (!String.IsNullOrEmpty(CustomerId))
                {
                    customer_ids = new List<string>() { CustomerId };
                }
                QBResults load_all_results = this.Load_All_Customers("", customer_ids);

                // A failed load returns at once, carrying over the load's status, severity and
                // connection-error flag.
                if (!load_all_results.success)
                {
                    results.success = load_all_results.success;
                    results.errorMsg = load_all_results.errorMsg;
                    results.StatusCode = load_all_results.StatusCode;
                    results.StatusMessage = load_all_results.StatusMessage;
                    results.StatusSeverity = load_all_results.StatusSeverity;
                    results.IsConnectionError = load_all_results.IsConnectionError;
                    // GetMessage is checked so the caller always gets some text; the default is
                    // used only when the load gave no message.
                    if (String.IsNullOrEmpty(results.GetMessage()))
                    {
                        results.errorMsg = "No customer data returned";
                    }
                    return results;
                }  // end Load all Customers

            }

            if (this.Customers != null)
            {
                if (this.Customers.ContainsKey(CustomerId))
                {
                    results.customer = this.Customers[CustomerId];
                    results.success = true;
                }
                else
                {
                    // Replaces results entirely with the single-read outcome, so its status and
                    // errors reach the caller. Only a successful read that returns a customer is
                    // cached, and Add cannot collide because ContainsKey just returned false.
                    results = Read_A_Customer(CustomerId);
                    if (results.success && results.customer != null )
                    {
                        this.Customers.Add(CustomerId, results.customer);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Runs the whole company load: reset, connect, query, close, parse, then make sure a
        /// company GUID exists. On a connection or request failure it returns the connection
        /// result; otherwise it returns the parse result. The GUID handling after the parse only
        /// logs its outcome.
        /// </summary>
        public VeldeDex.QBResults Load_Company_Info()
        {
            this.LastErrorMessage = "";
            this.Clear_Company();

            //  Read Company Information
            Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Opening Connection");
            // A fresh connection is made for each call, and every path below closes it, including
            // the failed-open path.
            QBConnection qbc = new QBConnection(this._Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBObjectResults detailResult = qbc.OpenConnection(this.CompanyFileName, this.ProgramName, this.enConnection, this.enOpenMode);

            if( detailResult.success ) 
            {
                try
                {
                    // On success, the open result's GenericObject holds the company file name,
                    // which replaces the configured one for later connections.
                    CompanyFileName = (string)detailResult.GenericObject;
                    //get company details
                    ICompanyQuery companyquery = qbc.requestMsgSet.AppendCompanyQueryRq();
                    // Asks QuickBooks to include the data extensions owned by this ID, which is
                    // where CompanyDetailsParser looks for the stored GUID.
                    companyquery.OwnerIDList.Add(TaldeTo_QuickBooks_Guid);
                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Performing Company Query");

                    // The response set is stored on the connection object, and Parse_Response
                    // reads it from there after the session is closed.
                    qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Ending Session");
                    qbc.CloseConnection();
                }
                catch (Exception ex)
                {
                    // A failed request marks the result failed with the exception text, and
                    // parsing below is skipped.
                    detailResult.success = false;
                    detailResult.errorMsg = ex.Message;

                    Add2Log(PelviRia.enumLogLevel.ERROR, "Load_Company_Info() - Exception : " + ex.Message);
                    qbc.CloseConnection();
                }

                // Parsing happens only after a successful request; its result replaces
                // detailResult and becomes the return value.
                if (detailResult.success)
                {
                    //  Parse Company Response
                    detailResult = this.Parse_Response(qbc, ENResponseType.rtCompanyQueryRs, CompanyDetailsParser, "");

                    // The parser found no value under TaldeTo_Company_Guid_FieldName, so this
                    // block makes sure one exists. It first makes sure the field definition
                    // exists, then reads the value, and writes a new GUID only when no value could
                    // be read. Failures here are only logged and never change the returned
                    // detailResult.
                    if (String.IsNullOrEmpty(TaldeToGuid))
                    {
                        bool generate_new_guid = false;

                        Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Searching for Company Guid in QuickBooks Data Extensions");

                        // The field definition is created first when the existence check fails. A
                        // failed creation is only logged, and the query below still runs.
                        if (!CompanyDataExtensionExists(TaldeTo_Company_Guid_FieldName).success)
                        {
                            Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Company Guid Definition does not exist.  Creating it");

                            QBObjectResults create_data_ext_result = CreateCompanyDataExtension(TaldeTo_Company_Guid_FieldName);

                            if (create_data_ext_result.success)
                            {
                                Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Company Guid Definition created.");
                            }
                            else
                            {
                                Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Error Creating Company Guid Definition : " + create_data_ext_result.GetMessage());
                            }
                        }

                        // Set to true before querying so that a failed query also leads to a new
                        // GUID. There are three cases. If the query fails, a new GUID is added
                        // with AddCompanyDataExtension. If it succeeds with an empty value, a new
                        // GUID is written with UpdateCompanyDataExtension. If it succeeds with a
                        // value, that value is kept and nothing is written.
                        generate_new_guid = true;
                        QBObjectResults r = QueryCompanyDataExtension(TaldeTo_Company_Guid_FieldName);

                        if (!r.success)
                        {
                            Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Error Querying Company Guid : " + r.GetMessage());
                        }
                        else
                        {
                            // A null GenericObject counts as an empty value, which triggers
                            // generation.
                            this.TaldeToGuid = r.GenericObject != null ? (string)r.GenericObject : "";
                            generate_new_guid = String.IsNullOrEmpty(this.TaldeToGuid);
                            if (generate_new_guid)
                            {
                                Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Current Company Guid is blank or null");
                            }
                            else
                            {
                                Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Current Company Guid is " + TaldeToGuid);
                            }
                        }

                        if (generate_new_guid)
                        {
                            // TaldeToGuid holds the new value for the rest of this session whether
                            // or not the write below succeeds.
                            this.TaldeToGuid = Guid.NewGuid().ToString();
                            Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Generating New Company Guid equal to " + TaldeToGuid);

                            // The query outcome picks the write: update after a successful query,
                            // add after a failed one.
                            if (r.success)
                            {
                                QBObjectResults update_data_ext_result = UpdateCompanyDataExtension(TaldeTo_Company_Guid_FieldName, this.TaldeToGuid);
                                if (update_data_ext_result.success)
                                {
                                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Company Guid Updated Successfully");
                                }
                                else
                                {
                                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Error Updating Company Guid : " + update_data_ext_result.GetMessage());
                                }
                            }
                            else
                            {
                                QBObjectResults add_data_ext_result = AddCompanyDataExtension(TaldeTo_Company_Guid_FieldName, this.TaldeToGuid);
                                if (add_data_ext_result.success)
                                {
                                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Company Guid Added Successfully");
                                }
                                else
                                {
                                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Load_Company_Info() - Error Adding Company Guid : " + add_data_ext_result.GetMessage());
                                }
                            }
                        }

                    }

                }  // end if(result.success)
            }
            else
            {
                // When opening fails, the connection is still closed, and the result is marked as
                // a connection error so callers can tell it apart from a data error.
                qbc.CloseConnection();
                detailResult.IsConnectionError = true;
            }

            return detailResult;
        }

        /// <summary>
        /// Walks every response in the connection's response set and hands each detail of the
        /// requested type to ClassParser. A later matching response replaces the results of an
        /// earlier one, so with several matches the last parse is returned. A null response set or
        /// list gives a result with an error message. Any exception is logged under the parser's
        /// method name and returned as a failure.
        /// </summary>
        public QBObjectResults Parse_Response(QBConnection qbc, ENResponseType RequestedResponseType, ClassParser ClassParser, string parameter)
        {
            QBObjectResults results = new QBObjectResults();   // intialized the success = false

            results.Clear();

            if (qbc.responseMsgSet == null)
            {
                results.errorMsg = "ResponseMsgSet is null";
                return results;
            }

            IResponseList responseList = qbc.responseMsgSet.ResponseList;

            if (responseList == null)
            {
                results.errorMsg = string.Format("ResponseList is null");
                return results;
            }

            try
            {
                for (int i = 0; i < responseList.Count; i++)
                {
                    Add2Log(PelviRia.enumLogLevel.DEBUG, "responseList Query Response " + (i + 1).ToString() + " of " + responseList.Count.ToString());

                    IResponse response = responseList.GetAt(i);

                    if (response.StatusCode == 0)
                    {
                        Add2Log(PelviRia.enumLogLevel.DEBUG, string.Format("responseList Response Code {0}", response.StatusCode));
                    }
                    else
                    {
                        Add2Log(PelviRia.enumLogLevel.DEBUG, "responseList Response Code " + response.StatusCode.ToString() + ",Severity=" + response.StatusSeverity + ",Message=" + (response.StatusMessage == null ? "" : response.StatusMessage));
                    }

                    // A response is accepted when its code is 0, or when the code is positive and
                    // the severity is something other than Error, such as code 1 with Info. A
                    // negative code, an Error severity, or a positive code with no severity goes
                    // to the else branch, which records the status.
                    if (response.StatusCode == 0 || (response.StatusCode > 0 && !String.IsNullOrEmpty(response.StatusSeverity) && response.StatusSeverity.ToUpper() != "ERROR"))
                    {
                        // Responses of other types are skipped without touching results.
                        if (response.Type.GetValue() == (int)RequestedResponseType)
                        {
                            // Iterator data is copied only when the connection has started an
                            // iterator query.
                            if (qbc.iteratorActive)
                            {
                                results.iteratorId = response.iteratorID;
                                results.iteratorRemainingCount = response.iteratorRemainingCount;
                            }
                            // A reply with no detail ends the walk at once. Success is set to true
                            // only for a positive code with Info severity, such as an empty search
                            // result. For any other reply without detail, success is left as it
                            // was and "Detail is null" is the message.
                            if (response.Detail == null)
                            {
                                results.errorMsg = string.Format("Detail is null");
                                if (response.StatusCode > 0 && !String.IsNullOrEmpty(response.StatusSeverity) && response.StatusSeverity.ToUpper() == "INFO")
                                {
                                    results.success = true;   //All Search / Iterated requests
                                }
                                if (!String.IsNullOrEmpty(response.StatusSeverity))
                                {
                                    results.StatusCode = response.StatusCode;
                                    results.StatusMessage = response.StatusMessage;
                                    results.StatusSeverity = response.StatusSeverity;
                                }
                                return results;  // don't regard this as an error
                            }

                            // OK, now our iteratorId and iteratorRemainingCount from above are going to be cleared by the following request (for each request) 
                            // I need to get them into the results anyway, because an empty iteratorID signals that we're done
                            // I use temporary variables to be able to restore this after the function
                            string temp_iteratorId = results.iteratorId;
                            int temp_iteratorRemainingCount = results.iteratorRemainingCount;

                            //Call the appropriate parser for the response
                            results = ClassParser(response.Detail, parameter, this.Add2Log);

                            results.iteratorId = temp_iteratorId;
                            results.iteratorRemainingCount = temp_iteratorRemainingCount;
                            // end restore of iterator

                        }
                    }
                    else
                    {
                        // The error text is set, but the loop continues, so a later matching
                        // response can still replace results.
                        results.errorMsg = string.Format("StatusCode < 0 or StatusSeverity is Error");
                        if (!String.IsNullOrEmpty(response.StatusSeverity))
                        {
                            results.StatusCode = response.StatusCode;
                            results.StatusMessage = response.StatusMessage;
                            results.StatusSeverity = response.StatusSeverity;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ClassParser.Method is the delegate's target method, so the log names the parser
                // that was running.
                Add2Log(PelviRia.enumLogLevel.ERROR, ClassParser.Method.Name + " - Exception : " + ex.Message);
                results.success = false;
                results.errorMsg = ex.Message;
            }

            return results;
        }

        /// <summary>
        /// Parses a raw qbXML reply held in qbcxml.XMLresponse. It loads the reply into a new
        /// XmlDocument on the connection, finds the query responses of the requested type, and
        /// passes each response node to ClassXMLParser. Empty input or malformed XML returns a
        /// result with an error message and logs the error. Once responses are found, the status,
        /// iterator and parser output from the last response are what remain in the result.
        /// </summary>
        public QBObjectResults Parse_XML_Response(QBXMLConnection qbcxml, string RequestedResponseType, QBXMLConnection.ClassXMLParser ClassXMLParser, string parameter)
        {
            QBObjectResults results = new QBObjectResults();   //  success now initialized to false

            if (String.IsNullOrEmpty(qbcxml.XMLresponse))
            {
                results.errorMsg = "Null/Empty Response from QBXML ProcessRequest";
                Add2Log(PelviRia.enumLogLevel.ERROR, results.errorMsg);
                return results;
            }

            //XML doc represents data from QuickBooks
            try
            {
                qbcxml.XmlDoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external resources such as DTDs
                // while it loads the reply.
                qbcxml.XmlDoc.XmlResolver = null;
                qbcxml.XmlDoc.LoadXml(qbcxml.XMLresponse);
            }
            catch (Exception e)
            {
                results.errorMsg = "Error loading XmlDoc for this response" + "\r\n" + e.Message;
                Add2Log(PelviRia.enumLogLevel.ERROR, results.errorMsg + Environment.NewLine + qbcxml.XMLresponse + Environment.NewLine);
                return results;
            }

            string qbRequestedResponseType = RequestedResponseType;
            // Accepts enum-style names: "rtCustomerQueryRs" becomes "CustomerQueryRs". A value of
            // just "rt" or shorter is kept as given, as is any name not starting with "rt".
            if (qbRequestedResponseType.Length > 2 && qbRequestedResponseType.Substring(0, 2) == "rt")
            {
                qbRequestedResponseType = qbRequestedResponseType.Substring(2, qbRequestedResponseType.Length - 2);
            }

            QBObjectResults getQueryResults = Utility2.GetQueryRs(qbcxml.XmlDoc, qbRequestedResponseType);

            if (!getQueryResults.success)
            {
                results.errorMsg = getQueryResults.errorMsg;
                return results;
            }

            // A null list is reported as no records of the requested type.
            List<QBXMLQueryRs> responses = (List<QBXMLQueryRs>)getQueryResults.GenericObject;
            if (responses == null)
            {
                results.errorMsg = "No records of type " + RequestedResponseType + " returned";
                return results;
            }

            foreach (QBXMLQueryRs response in responses)
            {
                results.StatusCode = response.statusCode;

                if( results.StatusCode == 0 )
                {
                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Parse_XML_Response() - queryRsList Response Code " + results.StatusCode.ToString());
                }
                else
                {
                    Add2Log(PelviRia.enumLogLevel.DEBUG, "Parse_XML_Response() - queryRsList Response Code " + results.StatusCode.ToString() + ",Severity=" + results.StatusSeverity + ",Message=" + (results.StatusMessage == null ? "" : results.StatusMessage));
                }

                // A response is processed when its code is 0 or its severity is anything but
                // Error. Responses with a positive code and another severity, such as a warning,
                // are logged at error level but still parsed.
                if (results.StatusCode == 0 ||
                    response.statusSeverity.ToUpper() != "ERROR")
                {
                    if (results.StatusCode > 0)
                    {
                        results.StatusMessage = response.statusMessage;
                        results.StatusSeverity = response.statusSeverity;
                        Add2Log(PelviRia.enumLogLevel.ERROR, "Parse_XML_Response() - Status : " + results.StatusCode + ", Severity: " + results.StatusSeverity + ", Message: " + results.StatusMessage );
                    }

                    // Iterator and request IDs are copied only for an active iterator, and the
                    // parser output copied below does not overwrite them.
                    if (qbcxml.iteratorActive)
                    {
                        results.iteratorRemainingCount = response.iteratorRemainingCount;
                        results.iteratorId = response.iteratorID;
                        results.requestId = response.requestID;
                    }

                    // The parser result's fields are copied one by one into results, leaving the
                    // iterator fields set above intact. A later response overwrites these values.
                    QBObjectResults q = ClassXMLParser(response.xmlNode, parameter, this.Add2Log);

                    results.success = q.success;
                    results.errorMsg = q.errorMsg;
                    results.StatusCode = q.StatusCode;
                    results.StatusMessage = q.StatusMessage;
                    results.StatusSeverity = q.StatusSeverity;
                    results.GenericObject = q.GenericObject;

                }else
                {
                    // Error responses only record their message and severity; the parser is not
                    // called for them.
                    results.StatusMessage = response.statusMessage;
                    results.StatusSeverity = response.statusSeverity;
                }
            }

            results.success = true;

            return results;
        }

        /// <summary>
        /// Opens and immediately closes a connection with the current settings to see whether
        /// QuickBooks is reachable. The flags start as failed, so if OpenConnection throws,
        /// LastQBTestConnectionFailed stays true. The exception is not caught here, but the finally
        /// block still closes any connection object that was created. On a normal return, results
        /// is the open result itself.
        /// </summary>
        public VeldeDex.QBResults TestConnection()
        {
            QBConnection qbc_local = null;
            VeldeDex.QBResults results = new VeldeDex.QBResults();
            results.IsConnectionError = true;
            LastQBTestConnectionFailed = true;
            try
            {
                qbc_local = new VeldeDex.QBConnection(this._Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
                results = qbc_local.OpenConnection(this.CompanyFileName, this.ProgramName, this.enConnection, this.enOpenMode);
                LastQBTestConnectionFailed = !results.success;
            }
            finally
            {
                // qbc_local is null only if the QBConnection constructor threw, in which case
                // there is nothing to close.
                if (qbc_local != null)
                {
                    qbc_local.CloseConnection();
                }
            }

            return results;
        }

    }


}
