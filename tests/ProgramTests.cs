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
        readonly Timer closer = new Timer { Interval = 50 };

        public ProgramTests(StandInServerFixture server)
        {
            cSharedConfiguration.Clear();
            cSharedConfiguration.TaldeTo_Trans_URL = cSharedConfiguration.TaldeTo_Stats_URL = cSharedConfiguration.TaldeTo_QBServices_URL = server.Url;
            cSharedConfiguration.Save();
            g = new cGlobal();
            g.MainForm = new frmMain(g);
            g.MainForm.Show();
            // Answers the program's message boxes, keeping their text.
            closer.Tick += (s, e) =>
            {
                foreach (frmDialog d in Application.OpenForms.OfType<frmDialog>().ToList())
                {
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
            File.Delete(cSharedConfiguration.Default_ConfigFileName());
        }

        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        frmEmbeddableForm Shown => g.MainForm.pnlHost.Controls.OfType<frmEmbeddableForm>().Single();

        frmSelectCompany LogIn(string password)
        {
            var login = (frmLogin)Shown;
            Get<TextBox>(login, "txtUsername").Text = "demo";
            Get<TextBox>(login, "txtPassword").Text = password;
            Get<CheckBox>(login, "chkRemember").Checked = true;
            Get<Button>(login, "btnLogin").PerformClick();
            return Shown as frmSelectCompany;
        }

        [Fact]
        public void Login_GoodPassword_RemembersUserAndOpensCompanyList()
        {
            Assert.NotNull(LogIn("demo123"));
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
            Panel company = list.Controls.Find("pnlCompany_DEMOREALM", true).OfType<Panel>().Single();
            Assert.Equal("Demo Company", company.Controls["lblCompanyName_DEMOREALM"].Text);
            ListBox sites = (ListBox)company.Controls["lbxSites_DEMOREALM"];
            Assert.Equal(new[] { "Demo Store" }, sites.Items.Cast<object>().Select(i => i.ToString()));
        }

        [Fact]
        public void ShowForm_ByName_AndBackToThePreviousScreen()
        {
            g.ShowForm("frmMenu");
            var menu = Shown;
            g.ShowForm("frmCreditMemo");
            Assert.IsType<frmCreditMemo>(Shown);
            Assert.Equal("frmMenu", g.Previous_Embedded_Form_Name);
            g.ShowForm("frmNoSuchScreen");
            Assert.IsType<frmCreditMemo>(Shown);
            g.ShowForm(g.Previous_Embedded_Form_Name);
            Assert.Same(menu, Shown);
        }
    }
}
