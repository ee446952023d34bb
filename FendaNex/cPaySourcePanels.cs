/*
 * Builds a scrollable stack of payment-source cards for one customer inside a host panel, and
 * handles edits to them through the CustomerPaySource service. GenerateCustomerPaymentSourceList
 * fetches the list, then CreatePaySourcePanel lays out one card per record and stores the record
 * in the card's Tag. The button and priority handlers read that Tag back through the control's
 * Parent. They send a delete or update request carrying the same credentials and customer
 * identifiers, and on success rebuild the whole list from scratch. With enableUse, each card also
 * gets a button that stores the chosen record in PaySourceResult and closes the host form with
 * DialogResult.OK.
 */
using PelviRia;
using VeldeDex;
using RalriRex;
using System;
using System.Drawing;
using System.Windows.Forms;
using TaldeTo;
using PelveTor;

namespace FendaNex
{
    public class cPaySourcePanels
    {
        /// <summary>
        /// Host form, which Use_Btn_Click closes after the user confirms a pay source.
        /// </summary>
        private Form Frm;
        /// <summary>
        /// Container for the cards; it is cleared and refilled on every refresh.
        /// </summary>
        private Panel flow;
        /// <summary>
        /// Last list reply. LoadPriorities uses its record count to build the priority choices, so
        /// it must be set before any card is created.
        /// </summary>
        public GetCustomerPaySourceListReply PaysourceListReply;
        /// <summary>
        /// Customer whose ListID is sent as QBCustomerId on every request.
        /// </summary>
        public cQBCustomer Customer;
        /// <summary>
        /// Record picked by a Use button. It is assigned before the confirmation prompt, so it
        /// holds the last clicked record even when the user declines.
        /// </summary>
        public CustomerPaySourceData PaySourceResult;
        private cGlobal Global;
        private bool EnableUse;
        /// <summary>
        /// Extra card height for the Use button row: 40 when enableUse is true, else 0. It is added
        /// both to each card's size and to the vertical step between cards.
        /// </summary>
        private int UseBtnHeightBuffer;
        public cPaySourcePanels(Form frm, Panel flow, cGlobal global, cQBCustomer customer, bool enableUse=false)
        {
            Frm = frm;
            Global = global;
            this.flow = flow;
            Customer = customer;
            EnableUse = enableUse;
            UseBtnHeightBuffer = (enableUse ? 40 : 0);
        }

