/*
 * Collects how and where to send a payment link. Email, phone and cc are pre-filled from the
 * caller's values and the shared configuration, and a separate editable message is kept for each
 * delivery method. Switching between Email and SMS runs DeliveryChanged, which saves the text
 * being left before loading the other message. Send checks the inputs, writes the cc choice and
 * address back to cSharedConfiguration, fills Result and closes with OK. Cancel leaves Result as
 * it was constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalriRex;

namespace FendaNex
{
    /// <summary>
    /// The send-payment-link dialog behind cGlobal.ShowSendSessionForm: email (with cc, HTML, or
    /// the local mail program) or SMS text, and the message of each. Send fills Result; the cc
    /// choice is kept in the settings for the caller to save.
    /// </summary>
    public class frmSendSession : Form
    {
        public ShowSendSessionFormResult Result = new ShowSendSessionFormResult();
        private string EmailMessage;
        private string SMSMessage;
        /// <summary>
        /// This is null until the first DeliveryChanged call, so that call saves nothing. After
        /// that it is true or false for the message currently in txtMessage.
        /// </summary>
        private bool? ShowingEmail = null;
        private Label lblTitle;
        private RadioButton radEmail;
        private RadioButton radSMS;
        private Label lblEmail;
        private TextBox txtEmail;
        private CheckBox chkSendCC;
        private TextBox txtCC;
        private Label lblPhone;
        private TextBox txtPhone;
        private CheckBox chkHTML;
        private CheckBox chkLocalClient;
        private Label lblMessage;
        private TextBox txtMessage;
        private Button btnSend;
        private Button btnCancel;

        public frmSendSession(string customerName, double amount, string email, string ccEmail, string phone, bool useHtmlEmail, bool useClientEmail,
            string smsMessage, string emailMessage)
        {
            InitializeComponent();
            // Null messages become empty strings, so the text box never receives null.
            EmailMessage = emailMessage ?? "";
            SMSMessage = smsMessage ?? "";
            lblTitle.Text = "Send a payment link for " + amount.ToString("C") + " to " + customerName;
            txtEmail.Text = email;
            txtPhone.Text = phone;
            chkSendCC.Checked = cSharedConfiguration.TaldeTo_SendCC;
            // A saved cc address wins over the one passed in, which is used only when the setting
            // is blank.
            txtCC.Text = string.IsNullOrWhiteSpace(cSharedConfiguration.TaldeTo_CC_Address) ? ccEmail : cSharedConfiguration.TaldeTo_CC_Address;
            chkHTML.Checked = useHtmlEmail;
            chkLocalClient.Checked = useClientEmail;
            // SMS is preselected only when there is no email but there is a phone. For example, an
            // empty email with a phone number picks SMS, and both empty picks Email.
            radSMS.Checked = string.IsNullOrWhiteSpace(email) && !string.IsNullOrWhiteSpace(phone);
            radEmail.Checked = !radSMS.Checked;
            // The swap runs once more with both buttons set, so txtMessage and the enabled fields
            // match the chosen delivery.
            DeliveryChanged(null, null);
        }

        /// <summary>
        /// Shows the message of the chosen delivery, keeping what was typed in the other.
        /// </summary>
        private void DeliveryChanged(object sender, EventArgs e)
        {
            // The text is saved according to ShowingEmail rather than the buttons, so it stays
            // with the delivery it was typed for even when the handler runs twice for one switch.
            if (ShowingEmail == true) EmailMessage = txtMessage.Text;
            if (ShowingEmail == false) SMSMessage = txtMessage.Text;
            ShowingEmail = radEmail.Checked;
            txtMessage.Text = radEmail.Checked ? EmailMessage : SMSMessage;
            // Email fields are usable only for Email, and the phone field only for SMS. Disabled
            // fields keep their text, and that text still goes into Result.
            txtEmail.Enabled = chkSendCC.Enabled = txtCC.Enabled = chkHTML.Enabled = chkLocalClient.Enabled = radEmail.Checked;
            txtPhone.Enabled = radSMS.Checked;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // An email address is required only when sending by email without the local mail
            // program.
            if (radEmail.Checked && !chkLocalClient.Checked && string.IsNullOrWhiteSpace(txtEmail.Text))
            {
                FlatDialog.MessageBoxShow("Please enter an email address.", "Send Payment Link");
                return;
            }
            if (radSMS.Checked && string.IsNullOrWhiteSpace(txtPhone.Text))
            {
                FlatDialog.MessageBoxShow("Please enter a phone number.", "Send Payment Link");
                return;
            }
            // This saves the text still in the box, which DeliveryChanged has not stored yet.
            if (radEmail.Checked) EmailMessage = txtMessage.Text; else SMSMessage = txtMessage.Text;
            cSharedConfiguration.TaldeTo_SendCC = chkSendCC.Checked;
            // The address is saved only while CC is checked, so unchecking it keeps the previously
            // saved address.
            if (chkSendCC.Checked) cSharedConfiguration.TaldeTo_CC_Address = txtCC.Text.Trim();
            Result.success = true;
            Result.DeliveryMethod = radEmail.Checked ? SendSessionDeliveryMethod.Email : SendSessionDeliveryMethod.SMSText;
            Result.email = txtEmail.Text.Trim();
            Result.cc_email = chkSendCC.Checked ? txtCC.Text.Trim() : "";
            Result.phone = txtPhone.Text.Trim();
            Result.send_html = chkHTML.Checked;
            Result.UseLocalEmailClient = chkLocalClient.Checked;
            Result.EmailMessage = EmailMessage;
            Result.SMSMessage = SMSMessage;
            // Setting DialogResult closes the modal dialog. The checks above return without
            // setting it, so the dialog stays open for correction.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.radEmail = new RadioButton();
            this.radSMS = new RadioButton();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.chkSendCC = new CheckBox();
            this.txtCC = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.chkHTML = new CheckBox();
            this.chkLocalClient = new CheckBox();
            this.lblMessage = new Label();
            this.txtMessage = new TextBox();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.lblTitle.Location = new Point(12, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(456, 24);
            this.radEmail.Location = new Point(15, 42);
            this.radEmail.Name = "radEmail";
            this.radEmail.Size = new Size(100, 22);
            this.radEmail.Text = "Email";
            this.radEmail.CheckedChanged += new EventHandler(this.DeliveryChanged);
            this.radSMS.Location = new Point(125, 42);
            this.radSMS.Name = "radSMS";
            this.radSMS.Size = new Size(100, 22);
            this.radSMS.Text = "SMS Text";
            this.radSMS.CheckedChanged += new EventHandler(this.DeliveryChanged);
            this.lblEmail.Location = new Point(12, 76);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(80, 20);
            this.lblEmail.Text = "Email:";
            this.txtEmail.Location = new Point(100, 73);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(368, 20);
            this.chkSendCC.Location = new Point(12, 102);
            this.chkSendCC.Name = "chkSendCC";
            this.chkSendCC.Size = new Size(85, 22);
            this.chkSendCC.Text = "Send CC:";
            this.txtCC.Location = new Point(100, 103);
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new Size(368, 20);
            this.chkHTML.Location = new Point(100, 130);
            this.chkHTML.Name = "chkHTML";
            this.chkHTML.Size = new Size(150, 22);
            this.chkHTML.Text = "Send as HTML";
            this.chkLocalClient.Location = new Point(260, 130);
            this.chkLocalClient.Name = "chkLocalClient";
            this.chkLocalClient.Size = new Size(208, 22);
            this.chkLocalClient.Text = "Use my email program";
            this.lblPhone.Location = new Point(12, 166);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(80, 20);
            this.lblPhone.Text = "Phone:";
            this.txtPhone.Location = new Point(100, 163);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(200, 20);
            this.lblMessage.Location = new Point(12, 196);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(80, 20);
            this.lblMessage.Text = "Message:";
            this.txtMessage.Location = new Point(100, 193);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new Size(368, 90);
            this.btnSend.Location = new Point(262, 296);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(100, 28);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(368, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnSend;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 336);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.radEmail, this.radSMS, this.lblEmail, this.txtEmail, this.chkSendCC, this.txtCC,
                this.chkHTML, this.chkLocalClient, this.lblPhone, this.txtPhone, this.lblMessage, this.txtMessage, this.btnSend, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendSession";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Send Payment Link";
            this.ResumeLayout(false);
        }
    }
}
