/*
 * Sends a payment-request session for a document, either through the SlimCD session service by
 * email or SMS, or by opening the local mail client with a prefilled message that carries the
 * session link. A caller fills the public fields, directly or through the full constructor, and
 * then calls Send. Send copies those fields into a SendSessionRequest, picks a branch by delivery
 * method, records the document as sent, and turns any service reply into a message and a result
 * object. Clear supplies the defaults that both constructors start from.
 */
using PelviRia;
using RalriRex;
using System;
using System.Windows.Forms;
using System.Web;
using System.Diagnostics;

namespace FendaNex
{
    public class cSendDocumentEmailSMS
    {
        public DocumentRecord doc = null;
        public string sessionId;
        /// <summary>
        /// Chooses the branch in Send; only Email and SMSText are handled, and any other value
        /// sends nothing and leaves Reply null.
        /// </summary>
        public SendSessionDeliveryMethod DeliveryMethod;
        public string email;
        public string email_from;
        public string phone;
        public bool send_html;
        /// <summary>
        /// When true with Email delivery, Send bypasses the service entirely and opens a mailto
        /// link instead.
        /// </summary>
        public bool UseLocalEmailClient;
        public string SMSMessage;
        public string EmailMessage;

        public cSendDocumentEmailSMS()
        {
            Clear();
        }
           
        /// <summary>
        /// Clear runs first, and then every field it resets is overwritten by an argument, so the
        /// defaults only matter for the parameterless constructor.
        /// </summary>
        public cSendDocumentEmailSMS(DocumentRecord doc, string sessionId, SendSessionDeliveryMethod DeliveryMethod, string email, string email_from, string phone,
            bool send_html, bool UseLocalEmailClient, string SMSMessage, string EmailMessage)
        {
            Clear();
            this.doc = doc;
            this.sessionId = sessionId;
            this.DeliveryMethod = DeliveryMethod;
            this.email = email;
            this.email_from = email_from;
            this.phone = phone;
            this.send_html = send_html;
            this.UseLocalEmailClient = UseLocalEmailClient;
            this.SMSMessage = SMSMessage;
            this.EmailMessage = EmailMessage;
        }

        /// <summary>
        /// Resets to Email delivery with HTML on, the local client off and empty strings; doc is
        /// left as it was.
        /// </summary>
        public void Clear()
        {
            DeliveryMethod = SendSessionDeliveryMethod.Email;
            sessionId = "";
            email = "";
            email_from = "";
            phone = "";
            send_html = true;
            UseLocalEmailClient = false;
            SMSMessage = "";
            EmailMessage = "";
        }
        
