using PelviRia;
using System;

namespace DocumentSessionsLibrary
{
    public class ButtonControl
    {
        /// <summary>
        /// Chooses which payment desk buttons show for a document from its QuickBooks paid flag,
        /// the balance still owed and its session, which may be null.
        /// </summary>
        public ButtonControlReply GetButtonControlSettings(bool paidInQuickBooks, double BalanceRemaining, DocumentRecord document, DocumentSession docsession)
        {
            ButtonControlReply reply = new ButtonControlReply();
            reply.PaidLabelText = "";
            reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = reply.CancelSessionButton = true;
            reply.ReceiptButton = reply.MarkPaidInQuickBooksButton = reply.VoidDocumentRecordButton = reply.CustomerCreditButton = false;

            // Treated as fully paid when QuickBooks says so, or when the session is Paid with a
            // balance of exactly 0; a Paid session that still owes money falls through to the
            // switch instead.
            if ((paidInQuickBooks) || ((docsession != null) && (docsession.sessionIdStatus == SessionIdStatus.Paid && BalanceRemaining == 0)))
            {
                //---
                //--- The customer has already been marked as paid in QuickBooks or in response to a call to the WSGetSession 
                //--- and the session id status is paid and there is no balance remaining on the invoice
                //--- 
                //--- Paid     - show the receipt
                //---          - voidpayment
                //---          - sendsession
                //--- 
                reply.PaidLabelText = "PAID";
                reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = false;
                // A session still in Created status and not completed can be cancelled even while
                // the document shows as paid; otherwise the receipt is shown.
                if ((docsession != null) && (docsession.Completed == false) && (docsession.sessionIdStatus == SessionIdStatus.Created))
                {
                    reply.CancelSessionButton = true;
                }
                else
                {
                    reply.CancelSessionButton = false;
                    reply.ReceiptButton = true;
                }

                // Mark paid, void and credit are offered only when payment came through the
                // session and QuickBooks has not yet been updated.
                if ((paidInQuickBooks == false) && (docsession != null) && (docsession.sessionIdStatus == SessionIdStatus.Paid))
                {
                    // Marking paid in QuickBooks is offered only for invoices whose payment was not
                    // detached from them.
                    reply.MarkPaidInQuickBooksButton = (document.documentType == DocumentType.Invoice && document.documentRecordStatus != DocumentRecordStatus.Detached);
                    reply.VoidDocumentRecordButton = true;
                    reply.CustomerCreditButton = true;
                }
            }
            else if (docsession == null)
            {
                //---
                //--- Allow Create Session Button (vpossessionbutton)
                //--- allow vpospaysource
                //--- allow send session
                //--- no cancel session button until sessionid has been created
                //---
                reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = true;
                reply.CancelSessionButton = false;
            }
            else
            {
                // The Customer has not been marked paid in quickbooks
                switch (docsession.sessionIdStatus)
                {
                    case SessionIdStatus.Initialized:
                    case SessionIdStatus.Undefined:
                    case SessionIdStatus.PendingClose:
                        //---
                        //--- Allow Create Session Button (vpossessionbutton)
                        //--- allow vpospaysource
                        //--- allow send session
                        //--- no cancel session button until sessionid has been created
                        //---
                        reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = true;
                        if (docsession != null)
                        {
                            // Cancel needs a session id to cancel and is offered only while the
                            // session is not completed.
                            if (String.IsNullOrWhiteSpace(docsession.SessionId) == false)
                            {
                                reply.CancelSessionButton = (docsession.Completed == false);
                            }
                            else
                            {
                                reply.CancelSessionButton = false;
                            }
                        }
                        break;
                    case SessionIdStatus.Closed:
                        //--- PENDING PAY
                        //--- allow create session button
                        //--- allow vpospaysource
                        //--- allow send session
                        //--- no cancel session button
                        //---
                        reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = true;
                        reply.CancelSessionButton = false;
                        break;
                    case SessionIdStatus.Paid:
                        //--- 
                        //--- Paid
                        //--- prevent create session button
                        //--- prevent vpospaysource
                        //--- prevent send session
                        //--- no cancel session button until sessionid has been created
                        //---
                        if (String.IsNullOrEmpty(docsession.SessionId) == false)
                        {
                            reply.ReceiptButton = true;
                        }

                        // A partial payment keeps the Paid status but reopens the payment buttons
                        // so the rest can be collected.
                        if (BalanceRemaining > 0)
                        {
                            // if there is still a balance, then preserve the status as Paid but allow the button status to be enabled
                            reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = true;
                        }
                        else
                        {
                            reply.VPOSSessionButton = reply.VPOSPaySourceButton = reply.SendSessionButton = false;
                        }
                        reply.CancelSessionButton = false;

                        reply.MarkPaidInQuickBooksButton = (document.documentType == DocumentType.Invoice);
                        reply.VoidDocumentRecordButton = true;
                        reply.CustomerCreditButton = true;
                        break;
                    case SessionIdStatus.Created:
                        //--- Allow Create Session Button (vpossessionbutton)
                        //--- allow vpospaysource
                        //--- allow send session
                        //--- allow cancel session until paid
                        //---
                        reply.CancelSessionButton = (docsession.Completed == false);
                        // A completed but unpaid session that holds a gate id can be paid again
                        // through a new session or the stored pay source.
                        if ((docsession.Completed == true) && (docsession.paymentStatus == PaymentStatus.NotPaid) && (docsession.gateid != 0))
                        {
                            reply.VPOSSessionButton = reply.VPOSPaySourceButton = true;
                        }
                        else
                        {
                            reply.VPOSSessionButton = reply.VPOSPaySourceButton = false;
                        }
                        reply.SendSessionButton = true;
                        break;
                }
            }
            return reply;
        }
    }
    public class ButtonControlReply
    {
        public bool VPOSSessionButton;
        public bool VPOSPaySourceButton;
        public bool SendSessionButton;
        public bool CancelSessionButton;
        public bool VoidDocumentRecordButton;
        public bool MarkPaidInQuickBooksButton;
        public bool CustomerCreditButton;
        public bool ReceiptButton;
        public string PaidLabelText = ""; // indicates to make label visible
    }
}
