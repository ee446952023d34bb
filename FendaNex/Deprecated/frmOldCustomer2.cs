/*
 * Hosts an embeddable two-tab screen whose left-hand buttons pick the Customer Payments or the
 * Payment Sources tab of a bottom-aligned TabControl. Each tab change, whether by button or by
 * clicking a tab, clears that tab's filter boxes and presses its Search button. The customer
 * search reloads customers and open invoices through Global.QBCompany, narrows them by customer
 * number or else by name, and passes them with the zero-balance checkbox to
 * BuildCustomerWithInvoiceCountList before filling the grid. Global has to be set, as the
 * constructor does, before any search runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelveTor;
using RalriRex;

namespace FendaNex.Deprecated
{
    public class frmOldCustomer2 : frmEmbeddableForm
    {
        private IContainer components;
        private Panel pnlFullScreen;
        private TabControl tc;
        private TabPage tpCustomerPayments;
        private Panel pnlRight;
        private DataGridView gridCustomerPayments;
        private DataGridViewTextBoxColumn CustomerNumber;
        private DataGridViewTextBoxColumn CustomerName;
        private DataGridViewTextBoxColumn CustomerInvoices;
        private DataGridViewTextBoxColumn CustomerBalance;
        private Panel pnlRightTop;
        private CheckBox chkCustomerPaymentsIncludeZeroBalance;
        private Button btnCustomerPaymentsReset;
        private TextBox txtCustomerPaymentsFindByCustomerName;
        private Label label3;
        private TextBox txtCustomerPaymentsFindByCustomerNumber;
        private Label label2;
        private Button btnCustomerPaymentsSearch;
        private Panel pnlRightBottom;
        private TabPage tpPaymentSources;
        private DataGridView gridPaymentSources;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Panel panel1;
        private Button btnPaymentSourcesReset;
        private TextBox txtPaymentSourcesFindByCustomerName;
        private Label label1;
        private TextBox txtPaymentSourcesFindByCustomerNumber;
        private Label label4;
        private Button btnPaymentSourcesSearch;
        private Panel panel2;
        private Panel pnlLeft;
        private Button btnPaymentSources;
        private Button btnCustomerPayments;

        /// <summary>
        /// The cGlobal passed in gives every search its QBCompany. Nothing fills a grid here, so
        /// the customer grid stays empty until a search, a reset or a tab change.
        /// </summary>
        public frmOldCustomer2(cGlobal global)
        {
            InitializeComponent();
            Global = global;
            // This must follow InitializeComponent, because it walks the Controls collection,
            // which is only populated there.
            Initialize_Form_Resizing_Controls(Controls);
        }

        /// <summary>
        /// Setting SelectedIndex to the tab already shown raises no SelectedIndexChanged, so
        /// pressing this button while on that tab does not reset its filters.
        /// </summary>
        private void btnCustomerPayments_Click(object sender, EventArgs e)
        {
            tc.SelectedIndex = 0;
        }

        private void btnPaymentSources_Click(object sender, EventArgs e)
        {
            tc.SelectedIndex = 1;
        }

        /// <summary>
        /// Changing tabs resets that tab's filters and reloads its grid, so each tab starts
        /// unfiltered.
        /// </summary>
        private void tc_TabIndexChanged(object sender, EventArgs e)
        {
            // InitializeComponent wires this handler to tc.SelectedIndexChanged, so SelectedIndex
            // already holds the newly chosen tab. Indexes follow the order the pages were added: 0
            // is Customer Payments and 1 is Payment Sources.
            switch (tc.SelectedIndex)
            {
                case 0:
                    // PerformClick raises the button's Click event, which runs the same path as a
                    // user click.
                    btnCustomerPaymentsReset.PerformClick();
                    break;
                case 1:
                    btnPaymentSourcesReset.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Values are added positionally, so their order must match the grid's columns: number,
        /// name, invoice count, balance.
        /// </summary>
        private void LoadCustomerGrid(DataGridView dgv, List<cQBCustomerWithInvoiceCount> customerrecords)
        {
            // Clearing first means a repeated search replaces the rows instead of appending to
            // them. A null list leaves the grid empty.
            dgv.Rows.Clear();
            if (customerrecords != null)
                foreach (var customerrecord in customerrecords)
                    dgv.Rows.Add(
                        customerrecord.AccountNumber,
                        customerrecord.Name,
                        customerrecord.InvoiceCount,
                        customerrecord.TotalBalance
                    );
        }

        private void btnCustomerPaymentsSearch_Click(object sender, EventArgs e)
        {
            // Customers and open invoices are reloaded on every search, so the counts and balances
            // reflect the company's current state rather than an earlier load.
            Global.QBCompany.Load_All_Customers();
            Global.QBCompany.Load_All_Open_Invoices(true, false);

            var filteredcustomers = new List<cQBCustomerWithInvoiceCount>();
            var tempcustomers_to_filter = new List<cQBCustomer>();

            // The trimmed text only decides whether a filter is active. The comparisons below use
            // the text as typed.
            var find_customers_by_number = txtCustomerPaymentsFindByCustomerNumber.Text.Trim().Length > 0;
            var find_customers_by_name = txtCustomerPaymentsFindByCustomerName.Text.Trim().Length > 0;

            //First create a temporary list of the customers we want to filter
            foreach (var customer in Global.QBCompany.Customers.Values)
            {
                // A customer number takes priority: when one is entered, the name box is ignored,
                // and only an exact AccountNumber match, ignoring case, is kept.
                if (find_customers_by_number)
                {
                    // Example: typing c100 keeps a customer whose AccountNumber is C100 but drops
                    // one with C1000, whatever the name box holds.
                    if (string.Equals(customer.AccountNumber, txtCustomerPaymentsFindByCustomerNumber.Text,
                        StringComparison.OrdinalIgnoreCase))
                        tempcustomers_to_filter.Add(customer);
                    continue;
                }

                if (find_customers_by_name)
                {
                    // String.Contains is an ordinal, case-sensitive substring test, so "smith"
                    // will not match "Smith".
                    if (customer.Name.Contains(txtCustomerPaymentsFindByCustomerName.Text))
                        tempcustomers_to_filter.Add(customer);
                    // The continue skips the final Add, so a customer that fails the name test is
                    // dropped rather than passed on.
                    continue;
                }

                // With both boxes blank, every customer goes on to the balance filter.
                tempcustomers_to_filter.Add(customer);
            }

            //Apply the filter settings to the temporary list of customers
            filteredcustomers = Global.QBCompany.BuildCustomerWithInvoiceCountList(tempcustomers_to_filter,
                Global.QBCompany.Invoices, chkCustomerPaymentsIncludeZeroBalance.Checked,
                Global.QBCompany.TaldeToGuid);

            // The rows stay as they were at the last search. Ticking the zero-balance box changes
            // nothing until Search runs, because no handler reacts to the box itself.
            LoadCustomerGrid(gridCustomerPayments, filteredcustomers);
        }

        private void btnCustomerPaymentsReset_Click(object sender, EventArgs e)
        {
            // Clearing the boxes does not search by itself. Only the PerformClick below reloads
            // the grid.
            txtCustomerPaymentsFindByCustomerNumber.Text = "";
            txtCustomerPaymentsFindByCustomerName.Text = "";
            chkCustomerPaymentsIncludeZeroBalance.Checked = false;

            // After clearing the filters, the search runs again, so a reset shows all customers
            // except those with zero balances.
            btnCustomerPaymentsSearch.PerformClick();
        }

        private void btnPaymentSourcesSearch_Click(object sender, EventArgs e)
        {
        }

        private void btnPaymentSourcesReset_Click(object sender, EventArgs e)
        {
            txtPaymentSourcesFindByCustomerNumber.Text = "";
            txtPaymentSourcesFindByCustomerName.Text = "";

            // The payment-sources search is empty, so this reset only clears the two text boxes.
            btnPaymentSourcesSearch.PerformClick();
        }

        /// <summary>
        /// components is disposed only when disposing is true, that is from Dispose() and not from
        /// a finalizer. base.Dispose then releases the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns go into gridCustomerPayments in the same order that LoadCustomerGrid fills them,
        /// and the C2 format shows CustomerBalance as currency with two decimals. tc.SelectedIndex
        /// is set to 0 before its SelectedIndexChanged handler is attached, so building the form
        /// triggers no reset or search.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            pnlFullScreen = new Panel();
            tc = new TabControl();
            tpCustomerPayments = new TabPage();
            pnlRight = new Panel();
            gridCustomerPayments = new DataGridView();
            CustomerNumber = new DataGridViewTextBoxColumn();
            CustomerName = new DataGridViewTextBoxColumn();
            CustomerInvoices = new DataGridViewTextBoxColumn();
            CustomerBalance = new DataGridViewTextBoxColumn();
            pnlRightTop = new Panel();
            chkCustomerPaymentsIncludeZeroBalance = new CheckBox();
            btnCustomerPaymentsReset = new Button();
            txtCustomerPaymentsFindByCustomerName = new TextBox();
            label3 = new Label();
            txtCustomerPaymentsFindByCustomerNumber = new TextBox();
            label2 = new Label();
            btnCustomerPaymentsSearch = new Button();
            pnlRightBottom = new Panel();
            tpPaymentSources = new TabPage();
            gridPaymentSources = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            btnPaymentSourcesReset = new Button();
            txtPaymentSourcesFindByCustomerName = new TextBox();
            label1 = new Label();
            txtPaymentSourcesFindByCustomerNumber = new TextBox();
            label4 = new Label();
            btnPaymentSourcesSearch = new Button();
            panel2 = new Panel();
            pnlLeft = new Panel();
            btnPaymentSources = new Button();
            btnCustomerPayments = new Button();
            pnlFullScreen.SuspendLayout();
            tc.SuspendLayout();
            tpCustomerPayments.SuspendLayout();
            pnlRight.SuspendLayout();
            ((ISupportInitialize)gridCustomerPayments).BeginInit();
            pnlRightTop.SuspendLayout();
            tpPaymentSources.SuspendLayout();
            ((ISupportInitialize)gridPaymentSources).BeginInit();
            panel1.SuspendLayout();
            pnlLeft.SuspendLayout();
            SuspendLayout();
            // 
            // pnlFullScreen
            // 
            pnlFullScreen.Controls.Add(tc);
            pnlFullScreen.Controls.Add(pnlLeft);
            pnlFullScreen.Dock = DockStyle.Fill;
            pnlFullScreen.Location = new Point(0, 0);
            pnlFullScreen.Name = "pnlFullScreen";
            pnlFullScreen.Size = new Size(1215, 671);
            pnlFullScreen.TabIndex = 1;
            // 
            // tc
            // 
            tc.Alignment = TabAlignment.Bottom;
            tc.Controls.Add(tpCustomerPayments);
            tc.Controls.Add(tpPaymentSources);
            tc.Dock = DockStyle.Fill;
            tc.Location = new Point(156, 0);
            tc.Name = "tc";
            tc.SelectedIndex = 0;
            tc.Size = new Size(1059, 671);
            tc.TabIndex = 2;
            tc.SelectedIndexChanged += tc_TabIndexChanged;
            // 
            // tpCustomerPayments
            // 
            tpCustomerPayments.Controls.Add(pnlRight);
            tpCustomerPayments.Location = new Point(4, 4);
            tpCustomerPayments.Margin = new Padding(0);
            tpCustomerPayments.Name = "tpCustomerPayments";
            tpCustomerPayments.Padding = new Padding(3);
            tpCustomerPayments.Size = new Size(1051, 645);
            tpCustomerPayments.TabIndex = 0;
            tpCustomerPayments.Text = "Customer Payments";
            tpCustomerPayments.UseVisualStyleBackColor = true;
            // 
            // pnlRight
            // 
            pnlRight.Controls.Add(gridCustomerPayments);
            pnlRight.Controls.Add(pnlRightTop);
            pnlRight.Controls.Add(pnlRightBottom);
            pnlRight.Dock = DockStyle.Fill;
            pnlRight.Location = new Point(3, 3);
            pnlRight.Name = "pnlRight";
            pnlRight.Size = new Size(1045, 639);
            pnlRight.TabIndex = 2;
            // 
            // gridCustomerPayments
            // 
            gridCustomerPayments.AllowUserToAddRows = false;
            gridCustomerPayments.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(227, 239, 254);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(209, 234, 208);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            gridCustomerPayments.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            gridCustomerPayments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridCustomerPayments.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            gridCustomerPayments.BackgroundColor = Color.White;
            gridCustomerPayments.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            gridCustomerPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            gridCustomerPayments.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridCustomerPayments.Columns.AddRange(new DataGridViewColumn[]
            {
                CustomerNumber,
                CustomerName,
                CustomerInvoices,
                CustomerBalance
            });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(209, 234, 208);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            gridCustomerPayments.DefaultCellStyle = dataGridViewCellStyle3;
            gridCustomerPayments.Dock = DockStyle.Fill;
            gridCustomerPayments.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridCustomerPayments.Location = new Point(0, 72);
            gridCustomerPayments.MultiSelect = false;
            gridCustomerPayments.Name = "gridCustomerPayments";
            gridCustomerPayments.ReadOnly = true;
            gridCustomerPayments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridCustomerPayments.Size = new Size(1045, 526);
            gridCustomerPayments.TabIndex = 9;
            // 
            // CustomerNumber
            // 
            CustomerNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            CustomerNumber.FillWeight = 203.0457F;
            CustomerNumber.HeaderText = "Customer #";
            CustomerNumber.Name = "CustomerNumber";
            CustomerNumber.ReadOnly = true;
            // 
            // CustomerName
            // 
            CustomerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            CustomerName.FillWeight = 65.65144F;
            CustomerName.HeaderText = "Name";
            CustomerName.Name = "CustomerName";
            CustomerName.ReadOnly = true;
            // 
            // CustomerInvoices
            // 
            CustomerInvoices.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            CustomerInvoices.DefaultCellStyle = dataGridViewCellStyle4;
            CustomerInvoices.FillWeight = 65.65144F;
            CustomerInvoices.HeaderText = "Invoices";
            CustomerInvoices.Name = "CustomerInvoices";
            CustomerInvoices.ReadOnly = true;
            CustomerInvoices.Width = 72;
            // 
            // CustomerBalance
            // 
            CustomerBalance.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            CustomerBalance.DefaultCellStyle = dataGridViewCellStyle5;
            CustomerBalance.FillWeight = 65.65144F;
            CustomerBalance.HeaderText = "Balance";
            CustomerBalance.Name = "CustomerBalance";
            CustomerBalance.ReadOnly = true;
            CustomerBalance.Width = 71;
            // 
            // pnlRightTop
            // 
            pnlRightTop.Controls.Add(chkCustomerPaymentsIncludeZeroBalance);
            pnlRightTop.Controls.Add(btnCustomerPaymentsReset);
            pnlRightTop.Controls.Add(txtCustomerPaymentsFindByCustomerName);
            pnlRightTop.Controls.Add(label3);
            pnlRightTop.Controls.Add(txtCustomerPaymentsFindByCustomerNumber);
            pnlRightTop.Controls.Add(label2);
            pnlRightTop.Controls.Add(btnCustomerPaymentsSearch);
            pnlRightTop.Dock = DockStyle.Top;
            pnlRightTop.Location = new Point(0, 0);
            pnlRightTop.Name = "pnlRightTop";
            pnlRightTop.Size = new Size(1045, 72);
            pnlRightTop.TabIndex = 1;
            // 
            // chkCustomerPaymentsIncludeZeroBalance
            // 
            chkCustomerPaymentsIncludeZeroBalance.AutoSize = true;
            chkCustomerPaymentsIncludeZeroBalance.Location = new Point(391, 31);
            chkCustomerPaymentsIncludeZeroBalance.Name = "chkCustomerPaymentsIncludeZeroBalance";
            chkCustomerPaymentsIncludeZeroBalance.Size = new Size(133, 17);
            chkCustomerPaymentsIncludeZeroBalance.TabIndex = 17;
            chkCustomerPaymentsIncludeZeroBalance.Text = "Include Zero Balances";
            chkCustomerPaymentsIncludeZeroBalance.UseVisualStyleBackColor = true;
            // 
            // btnCustomerPaymentsReset
            // 
            btnCustomerPaymentsReset.BackColor = Color.White;
            btnCustomerPaymentsReset.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCustomerPaymentsReset.Location = new Point(682, 24);
            btnCustomerPaymentsReset.Name = "btnCustomerPaymentsReset";
            btnCustomerPaymentsReset.Size = new Size(131, 29);
            btnCustomerPaymentsReset.TabIndex = 16;
            btnCustomerPaymentsReset.Text = "Reset";
            btnCustomerPaymentsReset.UseVisualStyleBackColor = false;
            btnCustomerPaymentsReset.Click += btnCustomerPaymentsReset_Click;
            // 
            // txtCustomerPaymentsFindByCustomerName
            // 
            txtCustomerPaymentsFindByCustomerName.Location = new Point(169, 29);
            txtCustomerPaymentsFindByCustomerName.Name = "txtCustomerPaymentsFindByCustomerName";
            txtCustomerPaymentsFindByCustomerName.Size = new Size(215, 20);
            txtCustomerPaymentsFindByCustomerName.TabIndex = 12;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(166, 12);
            label3.Name = "label3";
            label3.Size = new Size(134, 13);
            label3.TabIndex = 15;
            label3.Text = "Search By Customer Name";
            // 
            // txtCustomerPaymentsFindByCustomerNumber
            // 
            txtCustomerPaymentsFindByCustomerNumber.Location = new Point(15, 29);
            txtCustomerPaymentsFindByCustomerNumber.Name = "txtCustomerPaymentsFindByCustomerNumber";
            txtCustomerPaymentsFindByCustomerNumber.Size = new Size(148, 20);
            txtCustomerPaymentsFindByCustomerNumber.TabIndex = 11;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 13);
            label2.Name = "label2";
            label2.Size = new Size(143, 13);
            label2.TabIndex = 13;
            label2.Text = "Search By Customer Number";
            // 
            // btnCustomerPaymentsSearch
            // 
            btnCustomerPaymentsSearch.BackColor = Color.White;
            btnCustomerPaymentsSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCustomerPaymentsSearch.Location = new Point(545, 24);
            btnCustomerPaymentsSearch.Name = "btnCustomerPaymentsSearch";
            btnCustomerPaymentsSearch.Size = new Size(131, 29);
            btnCustomerPaymentsSearch.TabIndex = 10;
            btnCustomerPaymentsSearch.Text = "Search";
            btnCustomerPaymentsSearch.UseVisualStyleBackColor = false;
            btnCustomerPaymentsSearch.Click += btnCustomerPaymentsSearch_Click;
            // 
            // pnlRightBottom
            // 
            pnlRightBottom.Dock = DockStyle.Bottom;
            pnlRightBottom.Location = new Point(0, 598);
            pnlRightBottom.Name = "pnlRightBottom";
            pnlRightBottom.Size = new Size(1045, 41);
            pnlRightBottom.TabIndex = 0;
            // 
            // tpPaymentSources
            // 
            tpPaymentSources.Controls.Add(gridPaymentSources);
            tpPaymentSources.Controls.Add(panel1);
            tpPaymentSources.Controls.Add(panel2);
            tpPaymentSources.Location = new Point(4, 4);
            tpPaymentSources.Name = "tpPaymentSources";
            tpPaymentSources.Padding = new Padding(3);
            tpPaymentSources.Size = new Size(1036, 588);
            tpPaymentSources.TabIndex = 1;
            tpPaymentSources.Text = "Payment Sources";
            tpPaymentSources.UseVisualStyleBackColor = true;
            // 
            // gridPaymentSources
            // 
            gridPaymentSources.AllowUserToAddRows = false;
            gridPaymentSources.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(227, 239, 254);
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(209, 234, 208);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            gridPaymentSources.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            gridPaymentSources.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridPaymentSources.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            gridPaymentSources.BackgroundColor = Color.White;
            gridPaymentSources.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            gridPaymentSources.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            gridPaymentSources.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridPaymentSources.Columns.AddRange(new DataGridViewColumn[]
            {
                dataGridViewTextBoxColumn1,
                dataGridViewTextBoxColumn2,
                dataGridViewTextBoxColumn3
            });
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(209, 234, 208);
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            gridPaymentSources.DefaultCellStyle = dataGridViewCellStyle8;
            gridPaymentSources.Dock = DockStyle.Fill;
            gridPaymentSources.EditMode = DataGridViewEditMode.EditProgrammatically;
            gridPaymentSources.Location = new Point(3, 75);
            gridPaymentSources.MultiSelect = false;
            gridPaymentSources.Name = "gridPaymentSources";
            gridPaymentSources.ReadOnly = true;
            gridPaymentSources.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPaymentSources.Size = new Size(1030, 469);
            gridPaymentSources.TabIndex = 12;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn1.FillWeight = 203.0457F;
            dataGridViewTextBoxColumn1.HeaderText = "Customer #";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.FillWeight = 65.65144F;
            dataGridViewTextBoxColumn2.HeaderText = "Name";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
            dataGridViewTextBoxColumn3.FillWeight = 65.65144F;
            dataGridViewTextBoxColumn3.HeaderText = "Payment Sources";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 150;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnPaymentSourcesReset);
            panel1.Controls.Add(txtPaymentSourcesFindByCustomerName);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtPaymentSourcesFindByCustomerNumber);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(btnPaymentSourcesSearch);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(1030, 72);
            panel1.TabIndex = 11;
            // 
            // btnPaymentSourcesReset
            // 
            btnPaymentSourcesReset.BackColor = Color.White;
            btnPaymentSourcesReset.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPaymentSourcesReset.Location = new Point(682, 24);
            btnPaymentSourcesReset.Name = "btnPaymentSourcesReset";
            btnPaymentSourcesReset.Size = new Size(131, 29);
            btnPaymentSourcesReset.TabIndex = 16;
            btnPaymentSourcesReset.Text = "Reset";
            btnPaymentSourcesReset.UseVisualStyleBackColor = false;
            btnPaymentSourcesReset.Click += btnPaymentSourcesReset_Click;
            // 
            // txtPaymentSourcesFindByCustomerName
            // 
            txtPaymentSourcesFindByCustomerName.Location = new Point(169, 29);
            txtPaymentSourcesFindByCustomerName.Name = "txtPaymentSourcesFindByCustomerName";
            txtPaymentSourcesFindByCustomerName.Size = new Size(215, 20);
            txtPaymentSourcesFindByCustomerName.TabIndex = 12;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(166, 12);
            label1.Name = "label1";
            label1.Size = new Size(134, 13);
            label1.TabIndex = 15;
            label1.Text = "Search By Customer Name";
            // 
            // txtPaymentSourcesFindByCustomerNumber
            // 
            txtPaymentSourcesFindByCustomerNumber.Location = new Point(15, 29);
            txtPaymentSourcesFindByCustomerNumber.Name = "txtPaymentSourcesFindByCustomerNumber";
            txtPaymentSourcesFindByCustomerNumber.Size = new Size(148, 20);
            txtPaymentSourcesFindByCustomerNumber.TabIndex = 11;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 13);
            label4.Name = "label4";
            label4.Size = new Size(143, 13);
            label4.TabIndex = 13;
            label4.Text = "Search By Customer Number";
            // 
            // btnPaymentSourcesSearch
            // 
            btnPaymentSourcesSearch.BackColor = Color.White;
            btnPaymentSourcesSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPaymentSourcesSearch.Location = new Point(545, 24);
            btnPaymentSourcesSearch.Name = "btnPaymentSourcesSearch";
            btnPaymentSourcesSearch.Size = new Size(131, 29);
            btnPaymentSourcesSearch.TabIndex = 10;
            btnPaymentSourcesSearch.Text = "Search";
            btnPaymentSourcesSearch.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(3, 544);
            panel2.Name = "panel2";
            panel2.Size = new Size(1030, 41);
            panel2.TabIndex = 10;
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(btnPaymentSources);
            pnlLeft.Controls.Add(btnCustomerPayments);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(156, 671);
            pnlLeft.TabIndex = 0;
            // 
            // btnPaymentSources
            // 
            btnPaymentSources.BackColor = Color.White;
            btnPaymentSources.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPaymentSources.Location = new Point(12, 50);
            btnPaymentSources.Name = "btnPaymentSources";
            btnPaymentSources.Size = new Size(131, 29);
            btnPaymentSources.TabIndex = 10;
            btnPaymentSources.Text = "Payment Sources";
            btnPaymentSources.UseVisualStyleBackColor = false;
            btnPaymentSources.Click += btnPaymentSources_Click;
            // 
            // btnCustomerPayments
            // 
            btnCustomerPayments.BackColor = Color.White;
            btnCustomerPayments.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCustomerPayments.Location = new Point(12, 12);
            btnCustomerPayments.Name = "btnCustomerPayments";
            btnCustomerPayments.Size = new Size(131, 29);
            btnCustomerPayments.TabIndex = 9;
            btnCustomerPayments.Text = "Customer Payments";
            btnCustomerPayments.UseVisualStyleBackColor = false;
            btnCustomerPayments.Click += btnCustomerPayments_Click;
            // 
            // frmOldCustomer2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1215, 671);
            Controls.Add(pnlFullScreen);
            Name = "OldCustomer2";
            Text = "OldCustomer2";
            pnlFullScreen.ResumeLayout(false);
            tc.ResumeLayout(false);
            tpCustomerPayments.ResumeLayout(false);
            pnlRight.ResumeLayout(false);
            ((ISupportInitialize)gridCustomerPayments).EndInit();
            pnlRightTop.ResumeLayout(false);
            pnlRightTop.PerformLayout();
            tpPaymentSources.ResumeLayout(false);
            ((ISupportInitialize)gridPaymentSources).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlLeft.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
