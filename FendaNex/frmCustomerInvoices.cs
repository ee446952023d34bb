/*
 * Lists the open invoices for one customer, taken from the ListIDs that WalkCustomerChildren
 * returns for it, and starts a payment for the sum of the ticked balances. The constructor calls
 * LoadInvoices, which fetches each invoice's remote document record and session and hands them to
 * AddInvoice; AddInvoice fills both SelectableInvoices and the grid. The grid and the dictionary
 * are shared state: the handlers read the checkbox in column 0, the TxnID in column 1 and the
 * status text in column 10 by index, then look the invoice up by TxnID. A row with status text is
 * locked. The paint handlers force it unchecked and read-only and draw a disabled checkbox over
 * it, and Select All skips it. Each payment action (accept, pay source, send, copy link) sums the
 * checked balances again, needs a positive amount and a non-blank reference number, and passes the
 * list built by GetGridInvoicePayableSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using RalriRex;
using PelveTor;
using System.Security.Permissions;
using System.Drawing.Imaging;
using VeldeDex;
using DocumentSessionsLibrary;
using PelviRia;
using static TaldeTo.TaldeTo;
using Document = PelviRia.Document;
using static FendaNex.cGlobal;
using System.Net.NetworkInformation;

namespace FendaNex
{
    /// <summary>
    /// Modal dialog for one customer. It closes with DialogResult.OK only after Accept Payment or
    /// Use PaySource succeeds. Close leaves through btnClose, whose designer DialogResult is
    /// Cancel.
    /// </summary>
    public class frmCustomerInvoices : WhiteMetroForm
    {
        #region Declare Variables
        /// <summary>
        /// Created once and reused for each row that draws a disabled checkbox.
        /// </summary>
        private VisualStyleRenderer DisabledCheckBoxRenderer;

        /// <summary>
        /// Holds the flag returned by the last Global.GridSorting call and passes it back in on the
        /// next header click. It starts as false.
        /// </summary>
        private bool samecol;

        /// <summary>
        /// Shared context for the QuickBooks company data, sites, user settings and remote service
        /// URLs that every payment path reads.
        /// </summary>
        public cGlobal Global;
        /// <summary>
        /// The customer given to the constructor. Its FullName, Email, ListID and Phone feed the
        /// header label, the grid rows and the remote requests.
        /// </summary>
        public cQBCustomer Customer;
        /// <summary>
        /// Keyed by TxnID. It holds only the invoices with a positive balance that were added to
        /// the grid.
        /// </summary>
        public Dictionary<string, selectableInvoice> SelectableInvoices = new Dictionary<string, selectableInvoice>();

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnUsePaySource;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnAcceptPayment;
        private System.Windows.Forms.Button btnSendPayment;
        private System.Windows.Forms.Panel pnlTitle;
        /// <summary>
        /// Turning this off also clears and disables chkAutoApply through
        /// chkAmountEditable_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAmountEditable;
        /// <summary>
        /// Every payment path needs this to be non-blank, and the remote customer payment id is
        /// looked up with this value.
        /// </summary>
        private System.Windows.Forms.TextBox txtRefNumber;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The index-based code depends on the column order set in InitializeComponent, and on
        /// EditProgrammatically, which stops clicks from editing cells directly.
        /// </summary>
        private System.Windows.Forms.DataGridView gridInvoices;
        /// <summary>
        /// Shows SumOfSelectedInvoices as currency. It is refreshed after each row click and after
        /// Select All or Select None.
        /// </summary>
        private System.Windows.Forms.Label lblAmount;
        /// <summary>
        /// Its Checked value is passed to each payment call as the flag for customer invoice
        /// selection.
        /// </summary>
        private System.Windows.Forms.CheckBox chkInvoicesSelectable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its text is sent as the payment comment by the accept, pay source, send and copy link
        /// paths.
        /// </summary>
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnCancelSession;
        /// <summary>
        /// Starts disabled in the designer and can only be ticked while chkAmountEditable is
        /// ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoApply;
        private System.Windows.Forms.PictureBox pbAutoApply;
        private System.Windows.Forms.PictureBox pbAmountEditable;
        private System.Windows.Forms.PictureBox pbInvoicesSelectable;
        private System.Windows.Forms.PictureBox pbReferenceNumber;
        private System.Windows.Forms.Button btnCopyLink;
        /// <summary>
        /// Its TrueValue and FalseValue are the strings "true" and "false", so cells hold strings
        /// that the handlers parse with Convert.ToBoolean.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Checked;
        /// <summary>
        /// Hidden column that holds the TxnID key into SelectableInvoices. Summing and list
        /// building read it as cell 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        /// <summary>
        /// AddInvoice puts the site name from GetSiteName in this column, not the numeric site id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteId;
        /// <summary>
        /// Header text is "Issues". Non-empty text here, set from CalculateStatus, is what locks a
        /// row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResults;
        #endregion

        #region Functions
        /// <summary>
        /// The order matters here. InitializeComponent must create the grid and labels before the
        /// customer name is shown and LoadInvoices adds rows.
        /// </summary>
        public frmCustomerInvoices(cGlobal global, cQBCustomer customer)
        {
            InitializeComponent();

            // The renderer is created only when visual styles are supported. RowPostPaint tests
            // the same condition before using it, so the field is never read while null.
            if (VisualStyleRenderer.IsSupported) DisabledCheckBoxRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedDisabled);

            Global = global;
            Customer = customer;
            // Replaces the designer caption "frmCustomerInvoices" with an empty string.
            this.Text = "";

            SetBrightBorder(true);

            Form_Movement_Handle(this.pnlTitle);

            // Reads Customer.FullName directly, so the constructor needs a non-null customer.
            lblCustomerName.Text = Customer.FullName;

            // Loading runs synchronously inside the constructor, including one remote record
            // lookup and one session lookup per invoice. The form is therefore only ready to show
            // after all of them return.
            LoadInvoices(Customer);
        }

        /// <summary>
        /// Gathers the ListIDs and loads their invoices in one call. Each invoice's document record
        /// and session are fetched before AddInvoice sees it, so each row's lock state is known
        /// before it is first painted.
        /// </summary>
        private void LoadInvoices(cQBCustomer customer)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                //get all customer children and parent
                List<string> listids = new List<string>();
                // The invoice query covers the customer plus every key returned by
                // WalkCustomerChildren.
                foreach (string key in Global.WalkCustomerChildren(customer.ListID, Global.QBCompany.Customers).Keys)
                {
                    listids.Add(key);
                }

                // If the load fails or returns no object, no rows are added and the amount label
                // keeps its designer text.
                QBObjectResults qbResults = Global.QBCompany.Load_Invoice_List_FromXML(true, false, "", true, "", listids, "Transaction");
                if (qbResults.success && qbResults.GenericObject != null)
                {
                    // GenericObject is cast to a dictionary of invoices, and only its values are
                    // used.
                    foreach (cQBInvoice invoice in ((Dictionary<string, cQBInvoice>)qbResults.GenericObject).Values)
                    {
                        // Either lookup may return null. AddInvoice then leaves the site name
                        // empty, and CalculateStatus treats a null session as no issue.
                        DocumentRecord record = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, invoice.TxnID, DocumentType.Invoice);
                        DocumentSession session = Global.Get_TaldeTo_DocumentSession(record);
                        AddInvoice(invoice, record, session);
                    }
                    // Every selectable invoice is pre-checked after loading, and the amount label
                    // is filled in. With no rows, nothing changes and the label keeps $0.00.
                    btnAll_Click(null, null);
                }
            }
            finally
            {
                // The cursor is restored even when loading throws.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns the stringified siteid of a document record into the text for the Site column. For
        /// example, "5" present in Global.Sites gives that site's sitename.
        /// </summary>
        public string GetSiteName(string siteidstr)
        {
            string outvalue = "";
            // A site id of "0" yields an empty name. An id that is missing from Global.Sites shows
            // as "Unknown".
            if (siteidstr != "0")
            {

                if (Global.Sites.ContainsKey(siteidstr))
                {
                    outvalue = Global.Sites[siteidstr].sitename;
                }
                else
                {
                    outvalue = "Unknown";
                }
            }
            return outvalue;
        }
        /// <summary>
        /// Builds a selectableInvoice from the invoice, the form's customer and the remote record
        /// and session. A null invoice is ignored. A row with a zero or negative balance is built
        /// but then discarded.
        /// </summary>
        public void AddInvoice(cQBInvoice invoice, DocumentRecord docRecord, DocumentSession docSession)
        {
            if (invoice != null)
            {
                var customerEmail = "";
                var siteName = "";
                // The email shown comes from the form's customer, not from the invoice, and
                // GetFirstEmail reduces it to a single address.
                customerEmail = Customer.Email;

                if (docRecord !=null)
                {
                    // siteid is turned into a string so that it can key Global.Sites.
                    siteName = GetSiteName(docRecord.siteid.ToString());
                }

                {
                    selectableInvoice newRow = new selectableInvoice(invoice, Customer, docRecord, docSession, Global.GetFirstEmail(customerEmail), siteName);

                    // Only invoices with a positive balance are listed and kept in
                    // SelectableInvoices. Dictionary.Add throws if the same TxnID arrives twice.
                    if (newRow.Balance > 0)
                    {
                        SelectableInvoices.Add(invoice.TxnID, newRow);
                        var dgvRow = new DataGridViewRow();
                        // Status is worked out before the row exists, so a locked row carries its
                        // text from the first paint.
                        string status = CalculateStatus(newRow);

                        // The values must follow the column order: checkbox, TxnID, number, sales
                        // date, due date, customer, email, total, balance, site, status, results.
                        // The sum and the status checks read these cells by index. The total shown
                        // is Subtotal plus SalesTaxTotal, for example 100.00 + 8.25 = $108.25.
                        dgvRow.CreateCells(gridInvoices, false, invoice.TxnID, newRow.Invoice_Number, newRow.Sales_Date.ToString("yyyy/MM/dd"),
                            newRow.Due_Date.ToString("yyyy/MM/dd"), newRow.CustomerName, newRow.Email, (invoice.Subtotal+ invoice.SalesTaxTotal).ToString("C"), newRow.Balance.ToString("C"), newRow.SiteName, status, "");

                        gridInvoices.Rows.Add(dgvRow);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "Different Site" only when all of these hold: the invoice's site id is not blank
        /// and differs from Global.Current_Site_Id, a session exists, and that session is neither
        /// Cancelled nor Expired. In every other case it returns an empty string. For example, site
        /// "3" with current site "1" and an Open session gives "Different Site". The same invoice
        /// with a Cancelled session gives "".
        /// </summary>
        public string CalculateStatus(selectableInvoice inv)
        {
            string status = "";
            //if it has been cancelled then let it be selectable.  It's awaiting gateway processing or voiding.
            if (inv.SiteId != Global.Current_Site_Id && !string.IsNullOrWhiteSpace(inv.SiteId) && inv.DocSession != null && inv.DocSession.sessionIdStatus != SessionIdStatus.Cancelled && inv.DocSession.sessionIdStatus != SessionIdStatus.Expired)
            {
                status = "Different Site";
            }

            return status;
        }

        /// <summary>
        /// Always works on cell 0 of the clicked row, whatever column was clicked. A click anywhere
        /// in an unlocked row therefore toggles its checkbox.
        /// </summary>
        private void gridInvoices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex;
            // Column header clicks arrive with RowIndex -1 and are ignored here. Sorting is
            // handled in gridInvoices_ColumnHeaderMouseClick.
            if (rowIndex >= 0)
            {
                var cell = ((DataGridViewCheckBoxCell)this.gridInvoices.Rows[rowIndex].Cells[0]);

                // Column 10 is the Status ("Issues") column. Any non-empty text there locks the
                // row, so a click always forces it unchecked instead of toggling it.
                if (e.RowIndex >= 0 && this.gridInvoices.Rows[e.RowIndex].Cells.Count > 10)
                {
                    if (string.IsNullOrEmpty(this.gridInvoices.Rows[e.RowIndex].Cells[10].Value?.ToString() ?? ""))
                    {
                        // The grid's EditMode is EditProgrammatically, so a click does not change
                        // the checkbox by itself; the value is flipped here. Convert.ToBoolean
                        // turns the string TrueValue/FalseValue ("true"/"false") into a bool, and
                        // a null cell reads as false.
                        cell.Value = Convert.ToBoolean(cell.Value) ? cell.FalseValue : cell.TrueValue;
                    }
                    else
                    {
                        cell.Value = cell.FalseValue;
                    }
                }
                // The total is recomputed from the whole grid rather than adjusted by the one row
                // that changed.
                lblAmount.Text = SumOfSelectedInvoices().ToString("C");
            }
        }

        /// <summary>
        /// Recomputes from scratch on every call. Each payment path calls it again, so the amount
        /// sent matches what the grid shows at that moment.
        /// </summary>
        private double SumOfSelectedInvoices()
        {
            double sum = 0;
            int x = 0;
            if (gridInvoices.Rows.Count > 0)
            {
                foreach (DataGridViewRow dr in gridInvoices.Rows)
                {
                    // Only checked rows whose TxnID is still in SelectableInvoices count. The sum
                    // uses the open Balance, not the invoice total. For example, balances of 40.00
                    // and 60.50 sum to 100.50.
                    if (x>=0 && dr.Cells.Count>10 &&Convert.ToBoolean(dr.Cells[0].Value))
                    {
                        // A null cell gives an empty TxnID, which is never a key in
                        // SelectableInvoices, so that row adds nothing.
                        var txnid = Convert.ToString(dr.Cells[1].Value) ?? "";
                        if (SelectableInvoices.ContainsKey(txnid))
                        {
                            sum += SelectableInvoices[txnid].Balance;
                        }
                    }
                    x++;
                }
            }
            return sum;
        }

        /// <summary>
        /// CellPainting fires for each visible cell on every repaint, so the lock is reapplied
        /// whenever a row with status text is drawn.
        /// </summary>
        private void gridInvoices_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 0 holds the checkbox, column 1 the TxnID and column 10 the status. The Count
            // > 10 guard keeps the indexing into column 10 within range.
            if (e.RowIndex >= 0 && this.gridInvoices.Rows[e.RowIndex].Cells.Count > 10)
            {
                var cell = this.gridInvoices.Rows[e.RowIndex].Cells[0];
                var statuscell = this.gridInvoices.Rows[e.RowIndex].Cells[10];
                DataGridViewCheckBoxCell check = cell as DataGridViewCheckBoxCell;

                if (string.IsNullOrEmpty(statuscell.Value?.ToString()??""))
                {
                    // Rows without a status are painted black, including their selected colour,
                    // which undoes nothing because unlocked cells are never restyled.
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Black;
                }
                else
                {
                    // A locked row shows its checkbox column in dark gray and its other columns in
                    // red, selected or not.
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor =  e.ColumnIndex == 0 ? Color.DarkGray : Color.Red;
                    // A row with a status is forced unchecked and read-only every time it paints.
                    // This way a locked row can never stay selected, whatever set its value
                    // earlier.
                    if (Convert.ToBoolean(check.Value)) check.Value = false;
                    // Flat style and ReadOnly stay on the cell. RowPostPaint uses ReadOnly as its
                    // signal to draw the disabled glyph.
                    check.FlatStyle = FlatStyle.Flat;
                    check.Style.ForeColor = Color.DarkGray;
                    check.ReadOnly = true;
                }
            }
            else
            {
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Runs after the grid has drawn the row, so the disabled glyph is painted over the normal
        /// checkbox of a locked row.
        /// </summary>
        private void gridInvoices_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                int column = 0;
                DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)this.gridInvoices[column, e.RowIndex];
                // Passing false asks for the full cell rectangle even when the cell is only partly
                // visible, which keeps the centring arithmetic below consistent.
                var cellRectangle = this.gridInvoices.GetCellDisplayRectangle(column, e.RowIndex, false);

                // Only read-only (locked) rows get a disabled checkbox drawn over the cell after
                // the row paints.
                if (checkbox.ReadOnly==true)
                {
                    // The 16x16 glyph is centred in the cell. For example, a 74x22 cell moves X by
                    // 29 and Y by 3.
                    cellRectangle.X += (cellRectangle.Width - 16) / 2;
                    cellRectangle.Y += (cellRectangle.Height - 16) / 2;
                    cellRectangle.Width = 16;
                    cellRectangle.Height = 16;
                    // The visual-style renderer is used when themes are available. Otherwise
                    // ControlPaint draws an inactive box.
                    if (VisualStyleRenderer.IsSupported)
                    {
                        DisabledCheckBoxRenderer.DrawBackground(e.Graphics, cellRectangle);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, cellRectangle, ButtonState.Inactive);
                    }
                }
            }
        }

        /// <summary>
        /// LoadInvoices also calls this handler with null arguments, and the handler does not use
        /// them.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {

            if (this.gridInvoices.Rows.Count > 0)
            {
                // The first row's cell supplies TrueValue, the same "true" string for every row of
                // the column.
                var cell1 = (DataGridViewCheckBoxCell)this.gridInvoices.Rows[0].Cells[0];

                for (int x = 0; x < this.gridInvoices.Rows.Count; x++)
                {
                    if (this.gridInvoices.Rows[x].Cells.Count > 10)
                    {
                        // Rows that carry a status are skipped, so Select All never checks a
                        // locked invoice.
                        if (string.IsNullOrEmpty(this.gridInvoices.Rows[x].Cells[10].Value?.ToString())== true && Convert.ToBoolean(this.gridInvoices.Rows[x].Cells[0].Value) == false)
                        {
                            this.gridInvoices.Rows[x].Cells[0].Value = cell1.TrueValue;
                        }
                    }
                }
                lblAmount.Text = SumOfSelectedInvoices().ToString("C");
            }
        }

        /// <summary>
        /// Clears the checkbox of every checked row and refreshes the total. With no rows it does
        /// nothing and the label is left as it is.
        /// </summary>
        private void btnNone_Click(object sender, EventArgs e)
        {
            if (this.gridInvoices.Rows.Count > 0)
            {
                // The first row's cell supplies FalseValue, the "false" string shared by the whole
                // column.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)this.gridInvoices.Rows[0].Cells[0];

                for (int x = 0; x < this.gridInvoices.Rows.Count; x++)
                {
                    // Unlike Select All, this path does not look at the status column. It clears
                    // every checked row.
                    if (this.gridInvoices.Rows[x].Cells.Count > 0 && Convert.ToBoolean(this.gridInvoices.Rows[x].Cells[0].Value) == true)
                    {
                        this.gridInvoices.Rows[x].Cells[0].Value = cell.FalseValue;
                    }
                }
                lblAmount.Text = SumOfSelectedInvoices().ToString("C");
            }
        }

        /// <summary>
        /// The grid parameter has the same name as the field and hides it inside this method. The
        /// search runs over whichever grid is passed in.
        /// </summary>
        private int FindRowByTxnId(DataGridView gridInvoices, string txnID)
        {
            int count = -1;
            foreach (DataGridViewRow dr in gridInvoices.Rows)
            {
                count++;
                // Returns the zero-based row index of the first row whose TxnID matches, or -1
                // when no row matches.
                if ((string)dr.Cells[1].Value == txnID)
                {
                    return count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the shared selectableInvoice objects for checked rows in grid order. When
        /// nothing is checked the result is an empty list, not null.
        /// </summary>
        private List<selectableInvoice> GetGridInvoiceSelected()
        {
            List<selectableInvoice> selected = new List<selectableInvoice>();
            for (int x = 0; x < this.gridInvoices.Rows.Count; x++)
            {
                if (this.gridInvoices.Rows[x].Cells.Count > 0 && Convert.ToBoolean(this.gridInvoices.Rows[x].Cells[0].Value) == true)
                {
                    var txnid = Convert.ToString(this.gridInvoices.Rows[x].Cells[1].Value) ?? "";
                    if (SelectableInvoices.ContainsKey(txnid))
                    {
                        // Records the grid row index on the shared invoice object as a side effect
                        // of building the list.
                        SelectableInvoices[txnid].RowNum = x;
                        selected.Add(SelectableInvoices[txnid]);
                    }
                }
            }
            return selected;
        }

        /// <summary>
        /// Gets InvoicePayable list because can be null.  If null, we are not using invoice relationships.
        /// </summary>
        /// <returns></returns>
        private List<InvoicePayable> GetGridInvoicePayableSelected()
        {
            //only send a list of invoices if the user chose one.
            List<InvoicePayable> ipList = null;
            // Rows are walked in display order, so after a header sort the list follows the sorted
            // order.
            for (int x = 0; x < this.gridInvoices.Rows.Count; x++)
            {
                //check txnid to know the user actually selected something
                if (this.gridInvoices.Rows[x].Cells.Count > 0 && Convert.ToBoolean(this.gridInvoices.Rows[x].Cells[0].Value) == true)
                {
                    var txtnid = Convert.ToString(this.gridInvoices.Rows[x].Cells[1].Value) ?? "";
                    if (SelectableInvoices.ContainsKey(txtnid))
                    {
                        //instantiate List<InvoicePayable> only if invoices have been chosen.
                        if (ipList == null)
                        {
                            ipList = new List<InvoicePayable>();
                        }
                        InvoicePayable ip = new InvoicePayable();
                        selectableInvoice newInv = SelectableInvoices[txtnid];
                        // documentId carries the TxnID, which CancelOldInvoiceSessions uses to
                        // look the invoice's record up again.
                        ip.documentId = txtnid;
                        ip.refNumber = newInv.Invoice.RefNumber;
                        ip.TxnDate = newInv.Sales_Date;
                        ip.DueDate = newInv.Due_Date;
                        // Amount is the invoice Total and Balance is the open amount. The payment
                        // amount computed by SumOfSelectedInvoices uses Balance.
                        ip.Amount = newInv.Total;
                        ip.Balance = newInv.Balance;
                        ipList.Add(ip);
                    }
                }
            }
            return ipList;
        }

        /// <summary>
        /// Counts checked rows even when their TxnID is not in SelectableInvoices.
        /// </summary>
        private int GetGridInvoiceSelectedCount()
        {
            // Only the checkbox is tested, so a checked row whose TxnID has no entry still adds
            // one to the count.
            int count = 0;
            for (int x = 0; x < this.gridInvoices.Rows.Count; x++)
            {
                if (this.gridInvoices.Rows[x].Cells.Count > 0 && Convert.ToBoolean(this.gridInvoices.Rows[x].Cells[0].Value) == true)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Wired to btnClose. The form closes with the button's Cancel result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the payable list only for its TxnIDs. When nothing is checked the list is null and
        /// no cancel requests are sent.
        /// </summary>
        private void CancelOldInvoiceSessions()
        {
            List<InvoicePayable> selectedinvoices = GetGridInvoicePayableSelected();
            // Sessions are looked up again for each selected invoice. Only sessions still Open are
            // cancelled, with a 60 timeout argument per request.
            if (selectedinvoices != null)
            {
                foreach (var x in selectedinvoices)
                {
                    DocumentRecord docRecord = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, x.documentId, DocumentType.Invoice);
                    DocumentSession docSession = Global.Get_TaldeTo_DocumentSession(docRecord);
                    if (docSession != null && docSession.sessionIdStatus == SessionIdStatus.Open)
                    {
                        // The credentials come from cSharedConfiguration, the same ones used by
                        // the customer payment id lookups in this form.
                        TaldeTo.Sessions.CancelSessionRequest cancelReq = new TaldeTo.Sessions.CancelSessionRequest();
                        cancelReq.username = cSharedConfiguration.TaldeTo_Username;
                        cancelReq.password = cSharedConfiguration.TaldeTo_Password;
                        cancelReq.sessionid = docSession.SessionId;

                        // A new Sessions client is built for each session that is cancelled.
                        TaldeTo.Sessions sessions = new TaldeTo.Sessions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL);
                        // The reply is not read, so the payment path that called this goes on
                        // whatever the cancellation returned.
                        TaldeTo.Sessions.CancelSessionReply cancelReply = sessions.CancelSession(cancelReq, 60);
                    }
                }
            }
        }

        private void btnAcceptPayment_Click(object sender, EventArgs e)
        {
            // Old sessions are cancelled before ProcessCustomerPayment checks the amount and
            // reference number. The cancellation therefore still happens if those checks then stop
            // the payment.
            CancelOldInvoiceSessions();
            // The form closes with OK only when ProcessCustomerPayment returns true. Otherwise it
            // stays open with the current selection.
            if (ProcessCustomerPayment())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void btnUsePaySource_Click(object sender, EventArgs e)
        {
            // The amount is fixed here, before the pay source dialog opens, and this value is the
            // one charged.
            double amount = SumOfSelectedInvoices();
            if (amount <=0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount by selecting invoices.", "Error Starting Payment");
            }
            else
            {
                if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
                {
                    FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                    return;
                }
                frmChoosePaySource dlg = new frmChoosePaySource(Global, Customer, true);
                // Here old sessions are cancelled only after a pay source is chosen. Closing the
                // chooser leaves them untouched.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //Delete old invoice sessions
                    CancelOldInvoiceSessions();

                    //Get Invoice List
                    var invoices = GetGridInvoicePayableSelected();

                    // The pay source chosen in the dialog is read from dlg.cPanels.PaySourceResult
                    // and passed on together with the form's option checkboxes and the selected
                    // invoices.
                    UsePaySourceResults res = Global.ProcessReceivePaymentByPaySource(this, Customer, "TaldeTo_QuickBooks_MultiInvoice", amount, txtRefNumber.Text, txtComment.Text, chkAutoApply.Checked, chkAmountEditable.Checked,
                        cSharedConfiguration.TaldeTo_AutoPaySource, dlg.cPanels.PaySourceResult, chkInvoicesSelectable.Checked, invoices);

                    if (res.success)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // A failure with an empty status shows no message, and the form stays
                        // open.
                        if (!string.IsNullOrEmpty(res.Status))
                        {
                            FlatDialog.MessageBoxShow(res.Status, "Error");
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Accept Payment uses the default values of PaySourceGateId, expmonth and expyear. They
        /// are forwarded unchanged to MakeCustomerPayment.
        /// </summary>
        private bool ProcessCustomerPayment(int PaySourceGateId = 0, string expmonth = "", string expyear = "")
        {
            //return value
            bool success = false;

            //variables
            string refNumber;
            // A fresh sum of the checked balances. It is validated below before any remote call.
            double amount = SumOfSelectedInvoices();
            string comment = txtComment.Text;
            bool? allow_customer_invoice_selection = chkInvoicesSelectable.Checked;
            var autoPaySource = cSharedConfiguration.TaldeTo_AutoPaySource;
            // A zero or negative sum means nothing payable is selected, and the method returns
            // false.
            if (amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount by selecting invoices.", "Error Starting Payment");
            }
            else
            {
                if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
                {
                    FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                }
                else
                {
                    refNumber = txtRefNumber.Text;
                    var amountEditable = chkAmountEditable.Checked;
                    var autoApply = chkAutoApply.Checked;

                    //Get Invoice List
                    var invoices = GetGridInvoicePayableSelected();

                    // The invoice list is null when no listed invoice is checked, which tells the
                    // call that no invoices are linked.
                    success = Global.MakeCustomerPayment(this, "", Customer, "TaldeTo_QuickBooks_MultiInvoice", amount,
                        refNumber, comment, autoApply, amountEditable, autoPaySource, PaySourceGateId, expmonth, expyear, null, allow_customer_invoice_selection,  invoices);
                }
            }

            // False is returned both when validation fails and when MakeCustomerPayment reports
            // failure.
            return success;
        }

        /// <summary>
        /// Validates, disables the action buttons, shows the send dialog, looks up the customer
        /// payment id by reference, creates a receive-payment session for the selected invoices and
        /// delivers it by the method chosen in the dialog.
        /// </summary>
        private void btnSendPayment_Click(object sender, EventArgs e)
        {
            Document doc;

            double amount = SumOfSelectedInvoices();
            string comment = txtComment.Text;
            string refNumber = txtRefNumber.Text;
            bool autoApply = chkAutoApply.Checked;
            bool amountEditable = chkAmountEditable.Checked;
            bool? allow_customer_invoice_selection = chkInvoicesSelectable.Checked;
            var autoPaySource = cSharedConfiguration.TaldeTo_AutoPaySource;

            if (amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount by selecting invoices.", "Error Starting Payment");
                return;
            }

            if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                return;
            }

            // The action buttons stay disabled while the send dialog and the remote calls run.
            // Every exit after this point turns them back on.
            btnAcceptPayment.Enabled = btnSendPayment.Enabled = btnUsePaySource.Enabled = btnClose.Enabled = false;

            // The user's cc address comes first. The current site's email is used when that is
            // empty.
            var tempemail = Global.UserSettings.cc_email;
            // An empty user cc address is replaced by the current site's email before the dialog
            // opens.
            if (string.IsNullOrEmpty(tempemail))
            {
                tempemail = Global.Current_Site.email;
            }

            // The dialog is prefilled with the customer's first email, the cc address picked above
            // and the stored message settings. If it does not report success, the method skips to
            // re-enabling the buttons.
            var results = Global.ShowSendSessionForm(Customer == null ? "" : Customer.FullName, amount, 
                Global.GetFirstEmail(Customer == null ? "" : Customer.Email), Global.GetFirstEmail(tempemail), Customer == null ? "" : Customer.Phone, cSharedConfiguration.TaldeTo_UseHTMLEmail, cSharedConfiguration.TaldeTo_UseClientEmail, cSharedConfiguration.TaldeTo_SMSMessage, cSharedConfiguration.TaldeTo_EmailMessage, true, autoApply, amountEditable, autoPaySource);
            if (results.success)
            {
                // The email choices from the dialog are saved so the next send starts with them.
                cSharedConfiguration.TaldeTo_UseClientEmail = results.UseLocalEmailClient;
                cSharedConfiguration.TaldeTo_UseHTMLEmail = results.send_html;
                // The save runs as soon as the dialog succeeds, before the remote calls, so the
                // choices are kept even if a later step fails.
                cSharedConfiguration.Save("", false);

                string customerpaymentid = "";
                // Remote client built from the transaction, stats and QB services URLs. The cancel
                // and copy link paths build it the same way.
                doc = new Document(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL);

                // The customer payment id is looked up by customer ListID and reference number.
                // Any response other than "SUCCESS" (compared after trimming, case-insensitive) is
                // shown and stops the send.
                GetCustomerPaymentIdRequest reqS = new GetCustomerPaymentIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                    "QBD", Global.QBCompany.TaldeToGuid, Customer == null ? "" : Customer.ListID, refNumber);
                GetCustomerPaymentIdReply resS = doc.GetCustomerPaymentId(reqS, 10);
                if (resS.response.Trim().ToUpper() == "SUCCESS")
                {
                    customerpaymentid = resS.CustomerPaymentId.ToString();
                }
                else
                {
                    FlatDialog.MessageBoxShow(resS.response, "Error");
                    // This early return skips the final line, so it must re-enable the buttons
                    // itself.
                    btnAcceptPayment.Enabled = btnSendPayment.Enabled = btnUsePaySource.Enabled = btnClose.Enabled = true;
                    return;
                }

                //Get selected invoices
                List<InvoicePayable> invoices = GetGridInvoicePayableSelected();

                // The session is created against the customer payment id just fetched, using the
                // amount computed before the dialog and the payable list built again here.
                var res = Global.GetReceivePaymentSessionId(customerpaymentid, amount, Customer.ToSimplifiedCustomer(), refNumber, comment, autoApply, amountEditable, 
                    autoPaySource, allow_customer_invoice_selection, invoices, "TaldeTo_QuickBooks_MultiInvoice");
                if (res.success)
                {
                    string sessionid = res.sessionid;
                    // Delivery uses the document record of the customer payment, not of the
                    // individual invoices.
                    cSendDocumentEmailSMS sendDoc = new cSendDocumentEmailSMS(Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, customerpaymentid, DocumentType.CustomerPayment), sessionid, results.DeliveryMethod,
                        Global.GetFirstEmail(results.email),Global.GetFirstEmail(results.cc_email), results.phone, results.send_html, results.UseLocalEmailClient, results.SMSMessage, results.EmailMessage);
                    sendDoc.Send(Global, this, true);
                }
                else
                {
                    // After a failed session request the method falls through, and the final line
                    // re-enables the buttons.
                    FlatDialog.MessageBoxShow(res.errorMsg, "Error");
                }
            }

            // Reached after a successful send, after a failed session request and after a
            // cancelled dialog.
            btnAcceptPayment.Enabled = btnSendPayment.Enabled = btnUsePaySource.Enabled = btnClose.Enabled = true;
        }

        /// <summary>
        /// Cancels the session tied to the customer payment found by reference number.
        /// CancelOldInvoiceSessions works per selected invoice instead. The grid selection plays no
        /// part here.
        /// </summary>
        private void btnCancelSession_Click(object sender, EventArgs e)
        {
            Document doc;

            string refNumber = txtRefNumber.Text;
            string customerpaymentid = "";
            // A session can only be found through its reference number, so an empty reference
            // stops here.
            if (string.IsNullOrWhiteSpace(refNumber))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Cancelling Session");
                return;
            }

            doc = new Document(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL);

            GetCustomerPaymentIdRequest reqS = new GetCustomerPaymentIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                "QBD", Global.QBCompany.TaldeToGuid, Customer==null?"":Customer.ListID, refNumber);
            // The lookup uses the reference exactly as typed, without the trimming that
            // btnCopyLink_Click applies.
            GetCustomerPaymentIdReply resS = doc.GetCustomerPaymentId(reqS, 10);
            if (resS.response.Trim().ToUpper() == "SUCCESS")
            {
                customerpaymentid = resS.CustomerPaymentId.ToString();
            }
            else
            {
                FlatDialog.MessageBoxShow(resS.response, "Error");
                return;
            }

            // A missing document record means no session exists for this reference, and the user
            // is told there is nothing to cancel.
            DocumentRecord docRecord = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, customerpaymentid, DocumentType.CustomerPayment);
            if (docRecord != null)
            {
                // No confirmation message is shown after Cancel_Document_Session returns.
                Global.Cancel_Document_Session(docRecord);
            }
            else
            {
                FlatDialog.MessageBoxShow("There is no session associated with this reference id.  Nothing to cancel", "Error");
                return;
            }
        }

        private void chkAmountEditable_CheckedChanged(object sender, EventArgs e)
        {
            // Auto apply is only allowed while the amount is editable. Clearing the amount
            // checkbox also clears and disables auto apply, which starts disabled in the designer.
            if (!chkAmountEditable.Checked)
            {
                chkAutoApply.Checked = false;
            }
            // Enabling follows the amount checkbox in both directions, so ticking it again
            // re-enables auto apply without ticking it.
            chkAutoApply.Enabled = chkAmountEditable.Checked;
        }

        #endregion

        #region Info Popups
        /// <summary>
        /// Opens modal help for the given page key. Each picture box handler passes the name of one
        /// DialogOptionsHelp member as text.
        /// </summary>
        public void HelpPopUp(string pageReference)
        {
            frmWebViewHelp infoHelp = new frmWebViewHelp(Global, pageReference);
            infoHelp.ShowDialog();
        }

        private void pbReferenceNumber_Click(object sender, EventArgs e)
        {
            HelpPopUp(DialogOptionsHelp.ReferenceNumber.ToString());
        }

        private void pbInvoicesSelectable_Click(object sender, EventArgs e)
        {
            HelpPopUp(DialogOptionsHelp.UserSelectableInvoices.ToString());
        }

        private void pbAmountEditable_Click(object sender, EventArgs e)
        {
            HelpPopUp(DialogOptionsHelp.AmountEditable.ToString());
        }

        private void pbAutoApply_Click(object sender, EventArgs e)
        {
            HelpPopUp(DialogOptionsHelp.AutoApply.ToString());
        }
        #endregion

        /// <summary>
        /// Creates a customer payment session and copies its link to the clipboard instead of
        /// sending it. The checks match the other payment paths.
        /// </summary>
        private void btnCopyLink_Click(object sender, EventArgs e)
        {
            double amount = SumOfSelectedInvoices();
            // Trimmed before it is sent. The blank check below reads the untrimmed box, which
            // gives the same answer because IsNullOrWhiteSpace ignores spaces.
            string refNumber = txtRefNumber.Text.Trim();
            if (amount <= 0)
            {
                FlatDialog.MessageBoxShow("Please provide an amount by selecting invoices.", "Error Starting Payment");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtRefNumber.Text))
            {
                FlatDialog.MessageBoxShow("Please provide a reference number.", "Error Starting Payment");
                return;
            }

            //Get selected invoices
            List<InvoicePayable> invoices = GetGridInvoicePayableSelected();

            Document doc;
            doc = new Document(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL, Global.TaldeTo_QBServices_URL);
            string customerpaymentid;
            GetCustomerPaymentIdRequest reqS = new GetCustomerPaymentIdRequest(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password,
                    "QBD", Global.QBCompany.TaldeToGuid, Customer == null ? "" : Customer.ListID, refNumber);
            GetCustomerPaymentIdReply resS = doc.GetCustomerPaymentId(reqS, 10);
            if (resS.response.Trim().ToUpper() == "SUCCESS")
            {
                customerpaymentid = resS.CustomerPaymentId.ToString();
            }
            else
            {
                FlatDialog.MessageBoxShow(resS.response, "Error");
                return;
            }

            // Customer is read without a null check here, unlike the ListID lookup just above.
            cSimplifiedCustomer customer = Customer.ToSimplifiedCustomer();

            // The literal 0, "" and "" sit after the auto pay source argument, the same position
            // where ProcessCustomerPayment passes its gate id and expiry defaults.
            var res = Global.GetCustomerPaymentSessionId(Global.QBCompany.TaldeToGuid, "TaldeTo_QuickBooks_MultiInvoice", customerpaymentid, amount, customer, refNumber, txtComment.Text,
                chkAutoApply.Checked, chkAmountEditable.Checked, cSharedConfiguration.TaldeTo_AutoPaySource, 0, "", "", chkInvoicesSelectable.Checked, invoices);

            if (res.success)
            {
                // The link is the stats URL plus the session id.
                var url = Global.TaldeTo_Stats_URL + "/soft/showsession.asp?sessionid=" + res.sessionid;
                var clipboard = cSharedConfiguration.TaldeTo_EmailMessage;
                // A configured email message is put ahead of the link with a blank line between
                // them. With no message, only the link is copied.
                if (string.IsNullOrWhiteSpace(clipboard))
                {
                    clipboard = url;
                }
                else
                {
                    clipboard = clipboard + "\r\n\r\n" + url;
                }
                // The text is never empty at this point, because the URL part is always present.
                Clipboard.SetText(clipboard);
                FlatDialog.MessageBoxShow("Link copied to Clipboard!", "Notice");
            }
            else
            {
                // A failed session request shows its errorMsg, and nothing is copied.
                FlatDialog.MessageBoxShow(res.errorMsg, "Error");
                return;
            }
        }

        /// <summary>
        /// Maps the clicked column to a secondary column and sort types, then hands the whole sort
        /// to Global.GridSorting.
        /// </summary>
        private void gridInvoices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Names are lower-cased for the switch, but the othercol values passed on keep the
            // designer's mixed-case names.
            var colname = gridInvoices.Columns[e.ColumnIndex].Name.ToLower();

            string othercol;
            string sorttype;
            string othersorttype;

            // Each sortable column is paired with a secondary column and sort types for
            // GridSorting. Amount columns pair with each other, and date and customer columns fall
            // back to the invoice number.
            switch (colname)
            {
                case "colinvoicenumber":
                    othercol = "colCustomer";
                    sorttype = "alphanumeric";
                    othersorttype = "";
                    break;

                case "colcustomer":
                case "coldate":
                case "duedate":
                    othercol = "colInvoiceNumber";
                    sorttype = "";
                    othersorttype = "alphanumeric";
                    break;

                case "coltotalamount":
                    othercol = "colBalance";
                    sorttype = "amount";
                    othersorttype = "amount";
                    break;

                case "colbalance":
                    othercol = "colTotalAmount";
                    sorttype = "amount";
                    othersorttype = "amount";
                    break;

                // Any other column, such as Email, Site, Issues or the checkbox, sorts with the
                // customer column as secondary and no sort type.
                default:
                    othercol = "colCustomer";
                    sorttype = "";
                    othersorttype = "";                    
                    break;
            }
            // The returned flag is kept so the next header click can tell whether the same column
            // was clicked again.
            this.samecol = Global.GridSorting(gridInvoices, e, samecol, othercol, sorttype, othersorttype);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components only on explicit disposal. The base call then releases
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the title panel at the top, the grid filling the middle, and the
        /// select buttons and option footer docked at the bottom. It also sets the grid's column
        /// order, its "true"/"false" checkbox values and its EditProgrammatically mode, which the
        /// index-based handlers depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerInvoices));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnUsePaySource = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnCopyLink = new System.Windows.Forms.Button();
            this.pbReferenceNumber = new System.Windows.Forms.PictureBox();
            this.pbAutoApply = new System.Windows.Forms.PictureBox();
            this.pbAmountEditable = new System.Windows.Forms.PictureBox();
            this.pbInvoicesSelectable = new System.Windows.Forms.PictureBox();
            this.chkAutoApply = new System.Windows.Forms.CheckBox();
            this.btnCancelSession = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.chkInvoicesSelectable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRefNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAmountEditable = new System.Windows.Forms.CheckBox();
            this.btnAcceptPayment = new System.Windows.Forms.Button();
            this.btnSendPayment = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.gridInvoices = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTxnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResults = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbReferenceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAmountEditable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoicesSelectable)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUsePaySource
            // 
            this.btnUsePaySource.BackColor = System.Drawing.Color.White;
            this.btnUsePaySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUsePaySource.ForeColor = System.Drawing.Color.Black;
            this.btnUsePaySource.Location = new System.Drawing.Point(152, 148);
            this.btnUsePaySource.Name = "btnUsePaySource";
            this.btnUsePaySource.Size = new System.Drawing.Size(129, 25);
            this.btnUsePaySource.TabIndex = 107;
            this.btnUsePaySource.Text = "Use PaySource";
            this.btnUsePaySource.UseVisualStyleBackColor = false;
            this.btnUsePaySource.Click += new System.EventHandler(this.btnUsePaySource_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(927, 147);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(136, 25);
            this.btnClose.TabIndex = 106;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(924, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(140, 31);
            this.lblTitle.TabIndex = 106;
            this.lblTitle.Text = "Customer";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerName.Location = new System.Drawing.Point(85, 19);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(19, 13);
            this.lblCustomerName.TabIndex = 104;
            this.lblCustomerName.Text = "...";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(12, 19);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(67, 13);
            this.lblCustomer.TabIndex = 103;
            this.lblCustomer.Text = "Customer :";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.btnCopyLink);
            this.pnlFooter.Controls.Add(this.pbReferenceNumber);
            this.pnlFooter.Controls.Add(this.pbAutoApply);
            this.pnlFooter.Controls.Add(this.pbAmountEditable);
            this.pnlFooter.Controls.Add(this.pbInvoicesSelectable);
            this.pnlFooter.Controls.Add(this.chkAutoApply);
            this.pnlFooter.Controls.Add(this.btnCancelSession);
            this.pnlFooter.Controls.Add(this.label4);
            this.pnlFooter.Controls.Add(this.txtComment);
            this.pnlFooter.Controls.Add(this.lblAmount);
            this.pnlFooter.Controls.Add(this.chkInvoicesSelectable);
            this.pnlFooter.Controls.Add(this.label1);
            this.pnlFooter.Controls.Add(this.txtRefNumber);
            this.pnlFooter.Controls.Add(this.btnUsePaySource);
            this.pnlFooter.Controls.Add(this.label2);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.chkAmountEditable);
            this.pnlFooter.Controls.Add(this.btnAcceptPayment);
            this.pnlFooter.Controls.Add(this.btnSendPayment);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 407);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1077, 183);
            this.pnlFooter.TabIndex = 117;
            // 
            // btnCopyLink
            // 
            this.btnCopyLink.BackColor = System.Drawing.Color.White;
            this.btnCopyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyLink.ForeColor = System.Drawing.Color.Black;
            this.btnCopyLink.Location = new System.Drawing.Point(412, 147);
            this.btnCopyLink.Name = "btnCopyLink";
            this.btnCopyLink.Size = new System.Drawing.Size(129, 25);
            this.btnCopyLink.TabIndex = 186;
            this.btnCopyLink.Text = "Copy Payment Link";
            this.btnCopyLink.UseVisualStyleBackColor = false;
            this.btnCopyLink.Click += new System.EventHandler(this.btnCopyLink_Click);
            // 
            // pbReferenceNumber
            // 
            this.pbReferenceNumber.BackColor = System.Drawing.Color.Transparent;
            this.pbReferenceNumber.Image = ((System.Drawing.Image)(resources.GetObject("pbReferenceNumber.Image")));
            this.pbReferenceNumber.Location = new System.Drawing.Point(195, 41);
            this.pbReferenceNumber.Name = "pbReferenceNumber";
            this.pbReferenceNumber.Size = new System.Drawing.Size(14, 14);
            this.pbReferenceNumber.TabIndex = 185;
            this.pbReferenceNumber.TabStop = false;
            this.pbReferenceNumber.Click += new System.EventHandler(this.pbReferenceNumber_Click);
            // 
            // pbAutoApply
            // 
            this.pbAutoApply.BackColor = System.Drawing.Color.Transparent;
            this.pbAutoApply.Image = ((System.Drawing.Image)(resources.GetObject("pbAutoApply.Image")));
            this.pbAutoApply.Location = new System.Drawing.Point(218, 114);
            this.pbAutoApply.Name = "pbAutoApply";
            this.pbAutoApply.Size = new System.Drawing.Size(14, 14);
            this.pbAutoApply.TabIndex = 184;
            this.pbAutoApply.TabStop = false;
            this.pbAutoApply.Click += new System.EventHandler(this.pbAutoApply_Click);
            // 
            // pbAmountEditable
            // 
            this.pbAmountEditable.BackColor = System.Drawing.Color.Transparent;
            this.pbAmountEditable.Image = ((System.Drawing.Image)(resources.GetObject("pbAmountEditable.Image")));
            this.pbAmountEditable.Location = new System.Drawing.Point(188, 91);
            this.pbAmountEditable.Name = "pbAmountEditable";
            this.pbAmountEditable.Size = new System.Drawing.Size(14, 14);
            this.pbAmountEditable.TabIndex = 183;
            this.pbAmountEditable.TabStop = false;
            this.pbAmountEditable.Click += new System.EventHandler(this.pbAmountEditable_Click);
            // 
            // pbInvoicesSelectable
            // 
            this.pbInvoicesSelectable.BackColor = System.Drawing.Color.Transparent;
            this.pbInvoicesSelectable.Image = ((System.Drawing.Image)(resources.GetObject("pbInvoicesSelectable.Image")));
            this.pbInvoicesSelectable.Location = new System.Drawing.Point(228, 68);
            this.pbInvoicesSelectable.Name = "pbInvoicesSelectable";
            this.pbInvoicesSelectable.Size = new System.Drawing.Size(14, 14);
            this.pbInvoicesSelectable.TabIndex = 182;
            this.pbInvoicesSelectable.TabStop = false;
            this.pbInvoicesSelectable.Click += new System.EventHandler(this.pbInvoicesSelectable_Click);
            // 
            // chkAutoApply
            // 
            this.chkAutoApply.AutoSize = true;
            this.chkAutoApply.Enabled = false;
            this.chkAutoApply.Location = new System.Drawing.Point(88, 113);
            this.chkAutoApply.Name = "chkAutoApply";
            this.chkAutoApply.Size = new System.Drawing.Size(132, 17);
            this.chkAutoApply.TabIndex = 120;
            this.chkAutoApply.Text = "Auto Apply to Invoices";
            this.chkAutoApply.UseVisualStyleBackColor = true;
            // 
            // btnCancelSession
            // 
            this.btnCancelSession.BackColor = System.Drawing.Color.White;
            this.btnCancelSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelSession.ForeColor = System.Drawing.Color.Black;
            this.btnCancelSession.Location = new System.Drawing.Point(543, 147);
            this.btnCancelSession.Name = "btnCancelSession";
            this.btnCancelSession.Size = new System.Drawing.Size(122, 25);
            this.btnCancelSession.TabIndex = 119;
            this.btnCancelSession.Text = "Cancel Session";
            this.btnCancelSession.UseVisualStyleBackColor = false;
            this.btnCancelSession.Click += new System.EventHandler(this.btnCancelSession_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(284, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 118;
            this.label4.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(287, 29);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(481, 109);
            this.txtComment.TabIndex = 117;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(64, 13);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(34, 13);
            this.lblAmount.TabIndex = 110;
            this.lblAmount.Text = "$0.00";
            // 
            // chkInvoicesSelectable
            // 
            this.chkInvoicesSelectable.AutoSize = true;
            this.chkInvoicesSelectable.Location = new System.Drawing.Point(88, 67);
            this.chkInvoicesSelectable.Name = "chkInvoicesSelectable";
            this.chkInvoicesSelectable.Size = new System.Drawing.Size(144, 17);
            this.chkInvoicesSelectable.TabIndex = 116;
            this.chkInvoicesSelectable.Text = "Invoices User Selectable";
            this.chkInvoicesSelectable.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "Amount:";
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.Location = new System.Drawing.Point(88, 38);
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.Size = new System.Drawing.Size(100, 20);
            this.txtRefNumber.TabIndex = 111;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Reference #:";
            // 
            // chkAmountEditable
            // 
            this.chkAmountEditable.AutoSize = true;
            this.chkAmountEditable.Location = new System.Drawing.Point(88, 90);
            this.chkAmountEditable.Name = "chkAmountEditable";
            this.chkAmountEditable.Size = new System.Drawing.Size(103, 17);
            this.chkAmountEditable.TabIndex = 115;
            this.chkAmountEditable.Text = "Amount Editable";
            this.chkAmountEditable.UseVisualStyleBackColor = true;
            this.chkAmountEditable.CheckedChanged += new System.EventHandler(this.chkAmountEditable_CheckedChanged);
            // 
            // btnAcceptPayment
            // 
            this.btnAcceptPayment.BackColor = System.Drawing.Color.White;
            this.btnAcceptPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcceptPayment.ForeColor = System.Drawing.Color.Black;
            this.btnAcceptPayment.Location = new System.Drawing.Point(10, 148);
            this.btnAcceptPayment.Name = "btnAcceptPayment";
            this.btnAcceptPayment.Size = new System.Drawing.Size(136, 25);
            this.btnAcceptPayment.TabIndex = 102;
            this.btnAcceptPayment.Text = "Accept Payment";
            this.btnAcceptPayment.UseVisualStyleBackColor = false;
            this.btnAcceptPayment.Click += new System.EventHandler(this.btnAcceptPayment_Click);
            // 
            // btnSendPayment
            // 
            this.btnSendPayment.BackColor = System.Drawing.Color.White;
            this.btnSendPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPayment.ForeColor = System.Drawing.Color.Black;
            this.btnSendPayment.Location = new System.Drawing.Point(286, 147);
            this.btnSendPayment.Name = "btnSendPayment";
            this.btnSendPayment.Size = new System.Drawing.Size(122, 25);
            this.btnSendPayment.TabIndex = 103;
            this.btnSendPayment.Text = "Send Payment";
            this.btnSendPayment.UseVisualStyleBackColor = false;
            this.btnSendPayment.Click += new System.EventHandler(this.btnSendPayment_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.lblCustomerName);
            this.pnlTitle.Controls.Add(this.lblCustomer);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1077, 52);
            this.pnlTitle.TabIndex = 116;
            // 
            // gridInvoices
            // 
            this.gridInvoices.AllowUserToAddRows = false;
            this.gridInvoices.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.gridInvoices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridInvoices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridInvoices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridInvoices.BackgroundColor = System.Drawing.Color.White;
            this.gridInvoices.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridInvoices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Checked,
            this.colTxnID,
            this.colInvoiceNumber,
            this.colDate,
            this.DueDate,
            this.colCustomer,
            this.colEmail,
            this.colTotalAmount,
            this.colBalance,
            this.colSiteId,
            this.Status,
            this.colResults});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridInvoices.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvoices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridInvoices.Location = new System.Drawing.Point(0, 52);
            this.gridInvoices.MultiSelect = false;
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridInvoices.Size = new System.Drawing.Size(1077, 315);
            this.gridInvoices.TabIndex = 118;
            this.gridInvoices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridInvoices_CellClick);
            this.gridInvoices.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridInvoices_CellPainting);
            this.gridInvoices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridInvoices_ColumnHeaderMouseClick);
            this.gridInvoices.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridInvoices_RowPostPaint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btnNone);
            this.panel1.Controls.Add(this.btnAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 367);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1077, 40);
            this.panel1.TabIndex = 119;
            // 
            // btnNone
            // 
            this.btnNone.BackColor = System.Drawing.Color.White;
            this.btnNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNone.Location = new System.Drawing.Point(105, 6);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(94, 29);
            this.btnNone.TabIndex = 13;
            this.btnNone.Text = "Select None";
            this.btnNone.UseVisualStyleBackColor = false;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.White;
            this.btnAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAll.Location = new System.Drawing.Point(5, 6);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(94, 29);
            this.btnAll.TabIndex = 12;
            this.btnAll.Text = "Select All";
            this.btnAll.UseVisualStyleBackColor = false;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // Checked
            // 
            this.Checked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Checked.DataPropertyName = "Selected";
            this.Checked.FalseValue = "false";
            this.Checked.Frozen = true;
            this.Checked.HeaderText = "Selected";
            this.Checked.MinimumWidth = 74;
            this.Checked.Name = "Checked";
            this.Checked.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Checked.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Checked.TrueValue = "true";
            this.Checked.Width = 74;
            // 
            // colTxnID
            // 
            this.colTxnID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTxnID.DataPropertyName = "Txn_Id";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colTxnID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTxnID.HeaderText = "Transaction #";
            this.colTxnID.MinimumWidth = 70;
            this.colTxnID.Name = "colTxnID";
            this.colTxnID.ReadOnly = true;
            this.colTxnID.Visible = false;
            this.colTxnID.Width = 98;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colInvoiceNumber.DataPropertyName = "InvoiceNumber";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colInvoiceNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.colInvoiceNumber.HeaderText = "Invoice Number";
            this.colInvoiceNumber.MinimumWidth = 15;
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.ReadOnly = true;
            this.colInvoiceNumber.Width = 98;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDate.DataPropertyName = "SalesDate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDate.HeaderText = "Sales Date";
            this.colDate.MinimumWidth = 60;
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 78;
            // 
            // DueDate
            // 
            this.DueDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DueDate.DataPropertyName = "DueDate";
            this.DueDate.HeaderText = "Due Date";
            this.DueDate.MinimumWidth = 60;
            this.DueDate.Name = "DueDate";
            this.DueDate.ReadOnly = true;
            this.DueDate.Width = 72;
            // 
            // colCustomer
            // 
            this.colCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCustomer.DataPropertyName = "Customer";
            this.colCustomer.HeaderText = "Customer";
            this.colCustomer.MinimumWidth = 100;
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            // 
            // colEmail
            // 
            this.colEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colEmail.HeaderText = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Width = 57;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTotalAmount.DataPropertyName = "Total";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle7.Format = "0.00";
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.colTotalAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colTotalAmount.HeaderText = "Total Amount";
            this.colTotalAmount.MinimumWidth = 50;
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.ReadOnly = true;
            this.colTotalAmount.Width = 87;
            // 
            // colBalance
            // 
            this.colBalance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colBalance.DataPropertyName = "Balance";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.Format = "0.00";
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.colBalance.DefaultCellStyle = dataGridViewCellStyle8;
            this.colBalance.HeaderText = "Balance";
            this.colBalance.MinimumWidth = 50;
            this.colBalance.Name = "colBalance";
            this.colBalance.ReadOnly = true;
            this.colBalance.Width = 71;
            // 
            // colSiteId
            // 
            this.colSiteId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSiteId.DataPropertyName = "Site_Id";
            this.colSiteId.HeaderText = "SiteId";
            this.colSiteId.MinimumWidth = 40;
            this.colSiteId.Name = "colSiteId";
            this.colSiteId.ReadOnly = true;
            this.colSiteId.Width = 59;
            // 
            // Status
            // 
            this.Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Status.HeaderText = "Issues";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 62;
            // 
            // colResults
            // 
            this.colResults.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colResults.HeaderText = "Results";
            this.colResults.MinimumWidth = 200;
            this.colResults.Name = "colResults";
            this.colResults.ReadOnly = true;
            this.colResults.Width = 200;
            // 
            // frmCustomerInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1077, 590);
            this.Controls.Add(this.gridInvoices);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTitle);
            this.Name = "frmCustomerInvoices";
            this.Text = "frmCustomerInvoices";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbReferenceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAmountEditable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoicesSelectable)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