        /// <summary>
        /// Rebuilds every card from a fresh server reply. Existing cards are removed first, so a
        /// reply other than SUCCESS leaves the panel empty.
        /// </summary>
        public void GenerateCustomerPaymentSourceList()
        {
            this.flow.Controls.Clear();
            this.flow.HorizontalScroll.Enabled = false;
            this.flow.VerticalScroll.Visible = true;
            this.flow.HorizontalScroll.Visible = false;

            GetCustomerPaySourceListRequest req = new GetCustomerPaySourceListRequest();
            req.UserName = cSharedConfiguration.TaldeTo_Username;
            req.Password = cSharedConfiguration.TaldeTo_Password;
            req.Domain = "QBD";
            req.RealmId = Global.QBCompany.TaldeToGuid;
            req.QBCustomerId = Customer.ListID;

            CustomerPaySource cps = new CustomerPaySource(cSharedConfiguration.TaldeTo_Trans_URL, cSharedConfiguration.TaldeTo_Stats_URL, cSharedConfiguration.TaldeTo_QBServices_URL);
            // The stored reply is replaced before it is checked, so LoadPriorities sees this
            // reply's record count.
            this.PaysourceListReply = cps.GetCustomerPaySourceList(req, 15);

            // The response is upper-cased before comparing; any other text adds no cards.
            if (PaysourceListReply.response.ToUpper() == "SUCCESS")
            {
                // Layout is suspended while cards are added and resumed in finally, so an
                // exception during card creation still restores layout.
                this.flow.SuspendLayout();
                try
                {
                    int top = 5;
                    // Height allows 265 plus the buffer per record, plus 15 pixels of margin. For
                    // three records without the Use button: 10 + 3*265 + 5 = 810.
                    this.flow.Height = top*2 + (PaysourceListReply.PaySourceRecords.Count * (265 + UseBtnHeightBuffer) + 5);
                    // AutoScrollMinSize matches that height so the vertical scrollbar can reach
                    // the last card.
                    this.flow.AutoScrollMinSize = new Size(this.flow.Width - 10, this.flow.Height);
                    foreach (CustomerPaySourceData paysource in PaysourceListReply.PaySourceRecords)
                    {
                        Panel pnl = CreatePaySourcePanel(paysource, top);
                        this.flow.Controls.Add(pnl);
                        // Each card starts 228 pixels (plus the buffer) below the previous one.
                        // Without the Use button, tops run 5, 233, 461, leaving 8 pixels between
                        // 220-high cards.
                        top = top + 225 + UseBtnHeightBuffer;
                        top += 3;
                    }
                }
                finally
                {
                    this.flow.ResumeLayout();
                }
            }
        }
        /// <summary>
        /// Builds one card at the given top. Check-type sources get no expiry row and no Update
        /// button, and the extra 24 added in the else branch keeps the Delete button at y=175
        /// either way (Use, when enabled, at 211).
        /// </summary>
        public Panel CreatePaySourcePanel(CustomerPaySourceData paysource, int panelTop)
        {
            int tab = 100;
            foreach (Control ctl in this.flow.Controls)
            {
                if (ctl.TabIndex > tab)
                {
                    tab = ctl.TabIndex;
                }
            }
            Panel pnl = new Panel();
            // Control names embed the record Id; FindComboBoxValue finds this card's combo boxes
            // by these names.
            pnl.Name = "pnlPaymentSource_" + paysource.Id.ToString();
            pnl.Location = new System.Drawing.Point(13, panelTop);
            pnl.Size = new System.Drawing.Size(240, 220 + UseBtnHeightBuffer);
            pnl.BorderStyle = BorderStyle.FixedSingle;
            pnl.BackColor = Color.White;
            // The record travels on the card's Tag, and every handler recovers it from there
            // rather than from a field.
            pnl.Tag = paysource;
            pnl.Visible = true;

            int top = 20;
            AddLabel(pnl, 14, top, 11, "lblPriority_" + paysource.Id.ToString(), "Priority");
            // Only the priority box gets a change handler, so picking a new priority sends an
            // update at once.
            AddComboBox(pnl, 86, top - 2, 50, 20, 12, "cmbPriority_" + paysource.Id.ToString(), paysource.Priority.ToString(),LoadPriorities, SelectedPriorityChanged);
            top += 28;


            AddLabel(pnl, 14, top, 13, "lblType_" + paysource.Id.ToString(), "Type");
            AddLabel(pnl, 84, top, 14, "lblType_" + paysource.Id.ToString() + "_value", paysource.Type);
            top += 24;

            AddLabel(pnl, 14, top, 15, "lblLast4_" + paysource.Id.ToString(), "Last 4");
            AddLabel(pnl, 84, top, 16, "lblLast4_" + paysource.Id.ToString() + "_value", paysource.Last4);
            // IsCheck decides from the type text; sources it matches show no expiry controls.
            if (!IsCheck(paysource.Type))
            {
                top += 24;
                AddLabel(pnl, 14, top, 17, "lblExpires_" + paysource.Id.ToString(), "Expires");
                AddComboBox(pnl, 86, top - 2, 40, 20, 18, "cmbExpMonth_" + paysource.Id.ToString(), paysource.Expmonth, LoadMonths);
                AddComboBox(pnl, 130, top - 2, 50, 20, 19, "cmbExpYear_" + paysource.Id.ToString(), paysource.Expyear, LoadYears);
            }
            top += 28;

            AddLabel(pnl, 14, top, 20, "lblSitename_" + paysource.Id.ToString(), "Site Name");
            AddLabel(pnl, 84, top, 21, "lblSitename_" + paysource.Id.ToString() + "_value", paysource.Sitename);
            top += 24;

            AddLabel(pnl, 14, top, 22, "lblTicket_" + paysource.Id.ToString(), "Ticket No.");
            AddLabel(pnl, 84, top, 23, "lblTicket_" + paysource.Id.ToString() + "_value", paysource.Gateid.ToString());
            top += 27;

            int left = 24;
            if (!IsCheck(paysource.Type))
            {
                AddButton(pnl, left, top, 92, 30, 24, "btnUpdate_" + paysource.Id.ToString(), "Update",PaymentSourceButtonType.Update);
            }
            else
            {
                top += 24;
            }
            // Delete sits one button width plus 6 pixels right of the Update slot, whether or not
            // Update was added.
            AddButton(pnl, left + (92 + 6), top, 92, 30, 25, "btnDelete_" + paysource.Id.ToString(), "Delete",PaymentSourceButtonType.Delete);
            if (this.EnableUse)
            {
                top += 36;
                // Use spans both button columns (190 = 92 + 6 + 92) on a row 36 pixels lower.
                AddButton(pnl, left, top, 190, 30, 25, "btnUse_" + paysource.Id.ToString(), "Use Pay Source",PaymentSourceButtonType.Use);
            }
            return pnl;
        }

