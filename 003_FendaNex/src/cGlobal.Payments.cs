using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DocumentSessionsLibrary;
using PelveTor;
using PelviRia;

namespace FendaNex
{
    /// <summary>
    /// Document records, hosted sessions and payments (filled in by the invoice-payment issue).
    /// </summary>
    public partial class cGlobal
    {
        public DocumentRecord Get_TaldeTo_DocumentRecord(string realmId, string documentId, DocumentType docType)
        {
            throw new NotImplementedException();
        }

        public DocumentRecord Get_SlimCD_DocumentRecord(string realmId, string documentId, DocumentType docType) => Get_TaldeTo_DocumentRecord(realmId, documentId, docType);

        public DocumentSession Get_TaldeTo_DocumentSession(DocumentRecord doc)
        {
            throw new NotImplementedException();
        }

        public DocumentSession Get_SlimCD_DocumentSession(DocumentRecord doc) => Get_TaldeTo_DocumentSession(doc);

        public GetSessionIdResult CallGetDocumentSessionId(string realmId, string sessionFormName, cQBInvoice invoice, cQBCustomer customer, string phone, string email,
            int paySourceGateId, string expMonth, string expYear, bool autoApply, bool autoPaySource)
        {
            throw new NotImplementedException();
        }

        public GetSessionIdResult GetCustomerPaymentSessionId(string realmId, string sessionFormName, string customerPaymentId, double amount, cSimplifiedCustomer customer,
            string refNumber, string comment, bool autoApply, bool amountEditable, bool autoPaySource, int paySourceGateId, string expMonth, string expYear,
            bool invoicesSelectable, List<InvoicePayable> invoices)
        {
            throw new NotImplementedException();
        }

        public GetSessionIdResult GetReceivePaymentSessionId(string documentId, double amount, cSimplifiedCustomer customer, string refNumber, string comment,
            bool autoApply, bool amountEditable, bool autoPaySource, bool? invoicesSelectable = null, List<InvoicePayable> invoices = null,
            string transaction_type = "TaldeTo_QuickBooks_Payment")
        {
            throw new NotImplementedException();
        }

        public void Cancel_Document_Session(DocumentRecord doc)
        {
            throw new NotImplementedException();
        }

        public void Mark_Document_Sent(DocumentRecord doc)
        {
            throw new NotImplementedException();
        }

        public bool MakeCustomerPayment(Form owner, string documentId = "", cQBCustomer Customer = null, string transaction_type = "", double amount = 0,
            string ref_number = "", string comment = "", bool auto_apply = true, bool amt_editing = false, bool AutoPaySource = false, int PaySourceGateId = 0,
            string expmonth = "", string expyear = "", Action updateCallback = null, bool? invoicesSelectable = null, List<InvoicePayable> invoices = null)
        {
            throw new NotImplementedException();
        }

        public UsePaySourceResults ProcessReceivePaymentByPaySource(Form owner, cQBCustomer customer, string transaction_type, double amount, string refNumber,
            string comment, bool autoApply, bool amountEditable, bool autoPaySource, CustomerPaySourceData paySource, bool? invoicesSelectable = null,
            List<InvoicePayable> invoices = null)
        {
            throw new NotImplementedException();
        }

        public UsePaySourceResults MakeReceivePaymentByPayPaySource(cQBCustomer customer, CustomerPaySourceData paySource, string documentId, string sessionFormName,
            decimal amount, string refNumber, string comment, bool autoApply, bool noCarryCost, bool autoPaySource, bool? invoicesSelectable,
            List<InvoicePayable> invoices, bool interactive)
        {
            throw new NotImplementedException();
        }

        public UsePaySourceResults MakePaymentByPayPaySource(string txnId, cQBCustomer customer, string refNumber, string balance, CustomerPaySourceData paySource,
            string sessionFormName, string receiptEmail, string sendReceipt, string sendCc, bool interactive)
        {
            throw new NotImplementedException();
        }

        public CallResults AddPaymentToQuickBooks(cQBInvoice invoice, DocumentRecord doc, DocumentSession session, bool canApplyToCustomer, bool applyToCustomer)
        {
            throw new NotImplementedException();
        }

        public CallResults AddPaymentToQuickBooksByCustomerId(string customerId, DocumentRecord doc, DocumentSession session, bool applyToCustomer)
        {
            throw new NotImplementedException();
        }

        public bool PrintAReceipt(DocumentSession docsession, DocumentRecord doc, cQBCustomer customer, string email, string sessionId, out string ret_msg)
        {
            throw new NotImplementedException();
        }

        public void ShowDocumentSiteIdError(DocumentRecord doc)
        {
            throw new NotImplementedException();
        }

        public ShowSendSessionFormResult ShowSendSessionForm(string customerName, double amount, string email, string ccEmail, string phone, bool useHtmlEmail,
            bool useClientEmail, string smsMessage, string emailMessage, bool Is_Payment, bool AutoApply, bool AmtEditing, bool AutoPaySource)
        {
            throw new NotImplementedException();
        }

        public void LoadAndUpdateQBInvoiceListItem(string txnId)
        {
            throw new NotImplementedException();
        }
    }
}
