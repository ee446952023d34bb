/*
 * Exercises the customer payment and stored-card screens end to end. The constructor writes a
 * company file with four customers and five open invoices into a temp folder of its own and points
 * QBSTANDIN_DATA and the shared configuration at that folder and at the fixture's server. It then
 * shows the main form, starts a timer that clicks through modal dialogs and records their text,
 * logs in and opens the company. Each test stores cards on the server, drives one screen through
 * its private controls, and checks grid cells, recorded messages, invoice balances or stored pay
 * sources. Dispose undoes the configuration, environment and folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using FendaNex;
using PelveTor;
using PelviRia;
using RalriRex;
using Xunit;

namespace Tests
{
    // Customer payments and stored cards through the program's screens, against the stand-in server
    // and the QuickBooks stand-in on a company file written here.
    public sealed class CustomerTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        /// <summary>
        /// ListIDs written into the company file, by which tests find customers and their stored
        /// cards. Cole owns three invoices (10 + 20 + 30 = 60, his balance). Ezra has a zero
        /// balance and no invoice, and AddPaySource always works on Ezra.
        /// </summary>
        const string Acme = "80000001-1", Dunn = "80000002-1", Cole = "80000003-1", Ezra = "80000004-1";
        /// <summary>
        /// xUnit makes a new instance for each test, and the folder name comes from a new Guid, so
        /// each test gets its own company file. outbox is the fixture's outbox.txt, which the
        /// batch-charge test searches for sent email lines.
        /// </summary>
        readonly string url, outbox, dir = Path.Combine(Path.GetTempPath(), "customers-" + Guid.NewGuid().ToString("N"));
        readonly cGlobal g;
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// A System.Windows.Forms timer ticks on the UI thread through the message loop. It
        /// therefore fires while a modal dialog's loop is running, which is when it is needed.
        /// </summary>
        readonly Timer answerer = new Timer { Interval = 50 };

        public CustomerTests(StandInServerFixture server)
        {
            url = server.Url;
            // Reads the fixture's non-public field "dir" by reflection. If that field does not
            // exist, GetField gives null and this line throws.
            outbox = Path.Combine((string)typeof(StandInServerFixture).GetField("dir", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server), "outbox.txt");
            Application.EnableVisualStyles();
            Directory.CreateDirectory(dir);
            // The root keeps the counters nextID and nextEditSequence. The one account is the
            // receivables account, so payments have an account to post to. Each invoice's
            // remaining balance equals its amount.
            new XElement("QBStandInCompany", new XAttribute("nextID", "100"), new XAttribute("nextEditSequence", "1000"),
                new XElement("CompanyRet", new XElement("CompanyName", "Customer Tests Co")),
                new XElement("AccountRet", new XElement("ListID", "80000009-1"), new XElement("EditSequence", "1"), new XElement("Name", "Accounts Receivable"),
                    new XElement("FullName", "Accounts Receivable"), new XElement("IsActive", "true"), new XElement("AccountType", "AccountsReceivable")),
                Customer(Acme, "Acme Builders", 100), Customer(Dunn, "Dunn Dental", 80), Customer(Cole, "Cole Farms", 60), Customer(Ezra, "Ezra Eats", 0),
                Invoice("11-1", Acme, "1001", 100), Invoice("12-1", Dunn, "1002", 80), Invoice("13-1", Cole, "1003", 10), Invoice("14-1", Cole, "1004", 20),
                Invoice("15-1", Cole, "1005", 30)).Save(Path.Combine(dir, "company.xml"));
            File.WriteAllText(Path.Combine(dir, "open-company.txt"), "company.xml\n");
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", dir);

            // Clear comes before the three URLs are set, so settings left from an earlier run are
            // dropped. Save writes the file that Dispose deletes through Default_ConfigFileName.
            cSharedConfiguration.Clear();
            cSharedConfiguration.TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_QBServices_URL = url;
            cSharedConfiguration.Save();
            g = new cGlobal();
            g.MainForm = new frmMain(g);
            // The form is shown so that screens opened later live in a running UI and appear in
            // Application.OpenForms for the answerer.
            g.MainForm.Show();
            // Answers the modal dialogs the screens open (pay source chooser, confirmations, message
            // boxes), keeping what they said.
            string[] buttons = { "Use Pay Source", "Yes", "OK", "Close" };
            // Forms already clicked. BeginInvoke runs later, so a dialog can still be visible on
            // the next tick; this set keeps it from being clicked or recorded twice.
            var answered = new HashSet<Form>();
            answerer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    // Buttons are tried in the array's order, and the first visible match wins. A
                    // dialog with both "Yes" and "OK" gets "Yes". All searches nested containers
                    // too.
                    Button b = buttons.Select(t => All(f).OfType<Button>().FirstOrDefault(x => x.Visible && x.Text == t)).FirstOrDefault(x => x != null);
                    // A modal form with none of these buttons is not marked answered, so every
                    // later tick looks at it again.
                    if (b == null) continue;
                    answered.Add(f);
                    // A frmDialog is recorded as its label text followed directly by its
                    // multi-line text. The batch summary is matched whole against this form. Any
                    // other form is recorded as its title and every label's text joined by "|".
                    messages.Add(f is frmDialog d ? d.lblMessage.Text + d.tbMultiLineMessage.Text : f.Text + "|" + string.Join("|", All(f).OfType<Label>().Select(l => l.Text)));
                    // Clicked after this tick, so the dialogs the click opens are answered too.
                    f.BeginInvoke(new Action(b.PerformClick));
                }
            };
            // The timer starts before Login and SetQBCompany, so it also answers any dialog they
            // open. If either call fails, the constructor throws and the test fails before it
            // runs.
            answerer.Start();
            Assert.True(g.Login("demo", "demo123", false));
            Assert.True(g.SetQBCompany(""));
        }

        public void Dispose()
        {
            // The timer is disposed first, so it clicks nothing while the form is closing.
            answerer.Dispose();
            g.MainForm.Dispose();
            File.Delete(cSharedConfiguration.Default_ConfigFileName());
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", null);
            // Errors while deleting, such as a file still held open, are swallowed so that
            // teardown does not fail a test that passed.
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>
        /// Builds a reference element that holds only a ListID, such as CustomerRef or ParentRef.
        /// </summary>
        static XElement Ref(string name, string id) => new XElement(name, new XElement("ListID", id));

        static XElement Customer(string id, string name, double balance) => new XElement("CustomerRet", new XElement("ListID", id), new XElement("EditSequence", "1"),
            new XElement("Name", name), new XElement("FullName", name), new XElement("IsActive", "true"), new XElement("FirstName", name.Split(' ')[0]),
            new XElement("LastName", name.Split(' ')[1]), new XElement("Email", name.Split(' ')[0].ToLower() + "@example.test"), new XElement("AccountNumber", name.Split(' ')[0].ToUpper() + "-7"),
            new XElement("Balance", balance.ToString("0.00")), new XElement("TotalBalance", balance.ToString("0.00")));

        /// <summary>
        /// The TxnDate day is the fourth character of the number, so "1003" gives day 3 and the
        /// number needs at least four characters. The invoice starts unpaid, with nothing applied
        /// and its whole amount remaining.
        /// </summary>
        static XElement Invoice(string txn, string customer, string number, double amount) => new XElement("InvoiceRet", new XElement("TxnID", txn), new XElement("EditSequence", "1"),
            Ref("CustomerRef", customer), new XElement("TxnDate", "2024-05-0" + number[3]), new XElement("RefNumber", number), new XElement("DueDate", "2024-06-01"),
            new XElement("Subtotal", amount.ToString("0.00")), new XElement("SalesTaxTotal", "0.00"), new XElement("AppliedAmount", "0.00"),
            new XElement("BalanceRemaining", amount.ToString("0.00")), new XElement("IsPaid", "false"));

        /// <summary>
        /// Depth first: each control is yielded before its children, at any depth of nesting.
        /// </summary>
        static IEnumerable<Control> All(Control c) { foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; } }

        /// <summary>
        /// Finds a field by name, public or not. A missing name makes GetValue throw on null, and a
        /// wrong T makes the cast throw.
        /// </summary>
        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Runs a non-public instance event handler with a null sender and EventArgs.Empty, as if
        /// its control had raised it.
        /// </summary>
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// A new client on every use, with all three of its URLs set to the fixture's server.
        /// </summary>
        CustomerPaySource PaySources => new CustomerPaySource(url, url, url);

        /// <summary>
        /// The customer's pay sources as the server lists them, asked under the demo login and the
        /// open company's TaldeToGuid as the realm.
        /// </summary>
        List<CustomerPaySourceData> StoredCards(string customer) => PaySources.GetCustomerPaySourceList(new GetCustomerPaySourceListRequest
        { UserName = "demo", Password = "demo123", Domain = "QBD", RealmId = g.QBCompany.TaldeToGuid, QBCustomerId = customer }, 10).PaySourceRecords;

        // The stand-in's gate ids 1000001 (a good Visa) and 1000002 (a MasterCard expired in 2020).
        void StoreCard(string customer, int gateid) => Assert.Equal("SUCCESS", PaySources.CreateCustomerPaySource(new CreateCustomerPaySourceRequest("demo", "demo123",
            "QBD", g.QBCompany.TaldeToGuid, customer, "", "", "", gateid, ""), 10).response.ToUpper());

        /// <summary>
        /// Loads the invoice again through the company object, so the value reflects payments
        /// posted since the company was opened.
        /// </summary>
        double Balance(string txn) => g.QBCompany.Load_An_Invoice(txn).BalanceRemaining;

        /// <summary>
        /// Acme gets the good card and Dunn the expired one. Both invoices are charged in one batch
        /// with receipts and copies emailed.
        /// </summary>
        [Fact]
        public void BatchCharge_ApprovedCardPaysItsInvoice_DeclinedCardLeavesItsInvoiceOpen()
        {
            StoreCard(Acme, 1000001);
            StoreCard(Dunn, 1000002);
            // Open invoices are loaded first, because the dialog takes them from
            // g.QBCompany.Invoices by TxnID.
            g.QBCompany.Load_All_Open_Invoices(true, false);
            var dlg = new frmChargeInvoices(g);
            dlg.AddInvoice(g.QBCompany.Invoices["11-1"], null, null);
            dlg.AddInvoice(g.QBCompany.Invoices["12-1"], null, null);
            dlg.Show();
            Get<CheckBox>(dlg, "chkSendReceipts").Checked = Get<CheckBox>(dlg, "chkSendCC").Checked = true;
            Get<TextBox>(dlg, "txtEmailFrom").Text = "office@lakeside.example";
            // Clicking send runs the whole batch. The summary it shows is answered and recorded by
            // the timer before the asserts run.
            Get<Button>(dlg, "BtnSendEmails").PerformClick();

            DataGridViewRow[] rows = Get<DataGridView>(dlg, "GridInvoices").Rows.Cast<DataGridViewRow>().ToArray();
            // Rows keep the order in which invoices were added: row 0 is Acme's and row 1 is
            // Dunn's.
            Assert.Equal("Paid", rows[0].Cells["Result"].Value);
            Assert.Equal("", rows[1].Cells["Result"].Value);
            Assert.Contains("expired", rows[1].Cells["Status"].Value.ToString());
            // The summary must equal exactly these three lines joined by Environment.NewLine.
            Assert.Contains(string.Join(Environment.NewLine, "2 Payment(s) Processed", "1 Payment(s) Approved", "1 Payment(s) Declined"), messages);
            Assert.Equal(0, Balance("11-1"));
            Assert.Equal(80, Balance("12-1"));
            // Only outbox lines with this sender are kept, cut to start at "EMAIL" so any text
            // before it is ignored. Exactly one email, to Acme's derived address, shows that the
            // declined charge sent no receipt.
            Assert.Equal(new[] { "EMAIL to acme@example.test from office@lakeside.example" },
                File.ReadAllLines(outbox).Where(l => l.Contains("office@lakeside.example")).Select(l => l.Substring(l.IndexOf("EMAIL")).Trim()));
            dlg.Dispose();
        }

        /// <summary>
        /// Adds a job under Cole with its own invoice, then pays chosen invoices of Cole and the
        /// job with Cole's stored card.
        /// </summary>
        [Fact]
        public void MultiInvoicePayment_WithStoredCard_PaysTheChosenInvoicesOnly_ThoseOfAJobToo()
        {
            XDocument company = XDocument.Load(Path.Combine(dir, "company.xml"));
            company.Root.Add(Customer("80000005-1", "Cole Barn", 40), Invoice("16-1", "80000005-1", "1006", 40));
            // Last() is the CustomerRet just added, so the ParentRef makes it a child of Cole.
            company.Root.Elements("CustomerRet").Last().Add(Ref("ParentRef", Cole));
            company.Save(Path.Combine(dir, "company.xml"));
            StoreCard(Cole, 1000001);
            // Customers are loaded after the file is saved, so the new job is read in.
            g.QBCompany.Load_All_Customers();
            var dlg = new frmCustomerInvoices(g, g.QBCompany.Customers[Cole]);
            dlg.Show();
            DataGridView grid = Get<DataGridView>(dlg, "gridInvoices");
            // Cell 2 holds the invoice number. The test expects clicking column 0 of invoice
            // 1004's row to leave that invoice out of the payment.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "1004").Index;
            dlg.GetType().GetMethod("gridInvoices_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { grid, new DataGridViewCellEventArgs(0, row) });
            Get<TextBox>(dlg, "txtRefNumber").Text = "MI-1";
            Get<Button>(dlg, "btnUsePaySource").PerformClick();

            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            // 0.0 makes the array double[] so it compares with Balance's doubles. Expected: 1003,
            // 1005 and the job's 1006 are fully paid, and 1004 keeps its 20.
            Assert.Equal(new[] { 0.0, 20, 0, 0 }, new[] { Balance("13-1"), Balance("14-1"), Balance("15-1"), Balance("16-1") });
        }

        /// <summary>
        /// Takes 25.00 from Dunn with auto-apply off.
        /// </summary>
        [Fact]
        public void PaymentOnAccount_WithoutAutoApply_IsAnUnappliedCredit()
        {
            StoreCard(Dunn, 1000001);
            g.QBCompany.Load_All_Customers();
            var dlg = new frmCustomerPayment(g, g.QBCompany.Customers[Dunn]);
            dlg.Show();
            Get<TextBox>(dlg, "txtAmount").Text = "25.00";
            Get<TextBox>(dlg, "txtRefNumber").Text = "ACCT-1";
            Get<CheckBox>(dlg, "chkAutoApply").Checked = false;
            Get<Button>(dlg, "btnUsePaySource").PerformClick();

            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(80, Balance("12-1"));
            // Single also checks that the company file holds exactly one payment. The test's fresh
            // company starts with none.
            XElement payment = XDocument.Load(Path.Combine(dir, "company.xml")).Root.Elements("ReceivePaymentRet").Single();
            Assert.Equal(Dunn, payment.Element("CustomerRef").Element("ListID").Value);
            Assert.Equal("25.00", payment.Element("UnusedPayment").Value);
            // The payment is applied to no invoice: all 25.00 stays unused, and Dunn's invoice
            // stays at 80.
            Assert.Empty(payment.Elements("AppliedToTxnRet"));
        }

        /// <summary>
        /// Always for Ezra. Customers are reloaded, fill sets the controls, and Add is clicked. The
        /// dialog is returned undisposed so the caller can read DialogResult.
        /// </summary>
        frmPaySourceAdd AddPaySource(Action<frmPaySourceAdd> fill)
        {
            g.QBCompany.Load_All_Customers();
            var dlg = new frmPaySourceAdd(g, g.QBCompany.Customers[Ezra]);
            dlg.Show();
            fill(dlg);
            Get<Button>(dlg, "btnAdd").PerformClick();
            return dlg;
        }

        [Fact]
        public void AddPaySource_GoodCardAndCheckAreStored_BadCardNumberIsRefused()
        {
            // The test expects a refused number: no OK result, a message starting with the
            // invalid-number text (answered by the timer), and nothing stored on the server for
            // Ezra.
            var bad = AddPaySource(d => { Get<TextBox>(d, "txtCardNumber").Text = "4111111111111112"; Get<TextBox>(d, "txtExpMonth").Text = "12"; Get<TextBox>(d, "txtExpYear").Text = "35"; });
            Assert.NotEqual(DialogResult.OK, bad.DialogResult);
            Assert.Contains(messages, m => m.StartsWith("The Credit Card Number Is Invalid"));
            Assert.Empty(StoredCards(Ezra));
            bad.Dispose();

            Assert.Equal(DialogResult.OK, AddPaySource(d => { Get<TextBox>(d, "txtCardNumber").Text = "4242424242424242"; Get<TextBox>(d, "txtExpMonth").Text = "12"; Get<TextBox>(d, "txtExpYear").Text = "35"; }).DialogResult);
            Assert.Equal(DialogResult.OK, AddPaySource(d =>
            {
                // Clicking btnCheck comes first, so the remaining fields are the check ones. The
                // state is picked by its item text.
                Get<Button>(d, "btnCheck").PerformClick();
                ComboBox state = Get<ComboBox>(d, "cmbState");
                state.SelectedItem = state.Items.Cast<cComboboxItem2>().Single(i => i.Text == "FL");
                Get<TextBox>(d, "txtDriversLicense").Text = "D1234567";
                Get<TextBox>(d, "txtDOBMonth").Text = "1";
                Get<TextBox>(d, "txtDOBDay").Text = "2";
                Get<TextBox>(d, "txtDOBYear").Text = "1980";
                Get<TextBox>(d, "txtRouteNumber").Text = "021000021";
                Get<TextBox>(d, "txtAccountNumber").Text = "12345678";
                Get<TextBox>(d, "txtCheckNumber").Text = "101";
            }).DialogResult);
            // Each stored source is shown as type, last four and month/year. A check has no
            // expiry, so its trailing space is trimmed and it shows as "Check 5678", the last four
            // of 12345678. The card comes first, in the order of storing.
            Assert.Equal(new[] { "Visa 4242 12/35", "Check 5678" }, StoredCards(Ezra).Select(p => (p.Type + " " + p.Last4 + " " + (p.Type == "Check" ? "" : p.Expmonth + "/" + p.Expyear)).Trim()));
        }

        [Fact]
        public void AddPaySource_ByTicketNumber_TakesTheTransactionsExpiry_AndIsCharged()
        {
            // The ticket number is the good-card gate id, so Ezra gets a card without a card
            // number being typed.
            Assert.Equal(DialogResult.OK, AddPaySource(d => Get<TextBox>(d, "txtTicketNo").Text = "1000001").DialogResult);
            CustomerPaySourceData card = StoredCards(Ezra).Single();
            // Charges 5 on the one stored source and expects "Y" in approved. This shows the
            // source made from a ticket can be charged.
            Assert.Equal("Y", new DocumentSessionsLibrary.PayByPaysource { TransURL = url, StatsURL = url, QBServicesURL = url }.PayByPaySource("demo", "demo123", 1001, 2001, 74,
                "QBD", g.QBCompany.TaldeToGuid, "T-1", 5m, 0m, 0m, new DocumentSessionsLibrary.cSimplifiedCustomer { Zip = "32801" }, "test", "1.0", card, "ADMIN").approved);
        }

        /// <summary>
        /// Shows frmMenu in the main form's host panel and runs its private show_cardonfile
        /// handler. Returns the single frmCustomersOld then hosted there; Single throws if there is
        /// none or more than one.
        /// </summary>
        frmCustomersOld CustomerList()
        {
            g.ShowForm("frmMenu");
            Call(g.MainForm.pnlHost.Controls.OfType<frmMenu>().Single(), "show_cardonfile");
            return g.MainForm.pnlHost.Controls.OfType<frmCustomersOld>().Single();
        }

        [Fact]
        public void CustomerList_PaySourcePriorityChangedThenDeleted()
        {
            StoreCard(Acme, 1000001);
            StoreCard(Acme, 1000002);
            var list = CustomerList();
            DataGridView grid = Get<DataGridView>(list, "gridCustomerPayments");
            // Selecting a cell in Acme's row makes the flow panel show Acme's pay sources, with
            // controls named by pay-source Id.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == Acme).Cells[1];
            Panel flow = Get<Panel>(list, "flow");
            // first and second are the Ids in the server's order before the change.
            int first = StoredCards(Acme)[0].Id, second = StoredCards(Acme)[1].Id;

            ((ComboBox)flow.Controls.Find("cmbPriority_" + second, true).Single()).SelectedIndex = 0;
            // Index 0 means priority 1. The server now lists the second card first, with priority
            // 1, and the first card at 2.
            Assert.Equal(new[] { second + ":1", first + ":2" }, StoredCards(Acme).Select(p => p.Id + ":" + p.Priority));

            ((Button)flow.Controls.Find("btnDelete_" + first, true).Single()).PerformClick();
            // Deleting removes the source on the server and its panel from the flow. OfType counts
            // only the flow's direct children, and one panel remains.
            Assert.DoesNotContain(StoredCards(Acme), p => p.Id == first);
            Assert.Empty(flow.Controls.Find("pnlPaymentSource_" + first, true));
            Assert.Single(flow.Controls.OfType<Panel>());
        }

        [Fact]
        public void CustomerList_SearchByCustomerNumber_FindsThatCustomer()
        {
            var list = CustomerList();
            // The lower-case "cole-7" must find the account number COLE-7, so the search is
            // expected to ignore case.
            Get<TextBox>(list, "txtCustomerPaymentsFindByCustomerNumber").Text = "cole-7";
            Get<Button>(list, "btnCustomerPaymentsSearch").PerformClick();
            Assert.Equal(Cole, Get<DataGridView>(list, "gridCustomerPayments").Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
        }

        [Fact]
        public void CustomerList_SearchByName_ShowsThatCustomersPaySources_AndTheCustomersDialog()
        {
            StoreCard(Acme, 1000002);
            StoreCard(Cole, 1000001);
            var list = CustomerList();
            DataGridView grid = Get<DataGridView>(list, "gridCustomerPayments");
            Assert.Equal(3, grid.Rows.Count);
            // Acme is selected first, so the check at 492 shows the search moved the pay-source
            // view to Cole.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == Acme).Cells[1];
            Get<TextBox>(list, "txtCustomerPaymentsFindByCustomerName").Text = "Cole";
            Get<Button>(list, "btnCustomerPaymentsSearch").PerformClick();
            // Cells 0, 2, 3 and 4 compared element by element with Equals, so the cells must hold
            // an int 3 and a double 60.0 (Cole's balance), not strings.
            Assert.Equal(new object[] { Cole, "Cole Farms", 3, 60.0 }, new[] { 0, 2, 3, 4 }.Select(c => grid.Rows.Cast<DataGridViewRow>().Single().Cells[c].Value));
            // The Tag of each panel in the flow carries its pay source. Their Ids must match the
            // server's list for Cole, in the same order.
            Assert.Equal(StoredCards(Cole).Select(p => p.Id), Get<Panel>(list, "flow").Controls.OfType<Panel>().Select(p => ((CustomerPaySourceData)p.Tag).Id));

            // Double-clicking column 1 of the only row opens a modal customer dialog. The timer
            // records its title and labels and closes it, and the assert reads that record.
            list.GetType().GetMethod("gridCustomerPayments_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
            Assert.Contains(messages, m => m.Contains("Cole Farms") && m.Contains("Email: cole@example.test") && m.Contains("1111"));
        }
    }
}
