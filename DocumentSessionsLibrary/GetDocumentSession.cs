/*
 * Decides whether a document's payment session can be reused or must be replaced, then records the
 * outcome through the PelviRia Document service and the SlimCD Sessions service.
 * GetDocumentSessionId drives the flow. It loads the document record through GetDocumentRecord and
 * compares the active session's status, site, form, amount, pay source and, for receivables, its
 * invoice options and list, which it reads back through GetSessionMultiInvoices. When a new
 * session is needed it creates one through InvoiceCreateSession, cancels the old session and then
 * creates or clears the document record. Every service call is built from the transURL, statsURL
 * and qbServicesURL properties, and the smaller classes carry requests and results between
 * callers.
 */
using SlimCD;
using PelviRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Web;
using System.Net;

using System.Security.Cryptography;
using System.Security;


namespace DocumentSessionsLibrary
{
    /// <summary>
    /// Holds the three service endpoints and a debug flag, and makes each service call with new
    /// Document or Sessions objects built from those endpoints.
    /// </summary>
    public class GetDocumentSession
    {
        /// <summary>
        /// Fallback endpoints used by the properties below whenever a blank value is stored or
        /// assigned.
        /// </summary>
        public static string default_transURL = "https://trans.slimcd.com";
        public static string default_statsURL = "https://stats.slimcd.com";
        public static string default_qbServicesURL = "https://stats.slimcd.com";

        public static string default_test_transURL = "http://test.slimcd.com";
        public static string default_test_statsURL = "http://test.slimcd.com";
        public static string default_test_qbServicesURL = "http://test.slimcd.com";

        public bool _Debug = false;

        /// <summary>
        /// The stored endpoints are read through the properties, which put the default back in
        /// place of a blank value.
        /// </summary>
        public string _transURL = "https://trans.slimcd.com";
        public string _statsURL = "https://stats.slimcd.com";
        public string _qbServicesURL = "https://stats.slimcd.com";

        private IWebProxy _Proxy = null;
        private bool _usePreconfigProxy = false;

        /// <summary>
        /// Only wraps _Debug.
        /// </summary>
        public bool debug { get { return _Debug; } set { _Debug = value; } }


        /// <summary>
        /// Blank means empty or whitespace after Trim. The getter returns the default for a blank
        /// stored value. The setter stores the default instead of a blank value, so setting "   "
        /// keeps default_transURL.
        /// </summary>
        public string transURL
        { 
            get 
            { 
                if (_transURL.Trim().Length > 0) 
                    return _transURL; 
                return default_transURL; 
            } 
            set 
            {
                string new_transURL = value.Trim().Length == 0 ? default_transURL : value;

                if (_transURL != new_transURL)
                    _transURL = new_transURL;
            } 
        }


        /// <summary>
        /// Same blank-to-default rule as transURL, using default_statsURL.
        /// </summary>
        public string statsURL 
        { 
            get 
            { 
                if (_statsURL.Trim().Length > 0) 
                    return _statsURL; 
                return default_statsURL; 
            } 
            set 
            {
                string new_statsURL = value.Trim().Length == 0 ? default_statsURL : value;
                if (_statsURL != new_statsURL)
                    _statsURL = new_statsURL;
            } 
        }

        /// <summary>
        /// Same blank-to-default rule as transURL, using default_qbServicesURL.
        /// </summary>
        public string qbServicesURL 
        { 
            get 
            { 
                if (_qbServicesURL.Trim().Length > 0) 
                    return _qbServicesURL; 
                return default_qbServicesURL; 
            } 
            set 
            {
                string new_qbServicesURL = value.Trim().Length == 0 ? default_qbServicesURL : value;
                if (_qbServicesURL != new_qbServicesURL)
                    _qbServicesURL = new_qbServicesURL;
            } 
        }

        public IWebProxy Proxy { get { return _Proxy; } set { _Proxy = value; } }

        public bool UsePreconfigProxy { get { return _usePreconfigProxy; } set { _usePreconfigProxy = value; } }


        /// <summary>
        /// Goes through the property setters, so empty arguments give the default endpoints.
        /// </summary>
        public GetDocumentSession(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }

        /// <summary>
        /// Wraps the Document service lookup in a MethodResult. The response text is compared
        /// upper-cased, so "Success" and "SUCCESS" both count. On any other response the service
        /// description becomes errorMsg and documentRecord is null.
        /// </summary>
        public GetDocumentResult GetDocumentRecord(GetDocumentSessionIdRequest request)
        {
            GetDocumentResult mr = new GetDocumentResult();
            // Only the credentials and the document identity from the session request are needed
            // for the lookup.
            GetDocumentRecordRequest getDocRecordRequest = new GetDocumentRecordRequest(
                request.UserName, request.Password, request.Domain, request.RealmId,
                request.DocumentType, request.DocumentId);

            GetDocumentRecordReply getDocRecordReply = new Document(transURL, statsURL, qbServicesURL).GetDocumentRecord(
                getDocRecordRequest, 0);

            // ToUpper makes the success test case-insensitive.
            if (getDocRecordReply.response.ToUpper() == "SUCCESS")
            {
                mr.success = true;
                mr.documentRecord = getDocRecordReply.documentRecord;
                return mr;
            }
            mr.success = false;
            mr.errorMsg = getDocRecordReply.description;
            mr.documentRecord = null;
            return mr;
        }

