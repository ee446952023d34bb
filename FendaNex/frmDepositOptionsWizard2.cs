/*
 * Edits the site's deposit options, the mapping of gateway amounts to QuickBooks accounts, items
 * and the sales tax agency, in seven steps. OnEmbed fills the QuickBooks lists first, then LoadWeb
 * reads the saved options into Settings and ShowSettings puts them in the controls; while the
 * loading flag is set, control events leave Settings alone. The change handlers call
 * UpdateLocalSettings, which reads every control back into Settings. Next checks the current step
 * through Verify before moving on, and SaveWeb checks all settings before storing them and the
 * advanced options on the QB services.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentSessionsLibrary;
using PelveTor;
using PelviRia;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    /// <summary>
    /// The deposit options wizard: maps the gateway's transactions to QuickBooks G/L accounts,
    /// items and the sales tax agency, one step at a time (the steps of
    /// Verify.VerifyGLAccountSettings), and keeps them on the QB services.
    /// </summary>
    public partial class frmDepositOptionsWizard2 : frmEmbeddableForm
    {
        /// <summary>
        /// Replaced as a whole by LoadWeb, edited in place by UpdateLocalSettings and ReadAccount,
        /// and sent as it stands by SaveWeb.
        /// </summary>
        public GLAccountSettings Settings = new GLAccountSettings("QBD");
        /// <summary>
        /// Loaded by LoadWeb and written back by SaveWeb; nothing in this form changes it.
        /// </summary>
        private AdvancedSettings advancedSettings = new AdvancedSettings();
        /// <summary>
        /// Current step, 1 to 7; only ShowStep changes it, and the Next and Previous buttons keep
        /// it in range.
        /// </summary>
        private int step = 1;
        /// <summary>
        /// Set while code fills the controls, so their change events write no partial values into
        /// Settings and the sales grouping does not cascade.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Topic shown last, redisplayed by btnTestHelp.
        /// </summary>
        private DialogOptionsHelp currentHelp = DialogOptionsHelp.None;

        /// <summary>
        /// Help text per topic; ShowHelp shows an empty paragraph for a topic with no entry.
        /// </summary>
        private static readonly Dictionary<DialogOptionsHelp, string> helpTexts = new Dictionary<DialogOptionsHelp, string>
        {
            { DialogOptionsHelp.DepositGLAccount, "The QuickBooks bank account that the deposits are made into." },
            { DialogOptionsHelp.CreditCardDepositEntry, "Make one deposit for each settled batch, one for each day, or one for all batches in the date range." },
            { DialogOptionsHelp.CreditCardBatchSeparation, "Put all card brands in one deposit, American Express in a deposit of its own, or each brand in its own deposit." },
            { DialogOptionsHelp.ChecksDepositEntry, "Deposit check transactions once per day or once for the date range." },
            { DialogOptionsHelp.SalesGLAccount, "The income account that the sales are posted to." },
            { DialogOptionsHelp.RefundsGLAccount, "The account that refunds are posted to when they are kept apart from the sales." },
            { DialogOptionsHelp.SeparateRefunds, "Post refunds into the sales account, or into a refunds account of their own." },
            { DialogOptionsHelp.SalesLineItemGeneration, "How the deposit lists sales and refunds: a line per transaction, totals, or one net amount line. One net amount line applies to every other line item setting too." },
            { DialogOptionsHelp.SeparateSalesTax, "Post the sales tax of the transactions on deposit lines of their own." },
            { DialogOptionsHelp.SalesTaxGLAccount, "The liability account that the collected sales tax is posted to." },
            { DialogOptionsHelp.SalesTaxLineItemGeneration, "How the sales tax lines are listed on the deposit." },
            { DialogOptionsHelp.TaxAgency, "The sales tax agency (a QuickBooks vendor) that the sales tax lines are recorded for." },
            { DialogOptionsHelp.SeparateTips, "Post tips and gratuities on deposit lines of their own." },
            { DialogOptionsHelp.TipGLAccount, "The account that tips and gratuities are posted to." },
            { DialogOptionsHelp.TipLineItemGeneration, "How the tip lines are listed on the deposit." },
            { DialogOptionsHelp.SeparateSurcharge, "Post surcharges on deposit lines of their own." },
            { DialogOptionsHelp.SurchargeGLAccount, "The account that surcharges are posted to." },
            { DialogOptionsHelp.SurchargeLineItemGeneration, "How the surcharge lines are listed on the deposit." },
            { DialogOptionsHelp.SurchargeItem, "The QuickBooks item that a surcharge is added to an invoice with." },
            { DialogOptionsHelp.SeparateConvenienceFee, "Post convenience fees on deposit lines of their own." },
            { DialogOptionsHelp.ConvenienceFeeGLAccount, "The account that convenience fees are posted to." },
            { DialogOptionsHelp.ConvenienceFeeLineItemGeneration, "How the convenience fee lines are listed on the deposit." },
            { DialogOptionsHelp.ConvenienceFeeItem, "The QuickBooks item that a convenience fee is added to an invoice with." },
        };

        public frmDepositOptionsWizard2(cGlobal global)
        {
            // The form is registered in Global.formDepositOptionsWizard2 as soon as it is built.
            InitializeComponent();
            this.Global = global;
            this.Global.formDepositOptionsWizard2 = this;
        }

        public override void OnEmbed()
        {
            base.OnEmbed();
            // The lists come first: ShowSettings, called by LoadWeb, selects entries by id, which
            // needs them filled.
            Load_ComboBoxes();
            string message = LoadWeb();
            // On a load error the message is shown, the lists stay as filled and Settings keeps
            // its earlier values.
            if (message != "") FlatDialog.MessageBoxShow(message, "Deposit Options");
            // The wizard opens on step 1 with the deposit account topic.
            ShowStep(1);
            ShowHelp(DialogOptionsHelp.DepositGLAccount);
        }

        #region QuickBooks lists
        /// <summary>
        /// Fills the account, item and tax agency lists from the QuickBooks company.
        /// </summary>
        private void Load_ComboBoxes()
        {
            loading = true;
            try
            {
                // Opens the company file from cSharedConfiguration when no company is set, so the
                // loads below have one.
                if (Global.QBCompany == null) Global.SetQBCompany(cSharedConfiguration.CompanyFilename, true);
                Global.QBCompany.Load_All_Accounts();
                Global.QBCompany.Load_All_Items();
                // Agencies and preferences come back as results checked below; accounts and items
                // are read from QBCompany's collections.
                QBObjectResults agencies = Global.QBCompany.Load_All_TaxAgencies();
                QBObjectResults preferences = Global.QBCompany.GetPreferences();

                // All seven account lists get the same entries, active accounts only, as id and
                // fully qualified name.
                foreach (ComboBox cmb in AccountComboBoxes())
                {
                    // Clearing drops the selection; with loading set, the events this raises leave
                    // Settings as it was.
                    cmb.Items.Clear();
                    foreach (cQBGLAccount account in Global.QBCompany.GLAccounts.Values)
                        if (account.Active) cmb.Items.Add(new cQBEntityRef(account.Id, account.FullyQualifiedName));
                }
                // Both item lists hold every item, with no filter on active ones.
                foreach (ComboBox cmb in new ComboBox[] { cmbSurchargeItem, cmbConvenienceFeeItem })
                {
                    cmb.Items.Clear();
                    foreach (cQBItem item in Global.QBCompany.Items.Values)
                        cmb.Items.Add(new cQBEntityRef(item.ListId, item.FullName));
                }
                cmbSalesTaxAgency.Items.Clear();
                // Agencies are listed only when the call succeeded with a result; otherwise the
                // list stays empty, is disabled and lblSalesTaxError shows.
                if (agencies.success && agencies.GenericObject != null)
                    foreach (cQBVendor vendor in ((Dictionary<string, cQBVendor>)agencies.GenericObject).Values)
                        cmbSalesTaxAgency.Items.Add(new cQBEntityRef(vendor.ListId, vendor.Name));
                cmbSalesTaxAgency.Enabled = cmbSalesTaxAgency.Items.Count > 0;
                lblSalesTaxError.Visible = !cmbSalesTaxAgency.Enabled;
                // lblEnableSalesTax appears only when the preferences were read and say the
                // company does not use sales tax.
                lblEnableSalesTax.Visible = preferences.success && !((cQBPreferences)preferences.GenericObject).IsUsingSalesTax;
            }
            finally
            {
                // Reset in finally, so a failing QuickBooks call does not leave every control
                // event ignored.
                loading = false;
            }
        }

        /// <summary>
        /// The seven account lists, used both when filling and when adding an account, so a new
        /// account reaches all of them.
        /// </summary>
        private ComboBox[] AccountComboBoxes()
        {
            return new ComboBox[] { cmbGLAccountCCPayments, cmbGLAccountSales, cmbGLAccountRefundSales, cmbGLAccountSalesTax,
                cmbGLAccountTips, cmbGLAccountSurcharge, cmbGLAccountConvenienceFee };
        }
        #endregion

        #region Settings and the controls
        /// <summary>
        /// Shows the settings in the controls.
        /// </summary>
        private void ShowSettings()
        {
            loading = true;
            try
            {
                // Selection is by QuickBooks list id, so the combos must already hold their items
                // from Load_ComboBoxes.
                SelectComboBoxByListID(cmbGLAccountCCPayments, Settings.Accounts.UndepositedFunds.id);
                SelectComboBoxByListID(cmbGLAccountSales, Settings.Accounts.SalesRevenue.id);
                SelectComboBoxByListID(cmbGLAccountRefundSales, Settings.Accounts.RefundSalesExpense.id);
                SelectComboBoxByListID(cmbGLAccountSalesTax, Settings.Accounts.SalesTax.id);
                SelectComboBoxByListID(cmbGLAccountTips, Settings.Accounts.Tip.id);
                SelectComboBoxByListID(cmbGLAccountSurcharge, Settings.Accounts.Surcharge.id);
                SelectComboBoxByListID(cmbGLAccountConvenienceFee, Settings.Accounts.ConvenienceFee.id);
                // The tax agency and the two items are matched by their QuickBooks list ids as
                // well.
                SelectComboBoxByListID(cmbSalesTaxAgency, Settings.SalesTaxVendor.id);
                SelectComboBoxByListID(cmbSurchargeItem, Settings.qbSurchargeItemId);
                SelectComboBoxByListID(cmbConvenienceFeeItem, Settings.qbConvenienceItemId);

                // Each grouping combo's index is its enum value. The batch and checks levels are
                // used as indexes directly, so the stored value must lie within the combo's items
                // or setting SelectedIndex throws; the others clamp negatives to 0, e.g. a level
                // of -1 selects the first entry.
                cmbDepositBatchGroupingLevel.SelectedIndex = (int)Settings.DepositBatchGroupingLevel;
                cmbDepositCardBrandSeparation.SelectedIndex = Math.Max(0, (int)Settings.DepositCardBrandSeparationLevel);
                cmbDepositChecksGroupingLevel.SelectedIndex = (int)Settings.DepositChecksGroupingLevel;
                cmbSalesGrouping.SelectedIndex = Math.Max(0, (int)Settings.SalesTotalingLevel);
                cmbSalesTaxGrouping.SelectedIndex = Math.Max(0, (int)Settings.SalesTaxTotalingLevel);
                cmbTipGrouping.SelectedIndex = Math.Max(0, (int)Settings.TipTotalingLevel);
                cmbSurchargeGrouping.SelectedIndex = Math.Max(0, (int)Settings.SurchargeTotalingLevel);
                cmbConvenienceFeeGrouping.SelectedIndex = Math.Max(0, (int)Settings.ConvenienceFeeTotalingLevel);

                // Setting both radios keeps the pair consistent whichever value is stored.
                radDepositSplitOutCredits.Checked = Settings.IsSplitOutCredits;
                radDepositDontSplitOutCredits.Checked = !Settings.IsSplitOutCredits;
                chkIsSeparateSalesTax.Checked = Settings.IsSeparateSalesTax;
                chkIsSeparateTip.Checked = Settings.IsSeparateTip;
                chkIsSeparateSurcharge.Checked = Settings.IsSeparateSurcharge;
                chkIsSeparateConvenienceFee.Checked = Settings.IsSeparateConvenienceFee;
            }
            finally
            {
                loading = false;
            }
            // Called after loading is cleared: CheckedChanged does not fire when a value is
            // unchanged, so the enabled blocks are set here in every case.
            EnableBlocks();
        }

        /// <summary>
        /// Reads the controls into the settings.
        /// </summary>
        private void UpdateLocalSettings(object sender, EventArgs e)
        {
            // Ignored while the controls are being filled; otherwise every control is read back,
            // whichever one raised the event.
            if (loading) return;
            ReadAccount(cmbGLAccountCCPayments, Settings.Accounts.UndepositedFunds);
            ReadAccount(cmbGLAccountSales, Settings.Accounts.SalesRevenue);
            ReadAccount(cmbGLAccountRefundSales, Settings.Accounts.RefundSalesExpense);
            ReadAccount(cmbGLAccountSalesTax, Settings.Accounts.SalesTax);
            ReadAccount(cmbGLAccountTips, Settings.Accounts.Tip);
            ReadAccount(cmbGLAccountSurcharge, Settings.Accounts.Surcharge);
            ReadAccount(cmbGLAccountConvenienceFee, Settings.Accounts.ConvenienceFee);
            cQBEntityRef vendor = (cQBEntityRef)cmbSalesTaxAgency.SelectedItem;
            // With no agency selected the vendor id and name both become "".
            Settings.SalesTaxVendor.id = vendor == null ? "" : vendor.Id;
            Settings.SalesTaxVendor.fullname = vendor == null ? "" : vendor.Name;
            // Items keep only their id; accounts and the vendor also keep the display name.
            Settings.qbSurchargeItemId = cmbSurchargeItem.SelectedItem == null ? "" : ((cQBEntityRef)cmbSurchargeItem.SelectedItem).Id;
            Settings.qbConvenienceItemId = cmbConvenienceFeeItem.SelectedItem == null ? "" : ((cQBEntityRef)cmbConvenienceFeeItem.SelectedItem).Id;

            // A combo with no selection (-1) leaves its enum unchanged, whereas an unselected
            // account or item list clears its id.
            if (cmbDepositBatchGroupingLevel.SelectedIndex >= 0) Settings.DepositBatchGroupingLevel = (DepositBatchGroupingLevels)cmbDepositBatchGroupingLevel.SelectedIndex;
            if (cmbDepositCardBrandSeparation.SelectedIndex >= 0) Settings.DepositCardBrandSeparationLevel = (DepositCardBrandSeparationLevel)cmbDepositCardBrandSeparation.SelectedIndex;
            if (cmbDepositChecksGroupingLevel.SelectedIndex >= 0) Settings.DepositChecksGroupingLevel = (DepositChecksGroupingLevels)cmbDepositChecksGroupingLevel.SelectedIndex;
            if (cmbSalesGrouping.SelectedIndex >= 0) Settings.SalesTotalingLevel = (DepositLineItemTotalingLevels)cmbSalesGrouping.SelectedIndex;
            if (cmbSalesTaxGrouping.SelectedIndex >= 0) Settings.SalesTaxTotalingLevel = (DepositLineItemTotalingLevels)cmbSalesTaxGrouping.SelectedIndex;
            if (cmbTipGrouping.SelectedIndex >= 0) Settings.TipTotalingLevel = (DepositLineItemTotalingLevels)cmbTipGrouping.SelectedIndex;
            if (cmbSurchargeGrouping.SelectedIndex >= 0) Settings.SurchargeTotalingLevel = (DepositLineItemTotalingLevels)cmbSurchargeGrouping.SelectedIndex;
            if (cmbConvenienceFeeGrouping.SelectedIndex >= 0) Settings.ConvenienceFeeTotalingLevel = (DepositLineItemTotalingLevels)cmbConvenienceFeeGrouping.SelectedIndex;

            // Only the split-out radio is read; the other is always its opposite.
            Settings.IsSplitOutCredits = radDepositSplitOutCredits.Checked;
            Settings.IsSeparateSalesTax = chkIsSeparateSalesTax.Checked;
            Settings.IsSeparateTip = chkIsSeparateTip.Checked;
            Settings.IsSeparateSurcharge = chkIsSeparateSurcharge.Checked;
            Settings.IsSeparateConvenienceFee = chkIsSeparateConvenienceFee.Checked;
        }

        /// <summary>
        /// Writes into the existing GLAccountRef, so the Settings.Accounts entries must not be
        /// null; with no selection, id, name and type all become "".
        /// </summary>
        private void ReadAccount(ComboBox cmb, GLAccountRef account)
        {
            cQBEntityRef selected = (cQBEntityRef)cmb.SelectedItem;
            account.id = selected == null ? "" : selected.Id;
            account.fullname = selected == null ? "" : selected.Name;
            account.type = selected == null ? "" : AccountTypeDescription(selected.Id);
        }

        /// <summary>
        /// Returns "" for an id not in GLAccounts; otherwise the description of the account's type,
        /// looked up by the upper-cased type, or the raw type when none is listed, e.g. a type
        /// "Bank" is looked up as "BANK".
        /// </summary>
        private string AccountTypeDescription(string accountId)
        {
            cQBGLAccount account;
            cQBGLAccountType type;
            if (!Global.QBCompany.GLAccounts.TryGetValue(accountId, out account)) return "";
            return Global.QBCompany.GLAccountTypes.TryGetValue(account.AccountType.ToUpper(), out type) ? type.Description : account.AccountType;
        }

        /// <summary>
        /// The settings of a separated amount apply only while it is separated; the refunds
        /// account only while refunds are kept apart.
        /// </summary>
        private void EnableBlocks()
        {
            // Disabling a group only greys its controls; the values it holds stay in Settings.
            grpSalesTax.Enabled = chkIsSeparateSalesTax.Checked;
            grpGratuity.Enabled = chkIsSeparateTip.Checked;
            grpSurcharge.Enabled = chkIsSeparateSurcharge.Checked;
            grpConvenienceFee.Enabled = chkIsSeparateConvenienceFee.Checked;
            cmbGLAccountRefundSales.Enabled = btnGLAccountRefundSales.Enabled = radDepositSplitOutCredits.Checked;
        }

        /// <summary>
        /// Blocks are enabled first, then every control is read into Settings.
        /// </summary>
        private void chkIsSeparateSalesTax_CheckedChanged(object sender, EventArgs e) { EnableBlocks(); UpdateLocalSettings(sender, e); }
        private void chkIsSeparateTip_CheckedChanged(object sender, EventArgs e) { EnableBlocks(); UpdateLocalSettings(sender, e); }
        private void chkIsSeparateSurcharge_CheckedChanged(object sender, EventArgs e) { EnableBlocks(); UpdateLocalSettings(sender, e); }
        private void chkIsSeparateConvenienceFee_CheckedChanged(object sender, EventArgs e) { EnableBlocks(); UpdateLocalSettings(sender, e); }
        /// <summary>
        /// Checking one radio unchecks the other and both raise CheckedChanged, so one handler on
        /// the pair catches every change.
        /// </summary>
        private void radDepositDontSplitOutCredits_CheckedChanged(object sender, EventArgs e) { EnableBlocks(); UpdateLocalSettings(sender, e); }

        /// <summary>
        /// One net amount line for the sales means one net amount line for every amount.
        /// </summary>
        private void cmbSalesGrouping_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while loading, so mixed saved levels show as stored. Choosing the net line
            // sets the four other groupings to it; they are not reset when another sales level is
            // chosen later.
            if (!loading && cmbSalesGrouping.SelectedIndex == (int)DepositLineItemTotalingLevels.SingleNetDepositLine)
            {
                foreach (ComboBox cmb in new ComboBox[] { cmbSalesTaxGrouping, cmbTipGrouping, cmbSurchargeGrouping, cmbConvenienceFeeGrouping })
                    cmb.SelectedIndex = (int)DepositLineItemTotalingLevels.SingleNetDepositLine;
            }
            // Reads every control, including the four combos just set.
            UpdateLocalSettings(sender, e);
        }

        /// <summary>
        /// Passes Settings and QBCompany's three existence checks as delegates, so Verify tests the
        /// chosen ids against QuickBooks; SaveWeb passes 0 and btnNext the current step.
        /// </summary>
        private MethodVerifyGLAccountsResult VerifySettings(int verifyStep)
        {
            return new Verify(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).VerifyGLAccountSettings(Global.QBCompany.TaldeToGuid, Settings,
                Global.QBCompany.QBAccountExists, Global.QBCompany.QBItemExists, Global.QBCompany.QBTaxVendorExists, verifyStep);
        }
        #endregion

        #region Web service
        /// <summary>
        /// Reads the site's deposit options and advanced options; defaults when none are saved.
        /// Returns "" or the service's error.
        /// </summary>
        public string LoadWeb()
        {
            // Both requests name the site, "QBD" and the company's TaldeToGuid; the advanced
            // request also passes the configured username.
            GetGLAccountOptionsReply reply = new GLAccountOptions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetGLAccountOptions(
                new GetGLAccountOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid));
            // On failure Settings is left as it was and the description is returned.
            if (reply.response.ToUpper() != "SUCCESS") return reply.description;
            // No saved options gives fresh defaults for QBD.
            Settings = reply.settings ?? new GLAccountSettings("QBD");
            GetAdvancedOptionsReply advanced = new AdvancedOptions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetAdvancedOptions(
                new GetAdvancedOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid, cSharedConfiguration.TaldeTo_Username));
            if (advanced.response.ToUpper() != "SUCCESS") return advanced.description;
            advancedSettings = advanced.settings;
            // The controls are refreshed only once both replies succeeded.
            ShowSettings();
            return "";
        }

        /// <summary>
        /// Saves the settings on the QB services once every one of them checks out in QuickBooks.
        /// Returns "" or what is wrong.
        /// </summary>
        public string SaveWeb()
        {
            // Nothing is sent unless verification passes; its errors are joined one per line.
            MethodVerifyGLAccountsResult result = VerifySettings(0);
            if (!result.success) return string.Join("\r\n", result.errorList);
            // Saves what UpdateLocalSettings last kept in Settings, not a new read of the
            // controls.
            PutGLAccountOptionsRequest request = new PutGLAccountOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid);
            request.settings = Settings;
            PutGLAccountOptionsReply reply = new GLAccountOptions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).PutGLAccountOptions(request);
            // The reply is logged at DEBUG whatever its outcome.
            Global.Add2Log(enumLogLevel.DEBUG, "PutGLAccountOptions (" + reply.response + ") : " + reply.description);
            // The advanced options are sent only after the G/L options were saved; if they then
            // fail, the G/L options stay saved and only the advanced description is returned.
            if (reply.response.ToUpper() != "SUCCESS") return reply.description;
            PutAdvancedOptionsRequest advanced = new PutAdvancedOptionsRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                Global.Current_Site.siteid, "QBD", Global.QBCompany.TaldeToGuid, cSharedConfiguration.TaldeTo_Username);
            advanced.settings = advancedSettings;
            PutAdvancedOptionsReply advancedReply = new AdvancedOptions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).PutAdvancedOptions(advanced);
            return advancedReply.response.ToUpper() == "SUCCESS" ? "" : advancedReply.description;
        }

        private void btnLoadWeb_Click(object sender, EventArgs e)
        {
            // Refilling clears the selections and LoadWeb restores them; if it fails, the lists
            // stay unselected while Settings keeps its values, since the events were ignored.
            Load_ComboBoxes();
            string message = LoadWeb();
            if (message != "") FlatDialog.MessageBoxShow(message, "Deposit Options");
        }

        /// <summary>
        /// "Review Settings": checks and saves the settings, then goes on to the invoice list.
        /// </summary>
        private void btnSaveWeb_Click(object sender, EventArgs e)
        {
            // On a failed check or save the message is shown and the wizard stays where it is.
            string message = SaveWeb();
            if (message != "")
            {
                FlatDialog.MessageBoxShow(message, "Deposit Options");
                return;
            }
            FlatDialog.Announcement("The deposit options are saved.", "Deposit Options");
            Global.ShowForm("frmInvoiceList");
        }

        /// <summary>
        /// Leaves the wizard for the deposit window, once the settings are checked and saved.
        /// </summary>
        private void btnDepositOptions_Click(object sender, EventArgs e)
        {
            // The deposit window opens only after the same check and save as Review Settings.
            string message = SaveWeb();
            if (message != "")
            {
                FlatDialog.MessageBoxShow(message, "Deposit Options");
                return;
            }
            // One deposit window is kept in Global.formDeposit and rebuilt only once it has been
            // closed and disposed; Activate brings an open one forward.
            if (Global.formDeposit == null || Global.formDeposit.IsDisposed) Global.formDeposit = new frmDeposit(Global);
            Global.formDeposit.Show();
            Global.formDeposit.Activate();
        }
        #endregion

        #region Wizard steps
        /// <summary>
        /// Step 1 the batches and the deposit account, 2 to 6 the sales, sales tax, tips,
        /// surcharge and convenience fee, 7 the invoice items.
        /// </summary>
        private void ShowStep(int newStep)
        {
            // No range check here: callers keep newStep within 1 to 7.
            step = newStep;
            grpBatchOptions.Visible = step == 1;
            grpTransactionItems.Visible = step >= 2 && step <= 6;
            // The five blocks share one spot in grpTransactionItems; step n shows blocks[n - 2],
            // e.g. step 4 shows pnlGratuityBlock.
            Panel[] blocks = { pnlSalesAccounts, pnlSalesTaxBlock, pnlGratuityBlock, pnlSurchargeBlock, pnlConvenienceFeeBlock };
            for (int i = 0; i < blocks.Length; i++)
            {
                blocks[i].Location = new Point(6, 24);
                blocks[i].Visible = step == i + 2;
            }
            grpLineItems.Visible = step == 7;
            btnPrevious.Visible = step > 1;
            // Next is disabled on step 7 and Previous hidden on step 1, which keeps step in range.
            btnNext.Enabled = step < 7;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Only the current step is checked; on failure its errors are shown and the step
            // stays.
            MethodVerifyGLAccountsResult result = VerifySettings(step);
            if (!result.success)
            {
                FlatDialog.MessageBoxShow(string.Join("\r\n", result.errorList), "Deposit Options");
                return;
            }
            ShowStep(step + 1);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Going back is not verified.
            ShowStep(step - 1);
        }

        private void frmDepositOptionsWizard2_Resize(object sender, EventArgs e)
        {
            Resize_Form_Controls();
        }
        #endregion

        #region Add New
        /// <summary>
        /// Each Add New passes the QuickBooks account type for that list and uses its label's text
        /// as the dialog title.
        /// </summary>
        private void btnGLAccountCCPayments_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountCCPayments, "ATBANK", lblUndepositedFunds.Text); }
        private void btnGLAccountSales_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountSales, "ATINCOME", lblSalesRevenue.Text); }
        private void btnGLAccountRefundSales_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountRefundSales, "ATEXPENSE", lblRefundSalesExpense.Text); }
        private void btnGLAccountSalesTax_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountSalesTax, "ATOTHERCURRENTLIABILITY", lblSalesTax.Text); }
        private void btnGLAccountTips_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountTips, "ATOTHERCURRENTLIABILITY", lblTip.Text); }
        private void btnGLAccountSurcharge_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountSurcharge, "ATOTHERCURRENTASSET", lblSurcharge.Text); }
        private void btnGLAccountConvenienceFee_Click(object sender, EventArgs e) { AskAndAddAccount(cmbGLAccountConvenienceFee, "ATOTHERCURRENTASSET", lblConvenienceFee.Text); }
        /// <summary>
        /// The new item posts to the surcharge or convenience fee account id held in Settings at
        /// the time of the click.
        /// </summary>
        private void btnSurchargeItem_Click(object sender, EventArgs e) { AskAndAddItem(cmbSurchargeItem, Settings.Accounts.Surcharge.id, lblqbSurchargeItemId.Text); }
        private void btnConvenienceFeeItem_Click(object sender, EventArgs e) { AskAndAddItem(cmbConvenienceFeeItem, Settings.Accounts.ConvenienceFee.id, lblqbConvenienceItemId.Text); }

        private void AskAndAddAccount(ComboBox cmb, string accountType, string title)
        {
            // An empty or cancelled name stops here without calling QuickBooks.
            string name = AskName(title);
            if (name == "") return;
            // Failure shows as an empty AccountId, with the reason left in
            // Global.QBCompany.LastErrorMessage by AddNewAccount.
            if (AddNewAccount(cmb, accountType, name).AccountId == "")
                FlatDialog.MessageBoxShow("The account could not be added: " + Global.QBCompany.LastErrorMessage, "Add New");
        }

        private void AskAndAddItem(ComboBox cmb, string accountId, string title)
        {
            // Same flow as for an account, with failure shown by an empty ItemId.
            string name = AskName(title);
            if (name == "") return;
            if (AddNewItem(cmb, accountId, name).ItemId == "")
                FlatDialog.MessageBoxShow("The item could not be added: " + Global.QBCompany.LastErrorMessage, "Add New");
        }

        /// <summary>
        /// Adds the account to QuickBooks, to every account list, and selects it in cmb.
        /// </summary>
        public NewItemResult AddNewAccount(ComboBox cmb, string accountType, string name)
        {
            // Returned as created when QuickBooks refuses the account, after its message is stored
            // in LastErrorMessage.
            NewItemResult result = new NewItemResult();
            // The name is passed for both name arguments, with "" between the type and them.
            QBObjectResults added = Global.QBCompany.AddGLAccount(accountType, "", name, name);
            if (!added.success || added.GenericObject == null)
            {
                Global.QBCompany.LastErrorMessage = added.GetMessage();
                return result;
            }
            cQBGLAccount account = (cQBGLAccount)added.GenericObject;
            // The account goes into the GLAccounts cache so drawing and AccountTypeDescription
            // find it, then into all seven lists, though only cmb selects it.
            Global.QBCompany.GLAccounts[account.Id] = account;
            foreach (ComboBox accounts in AccountComboBoxes()) accounts.Items.Add(new cQBEntityRef(account.Id, account.FullyQualifiedName));
            SelectComboBoxByListID(cmb, account.Id);
            result.AccountId = account.Id;
            result.AccountFullName = account.FullyQualifiedName;
            return result;
        }

        /// <summary>
        /// Adds an other charge item posting to accountId to QuickBooks and selects it in cmb.
        /// </summary>
        public NewItemResult AddNewItem(ComboBox cmb, string accountId, string name)
        {
            NewItemResult result = new NewItemResult();
            QBObjectResults added = Global.QBCompany.Add_OtherCharge_Item(name, name, accountId);
            if (!added.success || added.GenericObject == null)
            {
                Global.QBCompany.LastErrorMessage = added.GetMessage();
                return result;
            }
            // Here GenericObject holds the new item's id; the entered name is what the lists show.
            result.ItemId = (string)added.GenericObject;
            result.AccountId = accountId;
            // Added to both item lists; only cmb selects it.
            foreach (ComboBox items in new ComboBox[] { cmbSurchargeItem, cmbConvenienceFeeItem }) items.Items.Add(new cQBEntityRef(result.ItemId, name));
            SelectComboBoxByListID(cmb, result.ItemId);
            return result;
        }

        /// <summary>
        /// Asks for the name of the new account or item; "" when cancelled.
        /// </summary>
        private string AskName(string title)
        {
            // The dialog is disposed on leaving the using block; the text box is read before that.
            using (Form dialog = new Form())
            {
                // A plain OK/Cancel prompt owned by this form; Enter and Esc press OK and Cancel.
                TextBox txtName = new TextBox() { Left = 12, Top = 12, Width = 300 };
                Button btnOk = new Button() { Text = "OK", Left = 156, Top = 44, DialogResult = DialogResult.OK };
                Button btnCancel = new Button() { Text = "Cancel", Left = 237, Top = 44, DialogResult = DialogResult.Cancel };
                dialog.Text = "Add New - " + title;
                dialog.ClientSize = new Size(324, 80);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.AddRange(new Control[] { txtName, btnOk, btnCancel });
                dialog.AcceptButton = btnOk;
                dialog.CancelButton = btnCancel;
                // Trimmed, so a name of spaces only counts as cancelled, e.g. "  Tips " gives
                // "Tips".
                return dialog.ShowDialog(this) == DialogResult.OK ? txtName.Text.Trim() : "";
            }
        }
        #endregion

        #region Owner draw
        /// <summary>
        /// Paints one entry: the selected one on Global.swishBlue, others on white; a negative
        /// index (the empty edit area) gets only background and focus rectangle, and right is drawn
        /// in gray only when not "".
        /// </summary>
        private void DrawComboItem(DrawItemEventArgs e, string left, string right)
        {
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? Global.swishBlue : Color.White)) e.Graphics.FillRectangle(back, e.Bounds);
            if (e.Index >= 0)
            {
                WriteLeft(e, e.Font, Brushes.Black, left, e.Bounds.Left + 2, e.Bounds.Top);
                if (right != "") WriteRight(e, e.Font, Brushes.Gray, right, e.Bounds.Right - 2, e.Bounds.Top);
            }
            e.DrawFocusRectangle();
        }

        private void WhiteBackgroundOwnerDraw(object sender, DrawItemEventArgs e)
        {
            // Plain lists are drawn with each entry's ToString and no right-hand text.
            DrawComboItem(e, e.Index >= 0 ? ((ComboBox)sender).Items[e.Index].ToString() : "", "");
        }

        /// <summary>
        /// Accounts with their type; sub-accounts indented in the open list.
        /// </summary>
        private void cmbGLAccountsDebit_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) { DrawComboItem(e, "", ""); return; }
            cQBEntityRef item = (cQBEntityRef)((ComboBox)sender).Items[e.Index];
            cQBGLAccount account;
            Global.QBCompany.GLAccounts.TryGetValue(item.Id, out account);
            // Sub-accounts are indented four spaces per ColonCount in the open list but not in the
            // closed box (ComboBoxEdit), e.g. ColonCount 2 gives eight spaces; an account missing
            // from GLAccounts gets no indent and no type.
            string indent = (account == null || (e.State & DrawItemState.ComboBoxEdit) != 0) ? "" : new string(' ', account.ColonCount * 4);
            DrawComboItem(e, indent + item.Name, AccountTypeDescription(item.Id));
        }

        private void cmbVendor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws an entry's ToString with no right-hand text, as WhiteBackgroundOwnerDraw does.
            DrawComboItem(e, e.Index >= 0 ? ((ComboBox)sender).Items[e.Index].ToString() : "", "");
        }
        #endregion

        #region Guidance
        /// <summary>
        /// Shows the guidance for one option in the help pane.
        /// </summary>
        private void ShowHelp(DialogOptionsHelp topic)
        {
            currentHelp = topic;
            // A space goes between a lower-case and an upper-case letter, e.g.
            // SalesTaxLineItemGeneration gives "Sales Tax Line Item Generation".
            string title = Regex.Replace(topic.ToString(), "(?<=[a-z])(?=[A-Z])", " ").Replace("G L", "G/L");
            string text;
            helpTexts.TryGetValue(topic, out text);
            // Title and text are HTML-encoded before going into the page.
            wvHelp.DocumentText = "<html><body style=\"font-family:Arial\"><h3>" + WebUtility.HtmlEncode(title) + "</h3><p>" + WebUtility.HtmlEncode(text ?? "") + "</p></body></html>";
        }

        private void btnTestHelp_Click(object sender, EventArgs e) { ShowHelp(currentHelp); }

        /// <summary>
        /// Clicking an option's picture box and hovering over its control show the same topic.
        /// </summary>
        private void pbDepositGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.DepositGLAccount); }
        private void pbCreditCardBatchDepositEntry_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.CreditCardDepositEntry); }
        private void pbCreditCardBatchSeparation_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.CreditCardBatchSeparation); }
        private void pbChecksDepositEntry_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ChecksDepositEntry); }
        private void pbSalesAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesGLAccount); }
        private void pbRefundsGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.RefundsGLAccount); }
        private void pbSalesLineItemGeneration_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesLineItemGeneration); }
        private void pbSeparateSalesTax_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateSalesTax); }
        private void pbSalesTaxGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesTaxGLAccount); }
        private void pbSalesTaxLineItemGeneration_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesTaxLineItemGeneration); }
        private void pbSalesTaxAgency_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TaxAgency); }
        private void pbSeparateTips_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateTips); }
        private void pbTipGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TipGLAccount); }
        private void pbTipLineItemGeneration_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TipLineItemGeneration); }
        private void pbSeparateSurcharge_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateSurcharge); }
        private void pbSurchargeGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeGLAccount); }
        private void pbSurchargeLineItemGeneration_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeLineItemGeneration); }
        private void pbSurchargeItem_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeItem); }
        private void pbSeparateConvenienceFee_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateConvenienceFee); }
        private void pbConvenienceFeeGLAccount_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeGLAccount); }
        private void pbConvenienceFeeLineItemGeneration_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeLineItemGeneration); }
        private void pbConvenienceFeeItem_Click(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeItem); }

        private void cmbGLAccountCCPayments_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.DepositGLAccount); }
        private void cmbDepositBatchGroupingLevel_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.CreditCardDepositEntry); }
        private void cmbDepositCardBrandSeparation_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.CreditCardBatchSeparation); }
        private void cmbDepositChecksGroupingLevel_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ChecksDepositEntry); }
        private void cmbGLAccountSales_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesGLAccount); }
        private void cmbGLAccountRefundSales_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.RefundsGLAccount); }
        /// <summary>
        /// Both refund radios show the SeparateRefunds topic.
        /// </summary>
        private void radDepositSplitOutCredits_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateRefunds); }
        private void radDepositDontSplitOutCredits_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateRefunds); }
        private void cmbSalesGrouping_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesLineItemGeneration); }
        private void chkIsSeparateSalesTax_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateSalesTax); }
        private void cmbGLAccountSalesTax_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesTaxGLAccount); }
        private void cmbSalesTaxGrouping_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SalesTaxLineItemGeneration); }
        private void cmbSalesTaxAgency_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TaxAgency); }
        private void chkIsSeparateTip_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateTips); }
        private void cmbGLAccountTips_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TipGLAccount); }
        private void cmbTipGrouping_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.TipLineItemGeneration); }
        private void chkIsSeparateSurcharge_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateSurcharge); }
        private void cmbGLAccountSurcharge_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeGLAccount); }
        private void cmbSurchargeGrouping_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeLineItemGeneration); }
        private void cmbSurchargeItem_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SurchargeItem); }
        private void chkIsSeparateConvenienceFee_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.SeparateConvenienceFee); }
        private void cmbGLAccountConvenienceFee_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeGLAccount); }
        private void cmbConvenienceFeeGrouping_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeLineItemGeneration); }
        private void cmbConvenienceFeeItem_MouseHover(object sender, EventArgs e) { ShowHelp(DialogOptionsHelp.ConvenienceFeeItem); }
        #endregion

        /// <summary>
        /// wvHelp is the help pane that ShowHelp writes its HTML into.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.WebBrowser wvHelp;
        /// <summary>
        /// The five block panels are stacked at one location inside grpTransactionItems; ShowStep
        /// places them and shows one.
        /// </summary>
        private System.Windows.Forms.Panel pnlButtons, pnlConvenienceFeeBlock, pnlGratuityBlock, pnlInstructions, pnlSalesAccounts, pnlSalesTaxBlock,
            pnlSurchargeBlock, pnlWorkSpace, pnlwebcontrol;
        private System.Windows.Forms.GroupBox grpBatchOptions, grpConvenienceFee, grpDepositOptions, grpGratuity, grpHelp, grpLineItems, grpSalesTax,
            grpSurcharge, grpTransactionItems;
        /// <summary>
        /// The grouping combos' item order must follow their enums, since SelectedIndex is cast to
        /// and from them.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbConvenienceFeeGrouping, cmbConvenienceFeeItem, cmbDepositBatchGroupingLevel, cmbDepositCardBrandSeparation,
            cmbDepositChecksGroupingLevel, cmbGLAccountCCPayments, cmbGLAccountConvenienceFee, cmbGLAccountRefundSales, cmbGLAccountSales, cmbGLAccountSalesTax,
            cmbGLAccountSurcharge, cmbGLAccountTips, cmbSalesGrouping, cmbSalesTaxAgency, cmbSalesTaxGrouping, cmbSurchargeGrouping, cmbSurchargeItem, cmbTipGrouping;
        /// <summary>
        /// btnNext, btnPrevious, btnLoadWeb, btnSaveWeb and btnDepositOptions drive the steps and
        /// the load and save; the btnGLAccount buttons and the two item buttons add accounts or
        /// items.
        /// </summary>
        private System.Windows.Forms.Button btnConvenienceFeeItem, btnDepositOptions, btnGLAccountCCPayments, btnGLAccountConvenienceFee, btnGLAccountRefundSales,
            btnGLAccountSales, btnGLAccountSalesTax, btnGLAccountSurcharge, btnGLAccountTips, btnItem1, btnLoadWeb, btnNext, btnPrevious, btnSaveWeb,
            btnSurchargeItem, btnTestHelp;
        /// <summary>
        /// These four checkboxes turn each separated amount's group box on and off through
        /// EnableBlocks.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsSeparateConvenienceFee, chkIsSeparateSalesTax, chkIsSeparateSurcharge, chkIsSeparateTip;
        private System.Windows.Forms.RadioButton radDepositDontSplitOutCredits, radDepositSplitOutCredits;
        /// <summary>
        /// The account and item labels' texts become the Add New dialog titles.
        /// </summary>
        private System.Windows.Forms.Label label53, label54, label61, label62, label63, label64, label69, lblCheckDepositEntry, lblCheckUsage, lblConvenienceFee,
            lblEnableSalesTax, lblHelp1, lblHelp2, lblItem1, lblItem2, lblRefundSalesExpense, lblSalesRevenue, lblSalesTax, lblSalesTaxAgency, lblSalesTaxError,
            lblSurcharge, lblTip, lblUndepositedFunds, lblqbConvenienceItemId, lblqbSurchargeItemId;
        /// <summary>
        /// Each picture box's Click handler above shows its own help topic.
        /// </summary>
        private System.Windows.Forms.PictureBox pbChecksDepositEntry, pbConvenienceFeeGLAccount, pbConvenienceFeeItem, pbConvenienceFeeLineItemGeneration,
            pbCreditCardBatchDepositEntry, pbCreditCardBatchSeparation, pbDepositGLAccount, pbHelp1, pbRefundsGLAccount, pbSalesAccount, pbSalesLineItemGeneration,
            pbSalesTaxAgency, pbSalesTaxGLAccount, pbSalesTaxLineItemGeneration, pbSeparateConvenienceFee, pbSeparateSalesTax, pbSeparateSurcharge, pbSeparateTips,
            pbSurchargeGLAccount, pbSurchargeItem, pbSurchargeLineItemGeneration, pbTipGLAccount, pbTipLineItemGeneration;
    }
}
