/*
 * Wizard step where the user names the company file and asks QuickBooks for access to it. OnEmbed
 * fills the box from the open company, or from the saved configuration when none is open. The ask
 * button calls Global.SetQBCompany with the typed path. ShowPermission enables Continue only once
 * the company reports a non-blank name, so the step cannot be passed without it. Continue stores
 * the file and company names in the shared configuration before frmInstall3 is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalriRex;

namespace FendaNex
{
    /// <summary>
    /// Set-up wizard, company file step: the company file QuickBooks has open, and QuickBooks'
    /// permission for this program to use it (frmCompany is the same step as a setting).
    /// </summary>
    public class frmInstall2 : frmEmbeddableForm
    {
        private Panel pnlWorkspace;
        private Label lblCompanyFilePrompt;
        private Label lblIntroduction01;
        private TextBox txtCompanyFile;
        private Button btnAskPermission;
        private Label lblPermission;
        private Panel pnlButtons;
        private Button btnBack;
        private Button btnContinue;

        public frmInstall2(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        public override void OnEmbed()
        {
            // The open company's file name takes priority; the saved file name is used only while
            // Global.QBCompany is null.
            txtCompanyFile.Text = Global.QBCompany != null ? Global.QBCompany.CompanyFileName : cSharedConfiguration.CompanyFilename;
            ShowPermission();
        }

        private void ShowPermission()
        {
            // A company whose name is empty or whitespace counts as not granted, so Continue stays
            // disabled.
            bool granted = Global.QBCompany != null && !string.IsNullOrWhiteSpace(Global.QBCompany.CompanyName);
            lblPermission.Text = granted ? Global.QBCompany.CompanyName + " has granted permission." : "...";
            btnContinue.Enabled = granted;
        }

        private void btnAskPermission_Click(object sender, EventArgs e)
        {
            // The text is a busy sign during the call; the finally block puts the label back even
            // if SetQBCompany throws.
            btnAskPermission.Text = "Please Wait";
            try
            {
                // On success the box takes the file name the company reports, which may differ in
                // form from what was typed.
                if (!Global.SetQBCompany(txtCompanyFile.Text, true))
                    FlatDialog.MessageBoxShow("Could not read company file:" + txtCompanyFile.Text + "\r\n" + Global.QBCompany.LastErrorMessage);
                else
                    txtCompanyFile.Text = Global.QBCompany.CompanyFileName;
            }
            finally
            {
                btnAskPermission.Text = "Ask QuickBooks for Permission";
                // Runs on success, failure or exception, so the label and Continue always match
                // the company as it now stands.
                ShowPermission();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmInstall");
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // The stored configuration is loaded before the two values are set, so Save writes
            // them onto the current settings.
            cSharedConfiguration.Load(false, "");
            // QBCompany is non-null here because Continue is enabled only when ShowPermission
            // found a named company.
            cSharedConfiguration.CompanyFilename = Global.QBCompany.CompanyFileName;
            cSharedConfiguration.CompanyName = Global.QBCompany.CompanyName;
            cSharedConfiguration.Save();
            Global.ShowForm("frmInstall3");
        }

        private void InitializeComponent()
        {
            this.pnlWorkspace = new Panel();
            this.lblCompanyFilePrompt = new Label();
            this.lblIntroduction01 = new Label();
            this.txtCompanyFile = new TextBox();
            this.btnAskPermission = new Button();
            this.lblPermission = new Label();
            this.pnlButtons = new Panel();
            this.btnBack = new Button();
            this.btnContinue = new Button();
            this.pnlWorkspace.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlWorkspace.Controls.Add(this.pnlButtons);
            this.pnlWorkspace.Controls.Add(this.lblPermission);
            this.pnlWorkspace.Controls.Add(this.btnAskPermission);
            this.pnlWorkspace.Controls.Add(this.txtCompanyFile);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction01);
            this.pnlWorkspace.Controls.Add(this.lblCompanyFilePrompt);
            this.pnlWorkspace.Dock = DockStyle.Fill;
            this.pnlWorkspace.Name = "pnlWorkspace";
            this.pnlWorkspace.Padding = new Padding(10);
            this.lblCompanyFilePrompt.Dock = DockStyle.Top;
            this.lblCompanyFilePrompt.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblCompanyFilePrompt.Name = "lblCompanyFilePrompt";
            this.lblCompanyFilePrompt.Size = new Size(758, 30);
            this.lblCompanyFilePrompt.Text = "Where Is Your QuickBooks Company File?";
            this.lblIntroduction01.Dock = DockStyle.Top;
            this.lblIntroduction01.ForeColor = Color.Navy;
            this.lblIntroduction01.Name = "lblIntroduction01";
            this.lblIntroduction01.Size = new Size(758, 40);
            this.lblIntroduction01.Text = "To confirm that this program has your permission to access that file, please Start QuickBooks, Load the Company File above, and the click the button below.";
            this.txtCompanyFile.Dock = DockStyle.Top;
            this.txtCompanyFile.Name = "txtCompanyFile";
            this.btnAskPermission.Dock = DockStyle.Top;
            this.btnAskPermission.Name = "btnAskPermission";
            this.btnAskPermission.Size = new Size(758, 30);
            this.btnAskPermission.Text = "Ask QuickBooks for Permission";
            this.btnAskPermission.Click += new EventHandler(this.btnAskPermission_Click);
            this.lblPermission.Dock = DockStyle.Top;
            this.lblPermission.Name = "lblPermission";
            this.lblPermission.Size = new Size(758, 30);
            this.lblPermission.Text = "...";
            this.pnlButtons.Controls.Add(this.btnBack);
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(758, 40);
            this.btnBack.Location = new Point(0, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(100, 28);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnContinue.Location = new Point(110, 8);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(100, 28);
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.pnlWorkspace);
            this.Name = "frmInstall2";
            this.Text = "frmInstall2";
            this.pnlButtons.ResumeLayout(false);
            this.pnlWorkspace.ResumeLayout(false);
            this.pnlWorkspace.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
