/*
 * Lists open-balance invoices in a grid, looks up how many saved pay sources each invoice's
 * customer has, lets the user pick rows and then charges each picked invoice to its customer's
 * default pay source. The caller feeds invoices one at a time through AddInvoice, which builds a
 * row whose cells follow the designer column order. The click, select and paint handlers keep the
 * check box in column 0 in step with the Issues text in column 10 and the Result text in column
 * 11. BtnPay_Click walks the rows, pays each checked row, and writes Paid or an issue back into
 * those columns. The e-mail and receipt options are read from cSharedConfiguration in the
 * constructor and written back when paying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DocumentSessionsLibrary;
using TaldeTo;
using PelviRia;
using VeldeDex;
using PelveTor;
using RalriRex;

namespace FendaNex
{
    public partial class frmChargeInvoices : WhiteMetroForm
    {
        #region Vars
        public cGlobal Global;
        /// <summary>
        /// Keyed by invoice TxnID and filled only by AddInvoice, for invoices whose balance is
        /// above zero.
        /// </summary>
        public Dictionary<string, selectableInvoice> SelectableInvoices = new Dictionary<string, selectableInvoice>();
        /// <summary>
        /// Only created when visual styles are supported; GridInvoices_RowPostPaint checks the same
        /// condition before using it, so a null renderer is never drawn.
        /// </summary>
        VisualStyleRenderer DisabledCheckBoxRenderer;
        /// <summary>
        /// Sort toggle state passed into and returned from Global.GridSorting, kept between header
        /// clicks so repeated clicks on a column can flip its order.
        /// </summary>
        bool samecol = false;
        #endregion //Vars

        #region Constructors / Destructors...
        public frmChargeInvoices(cGlobal global)
        {
            // Controls must exist before the renderer, drag handles and check boxes below are
            // touched.
            InitializeComponent();

            if (VisualStyleRenderer.IsSupported) DisabledCheckBoxRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedDisabled);

            Global = global;

            SetBrightBorder(true);

            // Both the title panel and the label that fills it are registered, because the label
            // covers the panel and would otherwise swallow the mouse.
            Form_Movement_Handle(pnlTitle);
            Form_Movement_Handle(lblTitle);

            // Restores the options saved by the last BtnPay_Click, which writes these same three
            // settings back.
            chkSendReceipts.Checked = cSharedConfiguration.ChargeInvoices_SendReceipts;
            chkSendCC.Checked = cSharedConfiguration.ChargeInvoices_SendCC;
            txtEmailFrom.Text = cSharedConfiguration.ChargeInvoices_CC_Address;
        }
        #endregion //Constructors / Destructors

        #region Methods...

        /// <summary>
        /// Maps a site id string to a display name: "0" gives an empty string, an id missing from
        /// Global.Sites gives "Unknown", and a known id gives its sitename. For example, "12" with
        /// no entry in Sites returns "Unknown".
        /// </summary>
        public string GetSiteName(string siteidstr)
        {
            string rtnstr = "";
            if (siteidstr != "0")
            {
                if (Global.Sites.ContainsKey(siteidstr))
                {
                    rtnstr = Global.Sites[siteidstr].sitename;
                }
                else
                {
                    rtnstr = "Unknown";
                }
            }
            return rtnstr;
        }
        /// <summary>
        /// Asks the pay source service for the customer's saved pay sources and returns an issue
        /// text for the Issues column. An empty string means at least one source exists, and count
        /// then holds the number of records. Any other reply, including success with zero records,
        /// returns the fixed message with count 0.
        /// </summary>
        public string CalculateStatus(selectableInvoice inv, out int count)
        {
            string returnstring = "No PaySource Exist";
            count = 0;

            GetCustomerPaySourceListRequest request = new GetCustomerPaySourceListRequest
            {
                UserName = cSharedConfiguration.TaldeTo_Username,
                Password = cSharedConfiguration.TaldeTo_Password,
                Domain = "QBD",
                RealmId = Global.QBCompany.TaldeToGuid,
                QBCustomerId = Global.WalkCustomerParent(inv.Customer.ListID, Global.QBCompany.Customers)
            };

            // Makes one service call per invoice, so AddInvoice does a network round trip for each
            // row it adds.
            GetCustomerPaySourceListReply reply = new CustomerPaySource(cSharedConfiguration.TaldeTo_Trans_URL, cSharedConfiguration.TaldeTo_Stats_URL, cSharedConfiguration.TaldeTo_QBServices_URL).GetCustomerPaySourceList(request);

            // The response text is compared case-insensitively by upper-casing it first.
            if (reply.response.ToUpper() == "SUCCESS" && reply.PaySourceRecords.Count > 0)
            {
                count = reply.PaySourceRecords.Count;
                returnstring = "";
            }

            return returnstring;
        }
        /// <summary>
        /// Recounts every row on each call, so the label stays right whatever changed the check
        /// boxes.
        /// </summary>
        public void UpdateCheckedCount()
        {
            int checkedcount = 0;
            int uncheckedcount = 0;

            if (GridInvoices.Rows.Count > 0)
            {
                for (int x = 0; x < GridInvoices.Rows.Count; x++)
                {
                    // Convert.ToBoolean accepts both the bool that AddInvoice stores and the
                    // "true"/"false" strings that the column's TrueValue and FalseValue put in, so
                    // both kinds of value count the same.
                    if (Convert.ToBoolean(GridInvoices.Rows[x].Cells[0].Value))
                    {
                        checkedcount++;
                    }
                    else
                    {
                        uncheckedcount++;
                    }
                }
            }

            lblCounts.Text = "Checked:" + checkedcount.ToString() + " Unchecked:" + uncheckedcount.ToString();
        }
        /// <summary>
        /// Builds one grid row for an invoice, or none when the invoice is null, its customer can't
        /// be found, or its balance isn't above zero. The label count is refreshed in every case.
        /// </summary>
        public void AddInvoice(cQBInvoice invoice, DocumentRecord docRecord, DocumentSession docSession)
        {
            if (invoice != null)
            {
                string email = "";
                string sitename = "";
                string checkstring = "";
                int paysourcecount = 0;
                cQBCustomer customer = null;

                if(Global.QBCompany.Customers!=null)
                {
                    if (Global.QBCompany.Customers.ContainsKey(invoice.CustomerId))
                    {
                        customer = Global.QBCompany.Customers[invoice.CustomerId];
                    }
                }

                // The customer is always read again, even when the cache had it. A successful read
                // replaces the cached copy for this row and adds it to the cache only when the key
                // is missing. A failed read falls back to the cached customer, if any.
                QBCustomerResults cresults = Global.QBCompany.Read_A_Customer(invoice.CustomerId);
                if (cresults.success)
                {
                    customer = cresults.customer;
                    if (Global.QBCompany.Customers != null && !Global.QBCompany.Customers.ContainsKey(invoice.CustomerId))
                    {
                        Global.QBCompany.Customers.Add(invoice.CustomerId, customer);
                    }
                }
                
                if(customer != null)
                {
                    email = Global.GetFirstEmail(customer.Email);

                    if (docRecord != null)
                    {
                        sitename = GetSiteName(docRecord.siteid.ToString());
                    }

                    selectableInvoice si = new selectableInvoice(invoice, customer, docRecord, docSession, email, sitename);
                    // Invoices with a zero or negative balance get no row and no dictionary entry.
                    if(si.Balance > 0)
                    {
                        // Dictionary.Add throws if the same TxnID is added twice, so each invoice
                        // must be passed in only once.
                        SelectableInvoices.Add(invoice.TxnID, si);
                        checkstring = CalculateStatus(si, out paysourcecount);

                        DataGridViewRow row = new DataGridViewRow();
                        // Values follow the designer column order: the Selected flag, which is
                        // true only when there is no issue, then txn id, number, dates, customer,
                        // pay source count, total, balance, site name, Issues, an empty Result and
                        // the customer ListID. Total and balance are stored as currency-formatted
                        // strings, so the columns' "0.00" format doesn't apply to them.
                        row.CreateCells(GridInvoices, new object[] { string.IsNullOrEmpty(checkstring),
                        invoice.TxnID,
                        si.Invoice_Number,
                        si.Sales_Date.ToString("yyyy/MM/dd"),
                        si.Due_Date.ToString("yyyy/MM/dd"),
                        si.Customer,
                        paysourcecount.ToString(),
                        (invoice.Subtotal+invoice.SalesTaxTotal).ToString("C"), si.Balance.ToString("C"),
                        si.SiteName,
                        checkstring,"",
                        si.Customer.ListID
                    });
                        GridInvoices.Rows.Add(row);
                    }

                }
            }
            UpdateCheckedCount();
        }
        #endregion //Methods


        #region Events...

        /// <summary>
        /// Checks every row whose Issues cell is empty. Rows that carry an issue are left as they
        /// are.
        /// </summary>
        private void BtnAll_Click(object sender, EventArgs e)
        {
            if (GridInvoices.Rows.Count > 0)
            {
                // Row 0's cell is used only for TrueValue and FalseValue, which every cell in the
                // column shares ("true"/"false").
                DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)GridInvoices.Rows[0].Cells[0];  
                for (int x = 0; x < GridInvoices.Rows.Count; x++)
                {
                    // With 13 columns this test passes for every row. It only keeps the index-10
                    // read from going out of range.
                    if (GridInvoices.Rows[x].Cells.Count > 10)
                    {
                        if (string.IsNullOrEmpty(GridInvoices.Rows[x].Cells[10].Value?.ToString() ?? ""))
                        {
                            if ((!Convert.ToBoolean(GridInvoices.Rows[x].Cells[0].Value)))
                            {
                                // A row already marked Paid also has no issue and can be checked
                                // here, but BtnPay_Click skips Paid rows, and
                                // GridInvoices_CellPainting clears their check on the next
                                // repaint.
                                GridInvoices.Rows[x].Cells[0].Value = checkbox.TrueValue;
                            }
                        }
                    }
                }
            }
            UpdateCheckedCount();
        }
        /// <summary>
        /// Unchecks every row, whatever its Issues or Result value.
        /// </summary>
        private void BtnNone_Click(object sender, EventArgs e)
        {
            if (GridInvoices.Rows.Count > 0)
            {
                DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)GridInvoices.Rows[0].Cells[0];  
                for (int x = 0; x < GridInvoices.Rows.Count; x++)
                {
                    if (GridInvoices.Rows[x].Cells.Count > 0)
                    {
                        if (Convert.ToBoolean(GridInvoices.Rows[x].Cells[0].Value))
                        {
                            GridInvoices.Rows[x].Cells[0].Value = checkbox.FalseValue;
                        }
                    }
                }
            }
            UpdateCheckedCount();
        }

        /// <summary>
        /// A click on any cell of a row toggles that row's check box. The grid uses
        /// EditProgrammatically, so the check box column can't be edited directly and this handler
        /// does the toggling.
        /// </summary>
        private void GridInvoices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int RowIndex = e.RowIndex;
            if (RowIndex >= 0)
            {  
                DataGridViewCheckBoxCell checkbox = (DataGridViewCheckBoxCell)GridInvoices.Rows[RowIndex].Cells[0];
                if (e.RowIndex >= 0 && GridInvoices.Rows[e.RowIndex].Cells.Count > 10)
                {
                    // A row with an issue is forced to unchecked, so it can't be selected by
                    // clicking.
                    if (string.IsNullOrEmpty(GridInvoices.Rows[e.RowIndex].Cells[10].Value?.ToString() ?? ""))
                    {
                        checkbox.Value = Convert.ToBoolean(checkbox.Value) ? checkbox.FalseValue : checkbox.TrueValue;
                    }
                    else
                    {
                        checkbox.Value = checkbox.FalseValue;
                    }
                }
            }
            UpdateCheckedCount();
        }

        /// <summary>
        /// Draws a greyed 16x16 check box centred over each read-only check cell, the cells that
        /// GridInvoices_CellPainting locked, so locked rows look disabled.
        /// </summary>
        private void GridInvoices_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                int checkboxcol = 0; //because it's in column #1

                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)GridInvoices[checkboxcol, e.RowIndex];
                Rectangle checkRect = this.GridInvoices.GetCellDisplayRectangle(checkboxcol, e.RowIndex, false);

                if (checkCell.ReadOnly)
                {
                    // Centring uses integer division. For a 74x22 cell, X moves right by (74-16)/2
                    // = 29 and Y moves down by (22-16)/2 = 3.
                    checkRect.X += Convert.ToInt32((checkRect.Width - 16) / 2);
                    checkRect.Y += Convert.ToInt32((checkRect.Height - 16) / 2);
                    checkRect.Width = 16;
                    checkRect.Height = 16;

                    if (VisualStyleRenderer.IsSupported)
                    {
                        DisabledCheckBoxRenderer.DrawBackground(e.Graphics, checkRect);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, checkRect, ButtonState.Inactive);
                    }
                }
            }
        }

        /// <summary>
        /// Colours the cells of each row and locks the check box of rows that can't be paid: those
        /// with an issue, and those whose Result is Paid. e.Handled isn't set, so the grid still
        /// draws each cell normally after this runs.
        /// </summary>
        private void GridInvoices_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header rows have RowIndex -1 and fall to the else branch below. Data rows always
            // have 13 cells.
            if (e.RowIndex >= 0 && GridInvoices.Rows[e.RowIndex].Cells.Count > 10)
            {
                DataGridViewCell cell = GridInvoices.Rows[e.RowIndex].Cells[0];
                DataGridViewCell issuecell = GridInvoices.Rows[e.RowIndex].Cells[10];
                DataGridViewCell resultcell = GridInvoices.Rows[e.RowIndex].Cells[11];
                DataGridViewCheckBoxCell checkBoxCell = cell as DataGridViewCheckBoxCell;
                string issue = issuecell.Value?.ToString() ?? "";  
                string result = resultcell.Value?.ToString() ?? "";  

                if (string.IsNullOrEmpty(issue))
                {
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Black;

                    // A Paid row is unchecked and made read-only. This runs on every repaint, so
                    // it also undoes a Select All or a click on that row.
                    if (result == "Paid" && e.ColumnIndex == 0)
                    {
                        if (Convert.ToBoolean(checkBoxCell.Value)) checkBoxCell.Value = false;
                        checkBoxCell.FlatStyle = FlatStyle.Flat;
                        checkBoxCell.Style.ForeColor = Color.DarkGray;
                        checkBoxCell.ReadOnly = true;
                        return;
                    }
                }
                else
                {
                    // In a row with an issue the check box cell turns dark grey and the other
                    // cells red, so the Issues text shows in red.
                    e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = e.ColumnIndex == 0 ? Color.DarkGray : Color.Red;
                    if (e.ColumnIndex == 0)
                    {
                        if (Convert.ToBoolean(checkBoxCell.Value)) checkBoxCell.Value = false;
                        checkBoxCell.FlatStyle = FlatStyle.Flat;
                        checkBoxCell.Style.ForeColor = Color.DarkGray;
                        checkBoxCell.ReadOnly = true;
                        return;
                    }
                }
            }
            else
            {
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Black;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Charges every checked, unpaid row in grid order while a wait dialog is shown, writing
        /// Paid or an issue into each row. It then shows a summary or an error.
        /// </summary>
        private void BtnPay_Click(object sender, EventArgs e)
        {
            frmPleaseWaitDialog dialog = new frmPleaseWaitDialog(this, true);
            dialog.Show();
            dialog.Refresh();
            // DoEvents lets the wait dialog paint before the long loop starts. The later calls
            // keep it responsive and let its Cancelled flag be set.
            Application.DoEvents();

            //Save some settings...
            cSharedConfiguration.ChargeInvoices_SendReceipts = chkSendReceipts.Checked;
            cSharedConfiguration.ChargeInvoices_SendCC = chkSendCC.Checked;
            // Only the first address that GetFirstEmail finds in the text box is saved.
            cSharedConfiguration.ChargeInvoices_CC_Address = Global.GetFirstEmail(txtEmailFrom.Text);

            string errormessage = "";

            BtnCancel.Text = "Cancel";

            // paidcount counts rows attempted, while approvedcount and declinecount split those
            // attempts by outcome.
            int paidcount = 0;
            int approvedcount = 0;
            int declinecount = 0;

            try
            {
                if (GridInvoices.Rows.Count > 0)
                {
                    string txnid = string.Empty;
                    PayByPaysource pbps = new PayByPaysource();
                    pbps.TransURL = cSharedConfiguration.TaldeTo_Trans_URL;
                    pbps.StatsURL = cSharedConfiguration.TaldeTo_Stats_URL;
                    pbps.QBServicesURL = cSharedConfiguration.TaldeTo_QBServices_URL;
                    pbps.Debug = true; 
                    //Go through and Pay the Invoices.
                    foreach (DataGridViewRow row in GridInvoices.Rows)
                    {
                        Application.DoEvents();
                        // Cancelling stops before the next row. Rows already charged keep their
                        // Paid result.
                        if (dialog.Cancelled) break;

                        // Cells are read by column Name here, while the paint and click handlers
                        // use indexes 0, 10 and 11. Both must keep matching the designer's column
                        // order.
                        if (Convert.ToBoolean(row.Cells["Checked"].Value ?? "0") && row.Cells["Result"].Value.ToString() != "Paid")
                        {
                            paidcount++;

                            txnid = row.Cells["colTxnID"].Value?.ToString();
                            string customerid = row.Cells["CustomerId"].Value?.ToString();
                            // This is the currency-formatted text that AddInvoice stored, or the
                            // value put back after an earlier payment. It goes to
                            // MakePaymentByPayPaySource as a string.
                            string balance = (row.Cells["colBalance"].Value ?? "0").ToString();
                            string colInvoiceNumber = row.Cells["colInvoiceNumber"].Value?.ToString();

                            dialog.UpdateMessage("Processing Invoice: " + colInvoiceNumber);
                            Application.DoEvents();
                            DocumentRecord docr = Global.Get_TaldeTo_DocumentRecord(Global.QBCompany.TaldeToGuid, txnid, DocumentType.Invoice);

                            DocumentSession docsession = Global.Get_TaldeTo_DocumentSession(docr);
                            if (docsession != null)
                            {
                                // A document session with status Received is cancelled first, with
                                // 60 passed to CancelSession. The reply isn't inspected, and
                                // payment goes ahead whatever it returned.
                                if (docsession.sessionIdStatus == SessionIdStatus.Received)
                                {
                                    TaldeTo.Sessions.CancelSessionRequest cancelRequest = new TaldeTo.Sessions.CancelSessionRequest()
                                    {
                                        username = cSharedConfiguration.TaldeTo_Username,
                                        password = cSharedConfiguration.TaldeTo_Password,
                                        sessionid = docsession.SessionId,
                                    };

                                    TaldeTo.Sessions sessions = new Sessions(Global.TaldeTo_Trans_URL, Global.TaldeTo_Stats_URL);
                                    TaldeTo.Sessions.CancelSessionReply cancelReply = sessions.CancelSession(cancelRequest, 60);
                                }
                            }

                            Application.DoEvents();

                            cQBCustomer customer = null;

                            QBCustomerResults readcr = Global.QBCompany.Read_A_Customer(customerid);  
                            string customerId = customerid;
                            if (readcr.success)
                            {
                                customer = readcr.customer;
                                // The default pay source is looked up under the ListID that
                                // GetPaysourceCustomer returns, which can differ from the row's
                                // own customer id.
                                customerId = Global.GetPaysourceCustomer(customer).ListID;

                                Application.DoEvents();
                                CustomerPaySourceData defaultpaysource = pbps.GetCustomerDefaultPaysource(cSharedConfiguration.TaldeTo_Username, cSharedConfiguration.TaldeTo_Password, "QBD", Global.QBCompany.TaldeToGuid, customerId, 0);
                                string refnumber = "";
                                // The reference number comes from the cached invoice list and
                                // stays empty when the TxnID isn't cached.
                                if (Global.QBCompany.Invoices.ContainsKey(txnid))
                                {
                                    refnumber = Global.QBCompany.Invoices[txnid].RefNumber;
                                }
                                Application.DoEvents();
                                UsePaySourceResults useresults =  Global.MakePaymentByPayPaySource(txnid, customer, refnumber, balance, defaultpaysource, "TaldeTo_QuickBooks", Global.GetFirstEmail(txtEmailFrom.Text), chkSendReceipts.Checked ? "yes" : "no", chkSendCC.Checked ? "yes" : "no", false);
                                if(useresults.success)
                                {
                                    approvedcount++;
                                    // A paid row is locked the same way GridInvoices_CellPainting
                                    // locks it, and its total and balance cells take the values
                                    // returned by the payment call.
                                    row.Cells["Result"].Value = "Paid";
                                    DataGridViewCell checkcell = row.Cells[0];
                                    DataGridViewCheckBoxCell checkboxcell = checkcell as DataGridViewCheckBoxCell;
                                    checkcell.Value = false;
                                    checkboxcell.FlatStyle = FlatStyle.Flat;
                                    checkboxcell.Style.ForeColor = Color.DarkGray;
                                    checkboxcell.ReadOnly = true;
                                    row.Cells["colTotalAmount"].Value = useresults.colTotalAmount;
                                    row.Cells["colBalance"].Value = useresults.colBalance; 
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(useresults.Status))
                                    {
                                        // Writing an issue makes the row red and locked on the
                                        // next repaint, and Select All then skips it.
                                        row.Cells["Status"].Value = useresults.Status;
                                    }

                                    declinecount++;
                                }
                            }
                            else
                            {
                                // A failed customer read counts as a decline, with the read's
                                // message as the issue.
                                row.Cells["Status"].Value = readcr.GetMessage();
                                declinecount++;
                            }           
                        }
                    }
                    // A cancel before any row was attempted still reaches the summary branch,
                    // which then reports zero payments.
                    if (!dialog.Cancelled && paidcount<=0)
                    {
                        errormessage += "Select Invoice(s) and try again";
                    }
                    else
                    {
                        dialog.UpdateMessage("");
                        Application.DoEvents();
                        BtnCancel.Text = "Close";
                        FlatDialog.MessageBoxShow(paidcount.ToString() + " Payment(s) Processed" + Environment.NewLine + approvedcount.ToString() + " Payment(s) Approved" + Environment.NewLine + declinecount.ToString() +" Payment(s) Declined", "Results");
                    }
                }
                else
                {
                    errormessage += "No Invoices:";
                }
            }
            catch(Exception error)
            {
                FlatDialog.MessageBoxShow(error.Message, "Error");
            }
            finally
            {
                // The dialog closes even after an exception, before any error message below is
                // shown.
                dialog.Close();
            }

            if(errormessage.Trim().Length>0)
            {
                FlatDialog.MessageBoxShow(errormessage, "Error");
            }
        }

        /// <summary>
        /// Maps the clicked column to a second column and the comparison types that
        /// Global.GridSorting uses. Amount columns pair with each other, the invoice number pairs
        /// with the customer, and every column not listed sorts with the customer as its second
        /// column and no comparison type.
        /// </summary>
        private void GridInvoices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string colname = GridInvoices.Columns[e.ColumnIndex].Name.ToLower();
            string othercol = "";
            string sorttype = "";
            string othersorttype = "";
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
                default:
                    othercol = "colCustomer";
                    sorttype = "";
                    othersorttype = "";
                    break;
            }
            // Sorting passes a second column with its own comparison type. samecol is the toggle
            // state that GridSorting returns, kept between header clicks.
            samecol = Global.GridSorting(GridInvoices, e, samecol, othercol, sorttype, othersorttype);
        }
        #endregion //Events
    }
}
