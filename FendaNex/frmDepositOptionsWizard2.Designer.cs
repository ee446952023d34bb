namespace FendaNex
{
    public partial class frmDepositOptionsWizard2 : frmEmbeddableForm
    {
        private void InitializeComponent()
        {
            this.pnlWorkSpace = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpHelp = new System.Windows.Forms.GroupBox();
            this.pnlwebcontrol = new System.Windows.Forms.Panel();
            this.wvHelp = new System.Windows.Forms.WebBrowser();
            this.grpDepositOptions = new System.Windows.Forms.GroupBox();
            this.grpLineItems = new System.Windows.Forms.GroupBox();
            this.pbConvenienceFeeItem = new System.Windows.Forms.PictureBox();
            this.lblqbConvenienceItemId = new System.Windows.Forms.Label();
            this.pbSurchargeItem = new System.Windows.Forms.PictureBox();
            this.btnConvenienceFeeItem = new System.Windows.Forms.Button();
            this.btnSurchargeItem = new System.Windows.Forms.Button();
            this.cmbConvenienceFeeItem = new System.Windows.Forms.ComboBox();
            this.lblqbSurchargeItemId = new System.Windows.Forms.Label();
            this.cmbSurchargeItem = new System.Windows.Forms.ComboBox();
            this.grpTransactionItems = new System.Windows.Forms.GroupBox();
            this.pnlConvenienceFeeBlock = new System.Windows.Forms.Panel();
            this.pbSeparateConvenienceFee = new System.Windows.Forms.PictureBox();
            this.grpConvenienceFee = new System.Windows.Forms.GroupBox();
            this.pbConvenienceFeeGLAccount = new System.Windows.Forms.PictureBox();
            this.pbConvenienceFeeLineItemGeneration = new System.Windows.Forms.PictureBox();
            this.btnGLAccountConvenienceFee = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.cmbConvenienceFeeGrouping = new System.Windows.Forms.ComboBox();
            this.lblConvenienceFee = new System.Windows.Forms.Label();
            this.cmbGLAccountConvenienceFee = new System.Windows.Forms.ComboBox();
            this.chkIsSeparateConvenienceFee = new System.Windows.Forms.CheckBox();
            this.pnlGratuityBlock = new System.Windows.Forms.Panel();
            this.pbSeparateTips = new System.Windows.Forms.PictureBox();
            this.grpGratuity = new System.Windows.Forms.GroupBox();
            this.pbTipGLAccount = new System.Windows.Forms.PictureBox();
            this.pbTipLineItemGeneration = new System.Windows.Forms.PictureBox();
            this.btnGLAccountTips = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.cmbTipGrouping = new System.Windows.Forms.ComboBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.cmbGLAccountTips = new System.Windows.Forms.ComboBox();
            this.chkIsSeparateTip = new System.Windows.Forms.CheckBox();
            this.pnlSalesTaxBlock = new System.Windows.Forms.Panel();
            this.pbSeparateSalesTax = new System.Windows.Forms.PictureBox();
            this.grpSalesTax = new System.Windows.Forms.GroupBox();
            this.pbSalesTaxLineItemGeneration = new System.Windows.Forms.PictureBox();
            this.lblSalesTaxError = new System.Windows.Forms.Label();
            this.pbSalesTaxAgency = new System.Windows.Forms.PictureBox();
            this.pbSalesTaxGLAccount = new System.Windows.Forms.PictureBox();
            this.lblSalesTaxAgency = new System.Windows.Forms.Label();
            this.cmbSalesTaxAgency = new System.Windows.Forms.ComboBox();
            this.btnGLAccountSalesTax = new System.Windows.Forms.Button();
            this.cmbSalesTaxGrouping = new System.Windows.Forms.ComboBox();
            this.lblSalesTax = new System.Windows.Forms.Label();
            this.cmbGLAccountSalesTax = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lblEnableSalesTax = new System.Windows.Forms.Label();
            this.chkIsSeparateSalesTax = new System.Windows.Forms.CheckBox();
            this.pnlSurchargeBlock = new System.Windows.Forms.Panel();
            this.pbSeparateSurcharge = new System.Windows.Forms.PictureBox();
            this.grpSurcharge = new System.Windows.Forms.GroupBox();
            this.pbSurchargeGLAccount = new System.Windows.Forms.PictureBox();
            this.pbSurchargeLineItemGeneration = new System.Windows.Forms.PictureBox();
            this.btnGLAccountSurcharge = new System.Windows.Forms.Button();
            this.cmbSurchargeGrouping = new System.Windows.Forms.ComboBox();
            this.cmbGLAccountSurcharge = new System.Windows.Forms.ComboBox();
            this.lblSurcharge = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.chkIsSeparateSurcharge = new System.Windows.Forms.CheckBox();
            this.pnlSalesAccounts = new System.Windows.Forms.Panel();
            this.pbSalesLineItemGeneration = new System.Windows.Forms.PictureBox();
            this.pbRefundsGLAccount = new System.Windows.Forms.PictureBox();
            this.pbSalesAccount = new System.Windows.Forms.PictureBox();
            this.lblSalesRevenue = new System.Windows.Forms.Label();
            this.cmbGLAccountRefundSales = new System.Windows.Forms.ComboBox();
            this.lblRefundSalesExpense = new System.Windows.Forms.Label();
            this.cmbSalesGrouping = new System.Windows.Forms.ComboBox();
            this.btnGLAccountRefundSales = new System.Windows.Forms.Button();
            this.btnGLAccountSales = new System.Windows.Forms.Button();
            this.cmbGLAccountSales = new System.Windows.Forms.ComboBox();
            this.radDepositSplitOutCredits = new System.Windows.Forms.RadioButton();
            this.label69 = new System.Windows.Forms.Label();
            this.radDepositDontSplitOutCredits = new System.Windows.Forms.RadioButton();
            this.grpBatchOptions = new System.Windows.Forms.GroupBox();
            this.pbCreditCardBatchDepositEntry = new System.Windows.Forms.PictureBox();
            this.lblCheckUsage = new System.Windows.Forms.Label();
            this.pbDepositGLAccount = new System.Windows.Forms.PictureBox();
            this.pbChecksDepositEntry = new System.Windows.Forms.PictureBox();
            this.pbCreditCardBatchSeparation = new System.Windows.Forms.PictureBox();
            this.btnGLAccountCCPayments = new System.Windows.Forms.Button();
            this.cmbGLAccountCCPayments = new System.Windows.Forms.ComboBox();
            this.lblUndepositedFunds = new System.Windows.Forms.Label();
            this.lblCheckDepositEntry = new System.Windows.Forms.Label();
            this.cmbDepositChecksGroupingLevel = new System.Windows.Forms.ComboBox();
            this.cmbDepositCardBrandSeparation = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cmbDepositBatchGroupingLevel = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.pnlInstructions = new System.Windows.Forms.Panel();
            this.pbHelp1 = new System.Windows.Forms.PictureBox();
            this.btnDepositOptions = new System.Windows.Forms.Button();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.lblItem2 = new System.Windows.Forms.Label();
            this.btnItem1 = new System.Windows.Forms.Button();
            this.btnTestHelp = new System.Windows.Forms.Button();
            this.lblHelp1 = new System.Windows.Forms.Label();
            this.lblHelp2 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSaveWeb = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLoadWeb = new System.Windows.Forms.Button();
            this.pnlWorkSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpHelp.SuspendLayout();
            this.pnlwebcontrol.SuspendLayout();
            this.grpDepositOptions.SuspendLayout();
            this.grpLineItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeItem)).BeginInit();
            this.grpTransactionItems.SuspendLayout();
            this.pnlConvenienceFeeBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateConvenienceFee)).BeginInit();
            this.grpConvenienceFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeGLAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeLineItemGeneration)).BeginInit();
            this.pnlGratuityBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateTips)).BeginInit();
            this.grpGratuity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTipGLAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTipLineItemGeneration)).BeginInit();
            this.pnlSalesTaxBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateSalesTax)).BeginInit();
            this.grpSalesTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxLineItemGeneration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxAgency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxGLAccount)).BeginInit();
            this.pnlSurchargeBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateSurcharge)).BeginInit();
            this.grpSurcharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeGLAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeLineItemGeneration)).BeginInit();
            this.pnlSalesAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesLineItemGeneration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefundsGLAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesAccount)).BeginInit();
            this.grpBatchOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCardBatchDepositEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDepositGLAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChecksDepositEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCardBatchSeparation)).BeginInit();
            this.pnlInstructions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.AutoScroll = true;
            this.pnlWorkSpace.Controls.Add(this.splitContainer1);
            this.pnlWorkSpace.Controls.Add(this.pnlInstructions);
            this.pnlWorkSpace.Controls.Add(this.pnlButtons);
            this.pnlWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(1084, 1061);
            this.pnlWorkSpace.TabIndex = 100;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 32);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpHelp);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpDepositOptions);
            this.splitContainer1.Size = new System.Drawing.Size(1084, 983);
            this.splitContainer1.SplitterDistance = 458;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 208;
            // 
            // grpHelp
            // 
            this.grpHelp.BackColor = System.Drawing.Color.White;
            this.grpHelp.Controls.Add(this.pnlwebcontrol);
            this.grpHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpHelp.ForeColor = System.Drawing.Color.Black;
            this.grpHelp.Location = new System.Drawing.Point(0, 0);
            this.grpHelp.Name = "grpHelp";
            this.grpHelp.Size = new System.Drawing.Size(458, 983);
            this.grpHelp.TabIndex = 204;
            this.grpHelp.TabStop = false;
            this.grpHelp.Text = "Guidance Information";
            // 
            // pnlwebcontrol
            // 
            this.pnlwebcontrol.BackColor = System.Drawing.Color.White;
            this.pnlwebcontrol.Controls.Add(this.wvHelp);
            this.pnlwebcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlwebcontrol.Location = new System.Drawing.Point(3, 27);
            this.pnlwebcontrol.Name = "pnlwebcontrol";
            this.pnlwebcontrol.Size = new System.Drawing.Size(452, 953);
            this.pnlwebcontrol.TabIndex = 247;
            // 
            // wvHelp
            // 
            this.wvHelp.AllowWebBrowserDrop = false;
            this.wvHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wvHelp.Location = new System.Drawing.Point(0, 0);
            this.wvHelp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.wvHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.wvHelp.Name = "wvHelp";
            this.wvHelp.Size = new System.Drawing.Size(452, 953);
            this.wvHelp.TabIndex = 209;
            // 
            // grpDepositOptions
            // 
            this.grpDepositOptions.Controls.Add(this.grpLineItems);
            this.grpDepositOptions.Controls.Add(this.grpTransactionItems);
            this.grpDepositOptions.Controls.Add(this.grpBatchOptions);
            this.grpDepositOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDepositOptions.Location = new System.Drawing.Point(0, 0);
            this.grpDepositOptions.Name = "grpDepositOptions";
            this.grpDepositOptions.Size = new System.Drawing.Size(625, 983);
            this.grpDepositOptions.TabIndex = 206;
            this.grpDepositOptions.TabStop = false;
            // 
            // grpLineItems
            // 
            this.grpLineItems.BackColor = System.Drawing.Color.White;
            this.grpLineItems.Controls.Add(this.pbConvenienceFeeItem);
            this.grpLineItems.Controls.Add(this.lblqbConvenienceItemId);
            this.grpLineItems.Controls.Add(this.pbSurchargeItem);
            this.grpLineItems.Controls.Add(this.btnConvenienceFeeItem);
            this.grpLineItems.Controls.Add(this.btnSurchargeItem);
            this.grpLineItems.Controls.Add(this.cmbConvenienceFeeItem);
            this.grpLineItems.Controls.Add(this.lblqbSurchargeItemId);
            this.grpLineItems.Controls.Add(this.cmbSurchargeItem);
            this.grpLineItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpLineItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLineItems.ForeColor = System.Drawing.Color.Black;
            this.grpLineItems.Location = new System.Drawing.Point(3, 854);
            this.grpLineItems.Name = "grpLineItems";
            this.grpLineItems.Size = new System.Drawing.Size(619, 162);
            this.grpLineItems.TabIndex = 176;
            this.grpLineItems.TabStop = false;
            this.grpLineItems.Text = "Line Items for QuickBooks Invoices";
            this.grpLineItems.Visible = false;
            // 
            // pbConvenienceFeeItem
            // 
            this.pbConvenienceFeeItem.BackColor = System.Drawing.Color.Transparent;
            this.pbConvenienceFeeItem.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbConvenienceFeeItem.InitialImage = null;
            this.pbConvenienceFeeItem.Location = new System.Drawing.Point(276, 102);
            this.pbConvenienceFeeItem.Name = "pbConvenienceFeeItem";
            this.pbConvenienceFeeItem.Size = new System.Drawing.Size(14, 14);
            this.pbConvenienceFeeItem.TabIndex = 197;
            this.pbConvenienceFeeItem.TabStop = false;
            this.pbConvenienceFeeItem.Click += new System.EventHandler(this.pbConvenienceFeeItem_Click);
            this.pbConvenienceFeeItem.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeItem_MouseHover);
            // 
            // lblqbConvenienceItemId
            // 
            this.lblqbConvenienceItemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblqbConvenienceItemId.ForeColor = System.Drawing.Color.Black;
            this.lblqbConvenienceItemId.Location = new System.Drawing.Point(17, 100);
            this.lblqbConvenienceItemId.Name = "lblqbConvenienceItemId";
            this.lblqbConvenienceItemId.Size = new System.Drawing.Size(280, 19);
            this.lblqbConvenienceItemId.TabIndex = 127;
            this.lblqbConvenienceItemId.Text = "Invoice Line Item for Convenience Fee:";
            this.lblqbConvenienceItemId.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeItem_MouseHover);
            // 
            // pbSurchargeItem
            // 
            this.pbSurchargeItem.BackColor = System.Drawing.Color.Transparent;
            this.pbSurchargeItem.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSurchargeItem.InitialImage = null;
            this.pbSurchargeItem.Location = new System.Drawing.Point(235, 42);
            this.pbSurchargeItem.Name = "pbSurchargeItem";
            this.pbSurchargeItem.Size = new System.Drawing.Size(14, 14);
            this.pbSurchargeItem.TabIndex = 196;
            this.pbSurchargeItem.TabStop = false;
            this.pbSurchargeItem.Click += new System.EventHandler(this.pbSurchargeItem_Click);
            this.pbSurchargeItem.MouseEnter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            // 
            // btnConvenienceFeeItem
            // 
            this.btnConvenienceFeeItem.BackColor = System.Drawing.Color.White;
            this.btnConvenienceFeeItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvenienceFeeItem.ForeColor = System.Drawing.Color.Black;
            this.btnConvenienceFeeItem.Location = new System.Drawing.Point(492, 119);
            this.btnConvenienceFeeItem.Name = "btnConvenienceFeeItem";
            this.btnConvenienceFeeItem.Size = new System.Drawing.Size(64, 32);
            this.btnConvenienceFeeItem.TabIndex = 3;
            this.btnConvenienceFeeItem.Text = "Add New";
            this.btnConvenienceFeeItem.UseVisualStyleBackColor = false;
            this.btnConvenienceFeeItem.Click += new System.EventHandler(this.btnConvenienceFeeItem_Click);
            this.btnConvenienceFeeItem.Enter += new System.EventHandler(this.cmbConvenienceFeeItem_MouseHover);
            this.btnConvenienceFeeItem.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeItem_MouseHover);
            // 
            // btnSurchargeItem
            // 
            this.btnSurchargeItem.BackColor = System.Drawing.Color.White;
            this.btnSurchargeItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSurchargeItem.ForeColor = System.Drawing.Color.Black;
            this.btnSurchargeItem.Location = new System.Drawing.Point(492, 55);
            this.btnSurchargeItem.Name = "btnSurchargeItem";
            this.btnSurchargeItem.Size = new System.Drawing.Size(64, 32);
            this.btnSurchargeItem.TabIndex = 1;
            this.btnSurchargeItem.Text = "Add New";
            this.btnSurchargeItem.UseVisualStyleBackColor = false;
            this.btnSurchargeItem.Click += new System.EventHandler(this.btnSurchargeItem_Click);
            this.btnSurchargeItem.Enter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            this.btnSurchargeItem.MouseEnter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            // 
            // cmbConvenienceFeeItem
            // 
            this.cmbConvenienceFeeItem.BackColor = System.Drawing.Color.White;
            this.cmbConvenienceFeeItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbConvenienceFeeItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConvenienceFeeItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConvenienceFeeItem.ForeColor = System.Drawing.Color.Black;
            this.cmbConvenienceFeeItem.FormattingEnabled = true;
            this.cmbConvenienceFeeItem.Location = new System.Drawing.Point(18, 122);
            this.cmbConvenienceFeeItem.Name = "cmbConvenienceFeeItem";
            this.cmbConvenienceFeeItem.Size = new System.Drawing.Size(471, 25);
            this.cmbConvenienceFeeItem.Sorted = true;
            this.cmbConvenienceFeeItem.TabIndex = 2;
            this.cmbConvenienceFeeItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbConvenienceFeeItem.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbConvenienceFeeItem.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeItem_MouseHover);
            // 
            // lblqbSurchargeItemId
            // 
            this.lblqbSurchargeItemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblqbSurchargeItemId.ForeColor = System.Drawing.Color.Black;
            this.lblqbSurchargeItemId.Location = new System.Drawing.Point(20, 38);
            this.lblqbSurchargeItemId.Name = "lblqbSurchargeItemId";
            this.lblqbSurchargeItemId.Size = new System.Drawing.Size(217, 18);
            this.lblqbSurchargeItemId.TabIndex = 125;
            this.lblqbSurchargeItemId.Text = "Invoice Line Item for Surcharge:";
            this.lblqbSurchargeItemId.MouseEnter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            // 
            // cmbSurchargeItem
            // 
            this.cmbSurchargeItem.BackColor = System.Drawing.Color.White;
            this.cmbSurchargeItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSurchargeItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSurchargeItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSurchargeItem.ForeColor = System.Drawing.Color.Black;
            this.cmbSurchargeItem.FormattingEnabled = true;
            this.cmbSurchargeItem.Location = new System.Drawing.Point(20, 59);
            this.cmbSurchargeItem.Name = "cmbSurchargeItem";
            this.cmbSurchargeItem.Size = new System.Drawing.Size(469, 25);
            this.cmbSurchargeItem.Sorted = true;
            this.cmbSurchargeItem.TabIndex = 0;
            this.cmbSurchargeItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbSurchargeItem.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbSurchargeItem.Enter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            this.cmbSurchargeItem.MouseEnter += new System.EventHandler(this.cmbSurchargeItem_MouseHover);
            // 
            // grpTransactionItems
            // 
            this.grpTransactionItems.BackColor = System.Drawing.Color.White;
            this.grpTransactionItems.Controls.Add(this.pnlConvenienceFeeBlock);
            this.grpTransactionItems.Controls.Add(this.pnlGratuityBlock);
            this.grpTransactionItems.Controls.Add(this.pnlSalesTaxBlock);
            this.grpTransactionItems.Controls.Add(this.pnlSurchargeBlock);
            this.grpTransactionItems.Controls.Add(this.pnlSalesAccounts);
            this.grpTransactionItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTransactionItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTransactionItems.ForeColor = System.Drawing.Color.Black;
            this.grpTransactionItems.Location = new System.Drawing.Point(3, 344);
            this.grpTransactionItems.Name = "grpTransactionItems";
            this.grpTransactionItems.Size = new System.Drawing.Size(619, 510);
            this.grpTransactionItems.TabIndex = 195;
            this.grpTransactionItems.TabStop = false;
            this.grpTransactionItems.Text = " TaldeTo Transactions - G/L Account Mapping ";
            this.grpTransactionItems.Visible = false;
            // 
            // pnlConvenienceFeeBlock
            // 
            this.pnlConvenienceFeeBlock.Controls.Add(this.pbSeparateConvenienceFee);
            this.pnlConvenienceFeeBlock.Controls.Add(this.grpConvenienceFee);
            this.pnlConvenienceFeeBlock.Controls.Add(this.chkIsSeparateConvenienceFee);
            this.pnlConvenienceFeeBlock.Location = new System.Drawing.Point(73, 441);
            this.pnlConvenienceFeeBlock.Name = "pnlConvenienceFeeBlock";
            this.pnlConvenienceFeeBlock.Size = new System.Drawing.Size(608, 232);
            this.pnlConvenienceFeeBlock.TabIndex = 182;
            this.pnlConvenienceFeeBlock.Visible = false;
            // 
            // pbSeparateConvenienceFee
            // 
            this.pbSeparateConvenienceFee.BackColor = System.Drawing.Color.Transparent;
            this.pbSeparateConvenienceFee.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSeparateConvenienceFee.InitialImage = null;
            this.pbSeparateConvenienceFee.Location = new System.Drawing.Point(250, 35);
            this.pbSeparateConvenienceFee.Name = "pbSeparateConvenienceFee";
            this.pbSeparateConvenienceFee.Size = new System.Drawing.Size(14, 14);
            this.pbSeparateConvenienceFee.TabIndex = 192;
            this.pbSeparateConvenienceFee.TabStop = false;
            this.pbSeparateConvenienceFee.Click += new System.EventHandler(this.pbSeparateConvenienceFee_Click);
            this.pbSeparateConvenienceFee.MouseEnter += new System.EventHandler(this.chkIsSeparateConvenienceFee_MouseHover);
            // 
            // grpConvenienceFee
            // 
            this.grpConvenienceFee.BackColor = System.Drawing.Color.White;
            this.grpConvenienceFee.Controls.Add(this.pbConvenienceFeeGLAccount);
            this.grpConvenienceFee.Controls.Add(this.pbConvenienceFeeLineItemGeneration);
            this.grpConvenienceFee.Controls.Add(this.btnGLAccountConvenienceFee);
            this.grpConvenienceFee.Controls.Add(this.label63);
            this.grpConvenienceFee.Controls.Add(this.cmbConvenienceFeeGrouping);
            this.grpConvenienceFee.Controls.Add(this.lblConvenienceFee);
            this.grpConvenienceFee.Controls.Add(this.cmbGLAccountConvenienceFee);
            this.grpConvenienceFee.Location = new System.Drawing.Point(4, 54);
            this.grpConvenienceFee.Name = "grpConvenienceFee";
            this.grpConvenienceFee.Size = new System.Drawing.Size(584, 173);
            this.grpConvenienceFee.TabIndex = 155;
            this.grpConvenienceFee.TabStop = false;
            // 
            // pbConvenienceFeeGLAccount
            // 
            this.pbConvenienceFeeGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbConvenienceFeeGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbConvenienceFeeGLAccount.InitialImage = null;
            this.pbConvenienceFeeGLAccount.Location = new System.Drawing.Point(219, 28);
            this.pbConvenienceFeeGLAccount.Name = "pbConvenienceFeeGLAccount";
            this.pbConvenienceFeeGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbConvenienceFeeGLAccount.TabIndex = 195;
            this.pbConvenienceFeeGLAccount.TabStop = false;
            this.pbConvenienceFeeGLAccount.Click += new System.EventHandler(this.pbConvenienceFeeGLAccount_Click);
            this.pbConvenienceFeeGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            // 
            // pbConvenienceFeeLineItemGeneration
            // 
            this.pbConvenienceFeeLineItemGeneration.BackColor = System.Drawing.Color.Transparent;
            this.pbConvenienceFeeLineItemGeneration.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbConvenienceFeeLineItemGeneration.InitialImage = null;
            this.pbConvenienceFeeLineItemGeneration.Location = new System.Drawing.Point(349, 94);
            this.pbConvenienceFeeLineItemGeneration.Name = "pbConvenienceFeeLineItemGeneration";
            this.pbConvenienceFeeLineItemGeneration.Size = new System.Drawing.Size(14, 14);
            this.pbConvenienceFeeLineItemGeneration.TabIndex = 194;
            this.pbConvenienceFeeLineItemGeneration.TabStop = false;
            this.pbConvenienceFeeLineItemGeneration.Click += new System.EventHandler(this.pbConvenienceFeeLineItemGeneration_Click);
            this.pbConvenienceFeeLineItemGeneration.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeGrouping_MouseHover);
            // 
            // btnGLAccountConvenienceFee
            // 
            this.btnGLAccountConvenienceFee.BackColor = System.Drawing.Color.White;
            this.btnGLAccountConvenienceFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountConvenienceFee.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountConvenienceFee.Location = new System.Drawing.Point(502, 42);
            this.btnGLAccountConvenienceFee.Name = "btnGLAccountConvenienceFee";
            this.btnGLAccountConvenienceFee.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountConvenienceFee.TabIndex = 1;
            this.btnGLAccountConvenienceFee.Text = "Add New";
            this.btnGLAccountConvenienceFee.UseVisualStyleBackColor = false;
            this.btnGLAccountConvenienceFee.Click += new System.EventHandler(this.btnGLAccountConvenienceFee_Click);
            this.btnGLAccountConvenienceFee.Enter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            this.btnGLAccountConvenienceFee.MouseEnter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Black;
            this.label63.Location = new System.Drawing.Point(8, 92);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(348, 21);
            this.label63.TabIndex = 127;
            this.label63.Text = "Deposit Line Item Generation for Convenience Fee:";
            this.label63.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeGrouping_MouseHover);
            // 
            // cmbConvenienceFeeGrouping
            // 
            this.cmbConvenienceFeeGrouping.BackColor = System.Drawing.Color.White;
            this.cmbConvenienceFeeGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbConvenienceFeeGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConvenienceFeeGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConvenienceFeeGrouping.ForeColor = System.Drawing.Color.Black;
            this.cmbConvenienceFeeGrouping.FormattingEnabled = true;
            this.cmbConvenienceFeeGrouping.Items.AddRange(new object[] {
            "Per Transaction Line Item for Sales & Refunds",
            "Sales Per Transaction Line Item, Refunds as Total",
            "Sales as Total, Refund per Transaction Line Item",
            "Sales as Total, Refunds as Totals",
            "One \"Net Amount\" Line Item"});
            this.cmbConvenienceFeeGrouping.Location = new System.Drawing.Point(9, 115);
            this.cmbConvenienceFeeGrouping.Name = "cmbConvenienceFeeGrouping";
            this.cmbConvenienceFeeGrouping.Size = new System.Drawing.Size(390, 25);
            this.cmbConvenienceFeeGrouping.TabIndex = 2;
            this.cmbConvenienceFeeGrouping.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbConvenienceFeeGrouping.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbConvenienceFeeGrouping.Enter += new System.EventHandler(this.cmbConvenienceFeeGrouping_MouseHover);
            this.cmbConvenienceFeeGrouping.MouseEnter += new System.EventHandler(this.cmbConvenienceFeeGrouping_MouseHover);
            // 
            // lblConvenienceFee
            // 
            this.lblConvenienceFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvenienceFee.ForeColor = System.Drawing.Color.Black;
            this.lblConvenienceFee.Location = new System.Drawing.Point(10, 25);
            this.lblConvenienceFee.Name = "lblConvenienceFee";
            this.lblConvenienceFee.Size = new System.Drawing.Size(227, 17);
            this.lblConvenienceFee.TabIndex = 125;
            this.lblConvenienceFee.Text = "Convenience Fee G/L Account";
            this.lblConvenienceFee.MouseEnter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            // 
            // cmbGLAccountConvenienceFee
            // 
            this.cmbGLAccountConvenienceFee.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountConvenienceFee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountConvenienceFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountConvenienceFee.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountConvenienceFee.FormattingEnabled = true;
            this.cmbGLAccountConvenienceFee.Location = new System.Drawing.Point(10, 45);
            this.cmbGLAccountConvenienceFee.Name = "cmbGLAccountConvenienceFee";
            this.cmbGLAccountConvenienceFee.Size = new System.Drawing.Size(490, 25);
            this.cmbGLAccountConvenienceFee.TabIndex = 0;
            this.cmbGLAccountConvenienceFee.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountConvenienceFee.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountConvenienceFee.Enter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            this.cmbGLAccountConvenienceFee.MouseEnter += new System.EventHandler(this.cmbGLAccountConvenienceFee_MouseHover);
            // 
            // chkIsSeparateConvenienceFee
            // 
            this.chkIsSeparateConvenienceFee.AutoSize = true;
            this.chkIsSeparateConvenienceFee.BackColor = System.Drawing.Color.Transparent;
            this.chkIsSeparateConvenienceFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsSeparateConvenienceFee.ForeColor = System.Drawing.Color.Black;
            this.chkIsSeparateConvenienceFee.Location = new System.Drawing.Point(13, 26);
            this.chkIsSeparateConvenienceFee.Name = "chkIsSeparateConvenienceFee";
            this.chkIsSeparateConvenienceFee.Size = new System.Drawing.Size(246, 24);
            this.chkIsSeparateConvenienceFee.TabIndex = 152;
            this.chkIsSeparateConvenienceFee.Text = "Separate Convenience Fee";
            this.chkIsSeparateConvenienceFee.UseVisualStyleBackColor = false;
            this.chkIsSeparateConvenienceFee.CheckedChanged += new System.EventHandler(this.chkIsSeparateConvenienceFee_CheckedChanged);
            this.chkIsSeparateConvenienceFee.Enter += new System.EventHandler(this.chkIsSeparateConvenienceFee_MouseHover);
            this.chkIsSeparateConvenienceFee.MouseEnter += new System.EventHandler(this.chkIsSeparateConvenienceFee_MouseHover);
            // 
            // pnlGratuityBlock
            // 
            this.pnlGratuityBlock.Controls.Add(this.pbSeparateTips);
            this.pnlGratuityBlock.Controls.Add(this.grpGratuity);
            this.pnlGratuityBlock.Controls.Add(this.chkIsSeparateTip);
            this.pnlGratuityBlock.Location = new System.Drawing.Point(210, 377);
            this.pnlGratuityBlock.Name = "pnlGratuityBlock";
            this.pnlGratuityBlock.Size = new System.Drawing.Size(604, 246);
            this.pnlGratuityBlock.TabIndex = 180;
            this.pnlGratuityBlock.Visible = false;
            // 
            // pbSeparateTips
            // 
            this.pbSeparateTips.BackColor = System.Drawing.Color.Transparent;
            this.pbSeparateTips.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSeparateTips.InitialImage = null;
            this.pbSeparateTips.Location = new System.Drawing.Point(211, 34);
            this.pbSeparateTips.Name = "pbSeparateTips";
            this.pbSeparateTips.Size = new System.Drawing.Size(14, 14);
            this.pbSeparateTips.TabIndex = 189;
            this.pbSeparateTips.TabStop = false;
            this.pbSeparateTips.Click += new System.EventHandler(this.pbSeparateTips_Click);
            this.pbSeparateTips.MouseEnter += new System.EventHandler(this.chkIsSeparateTip_MouseHover);
            // 
            // grpGratuity
            // 
            this.grpGratuity.BackColor = System.Drawing.Color.White;
            this.grpGratuity.Controls.Add(this.pbTipGLAccount);
            this.grpGratuity.Controls.Add(this.pbTipLineItemGeneration);
            this.grpGratuity.Controls.Add(this.btnGLAccountTips);
            this.grpGratuity.Controls.Add(this.label54);
            this.grpGratuity.Controls.Add(this.cmbTipGrouping);
            this.grpGratuity.Controls.Add(this.lblTip);
            this.grpGratuity.Controls.Add(this.cmbGLAccountTips);
            this.grpGratuity.Location = new System.Drawing.Point(4, 54);
            this.grpGratuity.Name = "grpGratuity";
            this.grpGratuity.Size = new System.Drawing.Size(584, 173);
            this.grpGratuity.TabIndex = 156;
            this.grpGratuity.TabStop = false;
            // 
            // pbTipGLAccount
            // 
            this.pbTipGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbTipGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbTipGLAccount.InitialImage = null;
            this.pbTipGLAccount.Location = new System.Drawing.Point(173, 34);
            this.pbTipGLAccount.Name = "pbTipGLAccount";
            this.pbTipGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbTipGLAccount.TabIndex = 197;
            this.pbTipGLAccount.TabStop = false;
            this.pbTipGLAccount.Click += new System.EventHandler(this.pbTipGLAccount_Click);
            this.pbTipGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            // 
            // pbTipLineItemGeneration
            // 
            this.pbTipLineItemGeneration.BackColor = System.Drawing.Color.Transparent;
            this.pbTipLineItemGeneration.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbTipLineItemGeneration.InitialImage = null;
            this.pbTipLineItemGeneration.Location = new System.Drawing.Point(259, 103);
            this.pbTipLineItemGeneration.Name = "pbTipLineItemGeneration";
            this.pbTipLineItemGeneration.Size = new System.Drawing.Size(14, 14);
            this.pbTipLineItemGeneration.TabIndex = 190;
            this.pbTipLineItemGeneration.TabStop = false;
            this.pbTipLineItemGeneration.Click += new System.EventHandler(this.pbTipLineItemGeneration_Click);
            this.pbTipLineItemGeneration.MouseEnter += new System.EventHandler(this.cmbTipGrouping_MouseHover);
            // 
            // btnGLAccountTips
            // 
            this.btnGLAccountTips.BackColor = System.Drawing.Color.White;
            this.btnGLAccountTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountTips.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountTips.Location = new System.Drawing.Point(497, 53);
            this.btnGLAccountTips.Name = "btnGLAccountTips";
            this.btnGLAccountTips.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountTips.TabIndex = 1;
            this.btnGLAccountTips.Text = "Add New";
            this.btnGLAccountTips.UseVisualStyleBackColor = false;
            this.btnGLAccountTips.Click += new System.EventHandler(this.btnGLAccountTips_Click);
            this.btnGLAccountTips.Enter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            this.btnGLAccountTips.MouseEnter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.Black;
            this.label54.Location = new System.Drawing.Point(3, 101);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(261, 21);
            this.label54.TabIndex = 139;
            this.label54.Text = "Deposit Line Item Generation for Tips:";
            this.label54.MouseEnter += new System.EventHandler(this.cmbTipGrouping_MouseHover);
            // 
            // cmbTipGrouping
            // 
            this.cmbTipGrouping.BackColor = System.Drawing.Color.White;
            this.cmbTipGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTipGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipGrouping.ForeColor = System.Drawing.Color.Black;
            this.cmbTipGrouping.FormattingEnabled = true;
            this.cmbTipGrouping.Items.AddRange(new object[] {
            "Per Transaction Line Item for Sales & Refunds",
            "Sales Per Transaction Line Item, Refunds as Total",
            "Sales as Total, Refund per Transaction Line Item",
            "Sales as Total, Refunds as Totals",
            "One \"Net Amount\" Line Item"});
            this.cmbTipGrouping.Location = new System.Drawing.Point(4, 126);
            this.cmbTipGrouping.Name = "cmbTipGrouping";
            this.cmbTipGrouping.Size = new System.Drawing.Size(390, 25);
            this.cmbTipGrouping.TabIndex = 2;
            this.cmbTipGrouping.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbTipGrouping.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbTipGrouping.Enter += new System.EventHandler(this.cmbTipGrouping_MouseHover);
            this.cmbTipGrouping.MouseEnter += new System.EventHandler(this.cmbTipGrouping_MouseHover);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(5, 32);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(169, 18);
            this.lblTip.TabIndex = 136;
            this.lblTip.Text = "Tip/Gratuity G/L Account";
            this.lblTip.MouseEnter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            // 
            // cmbGLAccountTips
            // 
            this.cmbGLAccountTips.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountTips.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountTips.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountTips.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountTips.FormattingEnabled = true;
            this.cmbGLAccountTips.Location = new System.Drawing.Point(5, 56);
            this.cmbGLAccountTips.Name = "cmbGLAccountTips";
            this.cmbGLAccountTips.Size = new System.Drawing.Size(490, 25);
            this.cmbGLAccountTips.TabIndex = 0;
            this.cmbGLAccountTips.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountTips.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountTips.Enter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            this.cmbGLAccountTips.MouseEnter += new System.EventHandler(this.cmbGLAccountTips_MouseHover);
            // 
            // chkIsSeparateTip
            // 
            this.chkIsSeparateTip.AutoSize = true;
            this.chkIsSeparateTip.BackColor = System.Drawing.Color.Transparent;
            this.chkIsSeparateTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsSeparateTip.ForeColor = System.Drawing.Color.Black;
            this.chkIsSeparateTip.Location = new System.Drawing.Point(13, 26);
            this.chkIsSeparateTip.Name = "chkIsSeparateTip";
            this.chkIsSeparateTip.Size = new System.Drawing.Size(207, 24);
            this.chkIsSeparateTip.TabIndex = 153;
            this.chkIsSeparateTip.Text = "Separate Tip Amounts";
            this.chkIsSeparateTip.UseVisualStyleBackColor = false;
            this.chkIsSeparateTip.CheckedChanged += new System.EventHandler(this.chkIsSeparateTip_CheckedChanged);
            this.chkIsSeparateTip.Enter += new System.EventHandler(this.chkIsSeparateTip_MouseHover);
            this.chkIsSeparateTip.MouseEnter += new System.EventHandler(this.chkIsSeparateTip_MouseHover);
            // 
            // pnlSalesTaxBlock
            // 
            this.pnlSalesTaxBlock.Controls.Add(this.pbSeparateSalesTax);
            this.pnlSalesTaxBlock.Controls.Add(this.grpSalesTax);
            this.pnlSalesTaxBlock.Controls.Add(this.chkIsSeparateSalesTax);
            this.pnlSalesTaxBlock.Location = new System.Drawing.Point(274, 334);
            this.pnlSalesTaxBlock.Name = "pnlSalesTaxBlock";
            this.pnlSalesTaxBlock.Size = new System.Drawing.Size(599, 289);
            this.pnlSalesTaxBlock.TabIndex = 179;
            this.pnlSalesTaxBlock.Visible = false;
            // 
            // pbSeparateSalesTax
            // 
            this.pbSeparateSalesTax.BackColor = System.Drawing.Color.Transparent;
            this.pbSeparateSalesTax.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSeparateSalesTax.InitialImage = null;
            this.pbSeparateSalesTax.Location = new System.Drawing.Point(189, 34);
            this.pbSeparateSalesTax.Name = "pbSeparateSalesTax";
            this.pbSeparateSalesTax.Size = new System.Drawing.Size(14, 14);
            this.pbSeparateSalesTax.TabIndex = 194;
            this.pbSeparateSalesTax.TabStop = false;
            this.pbSeparateSalesTax.Click += new System.EventHandler(this.pbSeparateSalesTax_Click);
            this.pbSeparateSalesTax.MouseEnter += new System.EventHandler(this.chkIsSeparateSalesTax_MouseHover);
            // 
            // grpSalesTax
            // 
            this.grpSalesTax.BackColor = System.Drawing.Color.White;
            this.grpSalesTax.Controls.Add(this.pbSalesTaxLineItemGeneration);
            this.grpSalesTax.Controls.Add(this.lblSalesTaxError);
            this.grpSalesTax.Controls.Add(this.pbSalesTaxAgency);
            this.grpSalesTax.Controls.Add(this.pbSalesTaxGLAccount);
            this.grpSalesTax.Controls.Add(this.lblSalesTaxAgency);
            this.grpSalesTax.Controls.Add(this.cmbSalesTaxAgency);
            this.grpSalesTax.Controls.Add(this.btnGLAccountSalesTax);
            this.grpSalesTax.Controls.Add(this.cmbSalesTaxGrouping);
            this.grpSalesTax.Controls.Add(this.lblSalesTax);
            this.grpSalesTax.Controls.Add(this.cmbGLAccountSalesTax);
            this.grpSalesTax.Controls.Add(this.label53);
            this.grpSalesTax.Controls.Add(this.lblEnableSalesTax);
            this.grpSalesTax.Location = new System.Drawing.Point(4, 54);
            this.grpSalesTax.Name = "grpSalesTax";
            this.grpSalesTax.Size = new System.Drawing.Size(584, 217);
            this.grpSalesTax.TabIndex = 158;
            this.grpSalesTax.TabStop = false;
            // 
            // pbSalesTaxLineItemGeneration
            // 
            this.pbSalesTaxLineItemGeneration.BackColor = System.Drawing.Color.Transparent;
            this.pbSalesTaxLineItemGeneration.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSalesTaxLineItemGeneration.InitialImage = null;
            this.pbSalesTaxLineItemGeneration.Location = new System.Drawing.Point(300, 165);
            this.pbSalesTaxLineItemGeneration.Name = "pbSalesTaxLineItemGeneration";
            this.pbSalesTaxLineItemGeneration.Size = new System.Drawing.Size(14, 14);
            this.pbSalesTaxLineItemGeneration.TabIndex = 187;
            this.pbSalesTaxLineItemGeneration.TabStop = false;
            this.pbSalesTaxLineItemGeneration.Click += new System.EventHandler(this.pbSalesTaxLineItemGeneration_Click);
            this.pbSalesTaxLineItemGeneration.MouseEnter += new System.EventHandler(this.cmbSalesTaxGrouping_MouseHover);
            // 
            // lblSalesTaxError
            // 
            this.lblSalesTaxError.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesTaxError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesTaxError.ForeColor = System.Drawing.Color.Red;
            this.lblSalesTaxError.Location = new System.Drawing.Point(183, 83);
            this.lblSalesTaxError.Name = "lblSalesTaxError";
            this.lblSalesTaxError.Size = new System.Drawing.Size(250, 31);
            this.lblSalesTaxError.TabIndex = 181;
            this.lblSalesTaxError.Text = "Please set up the Sales Tax Agency in QuickBooks and press RELOAD below!";
            this.lblSalesTaxError.Visible = false;
            // 
            // pbSalesTaxAgency
            // 
            this.pbSalesTaxAgency.BackColor = System.Drawing.Color.Transparent;
            this.pbSalesTaxAgency.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSalesTaxAgency.InitialImage = null;
            this.pbSalesTaxAgency.Location = new System.Drawing.Point(131, 99);
            this.pbSalesTaxAgency.Name = "pbSalesTaxAgency";
            this.pbSalesTaxAgency.Size = new System.Drawing.Size(14, 14);
            this.pbSalesTaxAgency.TabIndex = 188;
            this.pbSalesTaxAgency.TabStop = false;
            this.pbSalesTaxAgency.Click += new System.EventHandler(this.pbSalesTaxAgency_Click);
            this.pbSalesTaxAgency.MouseEnter += new System.EventHandler(this.cmbSalesTaxAgency_MouseHover);
            // 
            // pbSalesTaxGLAccount
            // 
            this.pbSalesTaxGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbSalesTaxGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSalesTaxGLAccount.InitialImage = null;
            this.pbSalesTaxGLAccount.Location = new System.Drawing.Point(168, 28);
            this.pbSalesTaxGLAccount.Name = "pbSalesTaxGLAccount";
            this.pbSalesTaxGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbSalesTaxGLAccount.TabIndex = 185;
            this.pbSalesTaxGLAccount.TabStop = false;
            this.pbSalesTaxGLAccount.Click += new System.EventHandler(this.pbSalesTaxGLAccount_Click);
            this.pbSalesTaxGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            // 
            // lblSalesTaxAgency
            // 
            this.lblSalesTaxAgency.AutoSize = true;
            this.lblSalesTaxAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesTaxAgency.ForeColor = System.Drawing.Color.Black;
            this.lblSalesTaxAgency.Location = new System.Drawing.Point(8, 96);
            this.lblSalesTaxAgency.Name = "lblSalesTaxAgency";
            this.lblSalesTaxAgency.Size = new System.Drawing.Size(125, 18);
            this.lblSalesTaxAgency.TabIndex = 179;
            this.lblSalesTaxAgency.Text = "Sales Tax Agency";
            this.lblSalesTaxAgency.MouseEnter += new System.EventHandler(this.cmbSalesTaxAgency_MouseHover);
            // 
            // cmbSalesTaxAgency
            // 
            this.cmbSalesTaxAgency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSalesTaxAgency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalesTaxAgency.Enabled = false;
            this.cmbSalesTaxAgency.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSalesTaxAgency.ForeColor = System.Drawing.Color.Black;
            this.cmbSalesTaxAgency.FormattingEnabled = true;
            this.cmbSalesTaxAgency.Location = new System.Drawing.Point(10, 117);
            this.cmbSalesTaxAgency.Name = "cmbSalesTaxAgency";
            this.cmbSalesTaxAgency.Size = new System.Drawing.Size(444, 25);
            this.cmbSalesTaxAgency.TabIndex = 3;
            this.cmbSalesTaxAgency.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbVendor_DrawItem);
            this.cmbSalesTaxAgency.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbSalesTaxAgency.Enter += new System.EventHandler(this.cmbSalesTaxAgency_MouseHover);
            this.cmbSalesTaxAgency.MouseEnter += new System.EventHandler(this.cmbSalesTaxAgency_MouseHover);
            // 
            // btnGLAccountSalesTax
            // 
            this.btnGLAccountSalesTax.BackColor = System.Drawing.Color.White;
            this.btnGLAccountSalesTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountSalesTax.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountSalesTax.Location = new System.Drawing.Point(501, 43);
            this.btnGLAccountSalesTax.Name = "btnGLAccountSalesTax";
            this.btnGLAccountSalesTax.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountSalesTax.TabIndex = 1;
            this.btnGLAccountSalesTax.Text = "Add New";
            this.btnGLAccountSalesTax.UseVisualStyleBackColor = false;
            this.btnGLAccountSalesTax.Click += new System.EventHandler(this.btnGLAccountSalesTax_Click);
            this.btnGLAccountSalesTax.Enter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            this.btnGLAccountSalesTax.MouseEnter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            // 
            // cmbSalesTaxGrouping
            // 
            this.cmbSalesTaxGrouping.BackColor = System.Drawing.Color.White;
            this.cmbSalesTaxGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSalesTaxGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalesTaxGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSalesTaxGrouping.ForeColor = System.Drawing.Color.Black;
            this.cmbSalesTaxGrouping.FormattingEnabled = true;
            this.cmbSalesTaxGrouping.Items.AddRange(new object[] {
            "Per Transaction Line Item for Sales & Refunds",
            "Sales Per Transaction Line Item, Refunds as Total",
            "Sales as Total, Refund per Transaction Line Item",
            "Sales as Total, Refunds as Totals",
            "One \"Net Amount\" Line Item"});
            this.cmbSalesTaxGrouping.Location = new System.Drawing.Point(10, 185);
            this.cmbSalesTaxGrouping.Name = "cmbSalesTaxGrouping";
            this.cmbSalesTaxGrouping.Size = new System.Drawing.Size(390, 25);
            this.cmbSalesTaxGrouping.TabIndex = 2;
            this.cmbSalesTaxGrouping.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbSalesTaxGrouping.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbSalesTaxGrouping.Enter += new System.EventHandler(this.cmbSalesTaxGrouping_MouseHover);
            this.cmbSalesTaxGrouping.MouseEnter += new System.EventHandler(this.cmbSalesTaxGrouping_MouseHover);
            // 
            // lblSalesTax
            // 
            this.lblSalesTax.AutoSize = true;
            this.lblSalesTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesTax.ForeColor = System.Drawing.Color.Black;
            this.lblSalesTax.Location = new System.Drawing.Point(10, 26);
            this.lblSalesTax.Name = "lblSalesTax";
            this.lblSalesTax.Size = new System.Drawing.Size(159, 18);
            this.lblSalesTax.TabIndex = 120;
            this.lblSalesTax.Text = "Sales Tax G/L Account";
            this.lblSalesTax.MouseEnter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            // 
            // cmbGLAccountSalesTax
            // 
            this.cmbGLAccountSalesTax.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountSalesTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountSalesTax.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountSalesTax.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountSalesTax.FormattingEnabled = true;
            this.cmbGLAccountSalesTax.Location = new System.Drawing.Point(10, 47);
            this.cmbGLAccountSalesTax.Name = "cmbGLAccountSalesTax";
            this.cmbGLAccountSalesTax.Size = new System.Drawing.Size(490, 25);
            this.cmbGLAccountSalesTax.TabIndex = 0;
            this.cmbGLAccountSalesTax.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountSalesTax.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountSalesTax.Enter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            this.cmbGLAccountSalesTax.MouseEnter += new System.EventHandler(this.cmbGLAccountSalesTax_MouseHover);
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.Black;
            this.label53.Location = new System.Drawing.Point(10, 162);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(302, 18);
            this.label53.TabIndex = 152;
            this.label53.Text = "Deposit Line Item Generation for Sales Tax:";
            this.label53.MouseEnter += new System.EventHandler(this.cmbSalesTaxGrouping_MouseHover);
            // 
            // lblEnableSalesTax
            // 
            this.lblEnableSalesTax.BackColor = System.Drawing.Color.Transparent;
            this.lblEnableSalesTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnableSalesTax.ForeColor = System.Drawing.Color.Black;
            this.lblEnableSalesTax.Location = new System.Drawing.Point(159, 86);
            this.lblEnableSalesTax.Name = "lblEnableSalesTax";
            this.lblEnableSalesTax.Size = new System.Drawing.Size(328, 27);
            this.lblEnableSalesTax.TabIndex = 189;
            this.lblEnableSalesTax.Text = "To Configure Sales Tax Payable Reporting, Please Enable Sales Tax in QuickBooks a" +
    "nd add a Tax Agency. Then Press RELOAD";
            this.lblEnableSalesTax.Visible = false;
            // 
            // chkIsSeparateSalesTax
            // 
            this.chkIsSeparateSalesTax.AutoSize = true;
            this.chkIsSeparateSalesTax.BackColor = System.Drawing.Color.Transparent;
            this.chkIsSeparateSalesTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsSeparateSalesTax.ForeColor = System.Drawing.Color.Black;
            this.chkIsSeparateSalesTax.Location = new System.Drawing.Point(13, 28);
            this.chkIsSeparateSalesTax.Name = "chkIsSeparateSalesTax";
            this.chkIsSeparateSalesTax.Size = new System.Drawing.Size(185, 24);
            this.chkIsSeparateSalesTax.TabIndex = 150;
            this.chkIsSeparateSalesTax.Text = "Separate Sales Tax";
            this.chkIsSeparateSalesTax.UseVisualStyleBackColor = false;
            this.chkIsSeparateSalesTax.CheckedChanged += new System.EventHandler(this.chkIsSeparateSalesTax_CheckedChanged);
            this.chkIsSeparateSalesTax.Enter += new System.EventHandler(this.chkIsSeparateSalesTax_MouseHover);
            this.chkIsSeparateSalesTax.MouseEnter += new System.EventHandler(this.chkIsSeparateSalesTax_MouseHover);
            // 
            // pnlSurchargeBlock
            // 
            this.pnlSurchargeBlock.Controls.Add(this.pbSeparateSurcharge);
            this.pnlSurchargeBlock.Controls.Add(this.grpSurcharge);
            this.pnlSurchargeBlock.Controls.Add(this.chkIsSeparateSurcharge);
            this.pnlSurchargeBlock.Location = new System.Drawing.Point(323, 242);
            this.pnlSurchargeBlock.Name = "pnlSurchargeBlock";
            this.pnlSurchargeBlock.Size = new System.Drawing.Size(608, 232);
            this.pnlSurchargeBlock.TabIndex = 181;
            this.pnlSurchargeBlock.Visible = false;
            // 
            // pbSeparateSurcharge
            // 
            this.pbSeparateSurcharge.BackColor = System.Drawing.Color.Transparent;
            this.pbSeparateSurcharge.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSeparateSurcharge.InitialImage = null;
            this.pbSeparateSurcharge.Location = new System.Drawing.Point(194, 35);
            this.pbSeparateSurcharge.Name = "pbSeparateSurcharge";
            this.pbSeparateSurcharge.Size = new System.Drawing.Size(14, 14);
            this.pbSeparateSurcharge.TabIndex = 191;
            this.pbSeparateSurcharge.TabStop = false;
            this.pbSeparateSurcharge.Click += new System.EventHandler(this.pbSeparateSurcharge_Click);
            this.pbSeparateSurcharge.MouseEnter += new System.EventHandler(this.chkIsSeparateSurcharge_MouseHover);
            // 
            // grpSurcharge
            // 
            this.grpSurcharge.BackColor = System.Drawing.Color.White;
            this.grpSurcharge.Controls.Add(this.pbSurchargeGLAccount);
            this.grpSurcharge.Controls.Add(this.pbSurchargeLineItemGeneration);
            this.grpSurcharge.Controls.Add(this.btnGLAccountSurcharge);
            this.grpSurcharge.Controls.Add(this.cmbSurchargeGrouping);
            this.grpSurcharge.Controls.Add(this.cmbGLAccountSurcharge);
            this.grpSurcharge.Controls.Add(this.lblSurcharge);
            this.grpSurcharge.Controls.Add(this.label62);
            this.grpSurcharge.Location = new System.Drawing.Point(4, 54);
            this.grpSurcharge.Name = "grpSurcharge";
            this.grpSurcharge.Size = new System.Drawing.Size(584, 173);
            this.grpSurcharge.TabIndex = 157;
            this.grpSurcharge.TabStop = false;
            // 
            // pbSurchargeGLAccount
            // 
            this.pbSurchargeGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbSurchargeGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSurchargeGLAccount.InitialImage = null;
            this.pbSurchargeGLAccount.Location = new System.Drawing.Point(171, 28);
            this.pbSurchargeGLAccount.Name = "pbSurchargeGLAccount";
            this.pbSurchargeGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbSurchargeGLAccount.TabIndex = 196;
            this.pbSurchargeGLAccount.TabStop = false;
            this.pbSurchargeGLAccount.Click += new System.EventHandler(this.pbSurchargeGLAccount_Click);
            this.pbSurchargeGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            // 
            // pbSurchargeLineItemGeneration
            // 
            this.pbSurchargeLineItemGeneration.BackColor = System.Drawing.Color.Transparent;
            this.pbSurchargeLineItemGeneration.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSurchargeLineItemGeneration.InitialImage = null;
            this.pbSurchargeLineItemGeneration.Location = new System.Drawing.Point(305, 94);
            this.pbSurchargeLineItemGeneration.Name = "pbSurchargeLineItemGeneration";
            this.pbSurchargeLineItemGeneration.Size = new System.Drawing.Size(14, 14);
            this.pbSurchargeLineItemGeneration.TabIndex = 193;
            this.pbSurchargeLineItemGeneration.TabStop = false;
            this.pbSurchargeLineItemGeneration.Click += new System.EventHandler(this.pbSurchargeLineItemGeneration_Click);
            this.pbSurchargeLineItemGeneration.MouseEnter += new System.EventHandler(this.cmbSurchargeGrouping_MouseHover);
            // 
            // btnGLAccountSurcharge
            // 
            this.btnGLAccountSurcharge.BackColor = System.Drawing.Color.White;
            this.btnGLAccountSurcharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountSurcharge.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountSurcharge.Location = new System.Drawing.Point(502, 42);
            this.btnGLAccountSurcharge.Name = "btnGLAccountSurcharge";
            this.btnGLAccountSurcharge.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountSurcharge.TabIndex = 1;
            this.btnGLAccountSurcharge.Text = "Add New";
            this.btnGLAccountSurcharge.UseVisualStyleBackColor = false;
            this.btnGLAccountSurcharge.Click += new System.EventHandler(this.btnGLAccountSurcharge_Click);
            this.btnGLAccountSurcharge.Enter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            this.btnGLAccountSurcharge.MouseEnter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            // 
            // cmbSurchargeGrouping
            // 
            this.cmbSurchargeGrouping.BackColor = System.Drawing.Color.White;
            this.cmbSurchargeGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSurchargeGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSurchargeGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSurchargeGrouping.ForeColor = System.Drawing.Color.Black;
            this.cmbSurchargeGrouping.FormattingEnabled = true;
            this.cmbSurchargeGrouping.Items.AddRange(new object[] {
            "Per Transaction Line Item for Sales & Refunds",
            "Sales Per Transaction Line Item, Refunds as Total",
            "Sales as Total, Refund per Transaction Line Item",
            "Sales as Total, Refunds as Totals",
            "One \"Net Amount\" Line Item"});
            this.cmbSurchargeGrouping.Location = new System.Drawing.Point(9, 115);
            this.cmbSurchargeGrouping.Name = "cmbSurchargeGrouping";
            this.cmbSurchargeGrouping.Size = new System.Drawing.Size(390, 25);
            this.cmbSurchargeGrouping.TabIndex = 2;
            this.cmbSurchargeGrouping.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbSurchargeGrouping.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbSurchargeGrouping.Enter += new System.EventHandler(this.cmbSurchargeGrouping_MouseHover);
            this.cmbSurchargeGrouping.MouseEnter += new System.EventHandler(this.cmbSurchargeGrouping_MouseHover);
            // 
            // cmbGLAccountSurcharge
            // 
            this.cmbGLAccountSurcharge.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountSurcharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountSurcharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountSurcharge.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountSurcharge.FormattingEnabled = true;
            this.cmbGLAccountSurcharge.Location = new System.Drawing.Point(10, 46);
            this.cmbGLAccountSurcharge.Name = "cmbGLAccountSurcharge";
            this.cmbGLAccountSurcharge.Size = new System.Drawing.Size(490, 25);
            this.cmbGLAccountSurcharge.TabIndex = 0;
            this.cmbGLAccountSurcharge.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountSurcharge.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountSurcharge.Enter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            this.cmbGLAccountSurcharge.MouseEnter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            // 
            // lblSurcharge
            // 
            this.lblSurcharge.AutoSize = true;
            this.lblSurcharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSurcharge.ForeColor = System.Drawing.Color.Black;
            this.lblSurcharge.Location = new System.Drawing.Point(10, 25);
            this.lblSurcharge.Name = "lblSurcharge";
            this.lblSurcharge.Size = new System.Drawing.Size(162, 18);
            this.lblSurcharge.TabIndex = 130;
            this.lblSurcharge.Text = "Surcharge G/L Account";
            this.lblSurcharge.MouseEnter += new System.EventHandler(this.cmbGLAccountSurcharge_MouseHover);
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(8, 92);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(297, 20);
            this.label62.TabIndex = 153;
            this.label62.Text = "Deposit Line Item Generation for Surcharge:";
            this.label62.MouseEnter += new System.EventHandler(this.cmbSurchargeGrouping_MouseHover);
            // 
            // chkIsSeparateSurcharge
            // 
            this.chkIsSeparateSurcharge.AutoSize = true;
            this.chkIsSeparateSurcharge.BackColor = System.Drawing.Color.Transparent;
            this.chkIsSeparateSurcharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsSeparateSurcharge.ForeColor = System.Drawing.Color.Black;
            this.chkIsSeparateSurcharge.Location = new System.Drawing.Point(13, 28);
            this.chkIsSeparateSurcharge.Name = "chkIsSeparateSurcharge";
            this.chkIsSeparateSurcharge.Size = new System.Drawing.Size(190, 24);
            this.chkIsSeparateSurcharge.TabIndex = 151;
            this.chkIsSeparateSurcharge.Text = "Separate Surcharge";
            this.chkIsSeparateSurcharge.UseVisualStyleBackColor = false;
            this.chkIsSeparateSurcharge.CheckedChanged += new System.EventHandler(this.chkIsSeparateSurcharge_CheckedChanged);
            this.chkIsSeparateSurcharge.Enter += new System.EventHandler(this.chkIsSeparateSurcharge_MouseHover);
            this.chkIsSeparateSurcharge.MouseEnter += new System.EventHandler(this.chkIsSeparateSurcharge_MouseHover);
            // 
            // pnlSalesAccounts
            // 
            this.pnlSalesAccounts.Controls.Add(this.pbSalesLineItemGeneration);
            this.pnlSalesAccounts.Controls.Add(this.pbRefundsGLAccount);
            this.pnlSalesAccounts.Controls.Add(this.pbSalesAccount);
            this.pnlSalesAccounts.Controls.Add(this.lblSalesRevenue);
            this.pnlSalesAccounts.Controls.Add(this.cmbGLAccountRefundSales);
            this.pnlSalesAccounts.Controls.Add(this.lblRefundSalesExpense);
            this.pnlSalesAccounts.Controls.Add(this.cmbSalesGrouping);
            this.pnlSalesAccounts.Controls.Add(this.btnGLAccountRefundSales);
            this.pnlSalesAccounts.Controls.Add(this.btnGLAccountSales);
            this.pnlSalesAccounts.Controls.Add(this.cmbGLAccountSales);
            this.pnlSalesAccounts.Controls.Add(this.radDepositSplitOutCredits);
            this.pnlSalesAccounts.Controls.Add(this.label69);
            this.pnlSalesAccounts.Controls.Add(this.radDepositDontSplitOutCredits);
            this.pnlSalesAccounts.Location = new System.Drawing.Point(448, 23);
            this.pnlSalesAccounts.Name = "pnlSalesAccounts";
            this.pnlSalesAccounts.Size = new System.Drawing.Size(587, 288);
            this.pnlSalesAccounts.TabIndex = 197;
            this.pnlSalesAccounts.Visible = false;
            // 
            // pbSalesLineItemGeneration
            // 
            this.pbSalesLineItemGeneration.BackColor = System.Drawing.Color.Transparent;
            this.pbSalesLineItemGeneration.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSalesLineItemGeneration.InitialImage = null;
            this.pbSalesLineItemGeneration.Location = new System.Drawing.Point(278, 98);
            this.pbSalesLineItemGeneration.Name = "pbSalesLineItemGeneration";
            this.pbSalesLineItemGeneration.Size = new System.Drawing.Size(14, 14);
            this.pbSalesLineItemGeneration.TabIndex = 186;
            this.pbSalesLineItemGeneration.TabStop = false;
            this.pbSalesLineItemGeneration.Click += new System.EventHandler(this.pbSalesLineItemGeneration_Click);
            this.pbSalesLineItemGeneration.MouseEnter += new System.EventHandler(this.cmbSalesGrouping_MouseHover);
            // 
            // pbRefundsGLAccount
            // 
            this.pbRefundsGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbRefundsGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbRefundsGLAccount.InitialImage = null;
            this.pbRefundsGLAccount.Location = new System.Drawing.Point(193, 219);
            this.pbRefundsGLAccount.Name = "pbRefundsGLAccount";
            this.pbRefundsGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbRefundsGLAccount.TabIndex = 180;
            this.pbRefundsGLAccount.TabStop = false;
            this.pbRefundsGLAccount.Click += new System.EventHandler(this.pbRefundsGLAccount_Click);
            this.pbRefundsGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountRefundSales_MouseHover);
            // 
            // pbSalesAccount
            // 
            this.pbSalesAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbSalesAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbSalesAccount.InitialImage = null;
            this.pbSalesAccount.Location = new System.Drawing.Point(143, 33);
            this.pbSalesAccount.Name = "pbSalesAccount";
            this.pbSalesAccount.Size = new System.Drawing.Size(14, 14);
            this.pbSalesAccount.TabIndex = 179;
            this.pbSalesAccount.TabStop = false;
            this.pbSalesAccount.Click += new System.EventHandler(this.pbSalesAccount_Click);
            this.pbSalesAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            // 
            // lblSalesRevenue
            // 
            this.lblSalesRevenue.AutoSize = true;
            this.lblSalesRevenue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesRevenue.ForeColor = System.Drawing.Color.Black;
            this.lblSalesRevenue.Location = new System.Drawing.Point(12, 31);
            this.lblSalesRevenue.Name = "lblSalesRevenue";
            this.lblSalesRevenue.Size = new System.Drawing.Size(131, 18);
            this.lblSalesRevenue.TabIndex = 104;
            this.lblSalesRevenue.Text = "Sales G/L Account";
            this.lblSalesRevenue.MouseEnter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            // 
            // cmbGLAccountRefundSales
            // 
            this.cmbGLAccountRefundSales.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountRefundSales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountRefundSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountRefundSales.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountRefundSales.FormattingEnabled = true;
            this.cmbGLAccountRefundSales.Location = new System.Drawing.Point(13, 239);
            this.cmbGLAccountRefundSales.Name = "cmbGLAccountRefundSales";
            this.cmbGLAccountRefundSales.Size = new System.Drawing.Size(488, 25);
            this.cmbGLAccountRefundSales.TabIndex = 5;
            this.cmbGLAccountRefundSales.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountRefundSales.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountRefundSales.Enter += new System.EventHandler(this.cmbGLAccountRefundSales_MouseHover);
            this.cmbGLAccountRefundSales.MouseEnter += new System.EventHandler(this.cmbGLAccountRefundSales_MouseHover);
            // 
            // lblRefundSalesExpense
            // 
            this.lblRefundSalesExpense.AutoSize = true;
            this.lblRefundSalesExpense.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefundSalesExpense.ForeColor = System.Drawing.Color.Black;
            this.lblRefundSalesExpense.Location = new System.Drawing.Point(13, 218);
            this.lblRefundSalesExpense.Name = "lblRefundSalesExpense";
            this.lblRefundSalesExpense.Size = new System.Drawing.Size(182, 18);
            this.lblRefundSalesExpense.TabIndex = 144;
            this.lblRefundSalesExpense.Text = "Refund Sales G/L Account";
            this.lblRefundSalesExpense.MouseEnter += new System.EventHandler(this.cmbGLAccountRefundSales_MouseHover);
            // 
            // cmbSalesGrouping
            // 
            this.cmbSalesGrouping.BackColor = System.Drawing.Color.White;
            this.cmbSalesGrouping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSalesGrouping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalesGrouping.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSalesGrouping.ForeColor = System.Drawing.Color.Black;
            this.cmbSalesGrouping.FormattingEnabled = true;
            this.cmbSalesGrouping.Items.AddRange(new object[] {
            "Per Transaction Line Item for Sales & Refunds",
            "Sales Per Transaction Line Item, Refunds as Total",
            "Sales as Total, Refund per Transaction Line Item",
            "Sales as Total, Refunds as Totals",
            "One \"Net Amount\" Line Item"});
            this.cmbSalesGrouping.Location = new System.Drawing.Point(15, 118);
            this.cmbSalesGrouping.Name = "cmbSalesGrouping";
            this.cmbSalesGrouping.Size = new System.Drawing.Size(390, 25);
            this.cmbSalesGrouping.TabIndex = 2;
            this.cmbSalesGrouping.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbSalesGrouping.SelectedIndexChanged += new System.EventHandler(this.cmbSalesGrouping_SelectedIndexChanged);
            this.cmbSalesGrouping.Enter += new System.EventHandler(this.cmbSalesGrouping_MouseHover);
            this.cmbSalesGrouping.MouseEnter += new System.EventHandler(this.cmbSalesGrouping_MouseHover);
            // 
            // btnGLAccountRefundSales
            // 
            this.btnGLAccountRefundSales.BackColor = System.Drawing.Color.White;
            this.btnGLAccountRefundSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountRefundSales.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountRefundSales.Location = new System.Drawing.Point(504, 235);
            this.btnGLAccountRefundSales.Name = "btnGLAccountRefundSales";
            this.btnGLAccountRefundSales.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountRefundSales.TabIndex = 177;
            this.btnGLAccountRefundSales.Text = "Add New";
            this.btnGLAccountRefundSales.UseVisualStyleBackColor = false;
            this.btnGLAccountRefundSales.Click += new System.EventHandler(this.btnGLAccountRefundSales_Click);
            // 
            // btnGLAccountSales
            // 
            this.btnGLAccountSales.BackColor = System.Drawing.Color.White;
            this.btnGLAccountSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountSales.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountSales.Location = new System.Drawing.Point(505, 48);
            this.btnGLAccountSales.Name = "btnGLAccountSales";
            this.btnGLAccountSales.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountSales.TabIndex = 1;
            this.btnGLAccountSales.Text = "Add New";
            this.btnGLAccountSales.UseVisualStyleBackColor = false;
            this.btnGLAccountSales.Click += new System.EventHandler(this.btnGLAccountSales_Click);
            this.btnGLAccountSales.Enter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            this.btnGLAccountSales.MouseEnter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            // 
            // cmbGLAccountSales
            // 
            this.cmbGLAccountSales.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountSales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountSales.ForeColor = System.Drawing.Color.Black;
            this.cmbGLAccountSales.FormattingEnabled = true;
            this.cmbGLAccountSales.Location = new System.Drawing.Point(13, 51);
            this.cmbGLAccountSales.Name = "cmbGLAccountSales";
            this.cmbGLAccountSales.Size = new System.Drawing.Size(490, 25);
            this.cmbGLAccountSales.TabIndex = 0;
            this.cmbGLAccountSales.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountSales.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountSales.Enter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            this.cmbGLAccountSales.MouseEnter += new System.EventHandler(this.cmbGLAccountSales_MouseHover);
            // 
            // radDepositSplitOutCredits
            // 
            this.radDepositSplitOutCredits.AutoSize = true;
            this.radDepositSplitOutCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDepositSplitOutCredits.ForeColor = System.Drawing.Color.Black;
            this.radDepositSplitOutCredits.Location = new System.Drawing.Point(16, 181);
            this.radDepositSplitOutCredits.Name = "radDepositSplitOutCredits";
            this.radDepositSplitOutCredits.Size = new System.Drawing.Size(431, 22);
            this.radDepositSplitOutCredits.TabIndex = 4;
            this.radDepositSplitOutCredits.TabStop = true;
            this.radDepositSplitOutCredits.Text = "Put Refunds Transactions Into separate Refunds G/L Account";
            this.radDepositSplitOutCredits.UseVisualStyleBackColor = true;
            this.radDepositSplitOutCredits.CheckedChanged += new System.EventHandler(this.radDepositDontSplitOutCredits_CheckedChanged);
            this.radDepositSplitOutCredits.Enter += new System.EventHandler(this.radDepositSplitOutCredits_MouseHover);
            this.radDepositSplitOutCredits.MouseEnter += new System.EventHandler(this.radDepositSplitOutCredits_MouseHover);
            // 
            // label69
            // 
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(12, 96);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(269, 18);
            this.label69.TabIndex = 122;
            this.label69.Text = "Deposit Line Item Generation for Sales:";
            this.label69.MouseEnter += new System.EventHandler(this.cmbSalesGrouping_MouseHover);
            // 
            // radDepositDontSplitOutCredits
            // 
            this.radDepositDontSplitOutCredits.AutoSize = true;
            this.radDepositDontSplitOutCredits.Checked = true;
            this.radDepositDontSplitOutCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDepositDontSplitOutCredits.ForeColor = System.Drawing.Color.Black;
            this.radDepositDontSplitOutCredits.Location = new System.Drawing.Point(16, 160);
            this.radDepositDontSplitOutCredits.Name = "radDepositDontSplitOutCredits";
            this.radDepositDontSplitOutCredits.Size = new System.Drawing.Size(348, 22);
            this.radDepositDontSplitOutCredits.TabIndex = 3;
            this.radDepositDontSplitOutCredits.TabStop = true;
            this.radDepositDontSplitOutCredits.Text = "Put Refunds into the Sales Revenue G/L Account";
            this.radDepositDontSplitOutCredits.UseVisualStyleBackColor = true;
            this.radDepositDontSplitOutCredits.CheckedChanged += new System.EventHandler(this.radDepositDontSplitOutCredits_CheckedChanged);
            this.radDepositDontSplitOutCredits.Enter += new System.EventHandler(this.radDepositSplitOutCredits_MouseHover);
            this.radDepositDontSplitOutCredits.MouseEnter += new System.EventHandler(this.radDepositDontSplitOutCredits_MouseHover);
            // 
            // grpBatchOptions
            // 
            this.grpBatchOptions.BackColor = System.Drawing.Color.White;
            this.grpBatchOptions.Controls.Add(this.pbCreditCardBatchDepositEntry);
            this.grpBatchOptions.Controls.Add(this.lblCheckUsage);
            this.grpBatchOptions.Controls.Add(this.pbDepositGLAccount);
            this.grpBatchOptions.Controls.Add(this.pbChecksDepositEntry);
            this.grpBatchOptions.Controls.Add(this.pbCreditCardBatchSeparation);
            this.grpBatchOptions.Controls.Add(this.btnGLAccountCCPayments);
            this.grpBatchOptions.Controls.Add(this.cmbGLAccountCCPayments);
            this.grpBatchOptions.Controls.Add(this.lblUndepositedFunds);
            this.grpBatchOptions.Controls.Add(this.lblCheckDepositEntry);
            this.grpBatchOptions.Controls.Add(this.cmbDepositChecksGroupingLevel);
            this.grpBatchOptions.Controls.Add(this.cmbDepositCardBrandSeparation);
            this.grpBatchOptions.Controls.Add(this.label64);
            this.grpBatchOptions.Controls.Add(this.cmbDepositBatchGroupingLevel);
            this.grpBatchOptions.Controls.Add(this.label61);
            this.grpBatchOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBatchOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBatchOptions.ForeColor = System.Drawing.Color.Black;
            this.grpBatchOptions.Location = new System.Drawing.Point(3, 16);
            this.grpBatchOptions.Name = "grpBatchOptions";
            this.grpBatchOptions.Size = new System.Drawing.Size(619, 328);
            this.grpBatchOptions.TabIndex = 99;
            this.grpBatchOptions.TabStop = false;
            this.grpBatchOptions.Text = "Options for Downloading Transactions into QuickBooks";
            this.grpBatchOptions.Visible = false;
            // 
            // pbCreditCardBatchDepositEntry
            // 
            this.pbCreditCardBatchDepositEntry.BackColor = System.Drawing.Color.Transparent;
            this.pbCreditCardBatchDepositEntry.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbCreditCardBatchDepositEntry.Location = new System.Drawing.Point(254, 120);
            this.pbCreditCardBatchDepositEntry.Name = "pbCreditCardBatchDepositEntry";
            this.pbCreditCardBatchDepositEntry.Size = new System.Drawing.Size(14, 14);
            this.pbCreditCardBatchDepositEntry.TabIndex = 181;
            this.pbCreditCardBatchDepositEntry.TabStop = false;
            this.pbCreditCardBatchDepositEntry.Click += new System.EventHandler(this.pbCreditCardBatchDepositEntry_Click);
            this.pbCreditCardBatchDepositEntry.MouseEnter += new System.EventHandler(this.cmbDepositBatchGroupingLevel_MouseHover);
            // 
            // lblCheckUsage
            // 
            this.lblCheckUsage.AutoSize = true;
            this.lblCheckUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckUsage.Location = new System.Drawing.Point(271, 276);
            this.lblCheckUsage.Name = "lblCheckUsage";
            this.lblCheckUsage.Size = new System.Drawing.Size(260, 16);
            this.lblCheckUsage.TabIndex = 196;
            this.lblCheckUsage.Text = "(For Check Processing or BofA Merchants)";
            // 
            // pbDepositGLAccount
            // 
            this.pbDepositGLAccount.BackColor = System.Drawing.Color.Transparent;
            this.pbDepositGLAccount.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbDepositGLAccount.InitialImage = null;
            this.pbDepositGLAccount.Location = new System.Drawing.Point(315, 53);
            this.pbDepositGLAccount.Name = "pbDepositGLAccount";
            this.pbDepositGLAccount.Size = new System.Drawing.Size(14, 14);
            this.pbDepositGLAccount.TabIndex = 184;
            this.pbDepositGLAccount.TabStop = false;
            this.pbDepositGLAccount.Click += new System.EventHandler(this.pbDepositGLAccount_Click);
            this.pbDepositGLAccount.MouseEnter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            // 
            // pbChecksDepositEntry
            // 
            this.pbChecksDepositEntry.BackColor = System.Drawing.Color.Transparent;
            this.pbChecksDepositEntry.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbChecksDepositEntry.InitialImage = null;
            this.pbChecksDepositEntry.Location = new System.Drawing.Point(198, 256);
            this.pbChecksDepositEntry.Name = "pbChecksDepositEntry";
            this.pbChecksDepositEntry.Size = new System.Drawing.Size(14, 14);
            this.pbChecksDepositEntry.TabIndex = 183;
            this.pbChecksDepositEntry.TabStop = false;
            this.pbChecksDepositEntry.Click += new System.EventHandler(this.pbChecksDepositEntry_Click);
            this.pbChecksDepositEntry.MouseEnter += new System.EventHandler(this.cmbDepositChecksGroupingLevel_MouseHover);
            // 
            // pbCreditCardBatchSeparation
            // 
            this.pbCreditCardBatchSeparation.BackColor = System.Drawing.Color.Transparent;
            this.pbCreditCardBatchSeparation.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbCreditCardBatchSeparation.InitialImage = null;
            this.pbCreditCardBatchSeparation.Location = new System.Drawing.Point(267, 188);
            this.pbCreditCardBatchSeparation.Name = "pbCreditCardBatchSeparation";
            this.pbCreditCardBatchSeparation.Size = new System.Drawing.Size(14, 14);
            this.pbCreditCardBatchSeparation.TabIndex = 182;
            this.pbCreditCardBatchSeparation.TabStop = false;
            this.pbCreditCardBatchSeparation.Click += new System.EventHandler(this.pbCreditCardBatchSeparation_Click);
            this.pbCreditCardBatchSeparation.MouseEnter += new System.EventHandler(this.cmbDepositCardBrandSeparation_MouseHover);
            // 
            // btnGLAccountCCPayments
            // 
            this.btnGLAccountCCPayments.BackColor = System.Drawing.Color.White;
            this.btnGLAccountCCPayments.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGLAccountCCPayments.ForeColor = System.Drawing.Color.Black;
            this.btnGLAccountCCPayments.Location = new System.Drawing.Point(504, 67);
            this.btnGLAccountCCPayments.Name = "btnGLAccountCCPayments";
            this.btnGLAccountCCPayments.Size = new System.Drawing.Size(64, 32);
            this.btnGLAccountCCPayments.TabIndex = 4;
            this.btnGLAccountCCPayments.Text = "Add New";
            this.btnGLAccountCCPayments.UseVisualStyleBackColor = false;
            this.btnGLAccountCCPayments.Click += new System.EventHandler(this.btnGLAccountCCPayments_Click);
            this.btnGLAccountCCPayments.Enter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            this.btnGLAccountCCPayments.MouseEnter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            // 
            // cmbGLAccountCCPayments
            // 
            this.cmbGLAccountCCPayments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGLAccountCCPayments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGLAccountCCPayments.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGLAccountCCPayments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbGLAccountCCPayments.FormattingEnabled = true;
            this.cmbGLAccountCCPayments.Location = new System.Drawing.Point(19, 71);
            this.cmbGLAccountCCPayments.Name = "cmbGLAccountCCPayments";
            this.cmbGLAccountCCPayments.Size = new System.Drawing.Size(484, 25);
            this.cmbGLAccountCCPayments.TabIndex = 3;
            this.cmbGLAccountCCPayments.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGLAccountsDebit_DrawItem);
            this.cmbGLAccountCCPayments.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbGLAccountCCPayments.Enter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            this.cmbGLAccountCCPayments.MouseEnter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            // 
            // lblUndepositedFunds
            // 
            this.lblUndepositedFunds.AutoSize = true;
            this.lblUndepositedFunds.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUndepositedFunds.Location = new System.Drawing.Point(19, 50);
            this.lblUndepositedFunds.Name = "lblUndepositedFunds";
            this.lblUndepositedFunds.Size = new System.Drawing.Size(297, 18);
            this.lblUndepositedFunds.TabIndex = 102;
            this.lblUndepositedFunds.Text = "Make Deposits Into this G/L (Bank) Account";
            this.lblUndepositedFunds.MouseEnter += new System.EventHandler(this.cmbGLAccountCCPayments_MouseHover);
            // 
            // lblCheckDepositEntry
            // 
            this.lblCheckDepositEntry.AutoSize = true;
            this.lblCheckDepositEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckDepositEntry.Location = new System.Drawing.Point(19, 252);
            this.lblCheckDepositEntry.Name = "lblCheckDepositEntry";
            this.lblCheckDepositEntry.Size = new System.Drawing.Size(179, 18);
            this.lblCheckDepositEntry.TabIndex = 165;
            this.lblCheckDepositEntry.Text = "Transaction Deposit Entry";
            this.lblCheckDepositEntry.MouseEnter += new System.EventHandler(this.cmbDepositChecksGroupingLevel_MouseHover);
            // 
            // cmbDepositChecksGroupingLevel
            // 
            this.cmbDepositChecksGroupingLevel.BackColor = System.Drawing.Color.White;
            this.cmbDepositChecksGroupingLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDepositChecksGroupingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepositChecksGroupingLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDepositChecksGroupingLevel.ForeColor = System.Drawing.Color.Black;
            this.cmbDepositChecksGroupingLevel.FormattingEnabled = true;
            this.cmbDepositChecksGroupingLevel.Items.AddRange(new object[] {
            "One Deposit per Day",
            "One Deposit for Range of Dates"});
            this.cmbDepositChecksGroupingLevel.Location = new System.Drawing.Point(19, 273);
            this.cmbDepositChecksGroupingLevel.Name = "cmbDepositChecksGroupingLevel";
            this.cmbDepositChecksGroupingLevel.Size = new System.Drawing.Size(249, 25);
            this.cmbDepositChecksGroupingLevel.TabIndex = 2;
            this.cmbDepositChecksGroupingLevel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbDepositChecksGroupingLevel.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbDepositChecksGroupingLevel.Enter += new System.EventHandler(this.cmbDepositChecksGroupingLevel_MouseHover);
            this.cmbDepositChecksGroupingLevel.MouseEnter += new System.EventHandler(this.cmbDepositChecksGroupingLevel_MouseHover);
            // 
            // cmbDepositCardBrandSeparation
            // 
            this.cmbDepositCardBrandSeparation.BackColor = System.Drawing.Color.White;
            this.cmbDepositCardBrandSeparation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDepositCardBrandSeparation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepositCardBrandSeparation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDepositCardBrandSeparation.ForeColor = System.Drawing.Color.Black;
            this.cmbDepositCardBrandSeparation.FormattingEnabled = true;
            this.cmbDepositCardBrandSeparation.Items.AddRange(new object[] {
            "Create one deposit for all card brands",
            "Create a separate deposit for Amex",
            "Create separate deposits for each card brand"});
            this.cmbDepositCardBrandSeparation.Location = new System.Drawing.Point(19, 205);
            this.cmbDepositCardBrandSeparation.Name = "cmbDepositCardBrandSeparation";
            this.cmbDepositCardBrandSeparation.Size = new System.Drawing.Size(407, 25);
            this.cmbDepositCardBrandSeparation.TabIndex = 1;
            this.cmbDepositCardBrandSeparation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbDepositCardBrandSeparation.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbDepositCardBrandSeparation.MouseEnter += new System.EventHandler(this.cmbDepositCardBrandSeparation_MouseHover);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(19, 186);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(249, 18);
            this.label64.TabIndex = 167;
            this.label64.Text = "Credit Card Type Deposit Separation";
            this.label64.MouseEnter += new System.EventHandler(this.cmbDepositCardBrandSeparation_MouseHover);
            // 
            // cmbDepositBatchGroupingLevel
            // 
            this.cmbDepositBatchGroupingLevel.BackColor = System.Drawing.Color.White;
            this.cmbDepositBatchGroupingLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDepositBatchGroupingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepositBatchGroupingLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDepositBatchGroupingLevel.ForeColor = System.Drawing.Color.Black;
            this.cmbDepositBatchGroupingLevel.FormattingEnabled = true;
            this.cmbDepositBatchGroupingLevel.Items.AddRange(new object[] {
            "One Deposit for Each Individual Batch",
            "One Deposit per Day (all batches per day)",
            "One Deposit for all batches in the Date Range"});
            this.cmbDepositBatchGroupingLevel.Location = new System.Drawing.Point(19, 137);
            this.cmbDepositBatchGroupingLevel.Name = "cmbDepositBatchGroupingLevel";
            this.cmbDepositBatchGroupingLevel.Size = new System.Drawing.Size(407, 25);
            this.cmbDepositBatchGroupingLevel.TabIndex = 0;
            this.cmbDepositBatchGroupingLevel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.WhiteBackgroundOwnerDraw);
            this.cmbDepositBatchGroupingLevel.SelectedIndexChanged += new System.EventHandler(this.UpdateLocalSettings);
            this.cmbDepositBatchGroupingLevel.Enter += new System.EventHandler(this.cmbDepositBatchGroupingLevel_MouseHover);
            this.cmbDepositBatchGroupingLevel.MouseEnter += new System.EventHandler(this.cmbDepositBatchGroupingLevel_MouseHover);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(19, 118);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(237, 18);
            this.label61.TabIndex = 163;
            this.label61.Text = "Credit Card Batches\' Deposit Entry";
            this.label61.MouseEnter += new System.EventHandler(this.cmbDepositBatchGroupingLevel_MouseHover);
            // 
            // pnlInstructions
            // 
            this.pnlInstructions.Controls.Add(this.pbHelp1);
            this.pnlInstructions.Controls.Add(this.btnDepositOptions);
            this.pnlInstructions.Controls.Add(this.lblItem1);
            this.pnlInstructions.Controls.Add(this.lblItem2);
            this.pnlInstructions.Controls.Add(this.btnItem1);
            this.pnlInstructions.Controls.Add(this.btnTestHelp);
            this.pnlInstructions.Controls.Add(this.lblHelp1);
            this.pnlInstructions.Controls.Add(this.lblHelp2);
            this.pnlInstructions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInstructions.Location = new System.Drawing.Point(0, 0);
            this.pnlInstructions.Name = "pnlInstructions";
            this.pnlInstructions.Size = new System.Drawing.Size(1084, 32);
            this.pnlInstructions.TabIndex = 205;
            // 
            // pbHelp1
            // 
            this.pbHelp1.BackColor = System.Drawing.Color.Transparent;
            this.pbHelp1.Image = global::FendaNex.Properties.Resources.solid_question_14x14;
            this.pbHelp1.Location = new System.Drawing.Point(72, 10);
            this.pbHelp1.Name = "pbHelp1";
            this.pbHelp1.Size = new System.Drawing.Size(14, 14);
            this.pbHelp1.TabIndex = 196;
            this.pbHelp1.TabStop = false;
            // 
            // btnDepositOptions
            // 
            this.btnDepositOptions.BackColor = System.Drawing.Color.White;
            this.btnDepositOptions.ForeColor = System.Drawing.Color.Black;
            this.btnDepositOptions.Location = new System.Drawing.Point(684, 5);
            this.btnDepositOptions.Name = "btnDepositOptions";
            this.btnDepositOptions.Size = new System.Drawing.Size(325, 23);
            this.btnDepositOptions.TabIndex = 215;
            this.btnDepositOptions.Text = "Exit the Wizard and use the Deposit Options Screen";
            this.btnDepositOptions.UseVisualStyleBackColor = false;
            this.btnDepositOptions.Click += new System.EventHandler(this.btnDepositOptions_Click);
            // 
            // lblItem1
            // 
            this.lblItem1.AutoSize = true;
            this.lblItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(130)))), ((int)(((byte)(186)))));
            this.lblItem1.Location = new System.Drawing.Point(227, 12);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(57, 13);
            this.lblItem1.TabIndex = 198;
            this.lblItem1.Text = "Click the";
            // 
            // lblItem2
            // 
            this.lblItem2.AutoSize = true;
            this.lblItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(130)))), ((int)(((byte)(186)))));
            this.lblItem2.Location = new System.Drawing.Point(355, 12);
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.Size = new System.Drawing.Size(189, 13);
            this.lblItem2.TabIndex = 200;
            this.lblItem2.Text = "to create new items or accounts";
            // 
            // btnItem1
            // 
            this.btnItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItem1.ForeColor = System.Drawing.Color.Black;
            this.btnItem1.Location = new System.Drawing.Point(284, 7);
            this.btnItem1.Name = "btnItem1";
            this.btnItem1.Size = new System.Drawing.Size(70, 23);
            this.btnItem1.TabIndex = 187;
            this.btnItem1.TabStop = false;
            this.btnItem1.Text = "Add New";
            this.btnItem1.UseVisualStyleBackColor = true;
            // 
            // btnTestHelp
            // 
            this.btnTestHelp.BackColor = System.Drawing.Color.White;
            this.btnTestHelp.ForeColor = System.Drawing.Color.Black;
            this.btnTestHelp.Location = new System.Drawing.Point(585, 5);
            this.btnTestHelp.Name = "btnTestHelp";
            this.btnTestHelp.Size = new System.Drawing.Size(93, 23);
            this.btnTestHelp.TabIndex = 196;
            this.btnTestHelp.Text = "Refresh";
            this.btnTestHelp.UseVisualStyleBackColor = false;
            this.btnTestHelp.Click += new System.EventHandler(this.btnTestHelp_Click);
            // 
            // lblHelp1
            // 
            this.lblHelp1.AutoSize = true;
            this.lblHelp1.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(130)))), ((int)(((byte)(186)))));
            this.lblHelp1.Location = new System.Drawing.Point(15, 10);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new System.Drawing.Size(57, 13);
            this.lblHelp1.TabIndex = 197;
            this.lblHelp1.Text = "Click the";
            // 
            // lblHelp2
            // 
            this.lblHelp2.AutoSize = true;
            this.lblHelp2.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(130)))), ((int)(((byte)(186)))));
            this.lblHelp2.Location = new System.Drawing.Point(89, 11);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new System.Drawing.Size(127, 13);
            this.lblHelp2.TabIndex = 201;
            this.lblHelp2.Text = "for HELP on any item";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.btnSaveWeb);
            this.pnlButtons.Controls.Add(this.btnPrevious);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Controls.Add(this.btnLoadWeb);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlButtons.Location = new System.Drawing.Point(0, 1015);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1084, 46);
            this.pnlButtons.TabIndex = 202;
            // 
            // btnSaveWeb
            // 
            this.btnSaveWeb.BackColor = System.Drawing.Color.White;
            this.btnSaveWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveWeb.Location = new System.Drawing.Point(833, 12);
            this.btnSaveWeb.Name = "btnSaveWeb";
            this.btnSaveWeb.Size = new System.Drawing.Size(157, 30);
            this.btnSaveWeb.TabIndex = 8;
            this.btnSaveWeb.Text = "Review Settings";
            this.btnSaveWeb.UseVisualStyleBackColor = false;
            this.btnSaveWeb.Click += new System.EventHandler(this.btnSaveWeb_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.BackColor = System.Drawing.Color.White;
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Location = new System.Drawing.Point(513, 12);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(157, 30);
            this.btnPrevious.TabIndex = 7;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Visible = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(672, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(157, 30);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLoadWeb
            // 
            this.btnLoadWeb.BackColor = System.Drawing.Color.White;
            this.btnLoadWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadWeb.Location = new System.Drawing.Point(28, 12);
            this.btnLoadWeb.Name = "btnLoadWeb";
            this.btnLoadWeb.Size = new System.Drawing.Size(157, 30);
            this.btnLoadWeb.TabIndex = 5;
            this.btnLoadWeb.Text = "Reload/Refresh";
            this.btnLoadWeb.UseVisualStyleBackColor = false;
            this.btnLoadWeb.Click += new System.EventHandler(this.btnLoadWeb_Click);
            // 
            // frmDepositOptionsWizard2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1084, 1061);
            this.Controls.Add(this.pnlWorkSpace);
            this.MaximumSize = new System.Drawing.Size(1100, 1800);
            this.Name = "frmDepositOptionsWizard2";
            this.Text = "frmDepositOptionsWizard2";
            this.Resize += new System.EventHandler(this.frmDepositOptionsWizard2_Resize);
            this.pnlWorkSpace.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpHelp.ResumeLayout(false);
            this.pnlwebcontrol.ResumeLayout(false);
            this.grpDepositOptions.ResumeLayout(false);
            this.grpLineItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeItem)).EndInit();
            this.grpTransactionItems.ResumeLayout(false);
            this.pnlConvenienceFeeBlock.ResumeLayout(false);
            this.pnlConvenienceFeeBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateConvenienceFee)).EndInit();
            this.grpConvenienceFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeGLAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConvenienceFeeLineItemGeneration)).EndInit();
            this.pnlGratuityBlock.ResumeLayout(false);
            this.pnlGratuityBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateTips)).EndInit();
            this.grpGratuity.ResumeLayout(false);
            this.grpGratuity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTipGLAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTipLineItemGeneration)).EndInit();
            this.pnlSalesTaxBlock.ResumeLayout(false);
            this.pnlSalesTaxBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateSalesTax)).EndInit();
            this.grpSalesTax.ResumeLayout(false);
            this.grpSalesTax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxLineItemGeneration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxAgency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesTaxGLAccount)).EndInit();
            this.pnlSurchargeBlock.ResumeLayout(false);
            this.pnlSurchargeBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSeparateSurcharge)).EndInit();
            this.grpSurcharge.ResumeLayout(false);
            this.grpSurcharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeGLAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSurchargeLineItemGeneration)).EndInit();
            this.pnlSalesAccounts.ResumeLayout(false);
            this.pnlSalesAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesLineItemGeneration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefundsGLAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSalesAccount)).EndInit();
            this.grpBatchOptions.ResumeLayout(false);
            this.grpBatchOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCardBatchDepositEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDepositGLAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbChecksDepositEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCreditCardBatchSeparation)).EndInit();
            this.pnlInstructions.ResumeLayout(false);
            this.pnlInstructions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