        /// <summary>
        /// Returns the session id to use for the document, or an errorMsg with success false.
        /// cancellable is set when the caller could proceed by cancelling the existing session.
        /// invoicePayables is the invoice list the caller wants in the session; null and empty are
        /// treated alike. Each check below can only switch create_new_session from false to true or
        /// return early. The final branch then creates the session, cancels the old one and updates
        /// the record.
        /// </summary>
        public GetSessionIdResult GetDocumentSessionId (GetDocumentSessionIdRequest request, List<InvoicePayable> invoicePayables=null)
        {
            // This text is used only to word the error messages; accounts receivable documents are
            // called payment requests.
            string invoice_type = "invoice";
            if (request.DocumentType == PelviRia.DocumentType.AccountsReceivable)
                invoice_type = "payment request";

            GetSessionIdResult mr = new GetSessionIdResult();

            //Obtains the DocumentRecord and DocumentSession
            PelviRia.DocumentRecord docRecord = null;
            // A failed lookup stops here with the service's message and success false.
            GetDocumentResult get_doc_result = GetDocumentRecord(request);
            if (get_doc_result.success)
                docRecord = get_doc_result.documentRecord;
            else
            {
                mr.success = false;
                mr.errorMsg = get_doc_result.errorMsg;
                return mr;
            }
            PelviRia.DocumentSession docSession = null;
            // When the lookup succeeds without a record there is no session, so a new one is
            // created and, further down, a new document record.
            if (docRecord != null)
                docSession = docRecord.GetActiveDocumentSession();

            // An empty id means no session was obtained. The persistence step below is then
            // skipped.
            string new_sessionid = "";

            //We need to determine whether to reuse the session information, or to create a new sessionid and clear out any existing docSession

            bool create_new_session = docSession == null;
            // A session whose creation failed is never reused.
            if (!create_new_session)
            {
                if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCreateFailed)
                {
                    create_new_session = true;
                }
            }


            if (!create_new_session && docRecord != null)
            {
                // The session belongs to a different site. If it was already sent to the customer,
                // the flow goes on to the sent-session checks below. In any other status the
                // caller gets a site error with success false and cancellable false.
                if (docRecord.siteid != request.SiteId)
                {
                    if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCreateFailed)
                    {
                        create_new_session = true;
                    }
                    else if (!create_new_session && docSession.sessionIdStatus != PelviRia.SessionIdStatus.SessionSent)
                    {
                        mr.errorMsg = "The " + invoice_type + " is assigned to site " + docRecord.siteid.ToString() + ".\r\n" +
                                        "The current site is " + request.SiteId.ToString() + ".\r\n\r\n" +
                                      "Either select the correct site OR cancel the old \"Session\" and try again.";
                        return mr;
                    }
                }
            }


