/*
 * Hosts the command buttons for one payment document. It keeps a customer, an optional invoice, a
 * document record and its session, and each button starts, sends, copies, cancels or records a
 * payment session through Global and the session service classes. The constructor stores this
 * state and derives DocId. Load works out a paid flag and a balance, then calls
 * SetFormLabelsAndButtons, which asks ButtonControl which buttons apply and fills the card-on-file
 * panel. Most handlers re-read the record and session by DocId, write the fresh record into
 * Global.DocumentDictionary when that key is already present, and on success close the host form
 * two levels up (Parent.Parent) with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelviRia;
using SlimCD;
using DocumentSessionsLibrary;
using VeldeDex;
using PelveTor;
using RalriRex;

namespace FendaNex
{
    public partial class frmCommandButtons : frmEmbeddableForm
    {
        /// <summary>
        /// Customer is read without a null check in Load (Customer.ListID) and in several handlers,
        /// so callers must supply it. Invoice may be null; DocId then comes from the document
        /// record instead.
        /// </summary>
        private cQBCustomer Customer = null;
        private cQBInvoice Invoice = null;

        /// <summary>
        /// Chooses between the invoice session calls (CallGetDocumentSessionId) and the
        /// receive-payment calls (GetReceivePaymentSessionId, MakeReceivePaymentByPayPaySource) in
        /// the handlers.
        /// </summary>
        private DocumentType documentType = DocumentType.Invoice;
        /// <summary>
        /// Key used both for Get_SlimCD_DocumentRecord lookups and for Global.DocumentDictionary
        /// entries. It is set once in the constructor and never changed afterwards.
        /// </summary>
        private string DocId = "";
        /// <summary>
        /// Selects the captions and which branch each handler takes: InvoiceList, MultiInvoice or
        /// ActivityList.
        /// </summary>
        private ButtonUsageMode buttonUsageMode = ButtonUsageMode.InvoiceList;
        /// <summary>
        /// Cached record and session. Most handlers replace them with fresh reads. btnReceipt_Click
        /// uses whatever values they hold at that moment.
        /// </summary>
        private DocumentRecord doc = null;
        private DocumentSession docsession = null;

        /// <summary>
        /// The host supplies the record and the session, and either may be null. Nothing is fetched
        /// here; the first remote calls happen in Load.
        /// </summary>
        public frmCommandButtons(cGlobal global, cQBCustomer customer, cQBInvoice invoice, DocumentType docType, ButtonUsageMode UsageMode, DocumentRecord documentRecord, DocumentSession documentSession)
        {
            InitializeComponent();
            Global = global;

            Customer = customer;
            Invoice = invoice;
            doc = documentRecord;
            docsession = documentSession;
            documentType = docType;
            buttonUsageMode = UsageMode;

            // DocId takes the invoice TxnID first, then the record's QBDocumentId, and falls back
            // to "0" when both are null.
            if (Invoice != null)
                DocId = Invoice.TxnID;
            else
                DocId = doc != null ? doc.QBDocumentId : "0";

            non_resizing_controls.Add("pnlCommandButtons".ToUpper());

            // In InvoiceList mode the two main buttons read as invoice actions. In every other
            // mode they read as payment actions.
            if (buttonUsageMode == ButtonUsageMode.InvoiceList)
            {
                btnPay.Text = "Pay Invoice";
                btnSend.Text = "Send Invoice";
            }
            else
            {
                btnPay.Text = "Accept Payment";
                btnSend.Text = "Send Payment";
            }

            // Clears the designer's "..." placeholders so that the labels stay empty until Load
            // fills them from the session.
            txtSessionId.Text = "";
            lblSessionForm.Text = "";
            lblSessionStatus.Text = "";

            // Turns the form into a child control that can be placed inside a container. That
            // nesting is why the handlers reach the real dialog through Parent.Parent.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Text = "";
            ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = false;

            Dock = DockStyle.Fill;

            Visible = true;
        }

        /// <summary>
        /// Runs once, when the embedded form loads. It decides the paid state and the balance, and
        /// then sets every button and label in a single call.
        /// </summary>
        private void frmCommandButtons_Load(object sender, EventArgs e)
        {
            bool PaidInQuickBooks = false;
            // With an invoice, IsPaid decides the paid state. Without one, the session's
            // QBPaymentId is checked against the company file. A found payment counts as paid. A
            // connection error is shown to the user and may set ChangeCompanyRequired, and the
            // paid flag stays false in that case.
            if (Invoice != null)
                PaidInQuickBooks = Invoice.IsPaid;
            else if (docsession != null && !string.IsNullOrEmpty(docsession.QBPaymentId))
            {
                //check if the payment in quickbooks exists and if it is, set it as paid
                QBObjectResults Payment = Global.QBCompany.VerifyPmtTxnExistsInQuickBooks(docsession.QBPaymentId);
                if (Payment.success && Payment.GenericObject != null)
                {
                    PaidInQuickBooks = true;
                }
                else if (Payment.IsConnectionError)
                {
                    string errormsg = Payment.GetMessage();
                    FlatDialog.MessageBoxShow(errormsg, "Error");
                    if (Global.RespondToErrorMessage(errormsg) == cGlobal.ErrorMessageResponse.closeCompany)
                    {
                        Global.ChangeCompanyRequired = true;
                    }
                }
            }
            // The balance is zero once the record is applied or detached, because nothing is left
            // to collect. Otherwise it is the session amount, or zero when there is no session.
            // Example: an Active record whose session amount is 125.50 gives a Balance of 125.50.
            double Balance = 0.00;
            if (doc != null)
            {
                if (doc.documentRecordStatus == DocumentRecordStatus.PaymentSuccessfulAndAppliedinQuickBooks ||
                    doc.documentRecordStatus == DocumentRecordStatus.Detached)
                    Balance = 0.00;
                else
                    Balance = docsession == null ? 0.00 : docsession.amount;
            }

            else Balance = docsession == null ? 0.00 : docsession.amount;


            // The three session labels are filled the same way in several handlers: empty strings
            // when there is no session.
            txtSessionId.Text = docsession == null ? "" : docsession.SessionId;
            lblSessionForm.Text = docsession == null ? "" : docsession.SessionFormName;
            lblSessionStatus.Text = docsession == null ? "" : docsession.sessionIdStatus.ToString();

            // Passes the paid flag and balance computed above, along with the field record and
            // session. ButtonControl then decides every button state from these values.
            SetFormLabelsAndButtons(PaidInQuickBooks, Customer.ListID, doc, docsession, Balance);
        }

        /// <summary>
        /// Creates a session and sends its link by email or SMS through the send dialog, then
        /// closes the host on a successful send.
        /// </summary>
        private void btnSendPayment_Click(object sender, EventArgs e)
        {
            // The auto-pay-source default comes from shared configuration. It is not taken from
            // the session here.
            bool autopaysource = cSharedConfiguration.SlimCD_AutoPaySource;
            // For invoice lists the record and session are re-read so that the send reflects the
            // current server state. MultiInvoice mode keeps what the constructor received.
            // ActivityList mode needs a record and takes its active session.
            if (documentType == DocumentType.Invoice && buttonUsageMode == ButtonUsageMode.InvoiceList)
            {
                doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                docsession = Global.Get_SlimCD_DocumentSession(doc);
                if (Global.DocumentDictionary.ContainsKey(DocId))
                    Global.DocumentDictionary[DocId] = doc;
            }
            else if (buttonUsageMode == ButtonUsageMode.MultiInvoice)
            {
            }
            else if (buttonUsageMode == ButtonUsageMode.ActivityList)
            {
                if (doc == null)
                {
                    FlatDialog.MessageBoxShow("This document cannot be sent!", "Error");
                    return;
                }
                docsession = doc.GetActiveDocumentSession();
            }

            #region Not From Site Id Error Routine

            // Blocks sending only when the record belongs to another site and its session is still
            // live. If that session is Cancelled or Expired, or there is no session at all, a new
            // one may be created from this site.
            if (doc != null && doc.siteid != Global.Current_Site.siteid &&
                (docsession != null && (docsession.sessionIdStatus != SessionIdStatus.Cancelled && docsession.sessionIdStatus != SessionIdStatus.Expired)))
            {
                Global.ShowDocumentSiteIdError(doc);
                return;
            }
            #endregion


            // Shows the session that is about to be replaced or reused before the send dialog
            // opens.
            txtSessionId.Text = docsession == null ? "" : docsession.SessionId;
            lblSessionForm.Text = docsession == null ? "" : docsession.SessionFormName;
            lblSessionStatus.Text = docsession == null ? "" : docsession.sessionIdStatus.ToString();

            // Defaults used when there is no session: the payment is auto-applied, the amount is
            // fixed, and carry cost is not waived.
            bool auto_apply = true;
            bool amt_editable = false;
            bool no_carry_cost = false;

            // Without a session, the balance comes from the invoice only in InvoiceList mode.
            // Otherwise it is 0.00, which is what the send dialog then shows.
            double Balance = 0.00;
            if (docsession == null)
            {
                if (buttonUsageMode == ButtonUsageMode.InvoiceList && Invoice != null)
                    Balance = Invoice.BalanceRemaining;
                else
                    Balance = 0.00;
            }
            else
            {
                Balance = docsession.amount;
                auto_apply = docsession.AutoApply;
                amt_editable = docsession.AmountEditable;
                // Carry cost is waived for receive-payment records, and for invoice sessions whose
                // payment is applied to the customer rather than to the invoice.
                no_carry_cost = doc.documentType == DocumentType.ReceivePayment ||
                    (doc.documentType == DocumentType.Invoice && docsession.paymentAppliedTo == PaymentAppliedTo.Customer);
            }


            // The invoice number of the record serves as the reference for a receive-payment
            // session. It is empty when there is no record.
            string Reference = doc == null ? "" : doc.QBInvoiceNumber;
            // The sender address is the user's cc_email, or the site's email when that is empty.
            string FromEmail = Global.UserSettings.cc_email;
            if (string.IsNullOrEmpty(FromEmail)) FromEmail = Global.Current_Site.email;
            string customername = "";

            // The name on the invoice wins in InvoiceList mode. Otherwise the customer's full name
            // is used, or an empty string when there is no customer.
            if (buttonUsageMode == ButtonUsageMode.InvoiceList && Invoice != null)
                customername = Invoice.CustomerName;
            else if (Customer != null)
                customername = Customer.FullName;

            // The dialog is seeded with the customer's contact details and the shared message
            // settings. Its result carries the choices the user confirmed.
            ShowSendSessionFormResult result = Global.ShowSendSessionForm(customername, Balance,
                                Customer == null ? "" : Customer.Email,
                                FromEmail,
                                Customer == null ? "" : Customer.Phone,
                                RalriRex.cSharedConfiguration.SlimCD_UseHTMLEmail,
                                RalriRex.cSharedConfiguration.SlimCD_UseClientEmail,
                                RalriRex.cSharedConfiguration.SlimCD_SMSMessage,
                                RalriRex.cSharedConfiguration.SlimCD_EmailMessage,
                                no_carry_cost, auto_apply, amt_editable, autopaysource);

            // Only a confirmed dialog continues. The email-client and HTML choices are saved
            // first, so they become the defaults for later sends.
            if (result.success)
            {
                cSharedConfiguration.SlimCD_UseClientEmail = result.UseLocalEmailClient;
                cSharedConfiguration.SlimCD_UseHTMLEmail = result.send_html;
                cSharedConfiguration.Save("", false);

                GetSessionIdResult session;
                // Invoice documents get a session from the invoice itself, with the phone number
                // and first email entered in the dialog. Other documents get a receive-payment
                // session for Balance under the "TaldeTo_QuickBooks_Payment" form name.
                if (documentType == DocumentType.Invoice)
                {
                    session =
                    Global.CallGetDocumentSessionId(Global.QBCompany.SlimCDGuid,
                                                    "TaldeTo_QuickBooks",
                                                    Invoice, Customer, result.phone, Global.GetFirstEmail(result.email), 0, "", "", true, autopaysource);
                }
                else
                {
                    session = Global.GetReceivePaymentSessionId(DocId, Balance, Customer.ToSimplifiedCustomer(), Reference, "",
                        auto_apply, amt_editable, autopaysource, null, null, "TaldeTo_QuickBooks_Payment");
                }
                if (session.success)
                {
                    string sessionid = session.sessionid;
                    // The record is re-read after the session is created, so the notification is
                    // built from a record that includes the new session.
                    doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                    cSendDocumentEmailSMS documentmessagenotification = new cSendDocumentEmailSMS(doc, sessionid, result.DeliveryMethod,
                        Global.GetFirstEmail(result.email),
                        Global.GetFirstEmail(result.cc_email),
                        result.phone,
                        result.send_html,
                        result.UseLocalEmailClient,
                        result.SMSMessage,
                        result.EmailMessage);

                    // Only a successful send refreshes the dictionary entry and closes the host
                    // with OK. A failed send leaves the form open.
                    if (documentmessagenotification.Send(Global, ParentForm, true).success)
                    {
                        if (buttonUsageMode == ButtonUsageMode.InvoiceList &&
                            Global.DocumentDictionary != null && documentType == DocumentType.Invoice)
                            if (Global.DocumentDictionary.ContainsKey(DocId))
                            {
                                doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                                docsession = Global.Get_SlimCD_DocumentSession(doc);
                                Global.DocumentDictionary[DocId] = doc;
                            }

                        ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                        ((Form)Parent.Parent).Close();
                    }
                }
                else
                    FlatDialog.MessageBoxShow(session.errorMsg, "Error");
            }
        }

        /// <summary>
        /// Cancels the record's current session, both with the session service and on the record,
        /// and then redraws the buttons.
        /// </summary>
        private void btnCancelSession_Click(object sender, EventArgs e)
        {
            if (doc == null)
            {
                FlatDialog.MessageBoxShow("This document cannot be cancelled!", "Error");
                return;
            }
            // Only Active or FailedValidation records have a session that can be cancelled. Every
            // other status stops here before the confirmation prompt.
            if (doc.documentRecordStatus != DocumentRecordStatus.Active &&
                doc.documentRecordStatus != DocumentRecordStatus.FailedValidation)
            {
                FlatDialog.MessageBoxShow("This document cannot be cancelled!", "Error");
                return;
            }
            if (FlatDialog.Confirmation("Do you want to cancel this session?", "Confirm Cancellation"))
            {
                // The session is re-read instead of using the cached field, so the cancel targets
                // the session the server holds now.
                DocumentSession session = Global.Get_SlimCD_DocumentSession(doc);
                if (doc != null && session != null)
                {
                    Sessions.CancelSessionRequest request = new Sessions.CancelSessionRequest();
                    request.username = cSharedConfiguration.SlimCD_Username;
                    request.password = cSharedConfiguration.SlimCD_Password;
                    request.sessionid = session.SessionId;
                    Sessions sessions = new Sessions(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL);
                    Sessions.CancelSessionReply reply = sessions.CancelSession(request, 60);
                    // Success is detected by the response text, compared after trimming and
                    // upper-casing. Any other response shows its description as the message and
                    // its response as the caption.
                    if (reply.response.Trim().ToUpper() == "SUCCESS")
                    {
                        // The record's session is marked too, so the next session is a new one.
                        new PelviRia.Document(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL, Global.SlimCD_QBServices_URL).MarkDocumentSessionAsCancelled(
                            cSharedConfiguration.SlimCD_Username, cSharedConfiguration.SlimCD_Password, "QBD", Global.QBCompany.SlimCDGuid, session.SessionId);
                        FlatDialog.MessageBoxShow("Session cancelled!", "Success");

                        // After a cancel in InvoiceList mode, the entry is refreshed only when it
                        // exists in the dictionary. In that case the button state uses the
                        // invoice's paid state and balance when the company's invoice cache has
                        // DocId, and the session amount otherwise. Without a dictionary entry, the
                        // buttons keep their current state.
                        if (buttonUsageMode == ButtonUsageMode.InvoiceList)
                        {
                            if (Global.DocumentDictionary != null && documentType == DocumentType.Invoice)
                                if (Global.DocumentDictionary.ContainsKey(DocId))
                                {
                                    doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                                    session = Global.Get_SlimCD_DocumentSession(doc);
                                    Global.DocumentDictionary[DocId] = doc;

                                    if (Global.QBCompany.Invoices.ContainsKey(DocId))
                                    {
                                        // This local Invoice hides the field of the same name. The
                                        // field is not updated by the cancel.
                                        cQBInvoice Invoice = Global.QBCompany.Invoices[DocId];
                                        SetFormLabelsAndButtons(Invoice.IsPaid, Invoice.CustomerId, doc, session, Invoice.BalanceRemaining);
                                    }
                                    else
                                        SetFormLabelsAndButtons(false, doc.QBCustomerId, doc, session, session.amount);
                                }
                        }
                        else
                            SetFormLabelsAndButtons(false, doc.QBCustomerId, doc, session, session.amount);
                    }
                    else
                        FlatDialog.MessageBoxShow(reply.description, reply.response);
                }
                else
                    FlatDialog.MessageBoxShow("Cannot retrieve sessionid for this invoice", "");
            }
        }

        /// <summary>
        /// Charges a stored pay source that the user picks from frmChoosePaySource. Only an OK
        /// result from that dialog proceeds.
        /// </summary>
        private void btnPayByPaySource_Click(object sender, EventArgs e)
        {
            frmChoosePaySource PaySource = new frmChoosePaySource(Global, Customer, true);
            if (PaySource.ShowDialog() == DialogResult.OK)
            {
                // Invoices pay their remaining balance directly against the invoice. Every other
                // document pays the session amount as a receive payment.
                if (buttonUsageMode == ButtonUsageMode.InvoiceList ||
                    documentType == DocumentType.Invoice)
                {
                    // Showing and refreshing the wait dialog and then pumping messages lets it
                    // paint before the blocking payment call starts.
                    frmPleaseWaitDialog PleaseWait = new frmPleaseWaitDialog(ParentForm, false);
                    PleaseWait.Show();
                    PleaseWait.Refresh();
                    Application.DoEvents();

                    // The comment carries a _VPOS suffix unless the site's businesstype is "0" or
                    // "1".
                    string Comment = "TaldeTo_QuickBooks_VPOS";
                    if (Global.Current_Site.businesstype == "0" || Global.Current_Site.businesstype == "1")
                        Comment = "TaldeTo_QuickBooks";

                    // The balance is formatted with two decimals. Example: a BalanceRemaining of
                    // 99.5 is sent as "99.50".
                    UsePaySourceResults results =
                        Global.MakePaymentByPayPaySource(Invoice.TxnID, Customer, Invoice.RefNumber,
                                Invoice.BalanceRemaining.ToString("0.00"), PaySource.cPanels.PaySourceResult, Comment, "", "", "", true);

                    // On success the invoice list row, the record, the session and the dictionary
                    // entry are refreshed before the receipt. The receipt is therefore printed
                    // from the session that was just paid.
                    if (results.success)
                    {
                        Global.LoadAndUpdateQBInvoiceListItem(Invoice.TxnID);
                        doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, Invoice.TxnID, DocumentType.Invoice);
                        docsession = Global.Get_SlimCD_DocumentSession(doc);
                        if (Global.DocumentDictionary != null && Global.DocumentDictionary.ContainsKey(Invoice.TxnID))
                            Global.DocumentDictionary[Invoice.TxnID] = doc;

                        PleaseWait.Close();

                        string ret_msg;
                        if (!Global.PrintAReceipt(docsession, doc, Customer, "", "", out ret_msg))
                            FlatDialog.Announcement(ret_msg, "");

                        ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                        ((Form)Parent.Parent).Close();
                        return;
                    }
                    else
                    {
                        PleaseWait.Close();
                        // The status text is shown only when the failure is not a surcharge or
                        // convenience-fee error.
                        if (!results.surcharge_error && !results.conveniencefee_error)
                            FlatDialog.MessageBoxShow(results.Status, "");

                        return;
                    }
                }
                else
                {
                    // The non-invoice path takes its amount and its settings from the session, so
                    // both the record and the session are required.
                    if (doc == null || docsession == null)
                    {
                        FlatDialog.MessageBoxShow("Missing payment information", "");
                        return;
                    }

                    double amount = docsession.amount;
                    string Reference = doc.QBInvoiceNumber;
                    bool autoapply = docsession.AutoApply;
                    bool autopaysource = docsession.AutoPaySource;
                    bool no_carry_cost = false;
                    string comment = "";
                    UsePaySourceResults results;

                    frmPleaseWaitDialog PleaseWait = new frmPleaseWaitDialog(ParentForm, false);
                    PleaseWait.Show();
                    PleaseWait.Refresh();
                    Application.DoEvents();

                    // Multi-invoice sessions first read their invoice list and flag from the
                    // session service. Both are then passed on to the payment call, so the charge
                    // covers those invoices.
                    if (docsession != null && docsession.SessionFormName == "TaldeTo_QuickBooks_MultiInvoice")
                    {
                        bool? multiInvoiceFlag = null;
                        List<InvoicePayable> invoices = null;
                        new GetDocumentSession(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL,
                            Global.SlimCD_QBServices_URL).GetSessionMultiInvoices(cSharedConfiguration.SlimCD_Username, cSharedConfiguration.SlimCD_Password,
                                                                docsession.SessionId, out multiInvoiceFlag, out invoices);

                        results = Global.MakeReceivePaymentByPayPaySource(Customer, PaySource.cPanels.PaySourceResult,
                            DocId, "TaldeTo_QuickBooks_MultiInvoice",
                            (decimal)amount, Reference, comment,
                            autoapply, no_carry_cost, autopaysource, multiInvoiceFlag, invoices, true);
                        PleaseWait.Close();
                    }
                    else
                    {
                        results = Global.MakeReceivePaymentByPayPaySource(Customer, PaySource.cPanels.PaySourceResult,
                            DocId, "TaldeTo_QuickBooks_Payment",
                            (decimal)amount, Reference, comment,
                            autoapply, no_carry_cost, autopaysource, null, null, true);
                        PleaseWait.Close();
                    }

                    // Only success closes the host. A failed payment leaves the form open, and no
                    // message is shown here.
                    if (results.success)
                    {
                        ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                        ((Form)Parent.Parent).Close();
                    }
                }
            }
        }

        /// <summary>
        /// Passed to MakeCustomerPayment as a callback. It re-reads the record and session by DocId
        /// and refreshes the session labels. DoEvents lets the labels repaint while the payment
        /// call is still running.
        /// </summary>
        public void UpdateLabelCallback()
        {
            doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
            docsession = Global.Get_SlimCD_DocumentSession(doc);

            txtSessionId.Text = docsession == null ? "" : docsession.SessionId;
            lblSessionForm.Text = docsession == null ? "" : docsession.SessionFormName;
            lblSessionStatus.Text = docsession == null ? "" : docsession.sessionIdStatus.ToString();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a live payment session for invoices. For other documents it pays the existing
        /// session's amount through MakeCustomerPayment.
        /// </summary>
        private void btnAcceptPayment_Click(object sender, EventArgs e)
        {
            bool autopaysource = cSharedConfiguration.SlimCD_AutoPaySource;
            if (buttonUsageMode == ButtonUsageMode.InvoiceList ||
                documentType == DocumentType.Invoice)
            {
                // No stored gate id or expiry date is passed, so the session collects fresh card
                // details.
                PerformPaymentProcess(0, "", "", autopaysource);
                return;
            }
            else if (buttonUsageMode == ButtonUsageMode.MultiInvoice)
            {
                // MultiInvoice mode does nothing on this button.
                return;
            }
            else
            {
                if (doc == null || docsession == null)
                {
                    FlatDialog.MessageBoxShow("Missing payment information", "");
                    return;
                }

                double amount = docsession.amount;
                string Reference = doc.QBInvoiceNumber;
                bool autoapply = docsession.AutoApply;
                // The session's own AutoPaySource setting replaces the configuration default read
                // above.
                autopaysource = docsession.AutoPaySource;
                bool no_carry_cost = false;
                string comment = "";
                bool success = false;


                // A session created under the "TaldeTo_QuickBooks_MultiInvoice" form name is paid
                // as a multi-invoice payment. Its invoice list is fetched first.
                if (buttonUsageMode == ButtonUsageMode.MultiInvoice ||
                    (docsession != null && docsession.SessionFormName == "TaldeTo_QuickBooks_MultiInvoice"))
                {
                    bool? multiInvoiceFlag = null;
                    List<InvoicePayable> invoices = null;

                    if (docsession != null)
                    {
                        new GetDocumentSession(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL,
                            Global.SlimCD_QBServices_URL).GetSessionMultiInvoices(
                                cSharedConfiguration.SlimCD_Username, cSharedConfiguration.SlimCD_Password,
                                docsession.SessionId, out multiInvoiceFlag, out invoices);
                    }

                    success = Global.MakeCustomerPayment(ParentForm, doc.QBDocumentId, Customer,
                        "TaldeTo_QuickBooks_MultiInvoice",
                        amount, Reference, comment, autoapply, no_carry_cost, autopaysource,
                        0, "", "", new Action(UpdateLabelCallback), multiInvoiceFlag, invoices);
                }
                else
                {
                    // The same businesstype rule picks the session type: values "0" and "1" drop
                    // the _VPOS suffix.
                    string SessionType = "TaldeTo_QuickBooks_Payment_VPOS";
                    if (Global.Current_Site.businesstype == "0" || Global.Current_Site.businesstype == "1")
                        SessionType = "TaldeTo_QuickBooks_Payment";

                    success = Global.MakeCustomerPayment(ParentForm, doc.QBDocumentId, Customer, SessionType,
                        amount, Reference, comment, autoapply, no_carry_cost, autopaysource,
                        0, "", "", new Action(UpdateLabelCallback), null, null);
                }
                // Only a successful payment closes the host with OK.
                if (success)
                {
                    ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                    ((Form)Parent.Parent).Close();
                }
            }
        }


        /// <summary>
        /// Creates an invoice session and shows it in frmProcessingMonitor. Afterwards it re-reads
        /// the state. If the session is Paid and the reloaded invoice still has a balance, it
        /// records the payment. The host is closed through btnClose at the end, whatever the
        /// outcome. Invoice must be non-null.
        /// </summary>
        public void PerformPaymentProcess(int PaySourceGateId, string expmonth, string expyear,
                        bool AutoPaySource = false)
        {
            string sessionid = "";

            string Comment = "TaldeTo_QuickBooks_VPOS";
            if (Global.Current_Site.businesstype == "0" || Global.Current_Site.businesstype == "1")
                Comment = "TaldeTo_QuickBooks";

            // The gate id, expiry month and year, and AutoPaySource are passed through unchanged.
            // Phone and email are empty because nothing is sent to the customer.
            GetSessionIdResult session =
                Global.CallGetDocumentSessionId(Global.QBCompany.SlimCDGuid, Comment,
                    Invoice, Customer, "", "", PaySourceGateId, expmonth, expyear, true, AutoPaySource);

            if (session.success)
            {
                sessionid = session.sessionid;
                // Re-reads the record and session after creation, so the labels and the dictionary
                // show the new session before the monitor opens.
                doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, Invoice.TxnID, DocumentType.Invoice);

                docsession = Global.Get_SlimCD_DocumentSession(doc);
                if (Global.DocumentDictionary != null && Global.DocumentDictionary.ContainsKey(Invoice.TxnID))
                    Global.DocumentDictionary[Invoice.TxnID] = doc;

                txtSessionId.Text = docsession == null ? "" : docsession.SessionId;
                lblSessionForm.Text = docsession == null ? "" : docsession.SessionFormName;
                lblSessionStatus.Text = docsession == null ? "" : docsession.sessionIdStatus.ToString();

                // The link adds the merchant-facing and browser-control query flags to the session
                // page, for display inside the monitor.
                if (sessionid != "")
                {
                    string link = Global.SlimCD_Stats_URL + "/soft/showsession.asp?sessionid=" + sessionid
                            + "&__slimcd_merchantfacing=1&__browsercontrol=1";

                    // These Global.Last fields are set just before the monitor opens, and the gate
                    // id is cleared.
                    Global.LastGateID = "";
                    Global.LastSessionID = docsession == null ? "" : docsession.SessionId;
                    Global.LastEmailAddress = Customer.Email;
                    frmProcessingMonitor DialogProcessingMonitor = new frmProcessingMonitor(Global, Invoice.TxnID, link, DocumentType.Invoice);
                    DialogResult dres = DialogProcessingMonitor.ShowDialog();
                    bool DialogCancelled = false;

                    frmPleaseWaitDialog PleaseWait = new frmPleaseWaitDialog(ParentForm, false);
                    PleaseWait.Show();
                    PleaseWait.Refresh();
                    Application.DoEvents();

                    // The monitor may have changed the session, so the record and session are read
                    // again before the paid check.
                    doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, Invoice.TxnID, DocumentType.Invoice);
                    docsession = Global.Get_SlimCD_DocumentSession(doc);
                    if (Global.DocumentDictionary != null && Global.DocumentDictionary.ContainsKey(Invoice.TxnID))
                        Global.DocumentDictionary[Invoice.TxnID] = doc;

                    CallResults paymentresult;
                    // Recording is attempted only for a record that is not cancelled and has a
                    // session whose status is Paid.
                    if (doc != null && doc.documentRecordStatus != DocumentRecordStatus.Cancelled
                        && docsession != null && docsession.sessionIdStatus == SessionIdStatus.Paid)
                    {
                        if (doc != null && docsession != null)
                        {
                            Global.LastSessionID = docsession.SessionId;
                            // DialogCancelled is true when the monitor returned Yes. It only
                            // decides whether a receipt is printed below.
                            DialogCancelled = dres == DialogResult.Yes;
                        }

                        // Reloading the invoice from the company file makes BalanceRemaining
                        // current. A balance of 0 means the payment is already applied, and
                        // nothing is recorded a second time.
                        Invoice = Global.QBCompany.Load_An_Invoice(Invoice.TxnID, true);
                        paymentresult = new CallResults();
                        if (Invoice.BalanceRemaining > 0)
                        {
                            // Passes false for can_apply_to_customer, so the payment is recorded
                            // against this invoice.
                            paymentresult = AddPaymentToQuickBooks(Invoice, false);

                            if (!paymentresult.success)
                            {
                                PleaseWait.Close();
                                FlatDialog.MessageBoxShow(paymentresult.errorMsg, "Error Recording Payment");
                            }
                        }

                        // Refreshes the invoice list row whether or not a payment was recorded.
                        Global.LoadAndUpdateQBInvoiceListItem(Invoice.TxnID);
                    }
                    PleaseWait.Close();

                    string ret_msg;
                    // Because of the short circuit, PrintAReceipt runs only when DialogCancelled
                    // is true. A failed print shows the message it returned.
                    if (DialogCancelled && !Global.PrintAReceipt(docsession, doc, Customer, "", txtSessionId.Text, out ret_msg))
                        FlatDialog.Announcement(ret_msg, "");

                    //close dialog
                    btnClose.PerformClick();
                }
            }
        }

        /// <summary>
        /// The docsession parameter hides the field of the same name. The button states come from
        /// ButtonControl. The card-on-file panel appears only for a record whose session payment
        /// status is Paid or DoNotRedirectWasPaid.
        /// </summary>
        public void SetFormLabelsAndButtons(bool paidInQuickBooks, string QBCustomerId, DocumentRecord document, DocumentSession docsession, double BalanceRemaining)
        {
            ButtonControl buttoncontrol = new ButtonControl();
            ButtonControlReply Reply = buttoncontrol.GetButtonControlSettings(paidInQuickBooks, BalanceRemaining, document, docsession);
            if (document != null && docsession != null)
            {
                if (docsession.paymentStatus == PaymentStatus.Paid ||
                    docsession.paymentStatus == PaymentStatus.DoNotRedirectWasPaid)
                {
                    // The card details start blank and the add button starts hidden. If the remote
                    // check fails, no values from an earlier call can remain on screen.
                    pnlCardOnFile.Visible = true;
                    btnAddPaySource.Visible = false;
                    lblPaymentType.Text = docsession.paymentType.ToString();
                    lblGateId.Text = "";
                    lblCardType.Text = "";
                    lblExpMonth.Text = "";
                    lblExpYear.Text = "";
                    lblProcessorToken.Text = "";
                    lblPaySource.Text = "";
                    pnlExpDate.Visible = true;
                    lblPaySource.ForeColor = Color.Black;
                    // Asks the session service for the card used in this session, with a timeout
                    // argument of 5. Its reply fills the last four digits, gate id, card type,
                    // expiry and processor token.
                    Sessions.CheckSessionRequest request = new Sessions.CheckSessionRequest();
                    request.username = cSharedConfiguration.SlimCD_Username;
                    request.password = cSharedConfiguration.SlimCD_Password;
                    request.sessionid = docsession.SessionId;
                    Sessions sessions = new Sessions(cSharedConfiguration.SlimCD_Trans_URL, cSharedConfiguration.SlimCD_Stats_URL);
                    Sessions.CheckSessionReply reply = sessions.CheckSession(request, 5);
                    if (reply.response.ToUpper() == "SUCCESS")
                    {
                        lblLast4.Text = reply.last4;
                        lblGateId.Text = reply.gateid;
                        lblCardType.Text = reply.cardname;
                        // A card name that contains "CHECK" hides the expiry date, while the month
                        // and year labels are still filled.
                        if (reply.cardname.ToUpper().Contains("CHECK"))
                        {
                            pnlExpDate.Visible = false;
                        }
                        lblExpMonth.Text = reply.expmonth;
                        lblExpYear.Text = reply.expyear;
                        lblProcessorToken.Text = reply.processor_token;
                        //create a list of cards on file to check if there is a match for what was used in payment session.
                        if (!string.IsNullOrEmpty(document.QBCustomerId) && !string.IsNullOrEmpty(reply.gateid) && reply.gateid != "0")
                        {
                            //find the qbcustomerid that is being used.  In this case, the customerid will be the qbcustomerid being used. It could be the parent QBCustomerId, but more likely it will be the child id.  So we check first.
                            //If it isn't the child, but it is the parent we will us the child id (if it exists of course).
                            string PaySourceCustomerId = document.QBCustomerId;
                            // When the customer can be read, its pay-source customer's ListID is
                            // used. A null result from GetPaysourceCustomer, or a failed read,
                            // keeps the record's QBCustomerId.
                            QBCustomerResults customerresult = Global.QBCompany.Read_A_Customer(document.QBCustomerId);
                            if (customerresult.success)
                            {
                                cQBCustomer customer = Global.GetPaysourceCustomer(customerresult.customer);
                                PaySourceCustomerId = customer?.ListID ?? document.QBCustomerId;
                            }

                            // Looks up stored pay sources that match this gate id for that
                            // customer. A gate id that is empty or "0" skips the lookup, so the
                            // Pay Source label stays blank.
                            GetCustomerPaySourceRequest paysourcerequest = new GetCustomerPaySourceRequest();
                            paysourcerequest.UserName = cSharedConfiguration.SlimCD_Username;
                            paysourcerequest.Password = cSharedConfiguration.SlimCD_Password;
                            paysourcerequest.Domain = "QBD";
                            paysourcerequest.RealmId = Global.QBCompany.SlimCDGuid;
                            paysourcerequest.GateId = reply.gateid;
                            paysourcerequest.QBCustomerId = PaySourceCustomerId;
                            CustomerPaySource customerpaysource = new CustomerPaySource(cSharedConfiguration.SlimCD_Trans_URL, cSharedConfiguration.SlimCD_Stats_URL, cSharedConfiguration.SlimCD_QBServices_URL);
                            GetCustomerPaySourceReply paysourcereply = customerpaysource.GetCustomerPaySource(paysourcerequest, 5);
                            if (paysourcereply.response.ToUpper() == "SUCCESS")
                            {
                                // Any match shows "Yes" in blue. No match shows "No" and reveals
                                // the Add PaySource button. A failed lookup leaves the label blank
                                // and the button hidden.
                                if (paysourcereply.PaySourceRecords.Count > 0)
                                {
                                    lblPaySource.Text = "Yes";
                                    lblPaySource.ForeColor = Color.Blue;
                                }
                                else
                                {
                                    lblPaySource.Text = "No";
                                    btnAddPaySource.Visible = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed check clears only these two labels. The others were already
                        // blanked above.
                        lblLast4.Text = "";
                        lblPaySource.Text = "";

                    }
                }
                else
                {
                    pnlCardOnFile.Visible = false;
                }
            }
            else
                pnlCardOnFile.Visible = false;
            // Send and Copy Link always share one state. The last four buttons are hidden whenever
            // they are disabled, because Visible and Enabled get the same value.
            btnPay.Enabled = Reply.VPOSSessionButton;
            btnPayByPaySource.Enabled = Reply.VPOSPaySourceButton;
            btnSend.Enabled = btnCopyLink.Enabled = Reply.SendSessionButton;
            btnCancelSession.Enabled = Reply.CancelSessionButton;
            btnMarkVoided.Visible = btnMarkVoided.Enabled = Reply.VoidDocumentRecordButton;
            btnMarkPaidInQuickBooks.Visible = btnMarkPaidInQuickBooks.Enabled = Reply.MarkPaidInQuickBooksButton;
            btnCustomerCredit.Visible = btnCustomerCredit.Enabled = Reply.CustomerCreditButton;
            btnReceipt.Visible = btnReceipt.Enabled = Reply.ReceiptButton;
        }

        /// <summary>
        /// Saves the card shown in the panel as a pay source, using the gate id, last four digits,
        /// expiry and processor token from the labels. The labels must therefore hold a successful
        /// CheckSession result.
        /// </summary>
        private void btnAddPaySource_Click(object sender, EventArgs e)
        {
            long gateid;
            // A failed parse leaves gateid at 0, and that falls through to the "No GateId"
            // message.
            long.TryParse(lblGateId.Text, out gateid);
            if (gateid > 0)
            {
                CustomerPaySource paysource = new CustomerPaySource(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL, Global.SlimCD_QBServices_URL);
                //create a paysource
                string paysourcecustomerid = doc.QBCustomerId;
                // Same customer resolution as in SetFormLabelsAndButtons. The pay source goes to
                // the pay-source customer's ListID when one resolves, and to the record's customer
                // id otherwise.
                QBCustomerResults customerresult = Global.QBCompany.Read_A_Customer(doc.QBCustomerId);
                if (customerresult.success)
                {
                    cQBCustomer customer = Global.GetPaysourceCustomer(customerresult.customer);
                    paysourcecustomerid = customer?.ListID ?? doc.QBCustomerId;
                }
                CreateCustomerPaySourceRequest request = new CreateCustomerPaySourceRequest(
                                        cSharedConfiguration.SlimCD_Username,
                                        cSharedConfiguration.SlimCD_Password,
                                        "QBD",
                                        Global.QBCompany.SlimCDGuid,
                                        paysourcecustomerid,
                                        lblLast4.Text,
                                        lblExpMonth.Text,
                                        lblExpYear.Text,
                                    gateid, lblProcessorToken.Text);

                // The call is made with a timeout argument of 0. On success the panel is updated
                // directly, without a new lookup.
                CreateCustomerPaySourceReply reply = paysource.CreateCustomerPaySource(request, 0);
                if (reply.response.ToUpper() == "SUCCESS")
                {
                    MessageBox.Show("PaySource Added!");
                    btnAddPaySource.Visible = false;
                    lblPaySource.Text = "Yes";
                }
                else
                {
                    MessageBox.Show("PaySource Not Added" + "\r\n" + reply.description);
                }
            }
            else
            {
                MessageBox.Show("No GateId avaialble");
            }
        }

        /// <summary>
        /// Records the current session's payment against the invoice in the company file. Only
        /// invoice documents are accepted; others are pointed to Customer Credit.
        /// </summary>
        private void btnMarkPaidInQuickBooks_Click(object sender, EventArgs e)
        {
            if (documentType == DocumentType.Invoice)
            {
                // Passes false, so the payment cannot fall back to the customer and must apply to
                // the invoice.
                CallResults results = AddPaymentToQuickBooks(Invoice, false);
                if (results.success)
                {
                    Global.LoadAndUpdateQBInvoiceListItem(DocId);
                    FlatDialog.MessageBoxShow("Payment Recorded in QuickBooks", "");
                    ((Form)Parent.Parent).DialogResult = DialogResult.OK;
                    ((Form)Parent.Parent).Close();
                }
                else
                    FlatDialog.MessageBoxShow(results.errorMsg, "Error Recording Payment");
            }
            else
                FlatDialog.MessageBoxShow("Cannot create payment for documents that are not invoices.  Use Customer Credit.", "");
        }

        /// <summary>
        /// Re-reads the record and session by DocId before the payment is recorded, so
        /// Global.AddPaymentToQuickBooks works from the current session. The dictionary is
        /// refreshed first in InvoiceList mode.
        /// </summary>
        public CallResults AddPaymentToQuickBooks(cQBInvoice invoice, bool can_apply_to_customer = true)
        {
            doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
            docsession = Global.Get_SlimCD_DocumentSession(doc);

            if (buttonUsageMode == ButtonUsageMode.InvoiceList &&
                Global.DocumentDictionary != null && documentType == DocumentType.Invoice)
                if (Global.DocumentDictionary.ContainsKey(DocId))
                    Global.DocumentDictionary[invoice.TxnID] = doc;

            return Global.AddPaymentToQuickBooks(invoice, doc, docsession, can_apply_to_customer, false);
        }



        /// <summary>
        /// Records the session's payment as a credit on the customer instead of on an invoice. The
        /// record and session are re-read first.
        /// </summary>
        private void btnCustomerCredit_Click(object sender, EventArgs e)
        {
            doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
            docsession = Global.Get_SlimCD_DocumentSession(doc);
            if (doc == null)
            {
                FlatDialog.MessageBoxShow("Cannot locate Document Record", "");
                return;
            }
            string customerid;
            // The customer id comes from the invoice in InvoiceList mode, then from Customer, and
            // finally from the record.
            if (buttonUsageMode == ButtonUsageMode.InvoiceList && Invoice != null)
                customerid = Invoice.CustomerId;
            else if (Customer != null)
                customerid = Customer.ListID;
            else
                customerid = doc.QBCustomerId;

            // The final true argument is passed to AddPaymentToQuickBooksByCustomerId. The success
            // message reads Customer.FullName.
            CallResults results = Global.AddPaymentToQuickBooksByCustomerId(customerid, doc, docsession, true);
            if (results.success)
            {
                FlatDialog.MessageBoxShow("Payment Applied to Customer " + Customer.FullName + " in QuickBooks", "");

                // After success, the dictionary entry for DocId is refreshed in InvoiceList mode
                // for invoice documents, but only when it already exists.
                if (buttonUsageMode == ButtonUsageMode.InvoiceList &&
                    Global.DocumentDictionary != null && documentType == DocumentType.Invoice)
                    if (Global.DocumentDictionary.ContainsKey(DocId))
                    {
                        if (doc == null)
                            Global.DocumentDictionary.Remove(DocId);
                        else
                            Global.DocumentDictionary[DocId] = doc;
                    }
                return;
            }
            else
                FlatDialog.MessageBoxShow(results.errorMsg, "");
        }

        /// <summary>
        /// Marks the record as detached on the server. The local doc hides the field, which is why
        /// the refresh below uses this.doc.
        /// </summary>
        private void btnMarkVoided_Click(object sender, EventArgs e)
        {
            PelviRia.Document doc = new PelviRia.Document(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL, Global.SlimCD_QBServices_URL);
            UpdateDocumentRecordReply reply = doc.MarkDocumentRecordAsDetached(cSharedConfiguration.SlimCD_Username,
                cSharedConfiguration.SlimCD_Password, "QBD", Global.QBCompany.SlimCDGuid, documentType, DocId);

            // On success the record and session are re-read in InvoiceList mode, and the
            // dictionary entry is replaced. It is removed instead if the record can no longer be
            // found.
            if (reply.response.ToUpper() == "SUCCESS")
            {

                if (buttonUsageMode == ButtonUsageMode.InvoiceList &&
                    Global.DocumentDictionary != null && documentType == DocumentType.Invoice)
                    if (Global.DocumentDictionary.ContainsKey(DocId))
                    {
                        this.doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                        docsession = Global.Get_SlimCD_DocumentSession(this.doc);
                        if (this.doc == null)
                            Global.DocumentDictionary.Remove(DocId);
                        else
                            Global.DocumentDictionary[DocId] = this.doc;
                    }
            }
            else
            {
                FlatDialog.MessageBoxShow(reply.description, reply.response);
            }
        }

        /// <summary>
        /// Prints a receipt from the cached record and session and the displayed session id. A
        /// failed print shows the message it returned.
        /// </summary>
        private void btnReceipt_Click(object sender, EventArgs e)
        {
            string ret_msg;
            if (!Global.PrintAReceipt(docsession, doc, Customer, "", txtSessionId.Text, out ret_msg))
                FlatDialog.Announcement(ret_msg, "");
        }

        private void frmCommandButtons_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// This form sits two levels below the host dialog, so closing Parent.Parent closes the
        /// whole dialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((Form)Parent.Parent).Close();
        }

        /// <summary>
        /// Builds a payment link without opening the send dialog and puts it on the clipboard. The
        /// record refresh, the site check and the session creation follow btnSendPayment_Click.
        /// </summary>
        private void btnCopyLink_Click(object sender, EventArgs e)
        {
            //Calculate the payment amount:

            bool autopaysource = cSharedConfiguration.SlimCD_AutoPaySource;
            if (documentType == DocumentType.Invoice && buttonUsageMode == ButtonUsageMode.InvoiceList)
            {
                doc = Global.Get_SlimCD_DocumentRecord(Global.QBCompany.SlimCDGuid, DocId, documentType);
                docsession = Global.Get_SlimCD_DocumentSession(doc);
                if (Global.DocumentDictionary.ContainsKey(DocId))
                    Global.DocumentDictionary[DocId] = doc;
            }
            else if (buttonUsageMode == ButtonUsageMode.MultiInvoice)
            {
            }
            else if (buttonUsageMode == ButtonUsageMode.ActivityList)
            {
                if (doc == null)
                {
                    FlatDialog.MessageBoxShow("This document cannot be sent!", "Error");
                    return;
                }
                docsession = doc.GetActiveDocumentSession();
            }

            #region Not From Site Id Error Routine

            if (doc != null && doc.siteid != Global.Current_Site.siteid &&
                (docsession != null && (docsession.sessionIdStatus != SessionIdStatus.Cancelled && docsession.sessionIdStatus != SessionIdStatus.Expired)))
            {
                Global.ShowDocumentSiteIdError(doc);
                return;
            }
            #endregion


            txtSessionId.Text = docsession == null ? "" : docsession.SessionId;
            lblSessionForm.Text = docsession == null ? "" : docsession.SessionFormName;
            lblSessionStatus.Text = docsession == null ? "" : docsession.sessionIdStatus.ToString();

            // Same defaults as the send path. No carry-cost flag is computed here.
            bool auto_apply = true;
            bool amt_editable = false;

            double Balance = 0.00;
            if (docsession == null)
            {
                if (buttonUsageMode == ButtonUsageMode.InvoiceList && Invoice != null)
                    Balance = Invoice.BalanceRemaining;
                else
                    Balance = 0.00;
            }
            else
            {
                Balance = docsession.amount;
                auto_apply = docsession.AutoApply;
                amt_editable = docsession.AmountEditable;
            }


            string Reference = doc == null ? "" : doc.QBInvoiceNumber;

            #region Create Session Id
            GetSessionIdResult session;
            if (documentType == DocumentType.Invoice)
            {
                // The invoice session uses the customer's stored phone and first email, so
                // Customer must be non-null on both branches.
                session =
                Global.CallGetDocumentSessionId(Global.QBCompany.SlimCDGuid,
                                                "TaldeTo_QuickBooks",
                                                Invoice, Customer, Customer.Phone, Global.GetFirstEmail(Customer.Email), 0, "", "", true, autopaysource);
            }
            else
            {
                session = Global.GetReceivePaymentSessionId(DocId, Balance, Customer.ToSimplifiedCustomer(), Reference, "", auto_apply, amt_editable, autopaysource,
                    null, null, "TaldeTo_QuickBooks_Payment");
            }
            #endregion

                if (session.success)
                {
                    string sessionid = session.sessionid;
                    // Unlike the monitor link, this URL has no merchant-facing flags, so it is the
                    // page the customer sees.
                    string link = this.Global.SlimCD_Stats_URL + "/soft/showsession.asp?sessionid=" + sessionid;
                    // The configured email message goes in front of the link, separated by a blank
                    // line. Example: "Pay here" becomes "Pay here", then a blank line, then the
                    // link. A blank message copies just the link.
                    string message = cSharedConfiguration.SlimCD_EmailMessage;
                    if (string.IsNullOrWhiteSpace(message))
                        message = link;
                    else
                        message = message + "\r\n\r\n" + link;

                    Clipboard.SetText(message);
                    FlatDialog.MessageBoxShow("Link copied to Clipboard!", "Notice");
                }
                else
                    FlatDialog.MessageBoxShow(session.errorMsg, "Error");
        }
    }
}
