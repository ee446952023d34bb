/*
 * Lets the user choose which card types are accepted and which payment method each one maps to. On
 * construction the form registers its controls for centring and fills four lists from the
 * company's payment methods. It then checks the boxes and selects the list entries from the shared
 * configuration. Every checkbox or list change runs updateInterface, which enables each list only
 * when its card is accepted. Save writes the eight values back to the shared configuration and
 * returns to the previously embedded form.
 */
using System;
using System.Windows.Forms;
using PelveTor;



namespace FendaNex
{
    public partial class frmPmtMap : frmEmbeddableForm
    {
        public frmPmtMap(cGlobal global)
        {
            InitializeComponent();

            this.cmbVisaListId.Items.Clear();
            this.cmbMasterCardListId.Items.Clear();
            this.cmbAmexListId.Items.Clear();
            this.cmbDiscoverListId.Items.Clear();

            this.Global = global;

            // Control names are registered in upper case before Initialize_Form_Resizing_Controls
            // walks this form's controls.
            this.centered_controls.Add("BTNCONTINUE");
            this.centered_controls.Add("CHKACCEPTVISA");
            this.centered_controls.Add("CMBVISALISTID");
            this.centered_controls.Add("CHKACCEPTMASTERCARD");
            this.centered_controls.Add("CMBMASTERCARDLISTID");
            this.centered_controls.Add("CHKACCEPTAMEX");
            this.centered_controls.Add("CMBAMEXLISTID");
            this.centered_controls.Add("CHKACCEPTDISCOVER");
            this.centered_controls.Add("CMBDISCOVERLISTID");
            this.centered_controls.Add("BTNCONTINUE");

            Initialize_Form_Resizing_Controls(this.Controls);

            // Loading runs last because it reads Global.QBCompany, so Global must already be set.
            Load_ComboBoxes();
        }

        private void Load_ComboBoxes()
        {
            // While loading, the button reads Please Wait; the finally block restores Save even
            // when the load throws.
            this.btnContinue.Text = "Please Wait";

            try
            {
                this.cmbVisaListId.Items.Clear();
                this.cmbMasterCardListId.Items.Clear();
                this.cmbAmexListId.Items.Clear();
                this.cmbDiscoverListId.Items.Clear();

                // When no company is open yet, one is opened from the configured company file
                // before its payment methods are requested.
                if (this.Global.QBCompany == null)
                {
                    this.Global.SetQBCompany(RalriRex.cSharedConfiguration.CompanyFilename, true);
                }

                this.Global.QBCompany.Load_All_PaymentMethods();

                // Each payment method becomes a new cQBEntityRef in each of the four lists, so all
                // four lists offer the same choices in the same order.
                foreach (cQBPaymentMethod m in this.Global.QBCompany.PaymentMethods.Values)
                {
                    this.cmbVisaListId.Items.Add(new cQBEntityRef(m.ListId, m.Name));
                    this.cmbMasterCardListId.Items.Add(new cQBEntityRef(m.ListId, m.Name));
                    this.cmbAmexListId.Items.Add(new cQBEntityRef(m.ListId, m.Name));
                    this.cmbDiscoverListId.Items.Add(new cQBEntityRef(m.ListId, m.Name));
                }

                // Setting Checked raises CheckedChanged when the value actually changes, and that
                // handler is updateInterface, so the list enabling follows the stored flags.
                this.chkAcceptVisa.Checked = RalriRex.cSharedConfiguration.AcceptVisa;
                this.chkAcceptMasterCard.Checked = RalriRex.cSharedConfiguration.AcceptMasterCard;
                this.chkAcceptAmex.Checked = RalriRex.cSharedConfiguration.AcceptAmex;
                this.chkAcceptDiscover.Checked = RalriRex.cSharedConfiguration.AcceptDiscover;

                SelectComboBoxByListID(this.cmbVisaListId, RalriRex.cSharedConfiguration.VisaListId);
                SelectComboBoxByListID(this.cmbMasterCardListId, RalriRex.cSharedConfiguration.MasterCardListId);
                SelectComboBoxByListID(this.cmbAmexListId, RalriRex.cSharedConfiguration.AmexListId);
                SelectComboBoxByListID(this.cmbDiscoverListId, RalriRex.cSharedConfiguration.DiscoverListId);
            }
            finally
            {
                this.btnContinue.Text = "Save";
            }
        }

        /// <summary>
        /// Enabled states are computed again each time the form is embedded; the null arguments are
        /// harmless because updateInterface never reads them.
        /// </summary>
        public override void OnEmbed()
        {
            base.OnEmbed();

            updateInterface(null, null);
        }

        /// <summary>
        /// Example: with only Amex checked, cmbAmexListId and Save are enabled and the other three
        /// lists are disabled; with nothing checked, Save is disabled.
        /// </summary>
        private void updateInterface(object sender, EventArgs e)
        {
            this.cmbVisaListId.Enabled = this.chkAcceptVisa.Checked;
            this.cmbMasterCardListId.Enabled = this.chkAcceptMasterCard.Checked;
            this.cmbAmexListId.Enabled = this.chkAcceptAmex.Checked;
            this.cmbDiscoverListId.Enabled = this.chkAcceptDiscover.Checked;

            this.btnContinue.Enabled = (this.chkAcceptVisa.Checked || this.chkAcceptMasterCard.Checked ||
                                        this.chkAcceptAmex.Checked || this.chkAcceptDiscover.Checked);
        }


        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.btnContinue.Text = "Please Wait";

            try
            {
                // The shared configuration is loaded first, then the eight card fields are
                // overwritten and saved.
                RalriRex.cSharedConfiguration.Load(false, "");

                RalriRex.cSharedConfiguration.AcceptVisa = this.chkAcceptVisa.Checked;
                RalriRex.cSharedConfiguration.AcceptMasterCard = this.chkAcceptMasterCard.Checked;
                RalriRex.cSharedConfiguration.AcceptAmex = this.chkAcceptAmex.Checked;
                RalriRex.cSharedConfiguration.AcceptDiscover = this.chkAcceptDiscover.Checked;

                // A list with no selection (SelectedIndex -1) stores an empty string. Otherwise
                // the Id of the chosen entry is stored, even when that card is unchecked.
                RalriRex.cSharedConfiguration.VisaListId = this.cmbVisaListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbVisaListId.SelectedItem).Id : "";
                RalriRex.cSharedConfiguration.MasterCardListId = this.cmbMasterCardListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbMasterCardListId.SelectedItem).Id : "";
                RalriRex.cSharedConfiguration.AmexListId = this.cmbAmexListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbAmexListId.SelectedItem).Id : "";
                RalriRex.cSharedConfiguration.DiscoverListId = this.cmbDiscoverListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbDiscoverListId.SelectedItem).Id : "";

                RalriRex.cSharedConfiguration.Save("");
            }
            finally
            {
                this.btnContinue.Text = "Save";
            }

            // This line runs only after the finally block, so an exception while loading or saving
            // skips the navigation.
            this.Global.ShowForm(this.Global.Previous_Embedded_Form_Name);
        }



        private void pnlWorkSpace_Resize(object sender, EventArgs e)
        {
            Resize_Form_Controls();
        }
    }
}
