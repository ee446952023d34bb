/*
 * Lists customers in a grid with their unpaid invoice count and balance, and shows the payment
 * sources of the selected customer in a side panel. A search reloads customers and open invoices
 * through Global.QBCompany, filters them by the text boxes, fills the grid, then calls the
 * selection handler by hand. Selecting a row, closing the edit dialog after a double-click, or
 * adding a payment source each look up the customer by the ListID in hidden column 0 and build a
 * new cPaySourcePanels into the flow panel. Embedding and Reset both end in a search, so the grid
 * is filled without the user pressing Search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelveTor;

namespace FendaNex
{
    public class frmCustomersOld : frmEmbeddableForm
    {
        /// <summary>
        /// Holds the panel builder for the customer whose payment sources are in flow. Each rebuild
        /// replaces it with a new instance, and it is set to null whenever flow is emptied.
        /// </summary>
        cPaySourcePanels cPanels = null;

		/// <summary>
		/// The InitializeComponent shown here never assigns this, so it stays null and the null
		/// check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlRightTop;
        private System.Windows.Forms.CheckBox chkCustomerPaymentsIncludeZeroBalance;
        private System.Windows.Forms.Button btnCustomerPaymentsReset;
        private System.Windows.Forms.TextBox txtCustomerPaymentsFindByCustomerName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCustomerPaymentsFindByCustomerNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCustomerPaymentsSearch;
        private System.Windows.Forms.Panel pnlRightBottom;
        private System.Windows.Forms.DataGridView gridCustomerPayments;
        /// <summary>
        /// Hidden column holding each customer's ListID. Every handler reads Cells[0] to find the
        /// customer, so this column must stay first.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerInvoices;
        /// <summary>
        /// Its cell style formats values with "C2", so TotalBalance is shown as currency with two
        /// decimals.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerBalance;
        private System.Windows.Forms.Panel pnlFlowWrapper;
        /// <summary>
        /// Target container handed to cPaySourcePanels. This form also empties it directly before a
        /// reload so old panels do not stay.
        /// </summary>
        private System.Windows.Forms.Panel flow;
        private System.Windows.Forms.Panel pnlLeftSide;
        private System.Windows.Forms.Panel pnlPaySourceFooter;
        private System.Windows.Forms.Button btnPaymentSourceAdd;
        private System.Windows.Forms.Panel pnlRightSide;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;




		/// <summary>
		/// Global is assigned right after the controls are built. OnEmbed and every handler read
		/// Global.QBCompany, so it must be set before any of them run.
		/// </summary>
		public frmCustomersOld(cGlobal global)
		{
			InitializeComponent();
			this.Global = global;

			Initialize_Form_Resizing_Controls(this.Controls);

			// These two panels keep their designed size when the form rescales; their names are
			// stored upper-case to match how the resizing code records them.
			non_resizing_controls.Add(pnlRightSide.Name.ToUpper());
			non_resizing_controls.Add(pnlRightTop.Name.ToUpper());
		}

        public override void OnEmbed()
        {
            // Embedding runs a search with the current filter boxes, so the grid is filled as soon
            // as the form is shown.
            this.btnCustomerPaymentsSearch_Click(null, null);
        }

        /// <summary>
        /// Rows follow the order of the list as returned. A null list leaves the grid empty instead
        /// of throwing.
        /// </summary>
        private void LoadCustomerGrid(DataGridView dgv, List<cQBCustomerWithInvoiceCount> customerrecords)
        {
            // clear the list first, then load the array into the grid
            dgv.Rows.Clear();

            if (customerrecords != null)
            {
                foreach (cQBCustomerWithInvoiceCount cust in customerrecords)
                {
                    // Column order must match the designer: hidden ListID first, then number,
                    // name, invoice count and balance, which is shown as currency.
                    dgv.Rows.Add(cust.ListID, cust.AccountNumber, cust.Name, cust.InvoiceCount, cust.TotalBalance);
                }
            }
        }

        /// <summary>
        /// Runs in this order: clear the grid and panels, reload the company data, filter, build
        /// the counted list, fill the grid, then build the panels for the current row.
        /// </summary>
        private void btnCustomerPaymentsSearch_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

			// The grid and panel list are emptied before reloading so a stale customer's payment
			// sources never stay on screen beside the new results (clearing the rows can rebuild
			// the panel of the row selected before).
            this.gridCustomerPayments.Rows.Clear();
			cPanels = null;
			flow.Controls.Clear();

            // Customers and open invoices are reloaded on every search, so the counts and balances
            // reflect the latest company data rather than a cached copy.
            Global.QBCompany.Load_All_Customers("");
            Global.QBCompany.Load_All_Open_Invoices(true, false, "", "", "Transaction");

            List<cQBCustomerWithInvoiceCount> tmpInvoicingCustomersList = new List<cQBCustomerWithInvoiceCount>();
            List<cQBCustomer> tmpFilteredCustomersList = new List<cQBCustomer>();

            // remove any customers from the list being viewed that do not match the filter criteria
            bool is_filter_by_id = (this.txtCustomerPaymentsFindByCustomerNumber.Text.Trim().Length > 0);
            bool is_filter_by_name = (this.txtCustomerPaymentsFindByCustomerName.Text.Trim().Length > 0);

            foreach (cQBCustomer c in Global.QBCompany.Customers.Values)
            {
                // if this customer matches the filter criteria, add it to the filtered list
                if (is_filter_by_id == true)
                {
                    // The number box is matched against AccountNumber, and must equal
                    // it fully, ignoring case; when it has text the name box is ignored entirely.
                    if (string.Equals(c.AccountNumber, this.txtCustomerPaymentsFindByCustomerNumber.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        tmpFilteredCustomersList.Add(c);
                    }
                }
                else if (is_filter_by_name == true)
                {
                    // Name matching is a case-sensitive substring test, and the untrimmed text is
                    // used, so surrounding spaces in the box change the result.
                    if (c.Name.Contains(this.txtCustomerPaymentsFindByCustomerName.Text))
                    {
                        tmpFilteredCustomersList.Add(c);
                    }
                }
                else
                {
                    // With both boxes blank, every loaded customer passes on to the counting step.
                    tmpFilteredCustomersList.Add(c);
                }
            }

            // create a list of customer with invoice counts to go with this account
            tmpInvoicingCustomersList = Global.QBCompany.BuildCustomerWithInvoiceCountList(tmpFilteredCustomersList, Global.QBCompany.Invoices, chkCustomerPaymentsIncludeZeroBalance.Checked, Global.QBCompany.TaldeToGuid);
            
            this.LoadCustomerGrid(gridCustomerPayments, tmpInvoicingCustomersList);
            // The rows were added before their values, so the panel is built for the selected row now.
            this.gridCustomerPayments_SelectionChanged(null, null);

            Cursor.Current = Cursors.Default;
        }

        private void btnCustomerPaymentsReset_Click(object sender, EventArgs e)
        {
            this.txtCustomerPaymentsFindByCustomerNumber.Text = "";
            this.txtCustomerPaymentsFindByCustomerName.Text = "";
			// These clears are repeated by the search itself. Doing them here empties the screen
			// before the reload starts.
			cPanels = null;
			flow.Controls.Clear();
            this.gridCustomerPayments.Rows.Clear();

            // PerformClick runs the search with the boxes now empty, so every customer is listed
            // again, still honouring the zero-balance checkbox.
            this.btnCustomerPaymentsSearch.PerformClick();
        }

        private void gridCustomerPayments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            // A negative row index means the header was double-clicked, which has no customer
            // behind it.
            if (row < 0)
                return;

            string listID = (string)this.gridCustomerPayments.Rows[row].Cells[0].Value;
            // Column 0 is the hidden Column1 holding the customer's ListID, which keys
            // Global.QBCompany.Customers; the visible Customer # column is the account number and
            // cannot be used for lookup.
            cQBCustomer cust = Global.QBCompany.Customers[listID];

            // The dialog is modal, so the panel rebuild below waits until it is closed.
            frmCustomerDialogOld2 fc = new frmCustomerDialogOld2(Global, cust);
            fc.Text = "";
            fc.ShowDialog();

			// The payment-source panel is rebuilt after the dialog closes so changes made in it
			// show for the same customer.
			cPanels = new cPaySourcePanels(this, flow, Global, cust);
			cPanels.GenerateCustomerPaymentSourceList();
        }

        /// <summary>
        /// Shows the payment sources of whichever row is current. The search method also calls it
        /// directly with null arguments, so it must not use sender or e.
        /// </summary>
        private void gridCustomerPayments_SelectionChanged(object sender, EventArgs e)
        {
			// Clearing the rows can fire this handler with no current row, and adding one (under
			// Mono) before its values are set; returning here avoids reading a missing customer.
			if (this.gridCustomerPayments.CurrentRow == null || this.gridCustomerPayments.CurrentRow.Cells[0].Value == null)
				return;
			// CurrentRow.Index is then used to read back the same row through Rows, so the ListID
			// comes from the row that has focus.
			int row = this.gridCustomerPayments.CurrentRow.Index;
			string listID = (string)this.gridCustomerPayments.Rows[row].Cells[0].Value;
            cQBCustomer cust = Global.QBCompany.Customers[listID];

			cPanels = new cPaySourcePanels(this, flow, Global, cust);
			cPanels.GenerateCustomerPaymentSourceList();
		}

        private void btnPaymentSourceAdd_Click(object sender, EventArgs e)
        {
			// With no current row, for example after a search with no matches, there is no
			// customer to attach a payment source to, so the click does nothing.
			if (this.gridCustomerPayments.CurrentRow == null)
				return;
			int row = this.gridCustomerPayments.CurrentRow.Index;
			string listID = (string)this.gridCustomerPayments.Rows[row].Cells[0].Value;
			cQBCustomer cust = Global.QBCompany.Customers[listID];

			// The add dialog gets the customer found by ListID, the same lookup the selection
			// handler uses.
			frmPaySourceAdd paysource = new frmPaySourceAdd(Global, cust);
            // The list is only rebuilt when the add dialog returns OK; a cancelled dialog leaves
            // the current panels as they are.
            if (paysource.ShowDialog() == DialogResult.OK)
            {
	            cPanels = new cPaySourcePanels(this, flow, Global, cust);
	            cPanels.GenerateCustomerPaymentSourceList();
            }
        }


	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose call. On the
			// finalizer path, disposing is false and only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlRightTop = new System.Windows.Forms.Panel();
			this.chkCustomerPaymentsIncludeZeroBalance = new System.Windows.Forms.CheckBox();
			this.btnCustomerPaymentsReset = new System.Windows.Forms.Button();
			this.txtCustomerPaymentsFindByCustomerName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCustomerPaymentsFindByCustomerNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCustomerPaymentsSearch = new System.Windows.Forms.Button();
			this.pnlRightBottom = new System.Windows.Forms.Panel();
			this.gridCustomerPayments = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerInvoices = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CustomerBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlFlowWrapper = new System.Windows.Forms.Panel();
			this.flow = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlLeftSide = new System.Windows.Forms.Panel();
			this.pnlPaySourceFooter = new System.Windows.Forms.Panel();
			this.btnPaymentSourceAdd = new System.Windows.Forms.Button();
			this.pnlRightSide = new System.Windows.Forms.Panel();
			this.pnlRightTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCustomerPayments)).BeginInit();
			this.pnlFlowWrapper.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.pnlLeftSide.SuspendLayout();
			this.pnlPaySourceFooter.SuspendLayout();
			this.pnlRightSide.SuspendLayout();
			this.SuspendLayout();
			this.pnlRightTop.Controls.Add(this.chkCustomerPaymentsIncludeZeroBalance);
			this.pnlRightTop.Controls.Add(this.btnCustomerPaymentsReset);
			this.pnlRightTop.Controls.Add(this.txtCustomerPaymentsFindByCustomerName);
			this.pnlRightTop.Controls.Add(this.label3);
			this.pnlRightTop.Controls.Add(this.txtCustomerPaymentsFindByCustomerNumber);
			this.pnlRightTop.Controls.Add(this.label2);
			this.pnlRightTop.Controls.Add(this.btnCustomerPaymentsSearch);
			this.pnlRightTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlRightTop.Location = new System.Drawing.Point(0, 0);
			this.pnlRightTop.Name = "pnlRightTop";
			this.pnlRightTop.Size = new System.Drawing.Size(1200, 72);
			this.pnlRightTop.TabIndex = 2;
			this.chkCustomerPaymentsIncludeZeroBalance.AutoSize = true;
			this.chkCustomerPaymentsIncludeZeroBalance.Location = new System.Drawing.Point(391, 31);
			this.chkCustomerPaymentsIncludeZeroBalance.Name = "chkCustomerPaymentsIncludeZeroBalance";
			this.chkCustomerPaymentsIncludeZeroBalance.Size = new System.Drawing.Size(133, 17);
			this.chkCustomerPaymentsIncludeZeroBalance.TabIndex = 17;
			this.chkCustomerPaymentsIncludeZeroBalance.Text = "Include Zero Balances";
			this.chkCustomerPaymentsIncludeZeroBalance.UseVisualStyleBackColor = true;
			this.btnCustomerPaymentsReset.BackColor = System.Drawing.Color.White;
			this.btnCustomerPaymentsReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCustomerPaymentsReset.Location = new System.Drawing.Point(682, 24);
			this.btnCustomerPaymentsReset.Name = "btnCustomerPaymentsReset";
			this.btnCustomerPaymentsReset.Size = new System.Drawing.Size(131, 29);
			this.btnCustomerPaymentsReset.TabIndex = 16;
			this.btnCustomerPaymentsReset.Text = "Reset";
			this.btnCustomerPaymentsReset.UseVisualStyleBackColor = false;
			this.btnCustomerPaymentsReset.Click += new System.EventHandler(this.btnCustomerPaymentsReset_Click);
			this.txtCustomerPaymentsFindByCustomerName.Location = new System.Drawing.Point(169, 29);
			this.txtCustomerPaymentsFindByCustomerName.Name = "txtCustomerPaymentsFindByCustomerName";
			this.txtCustomerPaymentsFindByCustomerName.Size = new System.Drawing.Size(215, 20);
			this.txtCustomerPaymentsFindByCustomerName.TabIndex = 12;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(166, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Search By Customer Name";
			this.txtCustomerPaymentsFindByCustomerNumber.Location = new System.Drawing.Point(15, 29);
			this.txtCustomerPaymentsFindByCustomerNumber.Name = "txtCustomerPaymentsFindByCustomerNumber";
			this.txtCustomerPaymentsFindByCustomerNumber.Size = new System.Drawing.Size(148, 20);
			this.txtCustomerPaymentsFindByCustomerNumber.TabIndex = 11;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(143, 13);
			this.label2.TabIndex = 13;
			this.label2.Text = "Search By Customer Number";
			this.btnCustomerPaymentsSearch.BackColor = System.Drawing.Color.White;
			this.btnCustomerPaymentsSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCustomerPaymentsSearch.Location = new System.Drawing.Point(545, 24);
			this.btnCustomerPaymentsSearch.Name = "btnCustomerPaymentsSearch";
			this.btnCustomerPaymentsSearch.Size = new System.Drawing.Size(131, 29);
			this.btnCustomerPaymentsSearch.TabIndex = 10;
			this.btnCustomerPaymentsSearch.Text = "Search";
			this.btnCustomerPaymentsSearch.UseVisualStyleBackColor = false;
			this.btnCustomerPaymentsSearch.Click += new System.EventHandler(this.btnCustomerPaymentsSearch_Click);
			this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlRightBottom.Location = new System.Drawing.Point(0, 576);
			this.pnlRightBottom.Name = "pnlRightBottom";
			this.pnlRightBottom.Size = new System.Drawing.Size(1200, 38);
			this.pnlRightBottom.TabIndex = 3;
			this.gridCustomerPayments.AllowUserToAddRows = false;
			this.gridCustomerPayments.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.gridCustomerPayments.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.gridCustomerPayments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridCustomerPayments.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.gridCustomerPayments.BackgroundColor = System.Drawing.Color.White;
			this.gridCustomerPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridCustomerPayments.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridCustomerPayments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.gridCustomerPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridCustomerPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.CustomerNumber,
            this.CustomerName,
            this.CustomerInvoices,
            this.CustomerBalance});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridCustomerPayments.DefaultCellStyle = dataGridViewCellStyle3;
			this.gridCustomerPayments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCustomerPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.gridCustomerPayments.Location = new System.Drawing.Point(0, 0);
			this.gridCustomerPayments.MultiSelect = false;
			this.gridCustomerPayments.Name = "gridCustomerPayments";
			this.gridCustomerPayments.ReadOnly = true;
			this.gridCustomerPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridCustomerPayments.Size = new System.Drawing.Size(907, 502);
			this.gridCustomerPayments.TabIndex = 12;
			this.gridCustomerPayments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCustomerPayments_CellDoubleClick);
			this.gridCustomerPayments.SelectionChanged += new System.EventHandler(this.gridCustomerPayments_SelectionChanged);
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column1.HeaderText = "CustomerListId";
			this.Column1.MinimumWidth = 100;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Visible = false;
			this.CustomerNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.CustomerNumber.FillWeight = 203.0457F;
			this.CustomerNumber.HeaderText = "Customer #";
			this.CustomerNumber.Name = "CustomerNumber";
			this.CustomerNumber.ReadOnly = true;
			this.CustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.CustomerName.FillWeight = 65.65144F;
			this.CustomerName.HeaderText = "Name";
			this.CustomerName.Name = "CustomerName";
			this.CustomerName.ReadOnly = true;
			this.CustomerInvoices.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.CustomerInvoices.DefaultCellStyle = dataGridViewCellStyle4;
			this.CustomerInvoices.FillWeight = 65.65144F;
			this.CustomerInvoices.HeaderText = "Unpaid Invoices";
			this.CustomerInvoices.MinimumWidth = 120;
			this.CustomerInvoices.Name = "CustomerInvoices";
			this.CustomerInvoices.ReadOnly = true;
			this.CustomerInvoices.Width = 120;
			this.CustomerBalance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "C2";
			dataGridViewCellStyle5.NullValue = null;
			this.CustomerBalance.DefaultCellStyle = dataGridViewCellStyle5;
			this.CustomerBalance.FillWeight = 65.65144F;
			this.CustomerBalance.HeaderText = "Balance";
			this.CustomerBalance.MinimumWidth = 80;
			this.CustomerBalance.Name = "CustomerBalance";
			this.CustomerBalance.ReadOnly = true;
			this.CustomerBalance.Width = 80;
			this.pnlFlowWrapper.AutoScroll = true;
			this.pnlFlowWrapper.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlFlowWrapper.Controls.Add(this.flow);
			this.pnlFlowWrapper.Controls.Add(this.pnlTitle);
			this.pnlFlowWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlowWrapper.Location = new System.Drawing.Point(0, 0);
			this.pnlFlowWrapper.Name = "pnlFlowWrapper";
			this.pnlFlowWrapper.Size = new System.Drawing.Size(289, 468);
			this.pnlFlowWrapper.TabIndex = 13;
			this.flow.BackColor = System.Drawing.Color.WhiteSmoke;
			this.flow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flow.Location = new System.Drawing.Point(0, 35);
			this.flow.Name = "flow";
			this.flow.Size = new System.Drawing.Size(289, 433);
			this.flow.TabIndex = 0;
			this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(289, 35);
			this.pnlTitle.TabIndex = 1;
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(61, 7);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(166, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "PaySources On File";
			this.pnlLeftSide.BackColor = System.Drawing.Color.Transparent;
			this.pnlLeftSide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlLeftSide.Controls.Add(this.gridCustomerPayments);
			this.pnlLeftSide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeftSide.Location = new System.Drawing.Point(0, 72);
			this.pnlLeftSide.Name = "pnlLeftSide";
			this.pnlLeftSide.Size = new System.Drawing.Size(909, 504);
			this.pnlLeftSide.TabIndex = 14;
			this.pnlPaySourceFooter.Controls.Add(this.btnPaymentSourceAdd);
			this.pnlPaySourceFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlPaySourceFooter.Location = new System.Drawing.Point(0, 468);
			this.pnlPaySourceFooter.Name = "pnlPaySourceFooter";
			this.pnlPaySourceFooter.Size = new System.Drawing.Size(289, 34);
			this.pnlPaySourceFooter.TabIndex = 15;
			this.btnPaymentSourceAdd.BackColor = System.Drawing.Color.White;
			this.btnPaymentSourceAdd.ForeColor = System.Drawing.Color.Black;
			this.btnPaymentSourceAdd.Location = new System.Drawing.Point(82, 5);
			this.btnPaymentSourceAdd.Name = "btnPaymentSourceAdd";
			this.btnPaymentSourceAdd.Size = new System.Drawing.Size(125, 23);
			this.btnPaymentSourceAdd.TabIndex = 101;
			this.btnPaymentSourceAdd.Text = "Add PaySource";
			this.btnPaymentSourceAdd.UseVisualStyleBackColor = false;
			this.btnPaymentSourceAdd.Click += new System.EventHandler(this.btnPaymentSourceAdd_Click);
			this.pnlRightSide.BackColor = System.Drawing.Color.Transparent;
			this.pnlRightSide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlRightSide.Controls.Add(this.pnlFlowWrapper);
			this.pnlRightSide.Controls.Add(this.pnlPaySourceFooter);
			this.pnlRightSide.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRightSide.Location = new System.Drawing.Point(909, 72);
			this.pnlRightSide.Name = "pnlRightSide";
			this.pnlRightSide.Size = new System.Drawing.Size(291, 504);
			this.pnlRightSide.TabIndex = 15;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1200, 614);
			this.Controls.Add(this.pnlLeftSide);
			this.Controls.Add(this.pnlRightSide);
			this.Controls.Add(this.pnlRightBottom);
			this.Controls.Add(this.pnlRightTop);
			this.Name = "frmCustomers";
			this.Text = "";
			this.pnlRightTop.ResumeLayout(false);
			this.pnlRightTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCustomerPayments)).EndInit();
			this.pnlFlowWrapper.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			this.pnlLeftSide.ResumeLayout(false);
			this.pnlPaySourceFooter.ResumeLayout(false);
			this.pnlRightSide.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
