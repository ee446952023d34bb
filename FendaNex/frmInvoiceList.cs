/*
 * Lists the company's open invoices with their document records and lets the user act on one.
 * LoadInvoices clears the grid and Global.DocumentDictionary, makes sure a company is open, and
 * loads customers, then open invoices. It fetches every invoice's record in a single request and
 * fills each row through UpdateRow, which finds rows by the TxnID kept in each row's Tag. Opening
 * a row builds a dialog around frmCommandButtons with a freshly read record. The extra buttons
 * from AddOpener show their dialogs and then reload the whole list.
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
    /// The company's open invoices (ShowForm "frmInvoiceList", the menu's Invoices), each with its
    /// TaldeTo document record (kept in Global.DocumentDictionary, an entry per listed invoice).
    /// Opening an invoice shows its frmCommandButtons panel in a dialog; the row is read again
    /// when the dialog closes.
    /// </summary>
    public class frmInvoiceList : frmEmbeddableForm
    {
        private Label lblTitle;
        private Panel pnlButtons;
        private Button btnOpen;
        private Button btnRefresh;
        private DataGridView gridInvoices;

        public frmInvoiceList(cGlobal global)
        {
            InitializeComponent();
            Global = global;
            // These buttons sit at x = 260, 390 and 520, right of Open (10 to 140) and Refresh
            // (150 to 250): 120 wide with 10 px gaps.
            AddOpener("Charge Invoices", 260, ChargeListedInvoices);
            // The factory runs on each click, so the customer comes from whichever row is selected
            // at that moment.
            AddOpener("Customer Invoices", 390, () => new frmCustomerInvoices(Global, SelectedCustomer()));
            AddOpener("Customer Payment", 520, () => new frmCustomerPayment(Global, SelectedCustomer()));
        }

        /// <summary>
        /// A button that shows its dialog (while an invoice is listed) and then reads the list again.
        /// </summary>
        private void AddOpener(string text, int left, Func<Form> dialog)
        {
            Button btn = new Button() { Location = new Point(left, 8), Size = new Size(120, 28), Text = text };
            // With no current row nothing opens; otherwise the dialog is modal over the hosting
            // window, and the list is reloaded afterwards to show its changes.
            btn.Click += (s, e) => { if (gridInvoices.CurrentRow == null) return; dialog().ShowDialog(ParentForm); LoadInvoices(); };
            pnlButtons.Controls.Add(btn);
        }

        /// <summary>
        /// The selected invoice's customer that owns the pay sources: its top parent, whose jobs are
        /// in Customers too.
        /// </summary>
        private cQBCustomer SelectedCustomer()
        {
            // Customers are loaded first, so the invoice's CustomerId can be looked up in
            // Customers.
            Global.QBCompany.Load_All_Customers();
            // The row's Tag gives the TxnID, Invoices gives the CustomerId, Customers gives the
            // customer, and GetPaysourceCustomer takes it from there.
            return Global.GetPaysourceCustomer(Global.QBCompany.Customers[Global.QBCompany.Invoices[((cGridInvoiceRow)gridInvoices.CurrentRow.Tag).txnID].CustomerId]);
        }

        private Form ChargeListedInvoices()
        {
            frmChargeInvoices dlg = new frmChargeInvoices(Global);
            // The keys are copied to a list before the loop; there is one key per invoice listed
            // by LoadInvoices, even when its record is null.
            foreach (string id in Global.DocumentDictionary.Keys.ToList())
                dlg.AddInvoice(Global.QBCompany.Invoices[id], Global.DocumentDictionary[id], Global.Get_TaldeTo_DocumentSession(Global.DocumentDictionary[id]));
            return dlg;
        }

        public override void OnEmbed()
        {
            // Each embed reloads from QuickBooks, so the list is current whenever the screen is
            // shown.
            LoadInvoices();
        }

        /// <summary>
        /// Reads the customers and open invoices from QuickBooks, and the invoices' records in one
        /// call.
        /// </summary>
        public void LoadInvoices()
        {
            // Grid and records are emptied first, so nothing from an earlier load remains, even
            // when loading stops early below.
            gridInvoices.Rows.Clear();
            Global.DocumentDictionary.Clear();
            // A company is opened from the saved file name only when none is open; an open company
            // is reused.
            if (Global.QBCompany == null && !Global.SetQBCompany(cSharedConfiguration.CompanyFilename, true))
            {
                FlatDialog.MessageBoxShow("Could not read company file:" + cSharedConfiguration.CompanyFilename, "Invoices");
                return;
            }
            // The customers with their jobs, so a job's pay sources are found on its top parent.
            QBResults result = Global.QBCompany.Load_All_Customers();
            // Invoices load only after customers loaded; a failure in either shows its message and
            // leaves the grid empty.
            if (result.success) result = Global.QBCompany.Load_All_Open_Invoices(true, false);
            if (!result.success)
            {
                FlatDialog.MessageBoxShow(result.GetMessage(), "Invoices");
                return;
            }
            // All TxnIDs go in one request rather than one request per invoice.
            List<string> ids = Global.QBCompany.Invoices.Keys.ToList();
            GetDocumentRecordListReply reply = new Document(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL).GetDocumentRecordList(
                new GetDocumentRecordListRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, "QBD", Global.QBCompany.TaldeToGuid,
                    DocumentType.Invoice, ids));
            // A failed reply is reported, but the loop still runs.
            if (reply.response.ToUpper() != "SUCCESS") FlatDialog.MessageBoxShow(reply.description, "TaldeTo Document Records");
            // Rows are ordered by date, then by reference number among invoices of the same date.
            foreach (cQBInvoice invoice in Global.QBCompany.Invoices.Values.OrderBy(i => i.TxnDate).ThenBy(i => i.RefNumber))
            {
                // An invoice without a record gets null here; it is still stored and listed, just
                // without record details.
                DocumentRecord doc = reply.DocumentRecords.FirstOrDefault(d => d.QBDocumentId == invoice.TxnID);
                Global.DocumentDictionary[invoice.TxnID] = doc;
                UpdateRow(invoice, doc);
            }
        }

        /// <summary>
        /// Shows the invoice and its record in its row, adding the row when it is not listed.
        /// </summary>
        public void UpdateRow(cQBInvoice invoice, DocumentRecord doc)
        {
            // Total is subtotal plus sales tax, e.g. 100.00 + 8.25 = 108.25; the balance comes
            // separately from BalanceRemaining.
            cGridInvoiceRow row = new cGridInvoiceRow(invoice.TxnID, invoice.RefNumber, invoice.TxnDate, invoice.DueDate, invoice.CustomerName,
                invoice.Subtotal + invoice.SalesTaxTotal, invoice.BalanceRemaining, invoice.IsPaid);
            if (doc != null)
            {
                cSiteExt site;
                // Sites are keyed by the record's siteid as a string; when none matches, the id
                // itself is shown instead of a site name.
                Global.Sites.TryGetValue(doc.siteid.ToString(), out site);
                row.AddDocumentRecord(doc, site == null ? doc.siteid.ToString() : site.sitename);
                row.AddDocumentSession(doc.GetActiveDocumentSession());
            }
            // Matching on TxnID means a refreshed invoice overwrites its row instead of adding a
            // second one; every row gets its Tag below.
            DataGridViewRow gridRow = gridInvoices.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((cGridInvoiceRow)r.Tag).txnID == invoice.TxnID);
            if (gridRow == null) gridRow = gridInvoices.Rows[gridInvoices.Rows.Add()];
            gridRow.SetValues(row.asStringArray());
            // The row object keeps its grid index and becomes the Tag that later lookups match on.
            row.GridInvoice_Row_Index = gridRow.Index;
            gridRow.Tag = row;
        }

        /// <summary>
        /// The dialog that hosts the invoice's command panel (the panel closes it through
        /// Parent.Parent), or null when the customer can't be read.
        /// </summary>
        public Form CommandButtonsHost(string txnId)
        {
            cQBInvoice invoice = Global.QBCompany.Invoices[txnId];
            cQBCustomer customer;
            // The customer is read from QuickBooks only when it is missing from Customers; a
            // failed read shows the error and cancels the dialog.
            if (!Global.QBCompany.Customers.TryGetValue(invoice.CustomerId, out customer))
            {
                QBCustomerResults read = Global.QBCompany.Read_A_Customer(invoice.CustomerId);
                if (!read.success)
                {
                    FlatDialog.MessageBoxShow(read.GetMessage(), "Customer");
                    return null;
                }
                customer = read.customer;
            }
            // The record is read again: a link sent earlier may have been paid since.
            DocumentRecord doc = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, txnId, DocumentType.Invoice);
            // The fresh record replaces the cached one, so a later Charge Invoices uses it too.
            Global.DocumentDictionary[txnId] = doc;
            // A fixed-size dialog, centred on its owner and kept off the taskbar, sized 1071 x 151
            // for the command panel.
            Form host = new Form() { Text = "Invoice " + invoice.RefNumber + " - " + invoice.CustomerName, ClientSize = new Size(1071, 151), ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent };
            Panel pnl = new Panel() { Dock = DockStyle.Fill };
            host.Controls.Add(pnl);
            frmCommandButtons panel = new frmCommandButtons(Global, customer, invoice, DocumentType.Invoice, ButtonUsageMode.InvoiceList, doc, Global.Get_TaldeTo_DocumentSession(doc));
            pnl.Controls.Add(panel);
            // Mono disables every open form while a dialog shows, this panel too; it is enabled again.
            host.Shown += (s, e) => { panel.Enabled = false; panel.Enabled = true; };
            return host;
        }

        private void OpenSelectedInvoice()
        {
            if (gridInvoices.CurrentRow == null) return;
            string txnId = ((cGridInvoiceRow)gridInvoices.CurrentRow.Tag).txnID;
            Form host = CommandButtonsHost(txnId);
            // Null means the customer could not be read, and the error has already been shown.
            if (host == null) return;
            host.ShowDialog(ParentForm);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            host.Dispose();
            Global.LoadAndUpdateQBInvoiceListItem(txnId);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedInvoice();
        }

        private void gridInvoices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the header, which must not open anything.
            if (e.RowIndex >= 0) OpenSelectedInvoice();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadInvoices();
        }

        /// <summary>
        /// Columns come from name and header pairs; colTxnID is hidden, since a row's invoice is
        /// found through its Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlButtons = new Panel();
            this.btnOpen = new Button();
            this.btnRefresh = new Button();
            this.gridInvoices = new DataGridView();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(10, 0, 10, 0);
            this.lblTitle.Size = new Size(778, 40);
            this.lblTitle.Text = "Open Invoices";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlButtons.Controls.Add(this.btnOpen);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(778, 44);
            this.btnOpen.Location = new Point(10, 8);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(130, 28);
            this.btnOpen.Text = "Open Invoice";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnRefresh.Location = new Point(150, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(100, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.gridInvoices.AllowUserToAddRows = false;
            this.gridInvoices.AllowUserToDeleteRows = false;
            this.gridInvoices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridInvoices.BackgroundColor = Color.White;
            this.gridInvoices.Dock = DockStyle.Fill;
            this.gridInvoices.MultiSelect = false;
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.ReadOnly = true;
            this.gridInvoices.RowHeadersVisible = false;
            this.gridInvoices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[,] columns = { { "colTxnID", "TxnID" }, { "colInvoiceNumber", "Invoice #" }, { "colDate", "Date" }, { "colDueDate", "Due Date" },
                { "colCustomer", "Customer" }, { "colTotal", "Total" }, { "colBalance", "Balance" }, { "colQBStatus", "QuickBooks" }, { "colSite", "Site" },
                { "colTaldeToStatus", "TaldeTo" } };
            for (int i = 0; i < columns.GetLength(0); i++) this.gridInvoices.Columns.Add(columns[i, 0], columns[i, 1]);
            this.gridInvoices.Columns["colTxnID"].Visible = false;
            this.gridInvoices.CellDoubleClick += new DataGridViewCellEventHandler(this.gridInvoices_CellDoubleClick);
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.gridInvoices);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmInvoiceList";
            this.Text = "frmInvoiceList";
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