        /// <summary>
        /// AutoSize is on, so the label's size follows its text rather than the 24x24 set here.
        /// </summary>
        public void AddLabel(Panel pnl, int x, int y, int tab, string name, string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl.Location = new System.Drawing.Point(x, y);
            lbl.Name = name;
            lbl.Size = new System.Drawing.Size(24, 24);
            lbl.TabIndex = tab;
            lbl.Text = text;
            pnl.Controls.Add(lbl);
        }
        /// <summary>
        /// Same layout as AddLabel, but with a bold font.
        /// </summary>
        public void AddBoldLabel(Panel pnl, int x, int y, int tab, string name, string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl.Location = new System.Drawing.Point(x, y);
            lbl.Name = name;
            lbl.Size = new System.Drawing.Size(24, 24);
            lbl.TabIndex = tab;
            lbl.Text = text;
            pnl.Controls.Add(lbl);
        }
        /// <summary>
        /// AutoSize is off so the given height applies instead of the font's default line height.
        /// </summary>
        public void AddTextBox(Panel pnl, int x, int y, int w, int h, int tab, string name, string text)
        {
            TextBox txt = new TextBox();
            txt.AutoSize = false;
            txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txt.Location = new System.Drawing.Point(x, y);
            txt.Size = new System.Drawing.Size(w, h);
            txt.Name = name;
            txt.TabIndex = tab;
            txt.Text = text;
            pnl.Controls.Add(txt);
        }
        /// <summary>
        /// Adds the box to the card, then lets the loader fill the items and select the entry
        /// matching text.
        /// </summary>
        public void AddComboBox(Panel pnl, int x, int y, int w, int h, int tab, string name, 
                string text, delComboBoxLoader loader,EventHandler onchange=null)
        {
            ComboBox cmb = new ComboBox();
            cmb.AutoSize = false;
            cmb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmb.Location = new System.Drawing.Point(x, y);
            cmb.Size = new System.Drawing.Size(w, h);
            cmb.Name = name;
            cmb.TabIndex = tab;
            pnl.Controls.Add(cmb);
            // The loader runs before onchange is attached, so its initial SelectedIndex assignment
            // does not fire SelectedPriorityChanged and send an update.
            loader(cmb, text);
            if (onchange != null)
            {
                cmb.SelectedIndexChanged += onchange;
            }
        }

        /// <summary>
        /// Wires Click by btntype. All three handlers find their card through the button's Parent,
        /// so the button must be added directly to the card panel.
        /// </summary>
        private void AddButton(Panel pnl, int x, int y, int w, int h, int tab, string name, string text, PaymentSourceButtonType btntype)
        {
            Button btn = new Button();
            btn.AutoSize = false;
            btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btn.Location = new System.Drawing.Point(x, y);
            btn.Size = new System.Drawing.Size(w, h);
            btn.Name = name;
            btn.UseVisualStyleBackColor = true;
            btn.BackColor = Color.White;
            btn.FlatStyle = FlatStyle.Standard;
            btn.TabIndex = tab;
            btn.Text = text;

            switch (btntype)
            {
                case PaymentSourceButtonType.Update:
                    btn.Click += new EventHandler(this.Update_Btn_Click);
                    break;
                case PaymentSourceButtonType.Delete:
                    btn.Click += new EventHandler(this.Delete_Btn_Click);
                    break;
                case PaymentSourceButtonType.Use:
                    btn.Click += new EventHandler(this.Use_Btn_Click);
                    break;
            }
            pnl.Controls.Add(btn);
        }
        /// <summary>
        /// Asks for confirmation and sends a delete for the card's record. Success rebuilds the
        /// list; failure shows the reply description and leaves the cards as they are.
        /// </summary>
        private void Delete_Btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Panel pnl = (Panel)btn.Parent;
            CustomerPaySourceData paysource = (CustomerPaySourceData)pnl.Tag;

