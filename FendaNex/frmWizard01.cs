/*
 * Each time the page is embedded, it refills the list with the sites still available to link and
 * selects the first one. On Next it records the chosen site in a freshly cleared WizardWorkspace
 * and as the current site, then switches to the company page. With no sites, Next is disabled, so
 * the click handler can rely on a selection being present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// First page of linking a new company: the TaldeTo Site to link, chosen from the sites not
    /// linked yet (Global.WizardWorkspaceAvailableSites). The company comes next, from the one
    /// open in QuickBooks (frmCurrentCompany); goToNextForm then stores the link.
    /// </summary>
    public class frmWizard01 : frmEmbeddableForm
    {
        private Label lblTitle;
        private Label lblIntroduction01;
        private ListBox lbxSites;
        private Panel pnlButtons;
        private Button btnNext;

        public frmWizard01(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        public override void OnEmbed()
        {
            lbxSites.Items.Clear();
            foreach (cSite site in Global.WizardWorkspaceAvailableSites)
                lbxSites.Items.Add(new cSiteComboBoxItem(site.siteid, site));
            if (lbxSites.Items.Count > 0) lbxSites.SelectedIndex = 0;
            // With an empty list, Next stays disabled and the wizard cannot move on from this
            // page.
            btnNext.Enabled = lbxSites.Items.Count > 0;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            cSite site = ((cSiteComboBoxItem)lbxSites.SelectedItem).value;
            // Clearing drops anything left in the workspace before the new domain, client and site
            // are set.
            Global.WizardWorkspace.Clear();
            Global.WizardWorkspace.domain = "QBD";
            Global.WizardWorkspace.clientid = site.clientid;
            Global.WizardWorkspace.siteid = site.siteid;
            Global.Current_Site = site;
            // Current_Site_Id holds the same site id as text, alongside the site object in
            // Current_Site.
            Global.Current_Site_Id = site.siteid.ToString();
            Global.ShowForm("frmCurrentCompany");
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblIntroduction01 = new Label();
            this.lbxSites = new ListBox();
            this.pnlButtons = new Panel();
            this.btnNext = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(10, 0, 10, 0);
            this.lblTitle.Size = new Size(778, 40);
            this.lblTitle.Text = "Link To A New Company";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblIntroduction01.Dock = DockStyle.Top;
            this.lblIntroduction01.ForeColor = Color.Navy;
            this.lblIntroduction01.Name = "lblIntroduction01";
            this.lblIntroduction01.Padding = new Padding(10, 0, 10, 0);
            this.lblIntroduction01.Size = new Size(778, 30);
            this.lblIntroduction01.Text = "Choose the TaldeTo Site to link to the QuickBooks Company File that is open now.";
            this.lbxSites.Dock = DockStyle.Top;
            this.lbxSites.Name = "lbxSites";
            this.lbxSites.Size = new Size(778, 160);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(778, 40);
            this.btnNext.Location = new Point(10, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(100, 28);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lbxSites);
            this.Controls.Add(this.lblIntroduction01);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmWizard01";
            this.Text = "frmWizard01";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