        /// <summary>
        /// Returns a result whose success is set true only when the local mail client starts or the
        /// service answers SUCCESS; showDialog false suppresses both the wait dialog and the result
        /// message box.
        /// </summary>
        public SendDocumentEmailSMSResult Send(cGlobal Global, Form form, bool showDialog = true)
        {
            SendDocumentEmailSMSResult results = new SendDocumentEmailSMSResult();
            frmPleaseWaitDialog pleaseWaitForm = null;

            // A null or empty sessionId skips everything, so the newly created result comes back
            // untouched.
            if (!string.IsNullOrEmpty(sessionId))
            {
                if (showDialog)
                {
                    pleaseWaitForm = new frmPleaseWaitDialog(form, allow_cancel: false);

                    // Display dialog and ensure it updates.
                    pleaseWaitForm.Show();
                    pleaseWaitForm.Refresh();
                    // DoEvents lets the wait dialog paint before the blocking send that follows.
                    Application.DoEvents();
                }

                // Get First Email of multiple email
                email = Global.GetFirstEmail(email);
                email_from = Global.GetFirstEmail(email_from);

                // Send the Session
                SlimCD.Sessions.SendSessionRequest Req = new SlimCD.Sessions.SendSessionRequest();
                SlimCD.Sessions.SendSessionReply Reply = null;

                Req.username = cSharedConfiguration.SlimCD_Username;
                Req.password = cSharedConfiguration.SlimCD_Password;
                Req.sessionid = sessionId;
                Req.email = email;
                Req.email_from = email_from;
                Req.phone = phone;
                // The service takes text flags rather than a bool.
                Req.send_html = send_html ? "yes" : "no";
                if (DeliveryMethod == SendSessionDeliveryMethod.Email)
                {
                    if (UseLocalEmailClient)
                    {
                        // The link appended to the body points at the session page on the stats
                        // host, e.g. ".../soft/showsession.asp?sessionid=ABC".
                        string pay_url = Global.SlimCD_Stats_URL + "/soft/showsession.asp?sessionid=" + sessionId;
                        string email_message = EmailMessage;
                        // A 4000-character message keeps its first 3096 characters, then gains two
                        // line breaks and the link, so the limit applies to the text before the
                        // link.
                        if (email_message.Length > 3096)
                        {
                            email_message = email_message.Substring(0, 3096);
                        }
                        email_message += "\r\n\r\n" + pay_url;
                        try
                        {
                            string email_subject = (Global.QBCompany != null && !string.IsNullOrEmpty(Global.QBCompany.CompanyName)) ? Global.QBCompany.CompanyName + " - Payment Link" : "Payment Link";
                            // UrlEncode writes spaces as "+", which a mailto subject or body would
                            // show literally, so each "+" becomes %20.
                            email_subject = HttpUtility.UrlEncode(email_subject).Replace("+", "%20");
                            string mailTo = "mailto:" + email + "?subject=" + email_subject + "&body=" + HttpUtility.UrlEncode(email_message).Replace("+", "%20");
                            Process process = new Process()
                            {
                                EnableRaisingEvents = false,
                                StartInfo = { FileName = mailTo }
                            };
                            // On success the document is marked sent by session to the email
                            // address; Reply stays null here, so the reply handling below is
                            // skipped.
                            bool ProcessStarted = process.Start();
                            if (ProcessStarted)
                            {
                                Global.Mark_Document_Sent(doc, SentType.SentBySession, email, "");
                                results.success = true;
                            }
                            else
                            {
                                results.success = false;
                                results.errorMsg = "Unable to start Process for " + mailTo;
                            }
                        }
                        catch (Exception ex)
                        {
                            results.success = false;
                            results.errorMsg = ex.Message;
                        }
                    }
                    else
                    {
                        // Service path for email: the request explicitly turns SMS off so only an
                        // email goes out.
                        Req.message = EmailMessage;
                        Req.send_email = "yes";
                        Req.send_sms = "no";
                        Reply = new SlimCD.Sessions(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL).SendSession(Req);
                        Global.Mark_Document_Sent(doc, SentType.SentBySession, email, "");
                    }
                }
                else if (DeliveryMethod == SendSessionDeliveryMethod.SMSText)
                {
                    Req.message = SMSMessage;
                    Req.send_sms = "yes";
                    Req.send_email = "no";
                    Reply = new SlimCD.Sessions(Global.SlimCD_Trans_URL, Global.SlimCD_Stats_URL).SendSession(Req);
                    // Marked as sent by text with the phone number and an empty email, the reverse
                    // of the email branches.
                    Global.Mark_Document_Sent(doc, SentType.SentByText, "", phone);
                }

                // The wait dialog is closed before any message box so the two never overlap.
                if (showDialog && pleaseWaitForm != null)
                {
                    pleaseWaitForm.Close();
                }

                if (Reply != null)
                {
                    // Show the results on screen
                    string msg = "";
                    string title = "Send Payment Request";
                    // The case-insensitive check means a failure replaces the title with the
                    // response code and starts the message with the description.
                    if (Reply.response.ToUpper() != "SUCCESS")
                    {
                        title = Reply.response;
                        msg = Reply.description + "\r\n";
                    }
                    if (DeliveryMethod == SendSessionDeliveryMethod.SMSText)
                    {
                        if (Reply.sms_result != null)
                        {
                            // Reports the SMS status against the phone number the request went to.
                            msg += Reply.sms_result.status + ": " + Req.phone;
                        }
                    }
                    else
                    {
                        if (Reply.email_result != null)
                        {
                            // For email, the status is followed by the service's own info text
                            // rather than the address.
                            msg += Reply.email_result.status + ": " + Reply.email_result.info;
                        }
                    }
                    if (showDialog)
                    {
                        FlatDialog.MessageBoxShow(msg, title);
                    }
                    // On failure errorMsg receives the same text shown in the message box, and
                    // success is not set here.
                    if (Reply.response.ToUpper() == "SUCCESS")
                    {
                        results.success = true;
                    }
                    else
                    {
                        results.errorMsg = msg;
                    }
                }
            }

            return results;
        }
    }
}