            if (MessageBox.Show("Delete This PaymentSource", "Confirm Deletion", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteCustomerPaySourceRequest req = new DeleteCustomerPaySourceRequest();
                req.UserName = cSharedConfiguration.TaldeTo_Username;
                req.Password = cSharedConfiguration.TaldeTo_Password;
                req.Domain = "QBD";
                req.RealmId = Global.QBCompany.TaldeToGuid;
                req.QBCustomerId = Customer.ListID;
                req.PaySourceID = paysource.Id.ToString();
                CustomerPaySource cps = new CustomerPaySource(cSharedConfiguration.TaldeTo_Trans_URL, cSharedConfiguration.TaldeTo_Stats_URL, cSharedConfiguration.TaldeTo_QBServices_URL);
                DeleteCustomerPaySourceReply resp = cps.DeleteCustomerPaySource(req, 5);
                if (resp.response.ToUpper() == "SUCCESS")
                {
                    this.GenerateCustomerPaymentSourceList();
                }
                else
                {
                    FlatDialog.MessageBoxShow(resp.description, "Error", 0, 0, 0d);
                }
            }
        }

        /// <summary>
        /// Sends the card's current priority and expiry choices. FindComboBoxValue falls back to
        /// the record's stored values when a box is missing or blank, which covers check cards that
        /// have no expiry boxes.
        /// </summary>
        private void Update_Btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Panel pnl = (Panel)btn.Parent;
            CustomerPaySourceData paysource = (CustomerPaySourceData)pnl.Tag;
            UpdateCustomerPaySourceRequest req = new UpdateCustomerPaySourceRequest();
            req.UserName = cSharedConfiguration.TaldeTo_Username;
            req.Password = cSharedConfiguration.TaldeTo_Password;
            req.Domain = "QBD";
            req.RealmId = Global.QBCompany.TaldeToGuid;
            req.QBCustomerId = Customer.ListID;
            req.PaySourceID = paysource.Id.ToString();

            string cmbpriority = "cmbPriority_" + paysource.Id.ToString();
            string cmbmonth = "cmbExpMonth_" + paysource.Id.ToString();
            string cmbyear = "cmbExpYear_" + paysource.Id.ToString();

            req.Priority = FindComboBoxValue(pnl, cmbpriority, paysource.Priority.ToString());
            req.ExpMonth = FindComboBoxValue(pnl, cmbmonth, paysource.Expmonth);
            req.ExpYear = FindComboBoxValue(pnl, cmbyear, paysource.Expyear);
            CustomerPaySource cps = new CustomerPaySource(cSharedConfiguration.TaldeTo_Trans_URL, cSharedConfiguration.TaldeTo_Stats_URL, cSharedConfiguration.TaldeTo_QBServices_URL);
            UpdateCustomerPaySourceReply resp = cps.UpdateCustomerPaySource(req, 5);
            if (resp.response.ToUpper() == "SUCCESS")
            {
                this.GenerateCustomerPaymentSourceList();
            }
            else
            {
                FlatDialog.MessageBoxShow(resp.description, "Error", 0, 0, 0d);
            }
        }

