/*
 * Builds in code a bordered dialog for one customer. It has a title bar with the full name, a left
 * column of account, contact, address and balance details, and a scrolling panel that
 * cPaySourcePanels fills with the customer's pay sources when the form loads. Close, or Esc
 * through CancelButton, ends it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelveTor;

namespace FendaNex
{
    /// <summary>
    /// One customer of the customer list: its QuickBooks details and its stored pay sources, which
    /// can be updated or deleted here.
    /// </summary>
    public class frmCustomerDialogOld2 : WhiteMetroForm
    {
        public cGlobal Global;
        public cQBCustomer Customer;
        public cPaySourcePanels cPanels;
        private Panel pnlTitle;
        private Label lblTitle;
        private Label lblDetails;
        private Panel flow;
        private Button btnClose;

        public frmCustomerDialogOld2(cGlobal global, cQBCustomer customer)
        {
            Global = global;
            Customer = customer;

            lblTitle = new Label() { Dock = DockStyle.Fill, Text = customer.FullName, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            pnlTitle = new Panel() { Dock = DockStyle.Top, Height = 40, BackColor = Color.WhiteSmoke, BorderStyle = BorderStyle.FixedSingle };
            pnlTitle.Controls.Add(lblTitle);
            // TotalBalance uses "C", the current culture's currency format; the blank lines set
            // the contact, address and balance parts apart.
            lblDetails = new Label() { Dock = DockStyle.Left, Width = 260, Padding = new Padding(10), Font = new Font("Microsoft Sans Serif", 9F),
                Text = "Customer #: " + customer.AccountNumber + "\r\nCompany: " + customer.CompanyName + "\r\nContact: " + customer.FirstName + " " + customer.LastName +
                    "\r\nEmail: " + customer.Email + "\r\nPhone: " + customer.Phone + "\r\n\r\n" + customer.Street1 + "\r\n" + customer.City + " " + customer.State + " " +
                    customer.PostalCode + "\r\n" + customer.Country + "\r\n\r\nBalance: " + customer.TotalBalance.ToString("C") };
            flow = new Panel() { Dock = DockStyle.Fill, AutoScroll = true };
            btnClose = new Button() { Dock = DockStyle.Bottom, Height = 32, Text = "Close", BackColor = Color.White, DialogResult = DialogResult.Cancel };
            // Docked controls are laid out from the last added to the first, so pnlTitle takes the
            // top, btnClose the bottom, lblDetails the left and flow fills what remains;
            // reordering these adds changes the layout.
            Controls.Add(flow);
            Controls.Add(lblDetails);
            Controls.Add(btnClose);
            Controls.Add(pnlTitle);
            CancelButton = btnClose;
            ClientSize = new Size(580, 520);
            StartPosition = FormStartPosition.CenterParent;

            SetBrightBorder(true);
            Form_Movement_Handle(pnlTitle);
            // lblTitle fills pnlTitle and so covers it, which is why both are passed to
            // Form_Movement_Handle.
            Form_Movement_Handle(lblTitle);

            cPanels = new cPaySourcePanels(this, flow, Global, customer);
            // The list is generated on Load, after the panels object and its flow container both
            // exist.
            Load += (s, e) => cPanels.GenerateCustomerPaymentSourceList();
        }
    }
}
