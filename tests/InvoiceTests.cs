/*
 * Runs the main form against a test server and a company XML file written for each test, then
 * drives invoice commands through private handlers and checks balances, document records and
 * sessions. The base constructor writes the company file, points the configuration and the
 * QBSTANDIN_DATA variable at it, logs in, and starts a timer. The timer answers dialogs, confirms
 * send-session forms and pays the hosted page once payCard is set. A test arms payCard before
 * clicking a handler, so payment happens while the processing monitor blocks the click, and then
 * reads state back through cGlobal or the XML file. Dispose removes the configuration file, the
 * variable and the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentSessionsLibrary;
using FendaNex;
using PelveTor;
using PelviRia;
using RalriRex;
using Xunit;

namespace Tests
{
    // The program logged in against the stand-in server, with a QuickBooks stand-in company file
    // written by the test; message boxes are answered, and a monitored hosted page is paid when
    // payCard is set.
    public abstract class StandInProgramTests : IDisposable
    {
        protected readonly StandInServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own directory and
        /// company file while the server fixture is shared across the class.
        /// </summary>
        protected readonly string qbDir = Path.Combine(Path.GetTempPath(), "qbpayments-" + Guid.NewGuid().ToString("N"));
        protected readonly cGlobal g;
        /// <summary>
        /// Holds each closed dialog's label text joined with its multi-line text, so tests can
        /// assert on an exact message such as a decline.
        /// </summary>
        protected readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing while a
        /// handler is blocked in a modal dialog; it polls every 50 ms.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };
        /// <summary>
        /// Card used to pay once the processing monitor opens; the timer clears it after one
        /// payment, so a null value after a click shows the monitor appeared.
        /// </summary>
        protected string payCard;

        protected StandInProgramTests(StandInServerFixture server, string companyRets)
        {
            this.server = server;
            Directory.CreateDirectory(qbDir);
            // The customer's 1100.00 balance equals the sum of the invoice amounts in InvoiceTests
            // (100 + 200 + 300 + 500). The Visa ListID matches VisaListId below, and companyRets
            // is appended inside the root so each derived class supplies its own transactions.
            File.WriteAllText(Path.Combine(qbDir, "company.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><QBStandInCompany nextID=\"100\" nextEditSequence=\"1000\">"
                + "<CompanyRet><CompanyName>Acme Test Company</CompanyName></CompanyRet>"
                + "<PaymentMethodRet><ListID>80000023-1714550400</ListID><EditSequence>1</EditSequence><Name>Visa</Name><IsActive>true</IsActive><PaymentMethodType>Visa</PaymentMethodType></PaymentMethodRet>"
                + "<CustomerRet><ListID>" + Customer + "</ListID><EditSequence>1</EditSequence><Name>Acme Builders</Name><FullName>Acme Builders</FullName><IsActive>true</IsActive>"
                + "<FirstName>Alice</FirstName><LastName>Acme</LastName><BillAddress><Addr1>9 Mill Street</Addr1><City>Lakeview</City><State>MN</State><PostalCode>55001</PostalCode>"
                + "<Country>US</Country></BillAddress><Phone>555-0200</Phone><Email>ap@acme.example</Email><Balance>1100.00</Balance><TotalBalance>1100.00</TotalBalance></CustomerRet>"
                + companyRets + "</QBStandInCompany>");
            File.WriteAllText(Path.Combine(qbDir, "open-company.txt"), "company.xml\n");
            // The variable is process-wide, so Dispose resets it to null.
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", qbDir);
            // Clearing first drops settings left by an earlier test before the three URLs are
            // pointed at this fixture. Save writes a configuration file that Dispose deletes.
            cSharedConfiguration.Clear();
            cSharedConfiguration.TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_QBServices_URL = server.Url;
            cSharedConfiguration.ReceiptType = cSharedConfiguration.ReceiptType_None;
            cSharedConfiguration.AcceptVisa = true;
            cSharedConfiguration.VisaListId = "80000023-1714550400";
            cSharedConfiguration.Save();
            g = new cGlobal();
            g.MainForm = new frmMain(g);
            g.MainForm.Show();
            closer.Tick += (s, e) =>
            {
                // ToList snapshots the open forms, because setting DialogResult closes a modal
                // form and changes Application.OpenForms during the loop. Yes is chosen when the
                // Yes button is visible, so confirmations are accepted; otherwise the dialog gets
                // OK.
                foreach (frmDialog d in Application.OpenForms.OfType<frmDialog>().ToList())
                {
                    messages.Add(d.lblMessage.Text + d.tbMultiLineMessage.Text);
                    d.DialogResult = d.btnYes.Visible ? DialogResult.Yes : DialogResult.OK;
                }
                foreach (frmSendSession f in Application.OpenForms.OfType<frmSendSession>().ToList()) ((Button)f.AcceptButton).PerformClick();
                // Pays only while a monitor is open, against the session the program last created,
                // and clears payCard so each arming pays at most once.
                if (payCard != null && Application.OpenForms.OfType<frmProcessingMonitor>().Any())
                {
                    PayHostedPage(g.LastSessionID, payCard);
                    payCard = null;
                }
            };
            closer.Start();
            // The timer is already running here, so any dialog shown during login or company
            // selection is answered instead of blocking the constructor.
            Assert.True(g.Login("demo", "demo123", false));
            Assert.True(g.SetQBCompany(""));
        }

        protected const string Customer = "80000051-1714550400";

        public void Dispose()
        {
            // The timer is disposed before the form so no tick runs against a disposed main form.
            closer.Dispose();
            g.MainForm.Dispose();
            File.Delete(cSharedConfiguration.Default_ConfigFileName());
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", null);
            // Delete failures are ignored so cleanup problems do not fail a test.
            try { Directory.Delete(qbDir, true); } catch { }
        }

        /// <summary>
        /// Posts the card form for a session the way a customer submits the hosted page. Tests call
        /// it directly when no monitor is open, and the timer calls it when one is.
        /// </summary>
        protected void PayHostedPage(string sessionId, string card)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                web.UploadString(server.Url + "/soft/showsession.asp?sessionid=" + sessionId, "cardnumber=" + card + "&expmonth=12&expyear=2030&firstname=Alice&lastname=Acme");
            }
        }

        /// <summary>
        /// GetField returns null for an unknown name, and the GetValue call then throws, so a
        /// mistyped field fails the test loudly.
        /// </summary>
        protected static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Invokes a private click handler synchronously with a null sender. Modal windows the
        /// handler opens are serviced by the timer until the handler returns.
        /// </summary>
        protected static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }

    // The invoice jobs of the invoice list and its command panel.
    public sealed class InvoiceTests : StandInProgramTests, IClassFixture<StandInServerFixture>
    {
        static string Invoice(string id, string number, string date, double amount) =>
            "<InvoiceRet><TxnID>" + id + "</TxnID><TimeCreated>2024-05-02T10:00:00</TimeCreated><TimeModified>2024-05-02T10:00:00</TimeModified><EditSequence>1</EditSequence>"
            + "<TxnNumber>" + number + "</TxnNumber><CustomerRef><ListID>" + Customer + "</ListID><FullName>Acme Builders</FullName></CustomerRef><TxnDate>" + date + "</TxnDate>"
            + "<RefNumber>" + number + "</RefNumber><DueDate>2024-06-01</DueDate><Subtotal>" + amount.ToString("0.00") + "</Subtotal><SalesTaxTotal>0.00</SalesTaxTotal>"
            + "<AppliedAmount>0.00</AppliedAmount><BalanceRemaining>" + amount.ToString("0.00") + "</BalanceRemaining><IsPaid>false</IsPaid></InvoiceRet>";

        /// <summary>
        /// Four open invoices of 100, 200, 300 and 500 whose balances add up to the customer's
        /// 1100.00.
        /// </summary>
        public InvoiceTests(StandInServerFixture server) : base(server, Invoice("10-1", "1001", "2024-05-02", 100) + Invoice("11-1", "1002", "2024-05-03", 200)
            + Invoice("12-1", "1003", "2024-05-04", 300) + Invoice("13-1", "1004", "2024-05-05", 500))
        {
        }

        /// <summary>
        /// Expects exactly one embedded form in pnlHost, the invoice list, so
        /// ShowForm("frmInvoiceList") must run first; Single throws otherwise. The returned panel
        /// lives inside the first control of the host form that CommandButtonsHost gives for the
        /// invoice.
        /// </summary>
        frmCommandButtons Panel(string txnId)
        {
            var list = (frmInvoiceList)g.MainForm.pnlHost.Controls.OfType<frmEmbeddableForm>().Single();
            Form host = list.CommandButtonsHost(txnId);
            host.Show();
            return host.Controls[0].Controls.OfType<frmCommandButtons>().Single();
        }

        DocumentRecord Record(string txnId) => g.Get_TaldeTo_DocumentRecord(g.QBCompany.TaldeToGuid, txnId, DocumentType.Invoice);

        /// <summary>
        /// Reloads the invoice from the company file each call, so it reflects payments written
        /// after a click.
        /// </summary>
        double Balance(string txnId) => g.QBCompany.Load_An_Invoice(txnId).BalanceRemaining;

        /// <summary>
        /// Creates or reuses the invoice's document session, with the remaining arguments held
        /// fixed across the tests that use it.
        /// </summary>
        GetSessionIdResult Session(string txnId)
        {
            cQBInvoice invoice = g.QBCompany.Load_An_Invoice(txnId);
            return g.CallGetDocumentSessionId(g.QBCompany.TaldeToGuid, "TaldeTo_QuickBooks", invoice, g.QBCompany.Read_A_Customer(Customer).customer, "", "", 0, "", "", true, false);
        }

        /// <summary>
        /// Registers a stored pay source under the given gateid, then lists the customer's sources
        /// and picks the one with that gateid; Single throws if none or several match.
        /// </summary>
        CustomerPaySourceData StoredCard(long gateid)
        {
            var paysources = new CustomerPaySource(server.Url, server.Url, server.Url);
            paysources.CreateCustomerPaySource(new CreateCustomerPaySourceRequest("demo", "demo123", "QBD", g.QBCompany.TaldeToGuid, Customer, "", "", "", gateid, ""), 0);
            return paysources.GetCustomerPaySourceList(new GetCustomerPaySourceListRequest { UserName = "demo", Password = "demo123", Domain = "QBD",
                RealmId = g.QBCompany.TaldeToGuid, QBCustomerId = Customer }).PaySourceRecords.Single(p => p.Gateid == gateid);
        }

        [Fact]
        public void InvoiceList_ShowsTheOpenInvoicesWithTheirRecords()
        {
            // Creating a session for invoice 1002 before the list opens gives its row, row 1 in
            // number order, a status beginning with "D=". The dictionary still holds one entry for
            // each of the four invoices.
            Assert.True(Session("11-1").success);
            g.ShowForm("frmInvoiceList");
            var grid = g.MainForm.pnlHost.Controls.OfType<frmInvoiceList>().Single().Controls.OfType<DataGridView>().Single();
            Assert.Equal(new[] { "1001", "1002", "1003", "1004" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colInvoiceNumber"].Value));
            Assert.StartsWith("D=", (string)grid.Rows[1].Cells["colTaldeToStatus"].Value);
            Assert.Equal(4, g.DocumentDictionary.Count);
            Assert.NotNull(g.DocumentDictionary["11-1"]);
        }

        [Fact]
        public void InvoiceSession_IsCreatedThenReused()
        {
            // The second request for the same invoice must return the first session id, and the
            // stored session carries invoice 1001's 100.00 amount.
            GetSessionIdResult first = Session("10-1"), second = Session("10-1");
            Assert.True(first.success);
            Assert.Equal(first.sessionid, second.sessionid);
            DocumentSession session = g.Get_TaldeTo_DocumentSession(Record("10-1"));
            Assert.Equal(first.sessionid, session.SessionId);
            Assert.Equal(100.0, session.amount);
        }

        [Fact]
        public void AcceptPayment_PaidOnTheHostedPage_LowersTheBalanceAndMarksTheRecordPaid()
        {
            g.ShowForm("frmInvoiceList");
            // The click blocks in the monitor until the timer pays with this card. Invoice 12-1
            // then drops from 300 to 0 and gets a payment id in the company file.
            payCard = "4111111111111111";
            Click(Panel("12-1"), "btnAcceptPayment_Click");
            Assert.Null(payCard);
            Assert.Equal(0.0, Balance("12-1"));
            DocumentRecord record = Record("12-1");
            Assert.Equal(DocumentRecordStatus.Paid, record.documentRecordStatus);
            Assert.False(string.IsNullOrEmpty(record.GetActiveDocumentSession().QBPaymentId));
            Assert.Equal(DocumentRecordStatus.Paid, g.DocumentDictionary["12-1"].documentRecordStatus);
        }

        [Fact]
        public void StoredCard_ApprovedPaysTheInvoice_ExpiredCardIsDeclined()
        {
            cQBCustomer customer = g.QBCompany.Read_A_Customer(Customer).customer;
            // The test expects gateid 1000001 to be approved and gateid 1000002 to be refused as
            // expired. The refused invoice keeps its 200.00 balance and both pay buttons stay
            // enabled, so payment can be retried.
            UsePaySourceResults approved = g.MakePaymentByPayPaySource("10-1", customer, "1001", "100.00", StoredCard(1000001), "TaldeTo_QuickBooks", "", "", "", false);
            UsePaySourceResults declined = g.MakePaymentByPayPaySource("11-1", customer, "1002", "200.00", StoredCard(1000002), "TaldeTo_QuickBooks", "", "", "", false);
            Assert.True(approved.success, approved.Status);
            Assert.Equal(0.0, Balance("10-1"));
            Assert.Equal(DocumentRecordStatus.Paid, Record("10-1").documentRecordStatus);
            Assert.False(declined.success);
            Assert.Contains("expired", declined.Status);
            Assert.Equal(200.0, Balance("11-1"));
            g.ShowForm("frmInvoiceList");
            frmCommandButtons panel = Panel("11-1");
            Assert.True(Get<Button>(panel, "btnPay").Enabled && Get<Button>(panel, "btnPayByPaySource").Enabled);
        }

        [Fact]
        public void DeclinedHostedPayment_IsPaidWithANewSessionOnTheSecondTry()
        {
            g.ShowForm("frmInvoiceList");
            // The test expects this card to be declined. The session id is captured so the second
            // attempt can be shown to use a new session instead of reusing the declined one.
            payCard = "4111111111111112";
            Click(Panel("13-1"), "btnAcceptPayment_Click");
            string declined = g.LastSessionID;
            Assert.Contains("The payment was declined.", messages);
            payCard = "4111111111111111";
            Click(Panel("13-1"), "btnAcceptPayment_Click");
            Assert.NotEqual(declined, g.LastSessionID);
            Assert.Equal(0.0, Balance("13-1"));
        }

        [Fact]
        public void CancelledSession_IsReplacedWhenTheLinkIsSentAgain()
        {
            g.ShowForm("frmInvoiceList");
            // The session is created directly, then cancelled and sent again through the panel.
            // The stored session must carry a new id, Sent status and the customer's e-mail.
            string first = Session("13-1").sessionid;
            Click(Panel("13-1"), "btnCancelSession_Click");
            Click(Panel("13-1"), "btnSendPayment_Click");
            DocumentSession session = g.Get_TaldeTo_DocumentSession(Record("13-1"));
            Assert.NotEqual(first, session.SessionId);
            Assert.Equal(SessionIdStatus.Sent, session.sessionIdStatus);
            Assert.Equal(SentType.SentBySession, session.SentType);
            Assert.Equal("ap@acme.example", session.SentEmail);
            // Reads the fixture's private dir field to find the outbox file where the server
            // records sent mail.
            string outbox = File.ReadAllText(Path.Combine((string)typeof(StandInServerFixture).GetField("dir", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server), "outbox.txt"));
            Assert.Contains("EMAIL to ap@acme.example", outbox);
            Assert.Contains("sessionid=" + session.SessionId, outbox);
        }

        [Fact]
        public void MarkVoided_DetachesThePaymentFromTheInvoice()
        {
            // Pays directly, because no click is in progress to bring up a monitor. Marking it
            // voided then detaches the record and disables both pay and mark-paid.
            PayHostedPage(Session("11-1").sessionid, "4111111111111111");
            g.ShowForm("frmInvoiceList");
            Click(Panel("11-1"), "btnMarkVoided_Click");
            Assert.Equal(DocumentRecordStatus.Detached, Record("11-1").documentRecordStatus);
            Assert.Equal(DocumentRecordStatus.Detached, g.DocumentDictionary["11-1"].documentRecordStatus);
            frmCommandButtons panel = Panel("11-1");
            Assert.False(Get<Button>(panel, "btnPay").Enabled || Get<Button>(panel, "btnMarkPaidInQuickBooks").Enabled);
        }

        [Fact]
        public void CustomerCredit_PostsAnUnappliedPayment()
        {
            g.ShowForm("frmInvoiceList");
            // After a 300.00 payment, the customer-credit command leaves the invoice balance at
            // 300. The whole amount is posted as an unused payment on the customer, which the test
            // confirms in the ReceivePaymentRet element.
            PayHostedPage(Session("12-1").sessionid, "4111111111111111");
            Click(Panel("12-1"), "btnCustomerCredit_Click");
            Assert.Equal(300.0, Balance("12-1"));
            DocumentSession session = g.Get_TaldeTo_DocumentSession(Record("12-1"));
            Assert.Equal(PaymentAppliedTo.Customer, session.paymentAppliedTo);
            XElement payment = XDocument.Load(Path.Combine(qbDir, "company.xml")).Root.Elements("ReceivePaymentRet").Single(p => (string)p.Element("TxnID") == session.QBPaymentId);
            Assert.Equal("300.00", (string)payment.Element("UnusedPayment"));
            Assert.Equal(Customer, (string)payment.Element("CustomerRef").Element("ListID"));
        }
    }
}