        /// <summary>
        /// DialogResult is set before Close so a caller using ShowDialog receives OK; declining
        /// leaves the form open.
        /// </summary>
        private void Use_Btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Panel pnl = (Panel)btn.Parent;
            this.PaySourceResult = (CustomerPaySourceData)pnl.Tag;
            if (FlatDialog.Confirmation("Make payment using " + PaySourceResult.Type + " ending in: " + PaySourceResult.Last4 + "?", "Confirm", 0, 0, 0d))
            {
                this.Frm.DialogResult = DialogResult.OK;
                this.Frm.Close();
            }
        }
        /// <summary>
        /// Returns the text of the combo box whose name matches, ignoring case. No match or empty
        /// text yields defaultvalue; for example, a check card has no cmbExpMonth box, so the
        /// record's Expmonth comes back.
        /// </summary>
        private string FindComboBoxValue(Panel pnl, string fieldname, string defaultvalue)
        {
            string result = defaultvalue;
            foreach (Control ctl in pnl.Controls)
            {
                if (ctl is ComboBox && ctl.Name.Equals(fieldname,StringComparison.OrdinalIgnoreCase))
                {
                    result = ctl.Text;
                    if (string.IsNullOrEmpty(result))
                    {
                        result = defaultvalue;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Offers priorities 1..N, where N is the stored reply's record count. Example: with 3
        /// records and value "2", the items are 1, 2, 3 and index 1 is selected. A value outside
        /// the range, or padded like "02", leaves SelectedIndex at -1 with nothing selected.
        /// </summary>
        private void LoadPriorities(ComboBox cmb, string value)
        {
            cmb.Items.Clear();
            int count = PaysourceListReply.PaySourceRecords.Count;
            int index = -1;
            for (int idx=1; idx <= count; idx++)
            {
                string priority = idx.ToString();
                if (value == priority)
                {
                    index = (idx-1);
                }
                cmb.Items.Add(priority);
            }
            cmb.SelectedIndex = index;
        }
        /// <summary>
        /// Items are two-digit "01" to "12", so value must be zero-padded to match: "07" selects
        /// index 6, while "7" leaves nothing selected.
        /// </summary>
        private void LoadMonths(ComboBox cmb,string value)
        {
            cmb.Items.Clear();
            int index = -1;
            for (int idx=1; idx <= 12; idx++)
            {
                string month = idx.ToString("00");
                if (value == month)
                {
                    index = idx - 1;
                }
                cmb.Items.Add(month);
            }
            cmb.SelectedIndex = index;
        }
        /// <summary>
        /// Lists years from the earlier of the current year and the stored year through the current
        /// year plus ten, so a past expiry stays selectable. Two-digit values get 2000 added. A
        /// stored year beyond the current year plus ten is not listed and leaves SelectedIndex at
        /// -1.
        /// </summary>
        private void LoadYears(ComboBox cmb, string value)
        {
            int currentYear = DateTime.Today.Year;
            int chargeaheadYear = Utility.safe_str_to_int(value, currentYear);
            chargeaheadYear += (chargeaheadYear < 100 ? 2000 : 0);
            int beginningYear = (currentYear < chargeaheadYear ? currentYear : chargeaheadYear);
            int endingYear = currentYear + 10;
            cmb.Items.Clear();
            int paymentSourceYearIdx = -1;
            int idx = 0;
            for (int loopyear = beginningYear; loopyear <= endingYear; loopyear++)
            {
                if (loopyear == chargeaheadYear)
                {
                    paymentSourceYearIdx = idx;
                }
                idx++;
                cmb.Items.Add(loopyear.ToString());
            }
            cmb.SelectedIndex = paymentSourceYearIdx;
        }
        /// <summary>
        /// Fires on any selection change of a priority box and sends an update at once. It pairs
        /// the new priority with the record's stored expiry, not the expiry boxes' current values.
        /// Success rebuilds all cards, which discards this combo box.
        /// </summary>
        private void SelectedPriorityChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            Panel pnl = (Panel)cmb.Parent;
            CustomerPaySourceData paysource = (CustomerPaySourceData)pnl.Tag;
            UpdateCustomerPaySourceRequest req = new UpdateCustomerPaySourceRequest();
            req.UserName = cSharedConfiguration.TaldeTo_Username;
            req.Password = cSharedConfiguration.TaldeTo_Password;
            req.Domain = "QBD";
            req.RealmId = Global.QBCompany.TaldeToGuid;
            req.QBCustomerId = Customer.ListID;
            req.PaySourceID = paysource.Id.ToString();
            // SelectedItem is a string because LoadPriorities adds strings.
            req.Priority = (string)cmb.SelectedItem;
            req.ExpMonth = paysource.Expmonth;
            req.ExpYear = paysource.Expyear;
            CustomerPaySource cps = new CustomerPaySource(cSharedConfiguration.TaldeTo_Trans_URL, cSharedConfiguration.TaldeTo_Stats_URL, cSharedConfiguration.TaldeTo_QBServices_URL);
            UpdateCustomerPaySourceReply resp = cps.UpdateCustomerPaySource(req, 5);
            if (resp.response.ToUpper() == "SUCCESS")
            {
                this.GenerateCustomerPaymentSourceList();
            }
            else
            {
                FlatDialog.MessageBoxShow(resp.description, "Error", 0, 0, 0d);
            }
        }

        /// <summary>
        /// Matches CHECK anywhere in the type, ignoring case. Null is treated as empty and counts
        /// as not a check.
        /// </summary>
        private bool IsCheck(string paysourcetype)
        {
            return ((paysourcetype??"").IndexOf("CHECK", StringComparison.OrdinalIgnoreCase)>=0);
        }

    }
}
