using System;
using System.IO;
using System.Linq;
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
    // The deposit options wizard and the deposit window, against the stand-in server and a copy of
    // the QuickBooks stand-in's company.
    public sealed class DepositTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        readonly string url;
        readonly string qbDir = Path.Combine(Path.GetTempPath(), "qbdeposit-" + Guid.NewGuid().ToString("N"));
        readonly cGlobal g;

        public DepositTests(StandInServerFixture server)
        {
            url = server.Url;
            // BaseDirectory ends with a separator, so the loop's first GetDirectoryName only drops
            // it. Each later step goes up one folder. If no folder holds the sample,
            // GetDirectoryName of the drive root gives null and Path.Combine throws, so the loop
            // cannot run forever.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "QuickBooks", "company.xml"))) root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(qbDir);
            // Tests write deposits and payments only to this copy. The shared sample stays
            // unchanged for other tests.
            foreach (string f in new[] { "company.xml", "open-company.txt" }) File.Copy(Path.Combine(root, "stubs", "QuickBooks", f), Path.Combine(qbDir, f));
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", qbDir);
            cSharedConfiguration.TaldeTo_Username = "demo";
            cSharedConfiguration.TaldeTo_Password = "demo123";
            // The URLs go on this cGlobal, while the credentials go on cSharedConfiguration
            // statics. clientid 1001 and siteid 2001 match the values the tests pass to
            // PayByPaySource.
            g = new cGlobal { TaldeTo_Trans_URL = url, TaldeTo_Stats_URL = url, TaldeTo_QBServices_URL = url };
            g.Current_Site = new cSiteExt { clientid = 1001, siteid = 2001 };
            // On failure the assert shows the company's last error. ?. keeps a null company from
            // throwing here.
            Assert.True(g.SetQBCompany(""), g.QBCompany?.LastErrorMessage);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", null);
            try { Directory.Delete(qbDir, true); } catch { }
        }

        /// <summary>
        /// Searches nested containers. An absent name makes [0] throw instead of giving null.
        /// </summary>
        static ComboBox Combo(Form f, string name) => (ComboBox)f.Controls.Find(name, true)[0];

        // Selects the QuickBooks account, item or vendor of that ListID.
        static void Pick(Form f, string combo, string listId)
        {
            ComboBox c = Combo(f, combo);
            // FindIndex gives -1 when no item has that Id. Setting -1 clears the selection, and
            // the next assert then fails, naming the problem.
            c.SelectedIndex = c.Items.Cast<cQBEntityRef>().ToList().FindIndex(i => i.Id == listId);
            Assert.NotEqual(-1, c.SelectedIndex);
        }

        frmDepositOptionsWizard2 Wizard()
        {
            // The round-trip test reads saved settings right after this, so the wizard is expected
            // to hold the server's options once OnEmbed has run.
            var frm = new frmDepositOptionsWizard2(g);
            frm.OnEmbed();
            return frm;
        }

        // Maps every amount to an account of the sample company, through the wizard's controls.
        frmDepositOptionsWizard2 MapAccounts()
        {
            var frm = Wizard();
            Pick(frm, "cmbGLAccountCCPayments", "80000001-1714550400");     // Checking
            Pick(frm, "cmbGLAccountSales", "8000000B-1714550400");          // Sales Income
            Pick(frm, "cmbGLAccountSalesTax", "80000008-1714550400");       // Sales Tax Payable
            Pick(frm, "cmbSalesTaxAgency", "80000031-1714550400");          // State Department of Revenue
            Pick(frm, "cmbSurchargeItem", "80000043-1714550400");           // Convenience Fee
            // The same item as the surcharge, so both fees map to one item.
            Pick(frm, "cmbConvenienceFeeItem", "80000043-1714550400");
            ((CheckBox)frm.Controls.Find("chkIsSeparateTip", true)[0]).Checked = true;
            Pick(frm, "cmbGLAccountTips", "8000000C-1714550400");           // Fee Income
            // The enum value is used as a list index, which holds only while the combo's items are
            // in enum order.
            Combo(frm, "cmbDepositBatchGroupingLevel").SelectedIndex = (int)DepositBatchGroupingLevels.ByDay;
            return frm;
        }

        [Fact]
        public void Options_SavedThenLoaded_GiveTheSameSettings()
        {
            var saved = MapAccounts();
            // SaveWeb gives "" when the save succeeds.
            Assert.Equal("", saved.SaveWeb());

            var loaded = Wizard();
            Assert.Equal(DepositBatchGroupingLevels.ByDay, loaded.Settings.DepositBatchGroupingLevel);
            // A change on the loaded screen reads every control back into the settings.
            Combo(loaded, "cmbTipGrouping").SelectedIndex = 0;
            // The combo is set to 0 and then to the saved value, so the second assignment is a
            // change and raises SelectedIndexChanged even when the loaded value already matches.
            // This does not hold when that value is itself 0.
            Combo(loaded, "cmbTipGrouping").SelectedIndex = (int)saved.Settings.TipTotalingLevel;
            // Both settings are compared through Serialize, so every field the serializer writes
            // must survive the save and load.
            Assert.Equal(saved.Settings.Serialize(), loaded.Settings.Serialize());
        }

        [Fact]
        public void DepositsRequest_OnACultureWithDotDates_SendsMonthDayYearWithSlashes()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes dates with dots, day first. The request must send month first, with two
            // digits and slashes, whatever the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var form = System.Web.HttpUtility.ParseQueryString(
                    new GetDepositsRequest("demo", "demo123", 2001, "QBD", "R-1", new DateTime(2026, 3, 4), new DateTime(2026, 3, 5)).AsParams());
                Assert.Equal("03/04/2026", form["startdate"]);
                Assert.Equal("03/05/2026", form["enddate"]);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Options_NamingAnAccountMissingFromQuickBooks_FailValidateDepositOptions()
        {
            var frm = MapAccounts();
            Assert.Equal("", frm.SaveWeb());
            var company = new CompanyRecordDataExt { siteid = 2001, RealmId = g.QBCompany.TaldeToGuid };
            // With every mapping present in the company file, validation passes. This gives the
            // baseline for the failing case below.
            Assert.True(g.ValidateDepositOptions(company));

            var put = new PutGLAccountOptionsRequest("demo", "demo123", 2001, "QBD", g.QBCompany.TaldeToGuid) { settings = frm.Settings };
            // Points sales revenue at a ListID that no account in the file has. The settings are
            // saved on the server before validating again.
            put.settings.Accounts.SalesRevenue = new GLAccountRef("Gone", "8FFFFFFF-1714550400", "Income");
            Assert.Equal("SUCCESS", new GLAccountOptions(url, url, url).PutGLAccountOptions(put).response.ToUpper());
            Assert.False(g.ValidateDepositOptions(company));
        }

        [Fact]
        public void AddNew_AddsTheAccountToQuickBooks_AndSelectsIt()
        {
            var frm = Wizard();
            // Adds an income account through the wizard. The asserts expect the new account in the
            // company file, shown as the combo's selection and stored as the sales revenue
            // mapping.
            NewItemResult added = frm.AddNewAccount(Combo(frm, "cmbGLAccountSales"), "ATINCOME", "Card Sales");
            Assert.NotEqual("", added.AccountId);
            Assert.True(g.QBCompany.QBAccountExists(g.QBCompany.TaldeToGuid, added.AccountId));
            Assert.Equal("Card Sales", Combo(frm, "cmbGLAccountSales").SelectedItem.ToString());
            Assert.Equal(added.AccountId, frm.Settings.Accounts.SalesRevenue.id);
        }

        [Fact]
        public void PostingADaysBatch_MakesADepositOfTheApprovedSales_AndPostingItTwiceIsRefused()
        {
            Assert.Equal("", MapAccounts().SaveWeb());
            var pay = new PayByPaysource { TransURL = url, StatsURL = url, QBServicesURL = url };
            var customer = new cSimplifiedCustomer { FirstName = "Pat", LastName = "Customer", Zip = "32801" };
            string realm = g.QBCompany.TaldeToGuid;
            // The default stored source of a customer of the sample company, charged twice below
            // on invoice 1003.
            CustomerPaySourceData card = pay.GetCustomerDefaultPaysource("demo", "demo123", "QBD", realm, "80000053-1714550400");
            foreach (decimal amount in new[] { 25.00m, 10.50m })
                Assert.Equal("Y", pay.PayByPaySource("demo", "demo123", 1001, 2001, 74, "QBD", realm, "1003", amount, 0m, 0m, customer, "test", "1.0", card, "ADMIN").approved);

            var first = new frmDeposit(g);
            // Both windows load their batches before either posts, so the second holds a preview
            // that the first has already posted.
            var second = new frmDeposit(g);
            Assert.Equal(EnumDepositScreenMode.Preview, first.GetBatches());
            Assert.Equal(EnumDepositScreenMode.Preview, second.GetBatches());
            Assert.Equal(EnumDepositIsReadyStatus.AllGood, first.PostDeposits());

            // Reloads the file on every call, so each check sees what has been posted so far.
            Func<XElement[]> deposits = () => XDocument.Load(Path.Combine(qbDir, "company.xml")).Descendants("DepositRet").ToArray();
            XElement deposit = Assert.Single(deposits());
            // 25.00 + 10.50 = 35.50, with one line for each charge in charge order.
            Assert.Equal("35.50", (string)deposit.Element("DepositTotal"));
            Assert.Equal(new[] { "25.00", "10.50" }, deposit.Elements("DepositLineRet").Select(l => (string)l.Element("Amount")));

            // Posting the stale preview is refused, and the file still holds one deposit.
            Assert.Equal(EnumDepositIsReadyStatus.HasErrors, second.PostDeposits());
            Assert.Single(deposits());
        }

        [Fact]
        public void PostingPaymentsRecordedInQuickBooks_MovesThemFromUndepositedFundsToTheBank_WithoutIncome()
        {
            // The server fixture is shared by this class's tests, and other tests charge on site
            // 2001. Site 2002 keeps those charges out of this deposit.
            g.Current_Site = new cSiteExt { clientid = 1001, siteid = 2002 };    // a batch of its own
            Assert.Equal("", MapAccounts().SaveWeb());
            string realm = g.QBCompany.TaldeToGuid, dunn = "80000055-1714550400";
            CustomerPaySourceData card = new PayByPaysource { TransURL = url, StatsURL = url, QBServicesURL = url }.GetCustomerDefaultPaysource("demo", "demo123", "QBD", realm, "80000053-1714550400");
            // Turns on the AcceptVisa setting and gives its ListID in shared configuration for the
            // payments recorded next.
            cSharedConfiguration.AcceptVisa = true;
            cSharedConfiguration.VisaListId = "80000023-1714550400";
            g.QBCompany.Load_All_Customers();
            cQBCustomer customer = g.QBCompany.Customers[dunn];
            // Records 320.00 from Dunn on invoice 1004 through the stored card. The next lines pay
            // an existing sales receipt with the same card.
            Assert.True(g.MakePaymentByPayPaySource("17-1714550400", customer, "1004", "320.00", card, "TaldeTo_QuickBooks", "", "", "", false).success);
            var receipt = ((System.Collections.Generic.List<cQBSalesReceipt>)g.QBCompany.Load_SalesReceipt_List("22-1714550400").GenericObject).Single();
            Assert.True(g.MakeSalesReceiptPaymentByPaySource(receipt, customer, card).success);
            // Reads the Balance of the one AccountRet with that name, reloading the file each
            // time. Single throws if the name matches no account or several.
            Func<string, double> balance = name => (double)XDocument.Load(Path.Combine(qbDir, "company.xml")).Root.Elements("AccountRet").Single(a => (string)a.Element("Name") == name).Element("Balance");
            // Balances are taken after both payments and before posting, so the check at 679
            // measures only the deposit.
            double funds = balance("Undeposited Funds"), bank = balance("Checking");

            var frm = new frmDeposit(g);
            Assert.Equal(EnumDepositScreenMode.Preview, frm.GetBatches());
            Assert.Equal(EnumDepositIsReadyStatus.AllGood, frm.PostDeposits());

            XElement deposit = XDocument.Load(Path.Combine(qbDir, "company.xml")).Descendants("DepositRet").Single();
            Assert.Equal(new[] { "ReceivePayment 320.00", "SalesReceipt 150.00" }, deposit.Elements("DepositLineRet").Select(l => (string)l.Element("TxnType") + " " + (string)l.Element("Amount")));
            // 320.00 + 150.00 = 470 leaves Undeposited Funds and reaches Checking, and no other
            // balance is asserted. The doubles are compared exactly.
            Assert.Equal(new[] { funds - 470, bank + 470 }, new[] { balance("Undeposited Funds"), balance("Checking") });
        }
    }
}
