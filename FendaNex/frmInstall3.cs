/*
 * Maps each of four credit card types to a QuickBooks payment method and saves the choices to the
 * shared configuration. The constructor fills the four combo boxes from the company's payment
 * methods, restores the saved checkbox and selection state, then guesses a mapping by name for any
 * combo still unselected; Refresh repeats that load and guess. Every checkbox toggle and combo
 * selection, plus each embed, runs updateInterface, which keeps the Continue button in step with
 * the choices. Continue reloads the configuration, writes the choices back, saves, and moves to
 * the next page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RalriRex;
using PelveTor;
using VeldeDex;

namespace FendaNex
{
    public partial class frmInstall3 : frmEmbeddableForm
    {

        public frmInstall3(cGlobal global)
        {
            InitializeComponent();
            // Clear the combo boxes of their designer data
            //   We want to use the QuickBooks values only
            this.cmbVisaListId.Items.Clear();
            this.cmbMasterCardListId.Items.Clear();
            this.cmbAmexListId.Items.Clear();
            this.cmbDiscoverListId.Items.Clear();

            // Global must be set before Load_ComboBoxes and Guess run below, because both read
            // Global.QBCompany and Global.Offer_Import_Functionality.
            this.Global = global;

            // Controls are registered by upper-cased name in the inherited centered_controls list
            // before the resizing setup call below.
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
            this.centered_controls.Add("BTNREFRESH");
            this.centered_controls.Add("BTNBACK");

            this.Initialize_Form_Resizing_Controls(this.Controls);

            // The label reflects where the button leads: with import offered it opens frmInstall4,
            // otherwise it returns to frmMenu.
            if (this.Global.Offer_Import_Functionality == true)
            {
                this.btnContinue.Text = "Continue";
            }
            else
            {
                this.btnContinue.Text = "Finish";

            }

            // Loading must come before guessing, since Guess only touches combos left at
            // SelectedIndex -1 after the saved IDs are restored.
            this.Load_ComboBoxes();
            this.Guess();
        }

        /// <summary>
        /// Shows "Wait" on the button while QuickBooks is queried; the finally block restores the
        /// proper label even if loading throws.
        /// </summary>
        private void Load_ComboBoxes()
        {
            this.btnContinue.Text = "Wait";
            try
            {
                // Clear the combo boxes of their designer data
                //   We want to use the QuickBooks values only
                this.cmbVisaListId.Items.Clear();
                this.cmbMasterCardListId.Items.Clear();
                this.cmbAmexListId.Items.Clear();
                this.cmbDiscoverListId.Items.Clear();

                // Load the payment methods so they'll be available for mapping
                if(this.Global.QBCompany == null)
                {
                    // A company connection is opened from the configured file only when none
                    // exists yet, so repeated refreshes reuse it.
                    this.Global.SetQBCompany(cSharedConfiguration.CompanyFilename, true);
                }
                this.Global.QBCompany.Load_All_PaymentMethods();

                // Each combo gets its own cQBEntityRef per payment method, so all four lists hold
                // the same entries in the same order.
                foreach (cQBPaymentMethod payment in this.Global.QBCompany.PaymentMethods.Values)
                {
                    this.cmbVisaListId.Items.Add(new cQBEntityRef(payment.ListId, payment.Name));
                    this.cmbMasterCardListId.Items.Add(new cQBEntityRef(payment.ListId, payment.Name));
                    this.cmbAmexListId.Items.Add(new cQBEntityRef(payment.ListId, payment.Name));
                    this.cmbDiscoverListId.Items.Add(new cQBEntityRef(payment.ListId, payment.Name));
                }

                // Bring in the pre-existing values
                this.chkAcceptVisa.Checked = cSharedConfiguration.AcceptVisa;
                this.chkAcceptMasterCard.Checked = cSharedConfiguration.AcceptMasterCard;
                this.chkAcceptAmex.Checked = cSharedConfiguration.AcceptAmex;
                this.chkAcceptDiscover.Checked = cSharedConfiguration.AcceptDiscover;

                this.SelectComboBoxByListID(this.cmbVisaListId, cSharedConfiguration.VisaListId);
                this.SelectComboBoxByListID(this.cmbMasterCardListId, cSharedConfiguration.MasterCardListId);
                this.SelectComboBoxByListID(this.cmbAmexListId, cSharedConfiguration.AmexListId);
                this.SelectComboBoxByListID(this.cmbDiscoverListId, cSharedConfiguration.DiscoverListId);
            }
            finally
            {
                if (this.Global.Offer_Import_Functionality == true)
                {
                    this.btnContinue.Text = "Continue";
                }
                else
                {
                    this.btnContinue.Text = "Finish";

                }
            }
        }

        /// <summary>
        /// Matching is a case-insensitive substring test. The loop never breaks, so when several
        /// names match, the last match in list order is the one selected: with "Visa" then "Visa
        /// Debit", "Visa Debit" ends up chosen. A match also ticks the card's checkbox.
        /// </summary>
        private void Guess()
        {
            // Let's spare the user as much work as possible; take a stab at what the
            //   user wants by matching payment method names to card types. The user
            //   just needs to double-check our work (or skip this section).
            if (this.cmbVisaListId.SelectedIndex == -1)
                foreach (cQBEntityRef item in this.cmbVisaListId.Items)
                {
                    if (item.Name.ToUpper().Contains("VISA"))
                    {
                        this.chkAcceptVisa.Checked = true;
                        this.SelectComboBoxByListID(this.cmbVisaListId, item.Id);
                    }
                }

            if (this.cmbMasterCardListId.SelectedIndex == -1)
                foreach (cQBEntityRef item in this.cmbMasterCardListId.Items)
                {
                    if (item.Name.ToUpper().Contains("MSTR") || item.Name.ToUpper().Contains("MASTER"))
                    {
                        this.chkAcceptMasterCard.Checked = true;
                        this.SelectComboBoxByListID(this.cmbMasterCardListId, item.Id);
                    }
                }

            if (this.cmbAmexListId.SelectedIndex == -1)
                foreach (cQBEntityRef item in this.cmbAmexListId.Items)
                {
                    if (item.Name.ToUpper().Contains("AMEX") || item.Name.ToUpper().Contains("AMERICAN"))
                    {
                        this.chkAcceptAmex.Checked = true;
                        this.SelectComboBoxByListID(this.cmbAmexListId, item.Id);
                    }
                }

            if (this.cmbDiscoverListId.SelectedIndex == -1)
                foreach (cQBEntityRef item in this.cmbDiscoverListId.Items)
                {
                    if (item.Name.ToUpper().Contains("DSC") || item.Name.ToUpper().Contains("DISCV") || item.Name.ToUpper().Contains("DISCOV"))
                    {
                        this.chkAcceptDiscover.Checked = true;
                        this.SelectComboBoxByListID(this.cmbDiscoverListId, item.Id);
                    }
                }
        }

        /// <summary>
        /// Recomputes the enabled state each time the page is embedded; the handler ignores its
        /// arguments, so nulls are passed.
        /// </summary>
        public override void OnEmbed()
        {
            base.OnEmbed();

            this.updateInterface(null, null);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.btnContinue.Text = "Please Wait";
            try
            {
                // Reload the record in case someone has touched it since we loaded it here.
                cSharedConfiguration.Load(false, "");

                cSharedConfiguration.AcceptVisa = this.chkAcceptVisa.Checked;
                cSharedConfiguration.AcceptMasterCard = this.chkAcceptMasterCard.Checked;
                cSharedConfiguration.AcceptAmex = this.chkAcceptAmex.Checked;
                cSharedConfiguration.AcceptDiscover = this.chkAcceptDiscover.Checked;

                // An unselected combo is stored as an empty string. A card that is unchecked but
                // still has a selection keeps that ID in the configuration.
                cSharedConfiguration.VisaListId = (this.cmbVisaListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbVisaListId.SelectedItem).Id : "");
                cSharedConfiguration.MasterCardListId = (this.cmbMasterCardListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbMasterCardListId.SelectedItem).Id : "");
                cSharedConfiguration.AmexListId = (this.cmbAmexListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbAmexListId.SelectedItem).Id : "");
                cSharedConfiguration.DiscoverListId = (this.cmbDiscoverListId.SelectedIndex > -1 ? ((cQBEntityRef)this.cmbDiscoverListId.SelectedItem).Id : "");

                cSharedConfiguration.Save("", false);
            }
            finally
            {
                this.btnContinue.Text = "Continue";

            }

            // Navigation happens only when the save completes; an exception from Load or Save
            // propagates past the finally block and the page stays put.
            if (this.Global.Offer_Import_Functionality == true)
            {
                this.Global.ShowForm("frmInstall4");
            }
            else
            {
                this.Global.ShowForm("frmMenu");
            }
        }

        /// <summary>
        /// Returns to the previous page without saving anything chosen here.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Global.ShowForm("frmInstall2");
        }

        /// <summary>
        /// Each combo is usable only while its card is checked. Continue is enabled only when every
        /// checked card has a selection; unchecked cards are ignored. For example, with Visa
        /// checked and no Visa method picked, Continue is disabled; with all four unchecked, it is
        /// enabled.
        /// </summary>
        private void updateInterface(object sender, EventArgs e)
        {
            this.cmbVisaListId.Enabled = this.chkAcceptVisa.Checked;
            this.cmbMasterCardListId.Enabled = this.chkAcceptMasterCard.Checked;
            this.cmbAmexListId.Enabled = this.chkAcceptAmex.Checked;
            this.cmbDiscoverListId.Enabled = this.chkAcceptDiscover.Checked;

            bool enabled = true;

            if(this.chkAcceptVisa.Checked && this.cmbVisaListId.SelectedIndex < 0)
            {
                enabled = false;
            }
            if (this.chkAcceptMasterCard.Checked && this.cmbMasterCardListId.SelectedIndex < 0)
            {
                enabled = false;
            }
            if (this.chkAcceptAmex.Checked && this.cmbAmexListId.SelectedIndex < 0)
            {
                enabled = false;
            }
            if (this.chkAcceptDiscover.Checked && this.cmbDiscoverListId.SelectedIndex < 0)
            {
                enabled = false;
            }

            this.btnContinue.Enabled = enabled;
        }

        /// <summary>
        /// Reloads the payment methods and re-reads the saved configuration, so unsaved checkbox
        /// and combo changes are replaced before guessing again.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Load_ComboBoxes();
            this.Guess();
        }

        /// <summary>
        /// Every resize of the form is passed to the inherited Resize_Form_Controls.
        /// </summary>
        private void frmInstall3_Resize(object sender, EventArgs e)
        {
            this.Resize_Form_Controls();
        }
    }
}
