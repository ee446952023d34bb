/*
 * Takes card payments for QuickBooks invoices, sales receipts and customer payments, and records
 * each one both in QuickBooks and at the record-keeping service. On the hosted-page path a session
 * is built and shown in frmProcessingMonitor, then the document record is read again, and a Paid
 * session is posted. On the pay-source path the site's surcharge and fee are quoted, the stored
 * card is charged through PayByPaysource, and an approved charge is posted. Posting goes through
 * AddPayment, or through PostSalesReceiptPayment for receipts, and is followed by a call that
 * marks the document record paid. Every call uses the shared credentials and the current site's
 * client, site and price ids, and LastGateID, LastSessionID and LastEmailAddress are set just
 * before a hosted page opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentSessionsLibrary;
using PelveTor;
using PelviRia;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    /// <summary>
    /// Document records, hosted sessions and payments: the record-keeping service keeps one record
    /// per QuickBooks document with its sessions, the gateway takes the payment, and QuickBooks
    /// gets the ReceivePayment.
    /// </summary>
    public partial class cGlobal
    {
        /// <summary>
        /// Builds a new client for the three service URLs on every call, so nothing is kept between
        /// calls.
        /// </summary>
        private Document DocumentService()
        {
            return new Document(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL);
        }

        #region Document records and sessions
        /// <summary>
        /// The document's record with its sessions, or null when there is none or the lookup fails.
        /// </summary>
        public DocumentRecord Get_TaldeTo_DocumentRecord(string realmId, string documentId, DocumentType docType)
        {
            // The lookup is keyed by the platform "QBD", the company realm, the document type and
            // the document's QuickBooks id, and it uses the shared credentials.
            GetDocumentRecordReply reply = DocumentService().GetDocumentRecord(new GetDocumentRecordRequest(cSharedConfiguration.TaldeTo_Username,
                cSharedConfiguration.TaldeTo_Password, "QBD", realmId, docType, documentId));
            // Any response other than SUCCESS, in any letter case, is logged with the service's
            // description and gives null, which callers treat as no record.
            if (reply.response.ToUpper() != "SUCCESS")
            {
                Add2Log(enumLogLevel.ERROR, "GetDocumentRecord(" + docType + " " + documentId + ") : " + reply.description);
                return null;
            }
            return reply.documentRecord;
        }

        /// <summary>
        /// Forwards unchanged to Get_TaldeTo_DocumentRecord, with the same arguments and the same
        /// null rule.
        /// </summary>
        public DocumentRecord Get_SlimCD_DocumentRecord(string realmId, string documentId, DocumentType docType) => Get_TaldeTo_DocumentRecord(realmId, documentId, docType);

        public DocumentSession Get_TaldeTo_DocumentSession(DocumentRecord doc)
        {
            // A null record gives a null session, so a failed record lookup can be passed straight
            // in without a check.
            return doc == null ? null : doc.GetActiveDocumentSession();
        }

        /// <summary>
        /// Forwards unchanged to Get_TaldeTo_DocumentSession.
        /// </summary>
        public DocumentSession Get_SlimCD_DocumentSession(DocumentRecord doc) => Get_TaldeTo_DocumentSession(doc);

        /// <summary>
        /// The hosted payment session of an invoice for its remaining balance: the active one when
        /// it still fits, else a new one (GetDocumentSession decides).
        /// </summary>
        public GetSessionIdResult CallGetDocumentSessionId(string realmId, string sessionFormName, cQBInvoice invoice, cQBCustomer customer, string phone, string email,
            int paySourceGateId, string expMonth, string expYear, bool autoApply, bool autoPaySource)
        {
            // The session amount is the invoice's BalanceRemaining at this moment, not its total;
            // an invoice of 500 with 200 left opens a session for 200.
            return DocumentSessionId(realmId, sessionFormName, DocumentType.Invoice, invoice.TxnID, invoice.BalanceRemaining, invoice.RefNumber, customer, phone, email,
                paySourceGateId, expMonth, expYear, autoApply, autoPaySource);
        }

        /// <summary>
        /// The hosted payment session of a sales receipt for its total.
        /// </summary>
        public GetSessionIdResult GetSalesReceiptSessionId(string sessionFormName, cQBSalesReceipt receipt, cQBCustomer customer, int paySourceGateId, string expMonth,
            string expYear)
        {
            // Sales receipts always use the company realm, the customer's own phone and first
            // email, auto-apply on and auto pay source off, and the amount is the receipt's
            // TotalAmount.
            return DocumentSessionId(QBCompany.TaldeToGuid, sessionFormName, DocumentType.SalesReceipt, receipt.TxnID, receipt.TotalAmount, receipt.RefNumber, customer,
                customer.Phone, GetFirstEmail(customer.Email), paySourceGateId, expMonth, expYear, true, false);
        }

        private GetSessionIdResult DocumentSessionId(string realmId, string sessionFormName, DocumentType docType, string documentId, double amount, string refNumber,
            cQBCustomer customer, string phone, string email, int paySourceGateId, string expMonth, string expYear, bool autoApply, bool autoPaySource)
        {
            // Invoice and sales receipt sessions share this request, and the description is built
            // from the type: reference 1042 becomes "Invoice 1042" for an invoice and "Sales
            // Receipt 1042" for any other type.
            GetDocumentSessionIdRequest request = new GetDocumentSessionIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Current_Site.clientid, Current_Site.siteid, Current_Site.priceid, "QBD", realmId, docType, documentId, amount, customer.ListID, customer.FullName,
                refNumber, (docType == DocumentType.Invoice ? "Invoice " : "Sales Receipt ") + refNumber, sessionFormName, paySourceGateId, autoApply, false, autoPaySource);
            // A blank phone, email or expiry is left out of the user fields rather than sent
            // empty.
            AddSessionFields(request.userfields, phone, email, expMonth, expYear);
            // A GetDocumentSession client decides whether to reuse the active session or open a
            // new one.
            return new GetDocumentSession(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL).GetDocumentSessionId(request);
        }

        /// <summary>
        /// The hosted payment session of a customer payment (any amount, optionally with up to
        /// InvoicePayable.MaxInvoices invoices to pay).
        /// </summary>
        public GetSessionIdResult GetCustomerPaymentSessionId(string realmId, string sessionFormName, string customerPaymentId, double amount, cSimplifiedCustomer customer,
            string refNumber, string comment, bool autoApply, bool amountEditable, bool autoPaySource, int paySourceGateId, string expMonth, string expYear,
            bool invoicesSelectable, List<InvoicePayable> invoices)
        {
            // Customer payments use DocumentType.ReceivePayment and carry the amount-editable and
            // invoices-selectable flags, which the invoice and receipt requests above do not take.
            GetDocumentSessionIdRequest request = new GetDocumentSessionIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Current_Site.clientid, Current_Site.siteid, Current_Site.priceid, "QBD", realmId, DocumentType.ReceivePayment, customerPaymentId, amount,
                customer.Id, customer.CustomerName, refNumber, comment, sessionFormName, paySourceGateId, autoApply, amountEditable, autoPaySource, invoicesSelectable);
            AddSessionFields(request.userfields, customer.Phone, customer.Email, expMonth, expYear);
            // Always written, as "1" or "0", so the key is present either way, unlike the optional
            // fields above.
            request.userfields["invoices_selectable"] = invoicesSelectable ? "1" : "0";
            // Invoices are numbered from 1 in the user fields and stop at
            // InvoicePayable.MaxInvoices, but the full list is still passed to
            // GetDocumentSessionId below; a null list adds none.
            if (invoices != null)
                for (int i = 0; i < invoices.Count && i < InvoicePayable.MaxInvoices; i++)
                    invoices[i].AddToDictionary(i + 1, request.userfields);
            return new GetDocumentSession(TaldeTo_Trans_URL, TaldeTo_Stats_URL, TaldeTo_QBServices_URL).GetDocumentSessionId(request, invoices);
        }

        public GetSessionIdResult GetReceivePaymentSessionId(string documentId, double amount, cSimplifiedCustomer customer, string refNumber, string comment,
            bool autoApply, bool amountEditable, bool autoPaySource, bool? invoicesSelectable = null, List<InvoicePayable> invoices = null,
            string transaction_type = "TaldeTo_QuickBooks_Payment")
        {
            // Sessions opened this way carry no stored pay source (gate id 0 and a blank expiry),
            // and a null invoicesSelectable is sent as false.
            return GetCustomerPaymentSessionId(QBCompany.TaldeToGuid, transaction_type, documentId, amount, customer, refNumber, comment, autoApply, amountEditable,
                autoPaySource, 0, "", "", invoicesSelectable ?? false, invoices);
        }

        /// <summary>
        /// Writes only non-empty values and overwrites any key already in the dictionary.
        /// </summary>
        private static void AddSessionFields(Dictionary<string, string> userfields, string phone, string email, string expMonth, string expYear)
        {
            if (!string.IsNullOrEmpty(phone)) userfields["phone"] = phone;
            if (!string.IsNullOrEmpty(email)) userfields["email"] = email;
            if (!string.IsNullOrEmpty(expMonth)) userfields["expmonth"] = expMonth;
            if (!string.IsNullOrEmpty(expYear)) userfields["expyear"] = expYear;
        }

        /// <summary>
        /// Cancels the record's active session at the gateway and on the record, then says so.
        /// </summary>
        public void Cancel_Document_Session(DocumentRecord doc)
        {
            DocumentSession session = Get_TaldeTo_DocumentSession(doc);
            // A session without an id counts as no session: the user is told, and nothing is sent
            // to the gateway.
            if (session == null || string.IsNullOrEmpty(session.SessionId))
            {
                FlatDialog.MessageBoxShow("There is no session to cancel.", "Cancel Session");
                return;
            }
            // The user must confirm before any call is made; declining returns without a message.
            if (!FlatDialog.Confirmation("Do you want to cancel this session?", "Confirm Cancellation")) return;
            TaldeTo.Sessions.CancelSessionReply reply = CancelSession(doc.RealmId, session.SessionId);
            // Success is judged after trimming and ignoring case; on failure the gateway's
            // description is shown, with its response text as the title.
            if (reply.response.Trim().ToUpper() != "SUCCESS")
            {
                FlatDialog.MessageBoxShow(reply.description, reply.response);
                return;
            }
            FlatDialog.MessageBoxShow("Session cancelled!", "Success");
        }

        /// <summary>
        /// Cancels a session at the gateway and, when that succeeds, on its record.
        /// </summary>
        private TaldeTo.Sessions.CancelSessionReply CancelSession(string realmId, string sessionId)
        {
            TaldeTo.Sessions.CancelSessionRequest request = new TaldeTo.Sessions.CancelSessionRequest();
            request.username = cSharedConfiguration.TaldeTo_Username;
            request.password = cSharedConfiguration.TaldeTo_Password;
            request.sessionid = sessionId;
            TaldeTo.Sessions.CancelSessionReply reply = new TaldeTo.Sessions(TaldeTo_Trans_URL, TaldeTo_Stats_URL).CancelSession(request, 60);
            // The gateway is asked first; if it refuses, the record is left as it is and the
            // refusal is returned.
            if (reply.response.Trim().ToUpper() != "SUCCESS") return reply;
            // The record update's outcome is only logged, and the caller gets the gateway reply,
            // so a failed record update still reports success.
            UpdateDocumentSessionReply marked = DocumentService().MarkDocumentSessionAsCancelled(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                "QBD", realmId, sessionId);
            Add2Log(enumLogLevel.DEBUG, "MarkDocumentSessionAsCancelled(" + sessionId + ") : " + marked.response + " " + marked.description);
            return reply;
        }

        /// <summary>
        /// Marks the record's active session as sent to the customer, how and to which address.
        /// </summary>
        public void Mark_Document_Sent(DocumentRecord doc, SentType sentType, string email, string phone)
        {
            DocumentSession session = Get_TaldeTo_DocumentSession(doc);
            // With no active session there is nothing to mark, and no message is shown.
            if (session == null) return;
            // The status becomes Sent; the send type, email and phone are stored as given, so an
            // empty email or phone is stored empty.
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>() {
                new KeyValuePair<string, string>("SessionIdStatus", SessionIdStatus.Sent.ToString()), new KeyValuePair<string, string>("SentType", sentType.ToString()),
                new KeyValuePair<string, string>("SentEmail", email), new KeyValuePair<string, string>("SentPhone", phone) };
            UpdateDocumentSessionReply reply = DocumentService().UpdateDocumentSession(new UpdateDocumentSessionRequest(cSharedConfiguration.TaldeTo_Username,
                cSharedConfiguration.TaldeTo_Password, "QBD", doc.RealmId, session.SessionId, fields));
            // The update result is only logged, so the caller is not told when it fails.
            Add2Log(enumLogLevel.DEBUG, "Mark_Document_Sent(" + session.SessionId + ", " + sentType + ") : " + reply.response + " " + reply.description);
        }

        /// <summary>
        /// The record-keeping service's id for the customer's payment with this reference number.
        /// </summary>
        private string GetCustomerPaymentId(string customerId, string refNumber, out string error)
        {
            // Looks the payment up by company realm, customer ListID and reference number.
            GetCustomerPaymentIdReply reply = DocumentService().GetCustomerPaymentId(new GetCustomerPaymentIdRequest(cSharedConfiguration.TaldeTo_Username,
                cSharedConfiguration.TaldeTo_Password, "QBD", QBCompany.TaldeToGuid, customerId, refNumber), 10);
            // error also serves as the success flag: it is empty on SUCCESS and otherwise holds
            // the response plus the description.
            error = reply.response.Trim().ToUpper() == "SUCCESS" ? "" : reply.response + " " + reply.description;
            // On failure the returned id is empty, so callers must test error rather than the id.
            return error == "" ? reply.CustomerPaymentId.ToString() : "";
        }
        #endregion

        #region Payments
        /// <summary>
        /// Accept Payment for a customer payment: the merchant keys the card into the hosted page in
        /// frmProcessingMonitor; a paid session is then posted to QuickBooks on the customer, applied
        /// to the given invoices or by QuickBooks' auto-apply. True when the payment completed and
        /// was recorded.
        /// </summary>
        public bool MakeCustomerPayment(Form owner, string documentId = "", cQBCustomer Customer = null, string transaction_type = "", double amount = 0,
            string ref_number = "", string comment = "", bool auto_apply = true, bool amt_editing = false, bool AutoPaySource = false, int PaySourceGateId = 0,
            string expmonth = "", string expyear = "", Action updateCallback = null, bool? invoicesSelectable = null, List<InvoicePayable> invoices = null)
        {
            string error;
            // An empty documentId means a new payment, whose id comes from the reference-number
            // lookup; an id that is passed in is used as it is, and the lookup is skipped.
            if (string.IsNullOrEmpty(documentId)) documentId = GetCustomerPaymentId(Customer.ListID, ref_number, out error);
            else error = "";
            if (error != "")
            {
                FlatDialog.MessageBoxShow(error, "Error");
                return false;
            }
            // transaction_type is used as the session form name, and the pay-source gate id and
            // expiry values are forwarded into the session request.
            GetSessionIdResult session = GetCustomerPaymentSessionId(QBCompany.TaldeToGuid, transaction_type, documentId, amount, Customer.ToSimplifiedCustomer(), ref_number,
                comment, auto_apply, amt_editing, AutoPaySource, PaySourceGateId, expmonth, expyear, invoicesSelectable ?? false, invoices);
            if (!session.success)
            {
                FlatDialog.MessageBoxShow(session.errorMsg, "Error");
                return false;
            }
            // updateCallback runs once after the session exists and once more after the monitor
            // closes.
            updateCallback?.Invoke();

            // The monitor is given this object, and the last gate id is cleared and the session id
            // and email are set before it opens.
            LastGateID = "";
            LastSessionID = session.sessionid;
            LastEmailAddress = Customer.Email;
            // The URL joins the stats URL, the hosted session page, the session id and fixed
            // flags; the dialog result is used only to decide on a receipt.
            DialogResult dres = new frmProcessingMonitor(this, documentId, TaldeTo_Stats_URL + "/soft/showsession.asp?sessionid=" + session.sessionid
                + "&__slimcd_merchantfacing=1&__browsercontrol=1", DocumentType.ReceivePayment).ShowDialog(owner);

            // The record is read again after the dialog, whatever the dialog returned, because the
            // payment state is held at the record service.
            DocumentRecord doc = Get_TaldeTo_DocumentRecord(QBCompany.TaldeToGuid, documentId, DocumentType.ReceivePayment);
            DocumentSession docsession = Get_TaldeTo_DocumentSession(doc);
            updateCallback?.Invoke();
            // Anything but a Paid session, including a missing record, returns false with nothing
            // posted.
            if (docsession == null || docsession.sessionIdStatus != SessionIdStatus.Paid) return false;

            // Posts on the customer with the caller's auto-apply choice, and each linked invoice
            // is given its InvoicePayable's Balance as the amount to apply.
            CallResults posted = PostSessionPayment("", Customer.ListID, doc, docsession, auto_apply, LinkedInvoices(invoices), PaymentAppliedTo.Customer);
            if (!posted.success) FlatDialog.MessageBoxShow(posted.errorMsg, "Error Recording Payment");
            string ret_msg;
            // A receipt is made only when the monitor closed with Yes; a failed print announces
            // ret_msg but leaves the result unchanged.
            if (dres == DialogResult.Yes && !PrintAReceipt(docsession, doc, Customer, "", docsession.SessionId, out ret_msg))
                FlatDialog.Announcement(ret_msg, "");
            // True only when QuickBooks took the payment and the record was marked paid.
            return posted.success;
        }

        /// <summary>
        /// Use PaySource for a customer payment: the payment id for the reference number, then the
        /// charge (MakeReceivePaymentByPayPaySource).
        /// </summary>
        public UsePaySourceResults ProcessReceivePaymentByPaySource(Form owner, cQBCustomer customer, string transaction_type, double amount, string refNumber,
            string comment, bool autoApply, bool amountEditable, bool autoPaySource, CustomerPaySourceData paySource, bool? invoicesSelectable = null,
            List<InvoicePayable> invoices = null)
        {
            string error;
            // A new payment id is always looked up here, and a failed lookup returns its error as
            // the status with no charge made.
            string documentId = GetCustomerPaymentId(customer.ListID, refNumber, out error);
            if (error != "") return new UsePaySourceResults() { Status = error };
            // This path is always interactive and always quotes the carry costs (noCarryCost is
            // false).
            return MakeReceivePaymentByPayPaySource(customer, paySource, documentId, transaction_type, (decimal)amount, refNumber, comment, autoApply, false,
                autoPaySource, invoicesSelectable, invoices, true);
        }

        /// <summary>
        /// Charges a stored pay source for a customer payment document and posts it to QuickBooks on
        /// the customer (applied to the invoices given, if any).
        /// </summary>
        public UsePaySourceResults MakeReceivePaymentByPayPaySource(cQBCustomer customer, CustomerPaySourceData paySource, string documentId, string sessionFormName,
            decimal amount, string refNumber, string comment, bool autoApply, bool noCarryCost, bool autoPaySource, bool? invoicesSelectable,
            List<InvoicePayable> invoices, bool interactive)
        {
            // The session carries the stored pay source's gate id and expiry, with amount editing
            // off.
            GetSessionIdResult session = GetCustomerPaymentSessionId(QBCompany.TaldeToGuid, sessionFormName, documentId, (double)amount, customer.ToSimplifiedCustomer(),
                refNumber, comment, autoApply, false, autoPaySource, paySource.Gateid, paySource.Expmonth, paySource.Expyear, invoicesSelectable ?? false, invoices);
            // A session failure ends here with its message as Status, and no charge is tried.
            if (!session.success) return new UsePaySourceResults() { Status = session.errorMsg };
            // An empty invoice TxnID makes ChargePaySource post on the customer, applying the
            // payment to the linked invoices if there are any.
            return ChargePaySource(DocumentType.ReceivePayment, documentId, "", customer, paySource, session.sessionid, refNumber, amount, noCarryCost, autoApply,
                LinkedInvoices(invoices), interactive);
        }

        /// <summary>
        /// Charges a stored pay source for an invoice's balance (balance is "0.00" or currency text
        /// such as "$1,234.50"), posts the payment to the invoice in QuickBooks and marks the record
        /// paid. With sendReceipt "yes" an approved charge's receipt is emailed to the customer, with
        /// the copy to receiptEmail when sendCc is "yes" (the batch screen's options).
        /// </summary>
        public UsePaySourceResults MakePaymentByPayPaySource(string txnId, cQBCustomer customer, string refNumber, string balance, CustomerPaySourceData paySource,
            string sessionFormName, string receiptEmail, string sendReceipt, string sendCc, bool interactive)
        {
            decimal amount;
            // A balance that does not parse leaves amount at 0; in an en-US culture "$1,234.50"
            // parses to 1234.50.
            decimal.TryParse(balance, NumberStyles.Currency, CultureInfo.CurrentCulture, out amount);
            cQBInvoice invoice = QBCompany.Load_An_Invoice(txnId);
            // The invoice must still exist in QuickBooks before any session is opened or card
            // charged.
            if (invoice == null) return new UsePaySourceResults() { Status = "Invoice not found in QuickBooks" };
            if (paySource == null || paySource.Gateid <= 0) return new UsePaySourceResults() { Status = "No PaySource Exist" };
            // The session amount comes from the invoice's BalanceRemaining, while the charge uses
            // the parsed balance argument.
            GetSessionIdResult session = CallGetDocumentSessionId(QBCompany.TaldeToGuid, sessionFormName, invoice, customer, customer.Phone, GetFirstEmail(customer.Email),
                paySource.Gateid, paySource.Expmonth, paySource.Expyear, true, false);
            if (!session.success) return new UsePaySourceResults() { Status = session.errorMsg };
            // The TxnID is passed both as the record's document id and as the QuickBooks target,
            // so the payment is applied to this invoice, with auto-apply off.
            UsePaySourceResults results = ChargePaySource(DocumentType.Invoice, txnId, txnId, customer, paySource, session.sessionid, refNumber, amount, false, false,
                null, interactive);
            // A receipt is sent only when the charge was also recorded in QuickBooks, and the
            // option strings must be exactly the lowercase "yes".
            if (results.success && sendReceipt == "yes") SendReceipt(session.sessionid, GetFirstEmail(customer.Email), sendCc == "yes" ? receiptEmail : "", refNumber, amount);
            // Reloaded so the returned columns show the balance after payment; if the reload
            // fails, the invoice read before the charge is shown.
            invoice = QBCompany.Load_An_Invoice(txnId) ?? invoice;
            // The total column is Subtotal plus SalesTaxTotal, so 100 plus 7 shows as $107.00 in
            // en-US.
            results.colTotalAmount = (invoice.Subtotal + invoice.SalesTaxTotal).ToString("C");
            results.colBalance = invoice.BalanceRemaining.ToString("C");
            return results;
        }

        /// <summary>
        /// Emails the receipt of a paid session to the customer through the gateway, with the copy to
        /// ccEmail when one is given.
        /// </summary>
        private void SendReceipt(string sessionId, string email, string ccEmail, string refNumber, decimal amount)
        {
            // Sent as email only, never SMS, and the message is built from the reference and
            // amount, such as "Receipt: Invoice 1042, $250.00 paid by card on file.".
            TaldeTo.Sessions.SendSessionReply reply = new TaldeTo.Sessions(TaldeTo_Trans_URL, TaldeTo_Stats_URL).SendSession(new TaldeTo.Sessions.SendSessionRequest()
            {
                username = cSharedConfiguration.TaldeTo_Username, password = cSharedConfiguration.TaldeTo_Password, sessionid = sessionId, email = email,
                email_from = ccEmail, send_html = cSharedConfiguration.TaldeTo_UseHTMLEmail ? "yes" : "no", send_email = "yes", send_sms = "no",
                message = "Receipt: Invoice " + refNumber + ", " + amount.ToString("C") + " paid by card on file."
            });
            // The send result is only logged.
            Add2Log(enumLogLevel.DEBUG, "SendReceipt(" + sessionId + ", " + email + ") : " + reply.response + " " + reply.description);
        }

        /// <summary>
        /// Quotes the site's surcharge and convenience fee (unless noCarryCost), charges the pay
        /// source, posts an approved charge to QuickBooks (to invoiceTxnId, or the customer) and marks
        /// the record paid by pay source. A declined charge cancels the session; a charge QuickBooks
        /// did not record is not a success.
        /// </summary>
        private UsePaySourceResults ChargePaySource(DocumentType docType, string documentId, string invoiceTxnId, cQBCustomer customer, CustomerPaySourceData paySource,
            string sessionId, string refNumber, decimal amount, bool noCarryCost, bool autoApply, List<LinkedDocument> links, bool interactive, cQBSalesReceipt receipt = null)
        {
            // Status stays empty until a step fails, and every later check treats empty as no
            // problem yet.
            UsePaySourceResults results = new UsePaySourceResults();
            // A missing pay source, or a gate id of 0 or less, stops the call before any quote or
            // charge.
            if (paySource == null || paySource.Gateid <= 0)
            {
                results.Status = "No PaySource Exist";
                return results;
            }
            PayByPaysource pbps = new PayByPaysource() { TransURL = TaldeTo_Trans_URL, StatsURL = TaldeTo_Stats_URL, QBServicesURL = TaldeTo_QBServices_URL };
            cSimplifiedCustomer payer = customer.ToSimplifiedCustomer();
            decimal surcharge = 0m, fee = 0m;
            // The surcharge is quoted only when the site has surcharging active and the caller did
            // not waive carry costs, and the quote depends on the payer's state, country and the
            // amount.
            if (!noCarryCost && Current_Site.surcharge_active)
            {
                SlimCD.Transact.GetSurchargeReply reply = pbps.GetPaySourceSurcharge(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                    Current_Site.clientid, Current_Site.siteid, paySource, payer.State, payer.Country, amount);
                // A null reply or any response other than SUCCESS sets surcharge_error and stops
                // the charge, and the service's description is appended when there is one.
                results.surcharge_error = reply == null || reply.response.ToUpper() != "SUCCESS";
                if (results.surcharge_error) results.Status = "The surcharge could not be found. " + reply?.description;
                else surcharge = (decimal)SlimCD.Utility.safe_str_to_double(reply.surcharge, 0, 2);
            }
            // The convenience fee is not quoted once the surcharge step has failed.
            if (!noCarryCost && Current_Site.conveniencefee_enabled && results.Status == "")
            {
                SlimCD.Transact.GetConvenienceFeeReply reply = pbps.GetPaySourceConvenienceFee(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                    Current_Site.clientid, Current_Site.siteid, paySource, "SALE", amount);
                results.conveniencefee_error = reply == null || reply.response.ToUpper() != "SUCCESS";
                if (results.conveniencefee_error) results.Status = "The convenience fee could not be found. " + reply?.description;
                else fee = (decimal)SlimCD.Utility.safe_str_to_double(reply.conveniencefee, 0, 2);
            }
            // Only an interactive call with a non-zero surcharge or fee asks; a surcharge of 3.00
            // and no fee on 100.00 gives "A surcharge of $3.00 will be added to $100.00.
            // Continue?", and when both are present they are joined with " and a ".
            if (results.Status == "" && interactive && surcharge + fee > 0 && !FlatDialog.Confirmation("A " + (surcharge > 0 ? "surcharge of " + surcharge.ToString("C") : "")
                + (surcharge > 0 && fee > 0 ? " and a " : "") + (fee > 0 ? Current_Site.conveniencefee_receiptlabel + " " + fee.ToString("C") : "") + " will be added to "
                + amount.ToString("C") + ". Continue?", "Confirm Payment"))
            {
                // Declining flags whichever charges were non-zero and sets Status to Cancelled,
                // which ends the call below without an error box.
                results.surcharge_error = surcharge > 0;
                results.conveniencefee_error = fee > 0;
                results.Status = "Cancelled";
            }
            // Any non-empty Status here means no charge was made, and the error box appears only
            // for interactive quote failures.
            if (results.Status != "")
            {
                if (interactive && (results.surcharge_error || results.conveniencefee_error) && results.Status != "Cancelled") FlatDialog.MessageBoxShow(results.Status, "Error");
                return results;
            }

            // The base amount, surcharge and fee go to the gateway as separate values, and the
            // user name is sent only when settings are loaded.
            SlimCD.Transact.ProcessTransactionReply charge = pbps.PayByPaySource(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Current_Site.clientid, Current_Site.siteid, Current_Site.priceid, "QBD", QBCompany.TaldeToGuid, refNumber, amount, surcharge, fee, payer,
                "TaldeToForQuickBooks", Assembly.GetExecutingAssembly().GetName().Version.ToString(), paySource, UserSettings == null ? "" : UserSettings.username);
            Add2Log(enumLogLevel.DEBUG, "PayByPaySource(" + documentId + ", " + amount.ToString("0.00") + ") : " + charge.response + " " + charge.approved + " " + charge.description);
            // The codes Y and B, in any case, count as approved, and every other code is a
            // decline.
            if (charge.approved.ToUpper() != "Y" && charge.approved.ToUpper() != "B")
            {
                // A decline reports the gateway's description, or "Declined" when none is given,
                // and the session is cancelled at the gateway and on the record.
                results.Status = string.IsNullOrEmpty(charge.description) ? "Declined" : charge.description;
                CancelSession(QBCompany.TaldeToGuid, sessionId);
                return results;
            }
            results.Status = "Approved";
            // Falls back to the pay source's Type when the gateway gives no card name; this name
            // decides the QuickBooks payment method.
            string cardName = string.IsNullOrEmpty(charge.cardname) ? paySource.Type : charge.cardname;

            // A sales receipt gets its payment method set instead of a ReceivePayment; otherwise
            // AddPayment posts only the base amount, without surcharge or fee, with the gate id as
            // reference.
            QBObjectResults posted = receipt != null ? PostSalesReceiptPayment(receipt, cardName, "TaldeTo GateId " + charge.gateid)
                : AddPayment(invoiceTxnId, customer.ListID, charge.gateid, (double)amount, PaymentMethodId(cardName), "TaldeTo GateId " + charge.gateid, autoApply, links);
            // success means recorded in QuickBooks, so an approved charge that fails to post keeps
            // success false and says so in Status.
            results.success = posted.success;
            if (!posted.success) results.Status = "Approved, GateId " + charge.gateid + ", but not recorded in QuickBooks: " + posted.GetMessage();
            // The record is marked paid by pay source even when posting failed; the QuickBooks
            // payment id and the receipt TxnID are filled in only on success, and Customer is the
            // target when there is neither an invoice nor a receipt.
            UpdateDocumentRecordReply marked = DocumentService().MarkDocumentRecordAsPaidByPaySource(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                "QBD", QBCompany.TaldeToGuid, docType, documentId, sessionId, posted.success ? posted.GenericObject as string : "", "",
                invoiceTxnId == "" && receipt == null ? PaymentAppliedTo.Customer : PaymentAppliedTo.Document, cardName, charge.approved, amount.ToString("0.00"),
                surcharge.ToString("0.00"), fee.ToString("0.00"), charge.gateid, receipt == null || !posted.success ? "" : receipt.TxnID, (double)amount);
            // A failed record update is added to Status, which then no longer equals Approved.
            if (marked.response.ToUpper() != "SUCCESS") results.Status += " The payment record was not updated: " + marked.description;
            // Interactive callers see a box for any outcome other than plain Approved, titled by
            // whether QuickBooks recorded the payment.
            if (interactive && results.Status != "Approved") FlatDialog.MessageBoxShow(results.Status, results.success ? "Payment Approved" : "Error Recording Payment");
            return results;
        }

        /// <summary>
        /// Accept Payment for a sales receipt: the hosted page in frmProcessingMonitor; a paid session
        /// gives the receipt its payment method in QuickBooks and marks the record paid with the
        /// sales receipt. True when the payment completed.
        /// </summary>
        public bool MakeSalesReceiptPayment(Form owner, cQBSalesReceipt receipt, cQBCustomer customer)
        {
            // The session uses no stored pay source: gate id 0 and a blank expiry.
            GetSessionIdResult session = GetSalesReceiptSessionId(SalesReceiptSessionForm(), receipt, customer, 0, "", "");
            if (!session.success)
            {
                FlatDialog.MessageBoxShow(session.errorMsg, "Error");
                return false;
            }
            // Same hand-off as in the customer payment path: the shared fields are set just before
            // the monitor opens.
            LastGateID = "";
            LastSessionID = session.sessionid;
            LastEmailAddress = customer.Email;
            DialogResult dres = new frmProcessingMonitor(this, receipt.TxnID, TaldeTo_Stats_URL + "/soft/showsession.asp?sessionid=" + session.sessionid
                + "&__slimcd_merchantfacing=1&__browsercontrol=1", DocumentType.SalesReceipt).ShowDialog(owner);

            // Read again after the dialog, since the hosted page's outcome is known only through
            // the record.
            DocumentRecord doc = Get_TaldeTo_DocumentRecord(QBCompany.TaldeToGuid, receipt.TxnID, DocumentType.SalesReceipt);
            DocumentSession docsession = Get_TaldeTo_DocumentSession(doc);
            if (docsession == null || docsession.sessionIdStatus != SessionIdStatus.Paid) return false;
            // The memo names the session so the QuickBooks entry can be matched to it.
            QBObjectResults posted = PostSalesReceiptPayment(receipt, docsession.CardName, "TaldeTo Session " + docsession.SessionId);
            // The record is marked only after QuickBooks accepted the payment method, with
            // amountpaid as the amount when it is positive and the session amount otherwise.
            UpdateDocumentRecordReply marked = posted.success ? DocumentService().MarkDocumentRecordAsPaid(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                "QBD", QBCompany.TaldeToGuid, DocumentType.SalesReceipt, receipt.TxnID, docsession.SessionId, "", "", PaymentAppliedTo.Document, receipt.TxnID,
                docsession.amountpaid > 0 ? docsession.amountpaid : docsession.amount) : null;
            // marked is null only when posting failed, so the else branch can safely read it.
            if (!posted.success) FlatDialog.MessageBoxShow(posted.GetMessage(), "Error Recording Payment");
            else if (marked.response.ToUpper() != "SUCCESS") FlatDialog.MessageBoxShow("The payment was recorded in QuickBooks, but its record was not updated: " + marked.description, "Error");
            string ret_msg;
            if (dres == DialogResult.Yes && !PrintAReceipt(docsession, doc, customer, "", docsession.SessionId, out ret_msg))
                FlatDialog.Announcement(ret_msg, "");
            // Returns true once the session is paid, whether or not posting or marking succeeded;
            // those failures were shown above.
            return true;
        }

        /// <summary>
        /// Use PaySource for a sales receipt: charges the stored pay source the receipt's total.
        /// </summary>
        public UsePaySourceResults MakeSalesReceiptPaymentByPaySource(cQBSalesReceipt receipt, cQBCustomer customer, CustomerPaySourceData paySource)
        {
            // No session is opened without a usable pay source.
            if (paySource == null || paySource.Gateid <= 0) return new UsePaySourceResults() { Status = "No PaySource Exist" };
            GetSessionIdResult session = GetSalesReceiptSessionId(SalesReceiptSessionForm(), receipt, customer, paySource.Gateid, paySource.Expmonth, paySource.Expyear);
            if (!session.success) return new UsePaySourceResults() { Status = session.errorMsg };
            // Passing the receipt switches ChargePaySource to sales receipt posting; carry costs
            // are quoted, and the call is interactive.
            return ChargePaySource(DocumentType.SalesReceipt, receipt.TxnID, "", customer, paySource, session.sessionid, receipt.RefNumber, (decimal)receipt.TotalAmount,
                false, false, null, true, receipt);
        }

        /// <summary>
        /// Sites of business types "0" and "1" take the plain session form, others the VPOS one.
        /// </summary>
        private string SalesReceiptSessionForm()
        {
            // The business type is compared as text, so any value other than "0" or "1", including
            // empty, gets the VPOS form.
            return Current_Site.businesstype == "0" || Current_Site.businesstype == "1" ? "TaldeTo_QuickBooks" : "TaldeTo_QuickBooks_VPOS";
        }

        /// <summary>
        /// Gives the sales receipt (as QuickBooks has it now) the payment method of the card brand.
        /// </summary>
        private QBObjectResults PostSalesReceiptPayment(cQBSalesReceipt receipt, string cardName, string memo)
        {
            // Reloaded because QuickBooks rejects a modify whose EditSequence is out of date, and
            // the caller's copy may be older.
            QBObjectResults read = QBCompany.Load_SalesReceipt_List(receipt.TxnID);
            List<cQBSalesReceipt> current = read.GenericObject as List<cQBSalesReceipt>;
            if (!read.success) return read;
            // A successful read that returns no receipt becomes an error naming the reference
            // number.
            if (current == null || current.Count == 0) return new QBObjectResults() { errorMsg = "Sales receipt " + receipt.RefNumber + " was not found in QuickBooks." };
            // An empty payment method id is passed on when the card brand is not mapped or not
            // accepted.
            return QBCompany.Apply_A_Payment_To_A_SalesReceipt(receipt.TxnID, current[0].EditSequence, PaymentMethodId(cardName), memo);
        }

        /// <summary>
        /// Records an invoice's paid session in QuickBooks: applied to the invoice, or as a credit on
        /// the customer when applyToCustomer is set, or when the invoice has nothing left to pay and
        /// canApplyToCustomer allows it.
        /// </summary>
        public CallResults AddPaymentToQuickBooks(cQBInvoice invoice, DocumentRecord doc, DocumentSession session, bool canApplyToCustomer, bool applyToCustomer)
        {
            // The balance is checked on a fresh copy when QuickBooks returns one, and on the
            // caller's copy otherwise.
            cQBInvoice current = QBCompany.Load_An_Invoice(invoice.TxnID) ?? invoice;
            // When nothing is left to pay and going to the customer is not allowed, nothing is
            // posted.
            if (!applyToCustomer && current.BalanceRemaining <= 0 && !canApplyToCustomer)
                return new CallResults() { errorMsg = "Invoice " + current.RefNumber + " has no balance remaining." };
            // An invoice with a balance of 0 and canApplyToCustomer set is posted as a customer
            // credit rather than an overpayment of the invoice.
            bool toCustomer = applyToCustomer || current.BalanceRemaining <= 0;
            // Auto-apply is always off here, so the payment goes only where chosen.
            return PostSessionPayment(toCustomer ? "" : current.TxnID, current.CustomerId, doc, session, false, null, toCustomer ? PaymentAppliedTo.Customer : PaymentAppliedTo.Document);
        }

        /// <summary>
        /// Records a paid session in QuickBooks as an unapplied payment (a credit) on the customer.
        /// </summary>
        public CallResults AddPaymentToQuickBooksByCustomerId(string customerId, DocumentRecord doc, DocumentSession session, bool applyToCustomer)
        {
            // The flag is inverted into auto-apply: applyToCustomer true leaves the payment
            // unapplied on the customer, and false passes auto-apply on.
            return PostSessionPayment("", customerId, doc, session, !applyToCustomer, null, PaymentAppliedTo.Customer);
        }

        /// <summary>
        /// Adds the ReceivePayment of a paid session (its card brand mapped to the QuickBooks payment
        /// method, its gate id as reference) and marks the document record paid with it.
        /// </summary>
        private CallResults PostSessionPayment(string invoiceTxnId, string customerId, DocumentRecord doc, DocumentSession session, bool autoApply,
            List<LinkedDocument> links, PaymentAppliedTo appliedTo)
        {
            CallResults results = new CallResults();
            // The guards run in order: a missing record or session, then an unpaid session, then a
            // session that already has a QuickBooks payment id, which keeps one session from being
            // posted twice.
            if (doc == null || session == null) results.errorMsg = "Cannot locate Document Record";
            else if (session.sessionIdStatus != SessionIdStatus.Paid) results.errorMsg = "The session has not been paid.";
            else if (!string.IsNullOrEmpty(session.QBPaymentId)) results.errorMsg = "The payment is already recorded in QuickBooks.";
            if (results.errorMsg != "") return results;

            // The amount is amountpaid when it is positive and the session amount otherwise; the
            // gate id is the reference number, and AmountProvided is passed through.
            QBObjectResults posted = AddPayment(invoiceTxnId, customerId, session.gateid.ToString(), session.amountpaid > 0 ? session.amountpaid : session.amount,
                PaymentMethodId(session.CardName), "TaldeTo Session " + session.SessionId, autoApply, links, session.AmountProvided);
            // A QuickBooks failure returns before the record is touched, so the record stays
            // unpaid.
            if (!posted.success)
            {
                results.errorMsg = posted.GetMessage();
                return results;
            }
            // The TxnID returned by QuickBooks is saved with the record under this session.
            UpdateDocumentRecordReply reply = DocumentService().MarkDocumentRecordAsPaid(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                "QBD", QBCompany.TaldeToGuid, doc.documentType, doc.QBDocumentId, session.SessionId, posted.GenericObject as string, "", appliedTo);
            // success needs both steps, so a posted payment whose record update failed still
            // returns false with that message.
            results.success = reply.response.ToUpper() == "SUCCESS";
            if (!results.success) results.errorMsg = "The payment was added to QuickBooks, but its record was not updated: " + reply.description;
            return results;
        }

        /// <summary>
        /// Adds the ReceivePayment of a charge. QuickBooks applies a payment only to the invoices of
        /// its own customer or job, so when linked invoices belong to jobs, each customer or job gets
        /// a payment of its own for what is applied to its invoices (in the order given), and the
        /// customer's keeps the rest. The result holds the first TxnID, or the first error.
        /// </summary>
        private QBObjectResults AddPayment(string invoiceTxnId, string customerId, string refNumber, double amount, string methodId, string memo, bool autoApply,
            List<LinkedDocument> links, bool amountProvided = false)
        {
            // parts pairs the owner of each invoice (a customer or job ListID) with the amount
            // actually applied to that invoice.
            List<Tuple<string, LinkedDocument>> parts = new List<Tuple<string, LinkedDocument>>();
            double left = amount;
            // A null links list is handled as an empty one.
            foreach (LinkedDocument link in links ?? new List<LinkedDocument>())
            {
                cQBInvoice invoice = QBCompany.Load_An_Invoice(link.QBDocumentId);
                // Each invoice takes the least of what is left, its link amount and its current
                // balance, rounded to cents; a missing invoice, or one with nothing to apply, is
                // skipped.
                double pay = invoice == null ? 0 : Math.Round(Math.Min(left, Math.Min(link.amount, invoice.BalanceRemaining)), 2);
                if (pay <= 0) continue;
                left -= pay;
                // The new link carries the capped amount, not the one requested.
                parts.Add(Tuple.Create(invoice.CustomerId, new LinkedDocument() { documentType = DocumentType.Invoice, QBDocumentId = link.QBDocumentId, amount = pay }));
            }
            // A single payment is made when no part belongs to another payer (also when parts is
            // empty), or when the caller gave the amounts and turned auto-apply off; the original
            // links and full amount are then sent unchanged.
            if (amountProvided && !autoApply || parts.All(p => p.Item1 == customerId))
                return QBCompany.Apply_A_Payment_To_An_Invoice(invoiceTxnId, customerId, DateTime.Today, refNumber, amount, methodId, memo, autoApply, links, amountProvided);
            // For 100 paid: invoice A of the customer (link 60, balance 50) takes 50, job invoice
            // B (link 40, balance 40) takes 40, and 10 is left, so the customer's payment is 50 +
            // 10 = 60 and the job's is 40.
            Dictionary<string, List<LinkedDocument>> payers = parts.GroupBy(p => p.Item1).ToDictionary(g => g.Key, g => g.Select(p => p.Item2).ToList());
            // When no linked invoice belongs to the customer, a payment of its own is added for a
            // remainder of at least one cent; a smaller remainder is dropped.
            if (!payers.ContainsKey(customerId) && left >= 0.01) payers[customerId] = new List<LinkedDocument>();
            QBObjectResults first = null;
            foreach (KeyValuePair<string, List<LinkedDocument>> payer in payers)
            {
                // Split payments pass no invoice TxnID, and only the customer's own payment adds
                // the remainder.
                QBObjectResults posted = QBCompany.Apply_A_Payment_To_An_Invoice("", payer.Key, DateTime.Today, refNumber, payer.Value.Sum(l => l.amount)
                    + (payer.Key == customerId ? left : 0), methodId, memo, autoApply, payer.Value, amountProvided);
                // A failure returns at once, and payments already posted for earlier payers stay
                // in QuickBooks.
                if (!posted.success) return posted;
                // Only the first success is kept, so the TxnID passed on belongs to the first
                // payment.
                first = first ?? posted;
            }
            return first;
        }

        private static List<LinkedDocument> LinkedInvoices(List<InvoicePayable> invoices)
        {
            // Null in gives null out, and each invoice's Balance becomes the amount to apply.
            return invoices?.Select(i => new LinkedDocument() { documentType = DocumentType.Invoice, QBDocumentId = i.documentId, amount = i.Balance }).ToList();
        }

        /// <summary>
        /// The QuickBooks payment method mapped to the card brand (frmPmtMap), or none.
        /// </summary>
        private string PaymentMethodId(string cardName)
        {
            // Only the four brand codes are mapped; any other brand, or a brand the settings do
            // not accept, gives an empty id.
            switch (new Document().GetCardType(cardName))
            {
                case "V": return cSharedConfiguration.AcceptVisa ? cSharedConfiguration.VisaListId : "";
                case "M": return cSharedConfiguration.AcceptMasterCard ? cSharedConfiguration.MasterCardListId : "";
                case "A": return cSharedConfiguration.AcceptAmex ? cSharedConfiguration.AmexListId : "";
                case "D": return cSharedConfiguration.AcceptDiscover ? cSharedConfiguration.DiscoverListId : "";
            }
            return "";
        }
        #endregion

        #region Receipts and dialogs
        /// <summary>
        /// Prints the receipt of a paid session as the ReceiptType setting asks (by session id or by
        /// ticket number) on the receipt printer, or the default one. Without a printer the receipt
        /// is saved to a file beside the log, and false tells where.
        /// </summary>
        public bool PrintAReceipt(DocumentSession docsession, DocumentRecord doc, cQBCustomer customer, string email, string sessionId, out string ret_msg)
        {
            ret_msg = "";
            // A ReceiptType of None returns false with a message, which callers show from ret_msg.
            if (cSharedConfiguration.ReceiptType == cSharedConfiguration.ReceiptType_None)
            {
                ret_msg = "Receipts are turned off (Receipt Type: None).";
                return false;
            }
            if (doc == null || docsession == null || docsession.sessionIdStatus != SessionIdStatus.Paid)
            {
                ret_msg = "There is no paid session for a receipt.";
                return false;
            }
            // An empty sessionId falls back to the session's own id, used in the printed line, the
            // document name and the file name.
            if (string.IsNullOrEmpty(sessionId)) sessionId = docsession.SessionId;
            // The total adds surcharge and fee to the amount paid, so 100 + 3 + 2 prints Total:
            // $105.00.
            double total = docsession.amountpaid + docsession.surcharge + docsession.conveniencefee;
            // The lines are built once for both the printer and the fallback file, and ticket mode
            // prints the gate id in place of the session id.
            List<string> lines = new List<string>() { Current_Site.dba, Current_Site.address, Current_Site.city + " " + Current_Site.state + " " + Current_Site.zip,
                Current_Site.phone, "", DateTime.Now.ToString("g"), "", "Customer: " + (customer == null ? doc.QBCustomerName : customer.FullName),
                (doc.documentType == DocumentType.Invoice ? "Invoice #: " : "Reference: ") + doc.QBInvoiceNumber,
                cSharedConfiguration.ReceiptType == cSharedConfiguration.ReceiptType_TicketNumber ? "Ticket #: " + docsession.gateid : "Session: " + sessionId,
                "Paid By: " + docsession.CardName, "Amount: " + docsession.amountpaid.ToString("C") };
            // Surcharge and fee lines appear only when they are positive.
            if (docsession.surcharge > 0) lines.Add("Surcharge: " + docsession.surcharge.ToString("C"));
            if (docsession.conveniencefee > 0) lines.Add(Current_Site.conveniencefee_receiptlabel + " " + docsession.conveniencefee.ToString("C"));
            lines.AddRange(new[] { "Total: " + total.ToString("C"), "", "APPROVED" });

            try
            {
                string printer = null;
                // Picks the first installed printer, then replaces it with one named exactly as
                // ReceiptPrinter_Type if that printer is installed.
                foreach (string name in PrinterSettings.InstalledPrinters)
                    if (printer == null || name == cSharedConfiguration.ReceiptPrinter_Type) printer = name;
                if (printer != null)
                {
                    PrintDocument pd = new PrintDocument() { DocumentName = "Receipt " + sessionId };
                    pd.PrinterSettings.PrinterName = printer;
                    Font font = new Font(cSharedConfiguration.ReceiptPrinter_Font, cSharedConfiguration.ReceiptPrinter_FontSize);
                    // The whole receipt is drawn as one string at the top-left margin of a single
                    // page.
                    pd.PrintPage += (s, e) => e.Graphics.DrawString(string.Join("\r\n", lines), font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
                    pd.Print();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A printing error is logged and falls through to the file, the same as having no
                // printer.
                Add2Log(enumLogLevel.ERROR, "PrintAReceipt : " + ex.Message);
            }
            // The file is written to the log file's folder, named after the session id, and an
            // existing file of that name is overwritten.
            string file = Path.Combine(Path.GetDirectoryName(LogFilename()), "Receipt_" + sessionId + ".txt");
            File.WriteAllLines(file, lines);
            ret_msg = "No printer is available. The receipt was saved to " + file;
            return false;
        }

        public void ShowDocumentSiteIdError(DocumentRecord doc)
        {
            cSiteExt site;
            // Sites are keyed by the site id as text, and an unknown site only leaves out the
            // name.
            Sites.TryGetValue(doc.siteid.ToString(), out site);
            FlatDialog.MessageBoxShow("This document is assigned to site " + doc.siteid + (site == null ? "" : " (" + site.sitename + ")") + ".\r\n" +
                "The current site is " + Current_Site.siteid + " (" + Current_Site.sitename + ").\r\n\r\n" +
                "Either select the correct site OR cancel the old \"Session\" and try again.", "Different Site");
        }

        public ShowSendSessionFormResult ShowSendSessionForm(string customerName, double amount, string email, string ccEmail, string phone, bool useHtmlEmail,
            bool useClientEmail, string smsMessage, string emailMessage, bool Is_Payment, bool AutoApply, bool AmtEditing, bool AutoPaySource)
        {
            // The result is read after the modal dialog closes and before the using block disposes
            // of the form.
            using (frmSendSession frm = new frmSendSession(customerName, amount, email, ccEmail, phone, useHtmlEmail, useClientEmail, smsMessage, emailMessage))
            {
                frm.ShowDialog();
                return frm.Result;
            }
        }

        /// <summary>
        /// Reads the invoice and its record again and shows them in the invoice list's row.
        /// </summary>
        public void LoadAndUpdateQBInvoiceListItem(string txnId)
        {
            cQBInvoice invoice = QBCompany.Load_An_Invoice(txnId, true);
            // A failed reload leaves the cached invoice and the list row as they were.
            if (invoice != null) QBCompany.Invoices[txnId] = invoice;
            DocumentRecord doc = Get_TaldeTo_DocumentRecord(QBCompany.TaldeToGuid, txnId, DocumentType.Invoice);
            // The record cache is updated either way, and is set to null when the lookup fails.
            DocumentDictionary[txnId] = doc;
            frmEmbeddableForm list;
            // The row is refreshed only when the invoice list is among the embedded forms.
            if (invoice != null && Embedded_Forms.TryGetValue("frmInvoiceList", out list)) ((frmInvoiceList)list).UpdateRow(invoice, doc);
        }
        #endregion
    }
}
