/*
 * Drives the program's real forms in-process against the server the class fixture runs. Each test
 * instance gets its own temp data folder holding a copy of company.xml, a freshly saved shared
 * configuration pointing all three URLs at that server, and a visible main form. Dispose removes
 * the configuration file, the environment variable and the folder. Screens are reached by clicking
 * buttons in code and read through Shown, while Get reads private controls by reflection. A timer
 * closes every frmDialog and keeps its text in messages, so message boxes never stop a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FendaNex;
using RalriRex;
using Xunit;

namespace Tests
{
    // The program's start, login, company choice and screens, against the stand-in server.
    public sealed class ProgramTests : IClassFixture<StandInServerFixture>, IDisposable
    {
        readonly cGlobal g;
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever a message loop runs, including the
        /// modal loop of a dialog. It can therefore close a message box while the button click that
        /// opened it is still waiting.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };
        readonly string qbData = Path.Combine(Path.GetTempPath(), "qbdata-" + Guid.NewGuid().ToString("N"));

        public ProgramTests(StandInServerFixture server)
        {
            // The QuickBooks stand-in has the server's company file open.
            Directory.CreateDirectory(qbData);
            // File.Copy throws if company.xml is absent from the QuickBooks folder under the
            // application base directory, so the constructor fails before any form is built.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickBooks", "company.xml"), Path.Combine(qbData, "company.xml"));
            File.WriteAllText(Path.Combine(qbData, "open-company.txt"), "company.xml\n");
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", qbData);
            // The configuration is reset and saved before cGlobal and frmMain are constructed, so
            // the saved file holds the Clear() values plus the three server URLs.
            cSharedConfiguration.Clear();
            cSharedConfiguration.TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_QBServices_URL = server.Url;
            cSharedConfiguration.Save();
            g = new cGlobal();
            g.MainForm = new frmMain(g);
            g.MainForm.Show();
            // Answers the program's message boxes, keeping their text.
            closer.Tick += (s, e) =>
            {
                // ToList copies the list first, as Close removes the form from
                // Application.OpenForms while the loop would still be walking it.
                foreach (frmDialog d in Application.OpenForms.OfType<frmDialog>().ToList())
                {
                    // The label and multi-line box texts are joined with no separator.
                    messages.Add(d.lblMessage.Text + d.tbMultiLineMessage.Text);
                    d.Close();
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            g.MainForm.Dispose();
            // Deletes the file Save wrote, so no test reads another test's settings.
            File.Delete(cSharedConfiguration.Default_ConfigFileName());
            Environment.SetEnvironmentVariable("QBSTANDIN_DATA", null);
            Directory.Delete(qbData, true);
        }

        /// <summary>
        /// Looks the field up by name on the runtime type, public or not. A missing name makes
        /// GetField return null and the GetValue call throw NullReferenceException, so a renamed
        /// control fails the test.
        /// </summary>
        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Single() throws when the panel hosts no embeddable form or more than one, so each read
        /// of Shown also checks that exactly one screen is up.
        /// </summary>
        frmEmbeddableForm Shown => g.MainForm.pnlHost.Controls.OfType<frmEmbeddableForm>().Single();

        frmSelectCompany LogIn(string password)
        {
            var login = (frmLogin)Shown;
            Get<TextBox>(login, "txtUsername").Text = "demo";
            Get<TextBox>(login, "txtPassword").Text = password;
            Get<CheckBox>(login, "chkRemember").Checked = true;
            Get<Button>(login, "btnLogin").PerformClick();
            // "as" gives null rather than throwing when the login screen stays up, which the
            // wrong-password test relies on.
            return Shown as frmSelectCompany;
        }

        [Fact]
        public void CustomerInvoiceList_GridEndsAboveTheCloseButtonsPanel()
        {
            using (var f = new frmCustomerInvoiceList())
            {
                f.Show();
                Assert.Equal(Get<Panel>(f, "pnlRightBottom").Top, Get<DataGridView>(f, "dgvCustomerInvoices").Bottom);
            }
        }

        [Fact]
        public void Login_GoodPassword_RemembersUserAndOpensCompanyList()
        {
            Assert.NotNull(LogIn("demo123"));
            // The keys are sorted first, so the order in which login fills g.Sites does not
            // matter.
            Assert.Equal(new[] { "2001", "2002" }, g.Sites.Keys.OrderBy(k => k));
            Assert.Equal("2001", g.Current_Site_Id);
            Assert.Equal("dana@demo.example", g.UserSettings.cc_email);
            cSharedConfiguration.Load(true);
            Assert.Equal("demo", cSharedConfiguration.TaldeTo_Username);
        }

        [Fact]
        public void Login_WrongPassword_StaysOnLoginWithPasswordCleared()
        {
            Assert.Null(LogIn("wrong"));
            var login = Assert.IsType<frmLogin>(Shown);
            Assert.Equal("", Get<TextBox>(login, "txtPassword").Text);
            Assert.Single(messages);
            Assert.Empty(g.Sites);
        }

        [Fact]
        public void CompanyList_ShowsTheServersCompanyWithItsSite()
        {
            var list = LogIn("demo123");
            // Control names end with the company's realm id, and Find with true searches all
            // nested children, so the panel is found wherever it sits.
            Panel company = list.Controls.Find("pnlCompany_5F0C2A8E3B7D4E519A620D4C8E1B7A93", true).OfType<Panel>().Single();
            Assert.Equal("Lakeside Landscaping", company.Controls["lblCompanyName_5F0C2A8E3B7D4E519A620D4C8E1B7A93"].Text);
            ListBox sites = (ListBox)company.Controls["lbxSites_5F0C2A8E3B7D4E519A620D4C8E1B7A93"];
            Assert.Equal(new[] { "Demo Store" }, sites.Items.Cast<object>().Select(i => i.ToString()));
        }

        [Fact]
        public void SelectCompany_OpensItInQuickBooksAndGoesToDepositOptions()
        {
            var list = LogIn("demo123");
            ((Button)list.Controls.Find("btnSelect_5F0C2A8E3B7D4E519A620D4C8E1B7A93", true).Single()).PerformClick();
            Assert.Equal("Lakeside Landscaping", g.QBCompany.CompanyName);
            Assert.EndsWith("company.xml", g.QBCompany.CompanyFileName);
            // No deposit options are saved for the company yet, so they are the next screen.
            Assert.Contains("DepositOptions", string.Join(" ", messages) + " " + Shown.GetType().Name);
        }

        [Fact]
        public void CompanyOptionsButton_OpensTheDepositOptionsOfThatCompany()
        {
            var list = LogIn("demo123");
            ((Button)list.Controls.Find("btnOptions_5F0C2A8E3B7D4E519A620D4C8E1B7A93", true).Single()).PerformClick();
            Assert.Equal("Lakeside Landscaping", g.QBCompany.CompanyName);
            Assert.IsType<frmDepositOptionsWizard2>(Shown);
            g.MainForm.btnMenu.PerformClick();
            Assert.IsType<frmMenu>(Shown);
        }

        const string Realm = "5F0C2A8E3B7D4E519A620D4C8E1B7A93";

        [Fact]
        public void Logout_FromTheCustomerList_ReturnsToTheLogin()
        {
            var list = LogIn("demo123");
            ((Button)list.Controls.Find("btnSelect_" + Realm, true).Single()).PerformClick();
            g.ShowForm("frmCustomersOld");
            g.MainForm.btnLogout.PerformClick();
            Assert.IsType<frmLogin>(Shown);
            Assert.Null(g.QBCompany);
        }

        [Fact]
        public void CompanyAddSite_LinksTheChosenSiteToThatCompany()
        {
            // A server of its own, as the link stays in its data.
            using (var own = new StandInServerFixture())
            using (var picker = new Timer { Interval = 50 })
            {
                cSharedConfiguration.TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_QBServices_URL = own.Url;
                // g was already built in the constructor, so its own URL fields are changed here
                // as well as the saved configuration.
                g.TaldeTo_Trans_URL = g.TaldeTo_Stats_URL = g.TaldeTo_QBServices_URL = own.Url;
                cSharedConfiguration.Save();
                picker.Tick += (s, e) =>
                {
                    // Each modal form other than frmDialog is confirmed by clicking its
                    // AcceptButton, so the form opened by btnAddSite does not block the click.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is frmDialog)).ToList()) ((Button)f.AcceptButton).PerformClick();
                };
                picker.Start();
                var list = LogIn("demo123");
                ((Button)list.Controls.Find("btnAddSite_" + Realm, true).Single()).PerformClick();
                ListBox sites = (ListBox)list.Controls.Find("lbxSites_" + Realm, true).Single();
                Assert.Equal(new[] { "Demo Store", "Demo Online" }, sites.Items.Cast<object>().Select(i => i.ToString()));
            }
        }

        [Fact]
        public void CompanyPermissions_OpensTheCompanyFileAndSaveKeepsIt()
        {
            var list = LogIn("demo123");
            ((Button)list.Controls.Find("btnPermissions_" + Realm, true).Single()).PerformClick();
            var company = Assert.IsType<frmCompany>(Shown);
            string file = Path.Combine(qbData, "company.xml");
            Assert.Equal(file, Get<TextBox>(company, "txtCompanyFile").Text);
            Get<Button>(company, "btnContinue").PerformClick();
            Assert.IsType<frmSelectCompany>(Shown);
            cSharedConfiguration.Load(false);
            Assert.Equal(file, cSharedConfiguration.CompanyFilename);
        }

        [Fact]
        public void SetUp_WithImportOfferedInSettings_WalksTheImportScreensToTheMenu()
        {
            cSharedConfiguration.Offer_Import_Functionality = true;
            cSharedConfiguration.Save();
            cSharedConfiguration.Load(false);
            g.ShowForm("frmInstall3");
            var walked = new List<string>();
            // Each button is clicked on whatever screen is up, and that screen's name is recorded
            // first. For example, the third entry, btnContinue, is clicked on frmExplainCustomer
            // and returns to frmInstall4.
            foreach (string button in new[] { "btnContinue", "btnCustomers", "btnContinue", "btnProducts", "btnContinue", "btnContinue", "btnSalesTax", "btnContinue", "btnFinish" })
            {
                walked.Add(Shown.GetType().Name);
                Get<Button>(Shown, button).PerformClick();
            }
            Assert.Equal(new[] { "frmInstall3", "frmInstall4", "frmExplainCustomer", "frmInstall4", "frmExplainProduct", "frmInstall4", "frmInstall5", "frmExplainSalesTax", "frmInstall5" }, walked);
            Assert.IsType<frmMenu>(Shown);
        }

        [Fact]
        public void PaymentMethodMap_Save_StoresTheCardBrandsInSettingsAndGoesBack()
        {
            g.ShowForm("frmMenu");
            g.ShowForm("frmPmtMap");
            var map = Shown;
            foreach (string brand in new[] { "Visa", "MasterCard", "Amex", "Discover" })
                Get<CheckBox>(map, "chkAccept" + brand).Checked = brand == "Visa";
            ComboBox visa = Get<ComboBox>(map, "cmbVisaListId");
            // Selects the Visa entry among the combo's cQBEntityRef items, and the saved
            // VisaListId is checked below.
            visa.SelectedItem = visa.Items.Cast<PelveTor.cQBEntityRef>().Single(m => m.Name == "Visa");
            Get<Button>(map, "btnContinue").PerformClick();
            Assert.IsType<frmMenu>(Shown);
            // Clear() empties the in-memory settings first, so the values asserted next can only
            // have come back through Load(false).
            cSharedConfiguration.Clear();
            cSharedConfiguration.Load(false);
            Assert.True(cSharedConfiguration.AcceptVisa);
            Assert.Equal("80000023-1714550400", cSharedConfiguration.VisaListId);
            Assert.False(cSharedConfiguration.AcceptMasterCard);
        }
    }
}
