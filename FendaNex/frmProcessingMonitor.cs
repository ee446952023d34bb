/*
 * The form shows the hosted page in an embedded browser and polls the TaldeTo session with a
 * two-second timer. The timer starts when the form is shown and stops when it closes. Each tick
 * stops the timer before making the blocking CheckSession call, and restarts it only while the
 * call failed or the session is still open, so checks never overlap. The session id is read from
 * Global.LastSessionID in the constructor, so it must be set before the form is created. A paid
 * session writes its gate id back to Global.LastGateID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelviRia;
using RalriRex;

namespace FendaNex
{
    /// <summary>
    /// Shows a document's hosted payment page (Global.LastSessionID) and checks the session every
    /// two seconds until it is paid, declined or cancelled, however it was paid. Closes with Yes
    /// when a paid session's receipt is wanted, OK when paid without one, No when declined and
    /// Cancel when cancelled or closed.
    /// </summary>
    public partial class frmProcessingMonitor : Form
    {
        public cGlobal Global;
        private string DocumentId;
        private DocumentType documentType;
        private string SessionId;
        private TextBox txtLink;
        private WebBrowser wbSession;
        private Panel pnlButtons;
        private Label lblStatus;
        private Button btnClose;
        private Timer tmrCheckSession;

        public frmProcessingMonitor(cGlobal global, string documentId, string url, DocumentType documentType)
        {
            InitializeComponent();
            Global = global;
            DocumentId = documentId;
            this.documentType = documentType;
            SessionId = global.LastSessionID;
            txtLink.Text = url;
            Text = "Processing Payment - " + documentType + " " + documentId;
            // A navigation failure is only logged. The form still opens and polling still runs,
            // and the URL stays in the read-only box so it can be copied.
            try
            {
                wbSession.Navigate(url);
            }
            catch (Exception ex)
            {
                Global.Add2Log(enumLogLevel.ERROR, "frmProcessingMonitor - " + ex.Message);
            }
        }

        private void tmrCheckSession_Tick(object sender, EventArgs e)
        {
            tmrCheckSession.Stop();
            TaldeTo.Sessions.CheckSessionRequest request = new TaldeTo.Sessions.CheckSessionRequest();
            request.username = cSharedConfiguration.TaldeTo_Username;
            request.password = cSharedConfiguration.TaldeTo_Password;
            request.sessionid = SessionId;
            TaldeTo.Sessions.CheckSessionReply reply = new TaldeTo.Sessions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL).CheckSession(request, 5);
            // ToUpper makes the comparison case-insensitive. Any response other than SUCCESS is
            // shown in the status line and retried on the next tick, so the form never gives up on
            // its own.
            if (reply.response.ToUpper() != "SUCCESS")
            {
                lblStatus.Text = reply.response + ": " + reply.description;
                tmrCheckSession.Start();
                return;
            }
            lblStatus.Text = "Session " + reply.sessionstatus;
            // Setting DialogResult on a modally shown form closes it, and FormClosed then stops
            // the timer. Any status other than the three below restarts polling.
            switch (reply.sessionstatus.ToUpper())
            {
                case "PAID":
                    // The gate id is stored before the receipt question, so the caller can read it
                    // whichever answer is given.
                    Global.LastGateID = reply.gateid;
                    DialogResult = FlatDialog.Confirmation("Payment approved: " + reply.cardname + " ending in " + reply.last4 + ", " + reply.amount
                        + ", GateId " + reply.gateid + ".\r\nPrint a receipt?", "Payment Approved") ? DialogResult.Yes : DialogResult.OK;
                    break;
                case "DECLINED":
                    FlatDialog.Announcement("The payment was declined.", "Payment Declined");
                    DialogResult = DialogResult.No;
                    break;
                case "CANCELLED":
                    DialogResult = DialogResult.Cancel;
                    break;
                default:
                    tmrCheckSession.Start();
                    break;
            }
        }

        private void frmProcessingMonitor_Shown(object sender, EventArgs e)
        {
            tmrCheckSession.Start();
        }

        /// <summary>
        /// This also covers closing through btnClose or Escape, since btnClose is the CancelButton.
        /// </summary>
        private void frmProcessingMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrCheckSession.Stop();
        }

        /// <summary>
        /// The timer is not enabled here; the Shown handler starts it, so no check runs before the
        /// form is on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLink = new TextBox();
            this.wbSession = new WebBrowser();
            this.pnlButtons = new Panel();
            this.lblStatus = new Label();
            this.btnClose = new Button();
            this.tmrCheckSession = new Timer();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.txtLink.Dock = DockStyle.Top;
            this.txtLink.Name = "txtLink";
            this.txtLink.ReadOnly = true;
            this.wbSession.Dock = DockStyle.Fill;
            this.wbSession.Name = "wbSession";
            this.wbSession.ScriptErrorsSuppressed = true;
            this.pnlButtons.Controls.Add(this.lblStatus);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(800, 40);
            this.lblStatus.Location = new Point(10, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(560, 20);
            this.lblStatus.Text = "Waiting for the payment...";
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(690, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.Text = "Close";
            this.tmrCheckSession.Interval = 2000;
            this.tmrCheckSession.Tick += new EventHandler(this.tmrCheckSession_Tick);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.wbSession);
            this.Controls.Add(this.txtLink);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmProcessingMonitor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.frmProcessingMonitor_Shown);
            this.FormClosed += new FormClosedEventHandler(this.frmProcessingMonitor_FormClosed);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
