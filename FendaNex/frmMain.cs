using System;
using System.Drawing;
using System.Windows.Forms;
using PelviRia;
using RalriRex;

namespace FendaNex
{
    /// <summary>
    /// The program's window: a bar with the company name and its buttons, and the panel the
    /// screens are embedded in (Global.ShowForm).
    /// </summary>
    public class frmMain : Form
    {
        public cGlobal Global;
        public Panel pnlHost;
        public Button btnUpdates;
        public Button btnExit;
        public Button btnLogout;
        public Button btnMenu;
        private Panel pnlBar;
        private Label lblCompanyName;
        private Timer tmrChangeCompany;

        public frmMain(cGlobal global)
        {
            Global = global;
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Global.ShowForm("frmLogin");
        }

        public void SetCompanyNameText(string text)
        {
            lblCompanyName.Text = text;
        }

        /// <summary>
        /// Called when a screen is embedded; the bar offers logout to a logged-in user, but not
        /// beside the company list's own, and the way back to the menu once a company is open.
        /// </summary>
        public void OnEmbedded(frmEmbeddableForm frm)
        {
            btnMenu.Visible = Global.UserSettings != null && Global.QBCompany != null && !(frm is frmMenu);
            btnLogout.Visible = Global.UserSettings != null && !(frm is frmSelectCompany);
            btnUpdates.Text = (frm is frmUpdates) ? "Back" : "Updates";
        }

        /// <summary>
        /// Ends the session: the password, the company, the sites and the screens of this login.
        /// </summary>
        public void OnLogout()
        {
            Global.Add2Log(enumLogLevel.HighVerbosity, "Logout");
            // The screens of this login go first, while their company is still open: under Mono
            // their grids still fire as they are disposed or taken out of the window.
            Global.ForgetEmbeddedForms();
            pnlHost.Controls.Clear();
            cSharedConfiguration.TaldeTo_Password = "";
            Global.QBCompany = null;
            Global.Sites.Clear();
            Global.Current_Site = null;
            Global.Current_Site_Id = "";
            Global.UserSettings = null;
            Global.DocumentDictionary.Clear();
            Global.CompanySiteReply = null;
            Global.ChangeCompanyRequired = false;
            Global.WizardWorkspace = null;
            SetCompanyNameText("");
        }

        public void ShutdownAllTimers()
        {
            tmrChangeCompany.Enabled = false;
        }

        /// <summary>
        /// Opens the versions screen with the update status of the feed (Global.updatestatus), or
        /// goes back from it.
        /// </summary>
        private void btnUpdates_Click(object sender, EventArgs e)
        {
            if (btnUpdates.Text == "Back")
            {
                Global.ShowForm(Global.Previous_Embedded_Form_Name);
                return;
            }
            cUpdatesXML updates = new cUpdatesXML(Global);
            if (updates.LoadXMLFromWeb(Global.GetProxy()))
            {
                Global.updatestatus = updates.CheckForUpdates();
            }
            Global.ShowForm("frmUpdates");
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmMenu");
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            OnLogout();
            Global.ShowForm("frmLogin");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A QuickBooks error that closed the company (Global.ChangeCompanyRequired) sends the
        /// user back to connect to the company again.
        /// </summary>
        private void tmrChangeCompany_Tick(object sender, EventArgs e)
        {
            if (Global.ChangeCompanyRequired)
            {
                Global.ChangeCompanyRequired = false;
                Global.ShowForm("frmCurrentCompany");
            }
        }

        private void InitializeComponent()
        {
            this.pnlBar = new Panel();
            this.lblCompanyName = new Label();
            this.btnUpdates = new Button();
            this.btnLogout = new Button();
            this.btnMenu = new Button();
            this.btnExit = new Button();
            this.pnlHost = new Panel();
            this.tmrChangeCompany = new Timer();
            this.pnlBar.SuspendLayout();
            this.SuspendLayout();
            this.pnlBar.BackColor = Color.FromArgb(203, 231, 248);
            this.pnlBar.Controls.Add(this.lblCompanyName);
            this.pnlBar.Controls.Add(this.btnUpdates);
            this.pnlBar.Controls.Add(this.btnLogout);
            this.pnlBar.Controls.Add(this.btnMenu);
            this.pnlBar.Controls.Add(this.btnExit);
            this.pnlBar.Dock = DockStyle.Top;
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Padding = new Padding(6);
            this.pnlBar.Size = new Size(1000, 40);
            this.lblCompanyName.Dock = DockStyle.Fill;
            this.lblCompanyName.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TextAlign = ContentAlignment.MiddleLeft;
            foreach (Button b in new Button[] { this.btnUpdates, this.btnLogout, this.btnMenu, this.btnExit })
            {
                b.Dock = DockStyle.Right;
                b.Size = new Size(90, 28);
                b.UseVisualStyleBackColor = true;
            }
            this.btnUpdates.Name = "btnUpdates";
            this.btnUpdates.Text = "Updates";
            this.btnUpdates.Click += new EventHandler(this.btnUpdates_Click);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Text = "Logout";
            this.btnLogout.Visible = false;
            this.btnLogout.Click += new EventHandler(this.btnLogout_Click);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Text = "Menu";
            this.btnMenu.Visible = false;
            this.btnMenu.Click += new EventHandler(this.btnMenu_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.pnlHost.Dock = DockStyle.Fill;
            this.pnlHost.Name = "pnlHost";
            this.tmrChangeCompany.Interval = 1000;
            this.tmrChangeCompany.Enabled = true;
            this.tmrChangeCompany.Tick += new EventHandler(this.tmrChangeCompany_Tick);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.pnlHost);
            this.Controls.Add(this.pnlBar);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TaldeTo for QuickBooks";
            this.Load += new EventHandler(this.frmMain_Load);
            this.pnlBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