            // Only checked when the stored form name is not empty. The comparison ignores case.
            if (!create_new_session && !string.IsNullOrEmpty(docSession.SessionFormName))
            {
                if (docSession.SessionFormName.ToUpper() != request.SessionFormName.ToUpper())
                {
                    // Sessions that were never sent, or whose creation failed, are simply replaced
                    // when the form changes.
                    if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionNONE ||
                        docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCreated ||
                        docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCreateFailed)
                    {
                        create_new_session = true;
                    }
                    else if (!create_new_session && 
                        docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionSent)
                    {
                        // A sent session on another form is replaced only when it is completed,
                        // still unpaid and has a nonzero gateid. Otherwise the caller must cancel
                        // the Sent status first, so the result is marked cancellable.
                        if (docSession.Completed &&
                            docSession.paymentStatus == PelviRia.PaymentStatus.Unpaid  &&
                            docSession.gateid != 0)
                        {
                            create_new_session = true;
                        }
                        else
                        {
                            mr.errorMsg = "The " + invoice_type + " has been sent to a customer for payment." + "\r\n" +
                                "You are now attempting to pay the invoice directly." + "\r\n" +
                                "You must cancel the \"Sent\" status of the invoice before you can pay the invoice directly.";
                            mr.cancellable = true;
                            return mr;
                        }
                    }
                }

            }


            //This was put in place locally as now it is an error condition.
            if (!create_new_session)
            {
                // Sessions that were cancelled, or whose creation or cancellation failed, are never
                // reused; a fresh one is created instead.
                if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCreateFailed ||
                    docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionCancelError ||
                    docSession.sessionIdStatus == PelviRia.SessionIdStatus.Cancelled)
                {
                    create_new_session = true;
                }
            }

            //We are not setup to use the existing SessionId, so we should skip what isn't needed
            if (!create_new_session)
            {
                // A completed session that is still unpaid is replaced rather than handed out
                // again.
                if (docSession.Completed &&
                    docSession.paymentStatus == PelviRia.PaymentStatus.Unpaid)
                {
                    create_new_session = true;
                }
            }

            //Need to verify a Few key fields... the tranaction amount....and that the 
            if (!create_new_session)
            {
                // Exact comparison with the requested balance. A session stored for 100.00 and a
                // request for 99.50 gives a new session, because the amount is fixed when the
                // session is created.
                if (docSession.amount != request.BalanceRemaining)
                {
                    create_new_session = true;
                }
                // A change of pay source gate replaces the session, but a session already sent to
                // the customer must be cancelled by the caller first.
                if (docSession.PaySourceGateId != request.PaySourceGateId)
                {
                    create_new_session = true;

                    if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionSent)
                    {
                        mr.errorMsg = "The " + invoice_type + " has been sent to the customer for payment." + "\r\n" +
                            "To pay it now, please cancel the old \"Session\" and try again.\r\n";
                        mr.cancellable = true;
                        return mr;
                    }
                }

                // Receivables also carry payment options and an invoice list, and these must match
                // the request before the session is reused.
                if (docRecord.documentType == PelviRia.DocumentType.AccountsReceivable)
                {
                    // Any one of the three option flags differing is enough to replace the
                    // session.
                    if (docSession.AutoApply != request.AutoApply ||
                        docSession.AmountEditable != request.AmountEditable ||
                        docSession.InvoicesSelectable != request.InvoicesSelectable)
                    {
                        create_new_session = true;

                        // As with the pay source, a sent session is not replaced silently; the
                        // caller gets a cancellable error.
                        if (docSession.sessionIdStatus == PelviRia.SessionIdStatus.SessionSent)
                        {
                            mr.errorMsg = "The " + invoice_type + " has been sent to the customer for payment." + "\r\n" +
                                "To change the payment options, please cancel the old \"Session\" and try again.\r\n";
                            mr.cancellable = true;
                            return mr;
                        }
                    }

                    //Compare the invoice numbers passed in to what is currently sent in the session...
                    if (!create_new_session && !string.IsNullOrEmpty(docSession.SessionId))
                    {
                        bool? invoicesSelectable_in_session = null;
                        List<InvoicePayable> payables_in_session = new List<InvoicePayable>();

                        // The boolean result is not inspected. If the read fails, both outputs
                        // stay null, which the checks below treat as not selectable and no
                        // invoices.
                        GetSessionMultiInvoices(request.UserName, request.Password, docSession.SessionId, out invoicesSelectable_in_session, out payables_in_session);


                        // The requested selectable flag comes from the "invoices_selectable" user
                        // field, not from request.InvoicesSelectable. Only the exact strings "1"
                        // and "true" mean selectable, and an absent key means not selectable. For
                        // example, if the key is absent and the session reports "1", a new session
                        // is created.
                        if (request.userfields.ContainsKey("invoices_selectable"))
                        {
                            string invoicesSelectable_in_request_str = request.userfields["invoices_selectable"];
                            if (invoicesSelectable_in_request_str == "1" || invoicesSelectable_in_request_str == "true")
                            {
                                // null != true is true here, so an unreadable session flag also
                                // forces a new session.
                                if (invoicesSelectable_in_session != true)
                                    create_new_session = true;
                            }
                            else
                            {
                                if (invoicesSelectable_in_session != false)
                                    create_new_session = true;
                            }
                        }
                        else
                        {
                            if (invoicesSelectable_in_session == true)
                                create_new_session = true;
                        }

                        // The caller wants invoices but the session holds none.
                        if (!create_new_session && invoicePayables != null && invoicePayables.Count > 0)
                        {
                            if (payables_in_session == null || payables_in_session.Count == 0)
                                create_new_session = true;
                        }
                        
                        // The reverse case: the caller wants no invoices but the session holds
                        // some.
                        if (!create_new_session)
                        {
                            if (invoicePayables == null || invoicePayables.Count == 0)
                            {
                                if (payables_in_session != null && payables_in_session.Count > 0)
                                    create_new_session = true;
                            }
                        }

                        // Both lists have invoices. They match when the counts are equal and every
                        // requested documentId appears in the session's list, in any order. For
                        // example, [A,B] against [B,A] is reused, and [A,B] against [A,C] creates
                        // a new session.
                        if (!create_new_session && invoicePayables != null && invoicePayables.Count > 0
                            && payables_in_session != null && payables_in_session.Count > 0)
                        {
                            if (invoicePayables.Count != payables_in_session.Count)
                                create_new_session = true;
                            else
                            {
                                foreach (InvoicePayable inv_new in invoicePayables)
                                {
                                    bool found_it = false;
                                    foreach (InvoicePayable inv_old in payables_in_session)
                                    {
                                        if (inv_new.documentId == inv_old.documentId)
                                        {
                                            found_it = true;
                                            break;
                                        }
                                    }
                                    if (!found_it)
                                    {
                                        create_new_session = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // A null reply and a non-success reply both return with success false and cancellable
            // false. The document record is left untouched.
            if (create_new_session)
            {
                //Creat a new session...
                SlimCD.Sessions.CreateSessionReply create_session_reply = InvoiceCreateSession(request);
                if (create_session_reply != null)
                {
                    // Upper-casing makes the success test case-insensitive; the service
                    // description becomes the error text.
                    if (create_session_reply.response.ToUpper() != "SUCCESS")
                    {
                        mr.errorMsg = create_session_reply.description;
                        return mr;
                    }

                    new_sessionid = create_session_reply.sessionid;
                }
                else
                {
                    mr.errorMsg = "Could not create Hosted Payment Page Session.";
                    return mr;
                }
            }
            else
            {
                // Reusing the session: docSession is non-null on this path, and its stored id is
                // returned. No record update is made on reuse.
                new_sessionid = docSession == null ? "" : docSession.SessionId;
            }

            // Persists the new session only when an id was obtained. If a reused session has an
            // empty id, the method still returns success with an empty sessionid.
            if (new_sessionid != "")
            {
                // No record exists yet. The document record is created with the new session id and
                // all the request's payment options, so the next call finds it and can reuse the
                // session.
                if (docRecord == null)
                {
                    //Increase the paymentStatus to "Created"
                    string document_description = request.DocumentType.ToString() + " " +
                        request.InvoiceNumber + " for " + request.CustomerName;
                    // The description is built as the document type, invoice number and customer
                    // name, for example "AccountsReceivable 1001 for Smith".
                    CreateDocumentRecordRequest createDocRecordRequest = new CreateDocumentRecordRequest(
                        request.UserName, request.Password, request.SiteId, request.Domain, request.RealmId,
                        request.DocumentType, request.DocumentId,
                        request.CustomerId, request.CustomerName, request.InvoiceNumber,
                        document_description, new_sessionid,
                        request.SessionFormName,
                        request.BalanceRemaining,
                        request.PaySourceGateId,
                        request.AutoApply,
                        request.AmountEditable,
                        request.InvoicesSelectable,
                        request.AutoPaySource);

                    CreateDocumentRecordReply createDocRecordReply = new Document(transURL, statsURL, qbServicesURL).CreateDocumentRecord(
                        createDocRecordRequest, 0);

                    if (createDocRecordReply.response.ToUpper() != "SUCCESS")
                    {
                        mr.success = false;
                        mr.errorMsg = "Create Document Web Service Failed: " + createDocRecordReply.description;
                        return mr;
                    }
                }
                else if (create_new_session)
                {
                    if (docSession != null && docSession.SessionId != "")
                    {
                        // Completed sessions and sessions whose creation failed are not cancelled;
                        // only open sessions are. The cancel reply is not examined, so the record
                        // is cleared either way.
                        if (!docSession.Completed && docSession.sessionIdStatus != PelviRia.SessionIdStatus.SessionCreateFailed)
                        {
                            //cancel the previous session
                            SlimCD.Sessions.CancelSessionRequest cancelSessionRequest = new SlimCD.Sessions.CancelSessionRequest();
                            cancelSessionRequest.username = request.UserName;
                            cancelSessionRequest.password = request.Password;
                            cancelSessionRequest.sessionid = docSession.SessionId;

                            SlimCD.Sessions sessions_webservice = new SlimCD.Sessions(transURL, statsURL);
                            // The cancel call uses a 60 passed as the last argument, the same
                            // value used by the other Sessions calls in this class.
                            sessions_webservice.CancelSession(cancelSessionRequest, 60);
                        }
                    }


                    // Replaces the record's session data with the new id, form, balance, pay
                    // source and option flags from the request.
                    UpdateDocumentRecordReply updDocRecordReply = new Document(transURL, statsURL, qbServicesURL).ClearDocumentRecordForNewSession(
                        request.UserName, request.Password, request.Domain, request.RealmId,
                        request.DocumentType, request.DocumentId, request.SiteId,
                        request.BalanceRemaining,
                        new_sessionid,
                        request.SessionFormName,
                        request.PaySourceGateId,
                        request.AutoApply, request.AmountEditable, request.InvoicesSelectable,
                        request.AutoPaySource);

                    // A failed clear returns an error even though the new session already exists
                    // at the service.
                    if (updDocRecordReply.response.ToUpper() != "SUCCESS")
                    {
                        mr.success = false;
                        mr.errorMsg = "Clearing the old DocumentSession Failed.\r\n" + updDocRecordReply.description;
                        return mr;
                    }
                }
            }

            // Reached on reuse, on a successful create, or when a reused session has an empty id.
            mr.success = true;
            mr.sessionid = new_sessionid;
            return mr;
        }

        /// <summary>
        /// Builds a SALE session request from the document request and sends it to the Sessions
        /// service. The amount is formatted with two decimals, so a balance of 12.5 is sent as
        /// "12.50". The realm id is added as a user field before the caller's user fields are
        /// copied in.
        /// </summary>
        public SlimCD.Sessions.CreateSessionReply InvoiceCreateSession(GetDocumentSessionIdRequest request)
        {
            SlimCD.Sessions sessions_webservice = new SlimCD.Sessions(transURL, statsURL);
            SlimCD.Sessions.CreateSessionRequest session_request = new SlimCD.Sessions.CreateSessionRequest();

            session_request.username = request.UserName;
            session_request.password = request.Password;
            session_request.clientid = request.ClientId;
            session_request.siteid = request.SiteId;
            session_request.priceid = request.PriceId;
            session_request.formname = request.SessionFormName;
            session_request.transtype = "SALE";
            // Always a sale for the remaining balance; the session form decides what the customer
            // sees.
            session_request.amount = request.BalanceRemaining.ToString("0.00");

            //Add the User Fields
            session_request.userfields.Add("realmid", request.RealmId);
            // The request constructor always sets userfields to an empty dictionary, but the field
            // is public and can be replaced with null, hence the check.
            if (request.userfields != null)
            {
                // Create a copy of the session fields passed in...
                foreach (KeyValuePair<string, string> kvp in request.userfields)
                {
                    session_request.userfields.Add(kvp.Key, kvp.Value);
                }
            }

            return sessions_webservice.CreateSession(session_request, 60);
        }


        /// <summary>
        /// Builds a list of name/value filters for a document-record search and sends it to the
        /// Document service. Repeated names are kept, so one status choice can add several
        /// DocumentRecordStatus filters. MaxRecords and Page turn into a record limit and an
        /// offset.
        /// </summary>
        public SearchDocumentRecordsReply SearchDocumentTransactions(string UserName, string Password, string Domain, string RealmId,
            bool CountOnly, string statusText, PelviRia.DocumentType documentType,
            int datelength, string ReferenceNumber, string QBCustomerId, string CustomerName, Int32 DocumentId=0, Int32 MaxRecords=0, Int32 Page=0)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

            // "Paid" means deposit prepared or verified. "Unpaid" covers every status from created
            // through declined or error. "Sent" means session sent. "All" and any other text add
            // no status filter.
            switch (statusText)
            {
                case "Paid":
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.DepositPrepared.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.DepositVerified.ToString());
                    break;
                case "Unpaid":
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.Created.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.SessionSent.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.SessionCreateFailed.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.SessionReady.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.TransactionDeclined.ToString());
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.TransactionError.ToString());
                    break;
                case "Sent":
                    AddFields(fields, "DocumentRecordStatus", DocumentRecordStatus.SessionSent.ToString());
                    break;
                case "All":
                    break;
            }

            // If Date Length > 0, add the start date and end date to the fields
            if (datelength > 0)
            {
                // Calculate Start Date
                DateTime today = DateTime.Today;
                // A datelength of 7 gives a window from seven days before today up to tomorrow, so
                // records from today are included.
                DateTime TheStartDateTime = today.AddDays(-1 * datelength);
                DateTime TheEndDateTime = today.AddDays(1);

                // Two-digit years in month/day/year order, with the invariant culture's "/" separator.
                string startDate = TheStartDateTime.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                string endDate = TheEndDateTime.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
                AddFields(fields, "StartDate", startDate);
                AddFields(fields, "EndDate", endDate);
            }

            // Check the Search By Selected Index
            if (!string.IsNullOrWhiteSpace(ReferenceNumber))
            {
                // Whitespace-only reference numbers are skipped, unlike the customer fields, which
                // are only checked for empty.
                AddFields(fields, "QBInvoiceNumber", ReferenceNumber);
            }
            // A customer id takes precedence; the name is used only when no id is given.
            if (!string.IsNullOrEmpty(QBCustomerId))
            {
                AddFields(fields, "QBCustomerId", QBCustomerId);
            }
            else if (!string.IsNullOrEmpty(CustomerName))
            {
                AddFields(fields, "QBCustomerName", CustomerName);
            }

            if (DocumentId > 0)
            {
                AddFields(fields, "DocumentId", DocumentId.ToString());
            }

            if (MaxRecords > 0)
            {
                AddFields(fields, "MaxRecords", MaxRecords.ToString());
            }

            // The offset is sent even when paging is not used. MaxRecords 50 and Page 2 give
            // offset 100; MaxRecords 0 gives offset 0.
            AddFields(fields, "offset", (MaxRecords * Page).ToString());


            // CountOnly is passed through to the Document service alongside the collected filters.
            PelviRia.SearchDocumentRecordsRequest request = new SearchDocumentRecordsRequest(
                UserName, Password, Domain, RealmId,
                documentType, true, CountOnly, fields);


            // The trans and stats endpoints are taken from the raw fields here, not through the
            // properties.
            PelviRia.Document documentService = new Document(_transURL, _statsURL, qbServicesURL);


            return documentService.SearchDocumentRecords(request, 0);
        }


        /// <summary>
        /// Adds a filter only when the value is non-empty. The list does not check for duplicate
        /// names.
        /// </summary>
        private void AddFields(List<KeyValuePair<string, string>> fields, string fieldname, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                fields.Add(new KeyValuePair<string, string>(fieldname, value));
            }
        }

        /// <summary>
        /// Reads a session's stored fields back from the Sessions service. It returns true whenever
        /// the reply says success, even if the selectable flag or the invoices are missing. Both
        /// outputs start as null and stay null unless the reply carries the matching fields.
        /// </summary>
        public bool GetSessionMultiInvoices(string UserName, string Password, string SessionId,
            out bool? invoicesSelectable,
            out List<InvoicePayable> invoicePayables)
        {
            bool rc = false;

            invoicesSelectable = null;
            invoicePayables = null;

            SlimCD.Sessions.GetSessionFieldsRequest request = new SlimCD.Sessions.GetSessionFieldsRequest();

            request.username = UserName;
            request.password = Password;
            request.sessionid = SessionId;

            SlimCD.Sessions.GetSessionFieldsReply reply = new SlimCD.Sessions(transURL, statsURL).GetSessionFields(request, 60);

            if (reply.response.Trim().ToUpper() == "SUCCESS")
            {
                rc = true;

                // Invoices are read only when the "invoices_selectable" field is present; without
                // it both outputs stay null.
                if (reply.fields != null && reply.fields.ContainsKey("invoices_selectable"))
                {
                    // Determine if it is true & declare the invoicesSelectable
                    string invoicesSelectable_str = reply.fields["invoices_selectable"];
                    // Same exact-string rule as the request side: only "1" or "true" count as
                    // selectable.
                    if (invoicesSelectable_str == "1" || invoicesSelectable_str == "true")
                    {
                        invoicesSelectable = true;
                    }
                    else
                    {
                        invoicesSelectable = false;
                    }

                    // Iterate through the invoices

                    for (int i = 1; i <= InvoicePayable.MaxInvoices; i++)
                    {
                        //Pre-check for the next field...
                        string key_to_check = "invoice" + i.ToString();
                        // Invoice entries are numbered from 1 with no gaps. Reading stops at the
                        // first missing or empty invoiceN, and never goes past MaxInvoices.
                        if (!reply.fields.ContainsKey(key_to_check))
                            break;

                        string sessionSaysDocumentId = reply.fields["invoice" + i.ToString()];
                        if (string.IsNullOrEmpty(sessionSaysDocumentId))
                            break;

                        // The list is created lazily, so a session with no invoices gives null
                        // rather than an empty list.
                        if (invoicePayables == null)
                        {
                            invoicePayables = new List<InvoicePayable>();
                        }

                        InvoicePayable payable = new InvoicePayable();

                        payable.documentId = sessionSaysDocumentId;
                        // Every present invoiceN is expected to come with its number, date,
                        // duedate, amount and balance fields, because they are read by direct
                        // index.
                        payable.refNumber = reply.fields["invoice" + i.ToString() + "number"];

                        string str = reply.fields["invoice" + i.ToString() + "date"];
                        // The date and number strings are converted by the SlimCD Utility helpers,
                        // with DateTime.Now, or 0 and 2 for the amounts, passed as extra
                        // arguments.
                        payable.TxnDate = SlimCD.Utility.safe_str_to_datetime(str, DateTime.Now);

                        str = reply.fields["invoice" + i.ToString() + "duedate"];
                        payable.DueDate = SlimCD.Utility.safe_str_to_datetime(str, DateTime.Now);

                        str = reply.fields["invoice" + i.ToString() + "amount"];
                        payable.Amount = SlimCD.Utility.safe_str_to_double(str, 0, 2);

                        str = reply.fields["invoice" + i.ToString() + "balance"];
                        payable.Balance = SlimCD.Utility.safe_str_to_double(str, 0, 2);

                        invoicePayables.Add(payable);
                    }
                }
            }

            return rc;
        }
    }   // End of GetDocumentSession Class

    /// <summary>
    /// Carries everything GetDocumentSessionId needs: credentials, site, the document identity, the
    /// balance and the session's payment options.
    /// </summary>
    public class GetDocumentSessionIdRequest
    {
        public string UserName;
        public string Password;
        public int ClientId;
        public int SiteId;
        public int PriceId;
        public string Domain;
        public string RealmId;
        public PelviRia.DocumentType DocumentType;
        public string DocumentId;
        public double BalanceRemaining;
        public string CustomerId;
        public string CustomerName;
        public string InvoiceNumber;
        public string Description;
        public string SessionFormName;
        public Int32 PaySourceGateId;
        public bool AutoApply;
        public bool AmountEditable;
        public bool InvoicesSelectable;
        public bool AutoPaySource;
        /// <summary>
        /// Extra name/value pairs copied into a created session. The "invoices_selectable" entry
        /// here also drives the reuse check in GetDocumentSessionId.
        /// </summary>
        public Dictionary<string, string> userfields;

        /// <summary>
        /// AutoPaySource comes before InvoicesSelectable in the parameter list, so positional
        /// callers must keep that order. Both default to false.
        /// </summary>
        public GetDocumentSessionIdRequest(string UserName, string Password, int ClientId, int SiteId, int PriceId,
            string domain, string realmId,
            PelviRia.DocumentType DocumentType, string DocumentId, double BalanceRemaining,
            string CustomerId, string CustomerName, string InvoiceNumber, string Description,
            string SessionFormName,
            Int32 PaySourceGateId,
            bool AutoApply,
            bool AmountEditable,
            bool AutoPaySource=false,
            bool InvoicesSelectable=false)
        {
            userfields = new Dictionary<string,string>();

            this.UserName = UserName;
            this.Password = Password;
            this.ClientId = ClientId;
            this.SiteId = SiteId;
            this.PriceId = PriceId;
            this.Domain = domain;
            this.RealmId = realmId;
            this.DocumentType = DocumentType;
            this.DocumentId = DocumentId;
            this.BalanceRemaining = BalanceRemaining;
            this.CustomerId = CustomerId;
            this.CustomerName = CustomerName;
            this.InvoiceNumber = InvoiceNumber;
            this.Description = Description;
            this.SessionFormName = SessionFormName;
            this.PaySourceGateId = PaySourceGateId;
            this.AutoApply = AutoApply;
            this.AmountEditable = AmountEditable;
            this.InvoicesSelectable = InvoicesSelectable;
            this.AutoPaySource = AutoPaySource;
        }
    }  // End of GetDocumentSessionIdRequest class

    /// <summary>
    /// Starts in an error state with an empty session id; a caller has to overwrite these fields to
    /// report success.
    /// </summary>
    public class GetDocumentSessionIdReply
    {
        public string response;
        public string responsecode;
        public string description;
        public string sessionid;
        public GetDocumentSessionIdReply()
        {
            response = "Error";
            responsecode = "2";
            description = "Unknown";
            sessionid = "";
        }
    }   // End of GetDocumentSessionIdReply class

    /// <summary>
    /// MethodResult carrying the looked-up document record, which is null on failure.
    /// </summary>
    public class GetDocumentResult : MethodResult
    {
        public DocumentRecord documentRecord;
        public GetDocumentResult()
        {
            documentRecord = null;
        }
    }

    public class GetDocumentSessionResult : MethodResult
    {
        public DocumentSession documentSession;
        public GetDocumentSessionResult()
        {
            documentSession = null;
        }
    }

    /// <summary>
    /// The session id is empty unless the call succeeded. cancellable is set only for errors that
    /// cancelling the existing session would clear.
    /// </summary>
    public class GetSessionIdResult : MethodResult
    {
        public string sessionid;
        public bool cancellable;

        public GetSessionIdResult()
        {
            sessionid = "";
            cancellable = false;
        }
    }

    /// <summary>
    /// One invoice entry in a multi-invoice session. Each entry is stored under numbered keys:
    /// invoiceN, invoiceNnumber, invoiceNdate, invoiceNduedate, invoiceNamount and invoiceNbalance.
    /// </summary>
    public class InvoicePayable
    {
        /// <summary>
        /// Upper bound on the numbered entries GetSessionMultiInvoices reads from a session.
        /// </summary>
        public const int MaxInvoices = 20;
        public string documentId;
        public string refNumber;
        public DateTime TxnDate;
        public DateTime DueDate;
        public double Amount;
        public double Balance;

        /// <summary>
        /// Builds the URL-encoded query fragment for one row, with no leading "&amp;". For row 3 it
        /// starts "invoice3=" followed by the encoded id, then "&amp;invoice3number=", and so on.
        /// Amounts are written with two decimals, for example 5 as "5.00".
        /// </summary>
        public string ToNameValuePairs(int row)
        {
            string rc = "";

            string n = row.ToString();
            string prefix = "invoice" + n;

            rc += prefix + "=" + System.Web.HttpUtility.UrlEncode(this.documentId);
            rc += "&" + prefix + "number=" + System.Web.HttpUtility.UrlEncode(this.refNumber);
            // Dates use DateTime's default ToString, so the text follows the current culture.
            rc += "&" + prefix + "date=" + System.Web.HttpUtility.UrlEncode(this.TxnDate.ToString());
            rc += "&" + prefix + "duedate=" + System.Web.HttpUtility.UrlEncode(this.DueDate.ToString());
            rc += "&" + prefix + "amount=" + System.Web.HttpUtility.UrlEncode(this.Amount.ToString("0.00"));
            rc += "&" + prefix + "balance=" + System.Web.HttpUtility.UrlEncode(this.Balance.ToString("0.00"));

            return rc;
        }

        /// <summary>
        /// Writes the same six keys into a dictionary. Dictionary.Add throws if any of the row's
        /// keys is already present, so each row may be added only once.
        /// </summary>
        public void AddToDictionary(int row, Dictionary<string,string> dict)
        {
            string n = row.ToString();
            string prefix = "invoice" + n;
            dict.Add(prefix, this.documentId);
            dict.Add(prefix + "number", this.refNumber);
            dict.Add(prefix + "date", this.TxnDate.ToString());
            dict.Add(prefix + "duedate", this.DueDate.ToString());
            dict.Add(prefix + "amount", this.Amount.ToString("0.00"));
            dict.Add(prefix + "balance", this.Balance.ToString("0.00"));
        }

        /// <summary>
        /// Writes the six keys of a row with empty values, using the same one-time-per-row rule as
        /// AddToDictionary.
        /// </summary>
        public static void AddEmptyToDictionary(int row, Dictionary<string, string> dict)
        {
            string n = row.ToString();
            string prefix = "invoice" + n;
            dict.Add(prefix, "");
            dict.Add(prefix + "number", "");
            dict.Add(prefix + "date", "");
            dict.Add(prefix + "duedate", "");
            dict.Add(prefix + "amount", "");
            dict.Add(prefix + "balance", "");
        }
    }

    /// <summary>
    /// Base result type; it starts as a failure with an empty message, so success must be set
    /// explicitly.
    /// </summary>
    public class MethodResult
    {
        public bool success;
        public string errorMsg;

        public MethodResult()
        {
            success = false;
            errorMsg = "";
        }
    }

    public class MethodResultList : MethodResult
    {
        public List<string> errorList;
        public MethodResultList()
        {
            errorList = new List<string>();
        }
    }

    public class MethodResultDictionaryList : MethodResult
    {
        public Dictionary<string, string> objectList;

        public MethodResultDictionaryList()
        {
            objectList = new Dictionary<string, string>();
        }
    }

    public class MethodVerifyDepositResult : MethodResult
    {
        public List<PelviRia.DocumentReference> VerifyList;
        public int errorCount;
        public int warningCount;

        public MethodVerifyDepositResult()
        {
            errorCount = 0;
            warningCount = 0;
            VerifyList = new List<PelviRia.DocumentReference>();
        }
    }

    /// <summary>
    /// Result of checking one account or item. It starts as verified, with an empty id and message.
    /// </summary>
    public class ObjectVerify
    {
        public bool verified;
        public string id;
        public string errorMsg;
        public ObjectVerify()
        {
            verified = true;
            id = "";
            errorMsg = "";
        }
    }

    /// <summary>
    /// Collects one ObjectVerify for each account or item checked, along with a failure count and
    /// the non-blank error messages.
    /// </summary>
    public class MethodVerifyGLAccountsResult : MethodResult
    {
        public List<string> errorList;
        public int ObjectFailedCount;
        public ObjectVerify UndepositedFunds;
        public ObjectVerify SalesRevenue;
        public ObjectVerify SalesTax;
        public ObjectVerify SalesTaxVendor;
        public ObjectVerify Tip;
        public ObjectVerify Surcharge;
        public ObjectVerify ConvenienceFee;
        public ObjectVerify RefundSalesExpense;
        public ObjectVerify qbSurchargeItemId;
        public ObjectVerify qbConvenienceItemId;
        public MethodVerifyGLAccountsResult()
        {
            ObjectFailedCount = 0;
            errorList = new List<string>();
            UndepositedFunds = new ObjectVerify();
            SalesRevenue = new ObjectVerify();
            SalesTax = new ObjectVerify();
            SalesTaxVendor = new ObjectVerify();
            Tip = new ObjectVerify();
            Surcharge = new ObjectVerify();
            ConvenienceFee = new ObjectVerify();
            RefundSalesExpense = new ObjectVerify();
            qbSurchargeItemId = new ObjectVerify();
            qbConvenienceItemId = new ObjectVerify();
        }

        /// <summary>
        /// A failed check clears success and adds one to ObjectFailedCount. It never sets success
        /// to true. Any non-blank message is added to errorList, even for a check that passed.
        /// </summary>
        public void SetObjectVerification(ObjectVerify objVerify, bool verified, string id, string errorMsg)
        {
            if (!verified)
            {
                success = false;
                ObjectFailedCount++;
            }
            objVerify.verified = verified;
            objVerify.id = id;
            objVerify.errorMsg = errorMsg;
            if (!string.IsNullOrWhiteSpace(errorMsg))
            {
                errorList.Add(errorMsg);
            }
        }
    }

    #region PaySource
    /// <summary>
    /// MethodResult that also carries the raw text sent and received.
    /// </summary>
    public class PayByPaySourceResult : MethodResult
    {
        public string SendData { get; set; }

        public string ReceivedData { get; set; }

        public PayByPaySourceResult()            
            : base()      
        {
            Clear();
        }
        /// <summary>
        /// Resets both data strings to empty; the constructor calls it so neither property starts
        /// as null.
        /// </summary>
        private void Clear()
        {
            SendData = string.Empty;
            ReceivedData = string.Empty;
        }
    }
    #endregion

}
