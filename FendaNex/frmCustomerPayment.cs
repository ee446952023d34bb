/*
 * Collects an amount, reference number, comment and two option flags for one customer, then sends
 * them to one of four actions on the shared global context: a direct charge, a charge against a
 * stored pay source picked in a second dialog, a payment-link session delivered by email or SMS,
 * or cancelling such a session. Each action reads the boxes when its button is clicked, and
 * nothing goes out until the amount parses above zero and the reference number is non-blank; the
 * cancel action checks only the reference number. The link and cancel actions first ask the remote
 * document service for a payment id built from the customer's ListID and the reference number, and
 * then work with that id. A successful direct or pay-source charge closes the dialog with OK. A
 * successful link send closes it through the Close button. Each help icon opens a modal help page
 * for the option beside it.
 */
using DocumentSessionsLibrary;
using PelviRia;
using FendaNex.Properties;
using RalriRex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Dialog that takes one payment for one customer. Charging directly, charging a stored pay
    /// source, sending a payment link and cancelling a link session all read the same amount,
    /// reference number, comment and option boxes.
    /// </summary>
    public class frmCustomerPayment : WhiteMetroForm
    {
        /// <summary>
        /// Set in the constructor and read by every handler, including the help icons, for the
        /// current site, user settings, company guid and service URLs, so it must be set before any
        /// button is used.
        /// </summary>
        public cGlobal Global;
        /// <summary>
        /// Public and assignable after construction. Where a handler passes the customer's ListID,
        /// name, email or phone to a remote call or to the send form, a null customer becomes an
        /// empty string.
        /// </summary>
        public PelveTor.cQBCustomer Customer;

        private IContainer components;
        private CheckBox chkAmountEditable;
        private Button btnSendPayment;
        private Button btnAcceptPayment;
        private Label label4;
        private TextBox txtComment;
        private CheckBox chkAutoApply;
        private TextBox txtRefNumber;
        private Label label2;
        private TextBox txtAmount;
        private Label label1;
        private Panel pnlTitle;
        private Label lblTitle;
        /// <summary>
        /// Public, so callers can read or replace the header text, but Load overwrites it with the
        /// customer's full name.
        /// </summary>
        public Label lblCustomerName;
        private Label lblCustomer;
        private Button btnClose;
        private Panel pnlFooter;
        private Button btnUsePaySource;
        private Button btnCancelSession;
        /// <summary>
        /// Each of these three 14x14 icons is wired in InitializeComponent to a click handler that
        /// opens help for the control beside it.
        /// </summary>
        private PictureBox pbAmountEditable;
        private PictureBox pbAutoApply;
        private PictureBox pbReferenceNumber;

        /// <summary>
        /// Both the global context and the customer are held for the lifetime of the dialog. Every
        /// button reads them.
        /// </summary>
        public frmCustomerPayment(cGlobal global, PelveTor.cQBCustomer customer)
        {
            // This must run first, because the movement registration below receives controls that
            // InitializeComponent creates and that are null until then.
            InitializeComponent();

            this.SetBrightBorder(true);

            Global = global;
            Customer = customer;

            // The title panel and each label on it are registered, so every part of the header
            // gets the same handling.
            this.Form_Movement_Handle(pnlTitle);
            this.Form_Movement_Handle(lblTitle);
            this.Form_Movement_Handle(lblCustomer);
            this.Form_Movement_Handle(lblCustomerName);
        }

        private void frmCustomerPayment_Load(object sender, EventArgs e)
        {
            // The name is set at load rather than in the constructor. A null Customer throws here.
            lblCustomerName.Text = Customer.FullName;
        }

        /// <summary>
        /// The charge is started with the default arguments, so no pay source gate id or expiry
        /// month and year are passed.
        /// </summary>
        private void btnAcceptPayment_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open. The validation messages come from
            // ProcessCustomerPayment itself.
            if (this.ProcessCustomerPayment())
            {
                // Setting the result before closing makes the caller's ShowDialog return OK. This
                // button carries no DialogResult of its own, so without this line a modal Close
                // reports Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The amount is checked before the reference number, so when both are missing only the
        /// amount message appears. Each failed check returns without opening anything else.
        /// </summary>
        private void btnUsePaySource_Click(object sender, EventArgs e)
        {
            string amount = txtAmount.Text;
            double doub_amount = 0.0;
            if (!string.IsNullOrWhiteSpace(amount))
            {
                // A failed parse leaves the amount at 0, so the check below rejects it. For
                // example, "abc" gives 0 and is rejected, "-5" is rejected, and "12.50" gives 12.5
                // under a culture that uses "." as the decimal mark.
                double.TryParse(amount, out doub_amount);
            }

            // Both checks run before the pay source picker opens, so the user is never asked to
            // choose a source for a request that would be refused.
            if (doub_amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount!", "Error Starting Payment");
                return;
            }

            if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                return;
            }

            // The picker gets the same global context and customer. Only an OK result goes on to
            // the charge, which then reads the chosen source from the picker's
            // cPanels.PaySourceResult.
            frmChoosePaySource frm_choose_paysource = new frmChoosePaySource(Global, Customer, true);

            if (frm_choose_paysource.ShowDialog() == DialogResult.OK)
            {
                string transaction_type = "TaldeTo_QuickBooks_Payment_VPOS";
                // Business types "0" and "1" post as "TaldeTo_QuickBooks_Payment". Every other
                // value, including null, keeps the "_VPOS" type. ProcessCustomerPayment repeats
                // this choice, so change both together.
                if (Global.Current_Site.businesstype == "0" || Global.Current_Site.businesstype == "1")
                {
                    transaction_type = "TaldeTo_QuickBooks_Payment";
                }

                // The helper gets the parsed amount, the raw reference and comment text, both
                // check boxes and the shared auto pay-source setting together with the picked
                // source. Unlike ProcessCustomerPayment, no gate id or expiry values are passed.
                UsePaySourceResults UsePaySourceResult =
                    Global.ProcessReceivePaymentByPaySource(
                        this,
                        Customer,
                        transaction_type,
                        doub_amount,
                        txtRefNumber.Text,
                        txtComment.Text,
                        chkAutoApply.Checked,
                        chkAmountEditable.Checked,
                        cSharedConfiguration.TaldeTo_AutoPaySource,
                        frm_choose_paysource.cPanels.PaySourceResult);

                // The dialog closes with OK only when the pay source charge succeeds. Any failure
                // leaves the entered values in place so the user can retry.
                if (UsePaySourceResult.success)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else 
                {
                    // When the failure is flagged as a surcharge error, no message is shown here
                    // and the dialog stays open.
                    if (!UsePaySourceResult.surcharge_error)
                    {
                        // The status text is shown as it came back. Closing the message leaves the
                        // form open with its values, ready for another try.
                        FlatDialog.MessageBoxShow(UsePaySourceResult.Status, "Error");
                    }
                }
            }
        }

        /// <summary>
        /// The accept button calls this with the defaults: gate id 0 and empty expiry month and
        /// year. It returns false after showing a message when the amount or reference number is
        /// invalid, and it returns the result of MakeCustomerPayment otherwise.
        /// </summary>
        private bool ProcessCustomerPayment(int PaySourceGateId = 0, string expmonth = "", string expyear = "")
        {
            // The amount starts at 0.0, so a blank box skips the parse and still fails the check
            // below.
            double amount = 0.0;
            string amt_str = txtAmount.Text;
            string comment = txtComment.Text;
            // This stays false on every validation failure, so the accept button keeps the dialog
            // open in those cases.
            bool payment_processed = false;
            // The shared auto pay-source setting is read once per call and passed on unchanged.
            bool AutoPaySource = cSharedConfiguration.TaldeTo_AutoPaySource;

            if (!string.IsNullOrWhiteSpace(amt_str))
            {
                double.TryParse(amt_str, out amount);
            }

            // Zero, negative, blank and unparsable amounts all end up here, because each one
            // leaves the amount at or below 0.
            if (amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount.", "Error Starting Payment");
            }
            else
            {
                // This check is reached only when the amount is valid. With amount "0" and a blank
                // reference, the user sees only the amount message and must fix it before the
                // reference message can appear.
                if (!string.IsNullOrWhiteSpace(txtRefNumber.Text))
                {
                    string ref_number = txtRefNumber.Text;
                    bool auto_apply = chkAutoApply.Checked;
                    bool amt_editing = chkAmountEditable.Checked;

                    string transaction_type = "TaldeTo_QuickBooks_Payment_VPOS";
                    if (Global.Current_Site.businesstype == "0" || Global.Current_Site.businesstype == "1")
                    {
                        transaction_type = "TaldeTo_QuickBooks_Payment";
                    }

                    // The gate id and the expiry values are passed on as received. From the accept
                    // button they are 0, "" and "", and the result becomes this method's return
                    // value.
                    payment_processed = Global.MakeCustomerPayment(
                        this,
                        Customer: Customer,
                        transaction_type: transaction_type,
                        amount: amount,
                        ref_number: ref_number,
                        comment: comment,
                        auto_apply: auto_apply,
                        amt_editing: amt_editing,
                        AutoPaySource: AutoPaySource,
                        PaySourceGateId: PaySourceGateId,
                        expmonth: expmonth,
                        expyear: expyear);

                }
                else
                {
                    FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                }
            }

            return payment_processed;
        }

        /// <summary>
        /// Sends a payment link rather than charging. Every input is read once at the start, and
        /// the same amount-then-reference checks as the charge paths run before any form opens.
        /// </summary>
        private void btnSendPayment_Click(object sender, EventArgs e)
        {
            double amount = 0.0;
            string amt_str = txtAmount.Text;
            string comment = txtComment.Text;
            string ref_number = txtRefNumber.Text;
            bool auto_apply = chkAutoApply.Checked;
            bool amt_editing = chkAmountEditable.Checked;
            bool AutoPaySource = cSharedConfiguration.TaldeTo_AutoPaySource;

            if (!string.IsNullOrWhiteSpace(amt_str))
            {
                double.TryParse(amt_str, out amount);

            }

            if (amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount!", "Error Starting Payment");
                return;
            }

            if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                return;
            }

            // The user's own cc address wins. The site email is used only when that setting is
            // null or empty.
            string def_cc_email = Global.UserSettings.cc_email;
            if (string.IsNullOrEmpty(def_cc_email))
            {
                // For example, when the user's cc setting is "" and the site email is set, the
                // site email becomes the default cc. When both are empty, an empty value is passed
                // on.
                def_cc_email = Global.Current_Site.email;
            }

            // A null Customer sends empty strings for name, email and phone, so the send form
            // still opens.
            ShowSendSessionFormResult ShowSendPaymentResult = Global.ShowSendSessionForm(

                Customer == null ? "" : Customer.FullName,
                amount,
                Global.GetFirstEmail(Customer == null ? "" : Customer.Email),
                Global.GetFirstEmail(def_cc_email),
                Customer == null ? "" : Customer.Phone,
                cSharedConfiguration.TaldeTo_UseHTMLEmail,
                cSharedConfiguration.TaldeTo_UseClientEmail,
                cSharedConfiguration.TaldeTo_SMSMessage,
                cSharedConfiguration.TaldeTo_EmailMessage,
                Is_Payment: true,
                AutoApply: auto_apply,
                AmtEditing: amt_editing,
                AutoPaySource: AutoPaySource
                );

            // When the send form does not report success, nothing further happens: no settings are
            // saved and no service call is made.
            if (ShowSendPaymentResult.success)
            {
                // These delivery choices are saved as soon as the send form succeeds. They stay
                // saved even if the payment id lookup or the session request below fails.
                cSharedConfiguration.TaldeTo_UseClientEmail = ShowSendPaymentResult.UseLocalEmailClient;
                cSharedConfiguration.TaldeTo_UseHTMLEmail = ShowSendPaymentResult.send_html;
                // The two flags are written to the shared configuration and persisted, so later
                // send forms start with the same delivery choices.
                cSharedConfiguration.Save();

                // This stays empty unless the lookup below replies with success. On any other
                // reply the method returns before the id is used.
                string CustomerPaymentId = "";

                // A new service client is built on each click from the three URLs held by the
                // global context. The cancel path builds the same client, so keep the two in step.
                PelviRia.Document TaldeToDoc =
                    new PelviRia.Document(
                            Global.TaldeTo_Trans_URL,
                            Global.TaldeTo_Stats_URL,
                            Global.TaldeTo_QBServices_URL);

                // The request carries the stored username and password, a fixed source string, the
                // company guid, the customer's ListID and the entered reference number.
                PelviRia.GetCustomerPaymentIdRequest CustomerPaymentIdReq =
                    new PelviRia.GetCustomerPaymentIdRequest(
                        cSharedConfiguration.TaldeTo_Username,
                        cSharedConfiguration.TaldeTo_Password,
                        "QBD",
                        Global.QBCompany.TaldeToGuid,
                        Customer == null ? "" : Customer.ListID,
                        ref_number
                        );
                PelviRia.GetCustomerPaymentIdReply CustomerPaymentIdReply = TaldeToDoc.GetCustomerPaymentId(CustomerPaymentIdReq);

                // Surrounding spaces and letter case are ignored, so " success " counts. Any other
                // reply is shown as it came back and stops before a session is requested.
                if (CustomerPaymentIdReply.response.Trim().ToUpper() == "SUCCESS")
                {
                    // The numeric id is converted to a string, because the session request and the
                    // document record lookup both take it as text.
                    CustomerPaymentId = CustomerPaymentIdReply.CustomerPaymentId.ToString();
                }
                else
                {
                    FlatDialog.MessageBoxShow(CustomerPaymentIdReply.response, "Error");
                    return;
                }
                // Unlike the other two paths, the link session always uses the plain type and does
                // not look at the business type.
                string transaction_type = "TaldeTo_QuickBooks_Payment";
                // The session is tied to the server-side payment id found from the customer and
                // reference number, not to the reference number directly.
                GetSessionIdResult get_sessionid_result = Global.GetReceivePaymentSessionId(
                    CustomerPaymentId, amount, Customer.ToSimplifiedCustomer(), ref_number, comment, auto_apply, amt_editing, AutoPaySource, transaction_type: transaction_type);
                if (get_sessionid_result.success)
                {
                    string sessionid = get_sessionid_result.sessionid;
                    // The sender is built from the document record for this payment id and the new
                    // session id, plus the delivery method, addresses, phone, HTML and
                    // local-client flags and both messages returned by the send form. Because
                    // these are the form's returned values, any edits the user made in that form
                    // take effect.
                    cSendDocumentEmailSMS SendDocEmailSMS = new cSendDocumentEmailSMS(
                        Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, CustomerPaymentId, DocumentType.Customer_Payment),
                        sessionid, ShowSendPaymentResult.DeliveryMethod, Global.GetFirstEmail(ShowSendPaymentResult.email),
                        Global.GetFirstEmail(ShowSendPaymentResult.cc_email), ShowSendPaymentResult.phone, ShowSendPaymentResult.send_html,
                        ShowSendPaymentResult.UseLocalEmailClient, ShowSendPaymentResult.SMSMessage, ShowSendPaymentResult.EmailMessage);

                    // This dialog is passed as the owner and the send shows its own dialog. When
                    // the send fails, this form stays open.
                    SendDocumentEmailSMSResult sendResult = SendDocEmailSMS.Send(Global, this, showDialog: true);
                    if (sendResult.success)
                    {
                        // btnClose has DialogResult.Cancel, so after a successful send the dialog
                        // closes with Cancel, not OK.
                        btnClose.PerformClick();
                    }
                }
                else
                {
                    // The session error text is shown as returned, and the dialog stays open.
                    FlatDialog.MessageBoxShow(get_sessionid_result.errorMsg, "Error");
                }
            }
        }

        /// <summary>
        /// Cancelling needs only a reference number. The amount and the option boxes are ignored.
        /// </summary>
        private void btnCancelSession_Click(object sender, EventArgs e)
        {
            // The reference number is read before the whitespace check and is then used as it is,
            // untrimmed, in the lookup request.
            string ref_number = txtRefNumber.Text;
            string CustomerPaymentId = "";

            if (string.IsNullOrWhiteSpace(ref_number))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Cancelling Session");
                return;
            }

            // The client and the payment id request are built exactly as in the send path, so the
            // same reference number finds the same payment id.
            PelviRia.Document TaldeToDoc =
                new PelviRia.Document(
                        Global.TaldeTo_Trans_URL,
                        Global.TaldeTo_Stats_URL,
                        Global.TaldeTo_QBServices_URL);

            PelviRia.GetCustomerPaymentIdRequest CustomerPaymentIdReq =
                new PelviRia.GetCustomerPaymentIdRequest(
                    cSharedConfiguration.TaldeTo_Username,
                    cSharedConfiguration.TaldeTo_Password,
                    "QBD",
                    Global.QBCompany.TaldeToGuid,
                    Customer == null ? "" : Customer.ListID,
                    ref_number
                    );
            PelviRia.GetCustomerPaymentIdReply CustomerPaymentIdReply = TaldeToDoc.GetCustomerPaymentId(CustomerPaymentIdReq);

            // The reply check is the same as when sending: trimmed, upper-cased, and must equal
            // "SUCCESS".
            if (CustomerPaymentIdReply.response.Trim().ToUpper() == "SUCCESS")
            {
                CustomerPaymentId = CustomerPaymentIdReply.CustomerPaymentId.ToString();
            }
            else
            {
                FlatDialog.MessageBoxShow(CustomerPaymentIdReply.response, "Error");
                return;
            }

            // The record is looked up by company guid, payment id and the customer payment
            // document type, the same key the send path used when it created the session.
            DocumentRecord doc_record = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, CustomerPaymentId, DocumentType.Customer_Payment);
            // A null record means no session was found for this payment id. In that case nothing
            // is cancelled and the user is told.
            if (doc_record != null)
            {
                // The method does not read any result of the cancel call, shows no confirmation
                // and leaves the dialog open either way.
                Global.Cancel_Document_Session(doc_record);
            }
            else
            {
                FlatDialog.MessageBoxShow("There is no session associated with this reference id.  Nothing to cancel", "Error");
            }
        }

        /// <summary>
        /// The help window is modal, so the payment dialog waits until the help window is closed.
        /// </summary>
        public void HelpPopUp(string pageReference)
        {
            // A new help window is created for each click and is given the global context and the
            // page reference.
            frmWebViewHelp frm_help = new frmWebViewHelp(Global, pageReference);
            frm_help.ShowDialog();
        }

        private void pbAmountEditable_Click(object sender, EventArgs e)
        {
            // The page reference is the enum member's name, produced by ToString.
            this.HelpPopUp(DialogOptionsHelp.Aitem_Amount_Editable.ToString());
        }

        private void pbReferenceNumber_Click(object sender, EventArgs e)
        {
            this.HelpPopUp(DialogOptionsHelp.Aitem_Reference_Number.ToString());
        }

        private void pbAutoApply_Click(object sender, EventArgs e)
        {
            this.HelpPopUp(DialogOptionsHelp.Aitem_Customer_Payment_Auto_Apply.ToString());
        }

        /// <summary>
        /// Only the designer component container is disposed here, and only when disposing is true.
        /// The base class handles the controls themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and sets its position, fonts and tab order. It wires the four
        /// action buttons, the three help icons and Load to their handlers. Auto apply starts
        /// checked and amount editable unchecked. btnClose carries DialogResult.Cancel and is the
        /// form's CancelButton, so Escape and Close both end the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCustomerPayment));
            this.chkAmountEditable = new CheckBox();
            this.btnSendPayment = new Button();
            this.btnAcceptPayment = new Button();
            this.label4 = new Label();
            this.txtComment = new TextBox();
            this.chkAutoApply = new CheckBox();
            this.txtRefNumber = new TextBox();
            this.label2 = new Label();
            this.txtAmount = new TextBox();
            this.label1 = new Label();
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.lblCustomerName = new Label();
            this.lblCustomer = new Label();
            this.btnClose = new Button();
            this.pnlFooter = new Panel();
            this.btnCancelSession = new Button();
            this.btnUsePaySource = new Button();
            this.pbAmountEditable = new PictureBox();
            this.pbAutoApply = new PictureBox();
            this.pbReferenceNumber = new PictureBox();
            this.pnlTitle.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((ISupportInitialize)(this.pbAmountEditable)).BeginInit();
            ((ISupportInitialize)(this.pbAutoApply)).BeginInit();
            ((ISupportInitialize)(this.pbReferenceNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAmountEditable
            // 
            this.chkAmountEditable.AutoSize = true;
            this.chkAmountEditable.Location = new Point(207, 74);
            this.chkAmountEditable.Name = "chkAmountEditable";
            this.chkAmountEditable.Size = new Size(103, 17);
            this.chkAmountEditable.TabIndex = 104;
            this.chkAmountEditable.Text = "Amount Editable";
            this.chkAmountEditable.UseVisualStyleBackColor = true;
            // 
            // btnSendPayment
            // 
            this.btnSendPayment.BackColor = Color.White;
            this.btnSendPayment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPayment.ForeColor = Color.Black;
            this.btnSendPayment.Location = new Point(292, 15);
            this.btnSendPayment.Name = "btnSendPayment";
            this.btnSendPayment.Size = new Size(122, 25);
            this.btnSendPayment.TabIndex = 103;
            this.btnSendPayment.Text = "Send Payment";
            this.btnSendPayment.UseVisualStyleBackColor = false;
            this.btnSendPayment.Click += new EventHandler(this.btnSendPayment_Click);
            // 
            // btnAcceptPayment
            // 
            this.btnAcceptPayment.BackColor = Color.White;
            this.btnAcceptPayment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAcceptPayment.ForeColor = Color.Black;
            this.btnAcceptPayment.Location = new Point(15, 16);
            this.btnAcceptPayment.Name = "btnAcceptPayment";
            this.btnAcceptPayment.Size = new Size(136, 25);
            this.btnAcceptPayment.TabIndex = 102;
            this.btnAcceptPayment.Text = "Accept Payment";
            this.btnAcceptPayment.UseVisualStyleBackColor = false;
            this.btnAcceptPayment.Click += new EventHandler(this.btnAcceptPayment_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(16, 165);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Location = new Point(73, 160);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = ScrollBars.Vertical;
            this.txtComment.Size = new Size(612, 137);
            this.txtComment.TabIndex = 5;
            // 
            // chkAutoApply
            // 
            this.chkAutoApply.AutoSize = true;
            this.chkAutoApply.Checked = true;
            this.chkAutoApply.CheckState = CheckState.Checked;
            this.chkAutoApply.Location = new Point(89, 132);
            this.chkAutoApply.Name = "chkAutoApply";
            this.chkAutoApply.Size = new Size(161, 17);
            this.chkAutoApply.TabIndex = 4;
            this.chkAutoApply.Text = "Auto Apply to Open Invoices";
            this.chkAutoApply.UseVisualStyleBackColor = true;
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.Location = new Point(89, 101);
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.Size = new Size(100, 20);
            this.txtRefNumber.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 104);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Reference #:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(89, 71);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(100, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount:";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.WhiteSmoke;
            this.pnlTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblCustomerName);
            this.pnlTitle.Controls.Add(this.lblCustomer);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(701, 52);
            this.pnlTitle.TabIndex = 105;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(544, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(140, 31);
            this.lblTitle.TabIndex = 106;
            this.lblTitle.Text = "Customer";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = Color.Transparent;
            this.lblCustomerName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new Point(85, 19);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(19, 13);
            this.lblCustomerName.TabIndex = 104;
            this.lblCustomerName.Text = "...";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = Color.Transparent;
            this.lblCustomer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new Point(12, 19);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(67, 13);
            this.lblCustomer.TabIndex = 103;
            this.lblCustomer.Text = "Customer :";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.White;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Location = new Point(548, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(136, 25);
            this.btnClose.TabIndex = 106;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.btnCancelSession);
            this.pnlFooter.Controls.Add(this.btnUsePaySource);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnAcceptPayment);
            this.pnlFooter.Controls.Add(this.btnSendPayment);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 313);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(701, 52);
            this.pnlFooter.TabIndex = 107;
            // 
            // btnCancelSession
            // 
            this.btnCancelSession.BackColor = Color.White;
            this.btnCancelSession.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelSession.ForeColor = Color.Black;
            this.btnCancelSession.Location = new Point(420, 16);
            this.btnCancelSession.Name = "btnCancelSession";
            this.btnCancelSession.Size = new Size(122, 25);
            this.btnCancelSession.TabIndex = 108;
            this.btnCancelSession.Text = "Cancel Session";
            this.btnCancelSession.UseVisualStyleBackColor = false;
            this.btnCancelSession.Click += new EventHandler(this.btnCancelSession_Click);
            // 
            // btnUsePaySource
            // 
            this.btnUsePaySource.BackColor = Color.White;
            this.btnUsePaySource.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnUsePaySource.ForeColor = Color.Black;
            this.btnUsePaySource.Location = new Point(157, 16);
            this.btnUsePaySource.Name = "btnUsePaySource";
            this.btnUsePaySource.Size = new Size(129, 25);
            this.btnUsePaySource.TabIndex = 107;
            this.btnUsePaySource.Text = "Use PaySource";
            this.btnUsePaySource.UseVisualStyleBackColor = false;
            this.btnUsePaySource.Click += new EventHandler(this.btnUsePaySource_Click);
            // 
            // pbAmountEditable
            // 
            this.pbAmountEditable.BackColor = Color.Transparent;
            this.pbAmountEditable.Image = Resources.solid_question_14x14;
            this.pbAmountEditable.InitialImage = ((Image)(resources.GetObject("pbAmountEditable.InitialImage")));
            this.pbAmountEditable.Location = new Point(307, 74);
            this.pbAmountEditable.Name = "pbAmountEditable";
            this.pbAmountEditable.Size = new Size(14, 14);
            this.pbAmountEditable.TabIndex = 180;
            this.pbAmountEditable.TabStop = false;
            this.pbAmountEditable.Click += new EventHandler(this.pbAmountEditable_Click);
            // 
            // pbAutoApply
            // 
            this.pbAutoApply.BackColor = Color.Transparent;
            this.pbAutoApply.Image = Resources.solid_question_14x14;
            this.pbAutoApply.InitialImage = ((Image)(resources.GetObject("pbAutoApply.InitialImage")));
            this.pbAutoApply.Location = new Point(249, 134);
            this.pbAutoApply.Name = "pbAutoApply";
            this.pbAutoApply.Size = new Size(14, 14);
            this.pbAutoApply.TabIndex = 181;
            this.pbAutoApply.TabStop = false;
            this.pbAutoApply.Click += new EventHandler(this.pbAutoApply_Click);
            // 
            // pbReferenceNumber
            // 
            this.pbReferenceNumber.BackColor = Color.Transparent;
            this.pbReferenceNumber.Image = Resources.solid_question_14x14;
            this.pbReferenceNumber.InitialImage = ((Image)(resources.GetObject("pbReferenceNumber.InitialImage")));
            this.pbReferenceNumber.Location = new Point(195, 105);
            this.pbReferenceNumber.Name = "pbReferenceNumber";
            this.pbReferenceNumber.Size = new Size(14, 14);
            this.pbReferenceNumber.TabIndex = 182;
            this.pbReferenceNumber.TabStop = false;
            this.pbReferenceNumber.Click += new EventHandler(this.pbReferenceNumber_Click);
            // 
            // frmCustomerPayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(701, 365);
            this.Controls.Add(this.pbReferenceNumber);
            this.Controls.Add(this.pbAutoApply);
            this.Controls.Add(this.pbAmountEditable);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.chkAmountEditable);
            this.Controls.Add(this.txtRefNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkAutoApply);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmCustomerPayment";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmCustomerPayment_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            ((ISupportInitialize)(this.pbAmountEditable)).EndInit();
            ((ISupportInitialize)(this.pbAutoApply)).EndInit();
            ((ISupportInitialize)(this.pbReferenceNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
