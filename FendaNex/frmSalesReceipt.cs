/*
 * Pays the selected unpaid receipt and shows the status and id of any stored TaldeTo session
 * beside each one, oldest first. Loading needs a company in Global.QBCompany and opens the
 * configured file when there is none. It then loads customers before receipts. Both payment
 * buttons get the row's receipt and its customer through Selected, pass them to Global, and load
 * the grid again so receipts that are now paid drop out. Each row's Tag holds the receipt object,
 * and the hidden TxnID column holds its key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelveTor;
using PelviRia;
using RalriRex;
using VeldeDex;

namespace FendaNex
{
    /// <summary>
    /// The company's unpaid sales receipts (no payment method yet; the menu's Sales-Receipts), each
    /// with its TaldeTo document record. The selected one is paid on the hosted page or with a
    /// stored pay source; the list is read again afterwards.
    /// </summary>
    public class frmSalesReceipt : frmEmbeddableForm
    {
        private Label lblTitle;
        private Panel pnlButtons;
        private Button btnAcceptPayment;
        private Button btnUsePaySource;
        private Button btnRefresh;
        private DataGridView gridReceipts;

        public frmSalesReceipt(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        public override void OnEmbed()
        {
            // Each time the form is embedded, the list is read fresh.
            LoadReceipts();
        }

        /// <summary>
        /// Reads the customers and sales receipts from QuickBooks, and the unpaid receipts' records
        /// in one call.
        /// </summary>
        public void LoadReceipts()
        {
            // The grid is cleared first, so an early return on an error leaves it empty rather
            // than showing stale rows.
            gridReceipts.Rows.Clear();
            // SetQBCompany is tried only when no company is loaded. If it fails, the file name is
            // shown and loading stops.
            if (Global.QBCompany == null && !Global.SetQBCompany(cSharedConfiguration.CompanyFilename, true))
            {
                FlatDialog.MessageBoxShow("Could not read company file:" + cSharedConfiguration.CompanyFilename, "Sales Receipts");
                return;
            }
            QBResults result = Global.QBCompany.Load_All_Customers();
            // Receipts load only after customers succeed. Either failure leaves result
            // unsuccessful, and its message is shown.
            if (result.success) result = Global.QBCompany.Load_All_SalesReceipts();
            if (!result.success)
            {
                FlatDialog.MessageBoxShow(result.GetMessage(), "Sales Receipts");
                return;
            }
            // The receipts are ordered by date and then by RefNumber, so two receipts on the same
            // day, numbered 1001 and 1002, are listed in that order.
            List<cQBSalesReceipt> unpaid = Global.QBCompany.SalesReceipts.Values.Where(r => string.IsNullOrEmpty(r.PaymentMethodId))
                .OrderBy(r => r.TxnDate).ThenBy(r => r.RefNumber).ToList();
            GetDocumentRecordListReply reply = new Document(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetDocumentRecordList(
                new GetDocumentRecordListRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, "QBD", Global.QBCompany.TaldeToGuid,
                    DocumentType.SalesReceipt, unpaid.Select(r => r.TxnID).ToList()));
            foreach (cQBSalesReceipt receipt in unpaid)
            {
                // FirstOrDefault gives null for a receipt that has no record. Whenever no session
                // comes back, the TaldeTo cell is left empty.
                DocumentSession session = Global.Get_TaldeTo_DocumentSession(reply.DocumentRecords.FirstOrDefault(d => d.QBDocumentId == receipt.TxnID));
                int row = gridReceipts.Rows.Add(receipt.TxnID, receipt.RefNumber, receipt.TxnDate.ToShortDateString(), receipt.CustomerName,
                    receipt.TotalAmount.ToString("C"), receipt.Memo, session == null ? "" : session.sessionIdStatus + " " + session.SessionId);
                // Selected reads the receipt back from Tag, with no lookup by TxnID.
                gridReceipts.Rows[row].Tag = receipt;
            }
        }

        /// <summary>
        /// The selected receipt and its customer, or false when none is selected or the customer
        /// is missing.
        /// </summary>
        private bool Selected(out cQBSalesReceipt receipt, out cQBCustomer customer)
        {
            // CurrentRow is null when the grid is empty, and the method then returns false without
            // a message.
            receipt = gridReceipts.CurrentRow == null ? null : (cQBSalesReceipt)gridReceipts.CurrentRow.Tag;
            customer = null;
            if (receipt == null) return false;
            // A missing customer is reported to the user, and returning false tells the caller to
            // do nothing.
            if (!Global.QBCompany.Customers.TryGetValue(receipt.CustomerId, out customer))
                FlatDialog.MessageBoxShow("The customer of sales receipt " + receipt.RefNumber + " was not found.", "Sales Receipts");
            return customer != null;
        }

        private void btnAcceptPayment_Click(object sender, EventArgs e)
        {
            cQBSalesReceipt receipt;
            cQBCustomer customer;
            if (!Selected(out receipt, out customer)) return;
            Global.MakeSalesReceiptPayment(ParentForm, receipt, customer);
            LoadReceipts();
        }

        private void btnUsePaySource_Click(object sender, EventArgs e)
        {
            cQBSalesReceipt receipt;
            cQBCustomer customer;
            if (!Selected(out receipt, out customer)) return;
            frmChoosePaySource paySource = new frmChoosePaySource(Global, customer, true);
            // Any result other than OK, such as closing the chooser, skips both the payment and
            // the reload.
            if (paySource.ShowDialog(ParentForm) != DialogResult.OK) return;
            UsePaySourceResults results = Global.MakeSalesReceiptPaymentByPaySource(receipt, customer, paySource.cPanels.PaySourceResult);
            // Surcharge and convenience-fee errors get no message here; Status is shown only for
            // other failures.
            if (!results.success && !results.surcharge_error && !results.conveniencefee_error) FlatDialog.MessageBoxShow(results.Status, "");
            LoadReceipts();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadReceipts();
        }

        /// <summary>
        /// The grid is read-only and allows one full row to be selected at a time, so CurrentRow is
        /// always the single chosen receipt.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlButtons = new Panel();
            this.btnAcceptPayment = new Button();
            this.btnUsePaySource = new Button();
            this.btnRefresh = new Button();
            this.gridReceipts = new DataGridView();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReceipts)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(10, 0, 10, 0);
            this.lblTitle.Size = new Size(778, 40);
            this.lblTitle.Text = "Unpaid Sales Receipts";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlButtons.Controls.Add(this.btnAcceptPayment);
            this.pnlButtons.Controls.Add(this.btnUsePaySource);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(778, 44);
            this.btnAcceptPayment.Location = new Point(10, 8);
            this.btnAcceptPayment.Name = "btnAcceptPayment";
            this.btnAcceptPayment.Size = new Size(130, 28);
            this.btnAcceptPayment.Text = "Accept Payment";
            this.btnAcceptPayment.Click += new EventHandler(this.btnAcceptPayment_Click);
            this.btnUsePaySource.Location = new Point(150, 8);
            this.btnUsePaySource.Name = "btnUsePaySource";
            this.btnUsePaySource.Size = new Size(130, 28);
            this.btnUsePaySource.Text = "Use PaySource";
            this.btnUsePaySource.Click += new EventHandler(this.btnUsePaySource_Click);
            this.btnRefresh.Location = new Point(290, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(100, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.gridReceipts.AllowUserToAddRows = false;
            this.gridReceipts.AllowUserToDeleteRows = false;
            this.gridReceipts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridReceipts.BackgroundColor = Color.White;
            this.gridReceipts.Dock = DockStyle.Fill;
            this.gridReceipts.MultiSelect = false;
            this.gridReceipts.Name = "gridReceipts";
            this.gridReceipts.ReadOnly = true;
            this.gridReceipts.RowHeadersVisible = false;
            this.gridReceipts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[,] columns = { { "colTxnID", "TxnID" }, { "colNumber", "Sales Receipt #" }, { "colDate", "Date" }, { "colCustomer", "Customer" },
                { "colTotal", "Total" }, { "colMemo", "Memo" }, { "colTaldeTo", "TaldeTo" } };
            for (int i = 0; i < columns.GetLength(0); i++) this.gridReceipts.Columns.Add(columns[i, 0], columns[i, 1]);
            this.gridReceipts.Columns["colTxnID"].Visible = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.gridReceipts);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmSalesReceipt";
            this.Text = "frmSalesReceipt";
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridReceipts)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
