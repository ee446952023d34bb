/*
 * Dialog that lists a customer's stored pay sources under the owner that
 * Global.GetPaysourceCustomer gives for it. The constructor builds cPaySourcePanels over the
 * scrolling panel, and the Load event fills that panel, so the list is generated only when the
 * form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelveTor;

namespace FendaNex
{
    /// <summary>
    /// Lists the stored pay sources of the customer that owns them (the top parent); "Use Pay
    /// Source" closes it with OK and cPanels.PaySourceResult set.
    /// </summary>
    public partial class frmChoosePaySource : Form
    {
        public cGlobal Global;
        public cPaySourcePanels cPanels;
        private Panel pnlPaySources;
        private Panel pnlButtons;
        private Label lblNone;
        private Button btnClose;

        public frmChoosePaySource(cGlobal global, cQBCustomer customer, bool enableUse)
        {
            InitializeComponent();
            Global = global;
            // When GetPaysourceCustomer returns null, the given customer is treated as the owner.
            cQBCustomer owner = Global.GetPaysourceCustomer(customer) ?? customer;
            Text = "Pay Sources - " + owner.FullName;
            cPanels = new cPaySourcePanels(this, pnlPaySources, Global, owner, enableUse);
        }

        private void frmChoosePaySource_Load(object sender, EventArgs e)
        {
            cPanels.GenerateCustomerPaymentSourceList();
            // Checked after the list is generated: an empty panel shows the "No PaySource Exist"
            // label.
            lblNone.Visible = pnlPaySources.Controls.Count == 0;
        }

        private void InitializeComponent()
        {
            this.pnlPaySources = new Panel();
            this.pnlButtons = new Panel();
            this.lblNone = new Label();
            this.btnClose = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlPaySources.AutoScroll = true;
            this.pnlPaySources.Dock = DockStyle.Fill;
            this.pnlPaySources.Name = "pnlPaySources";
            this.pnlButtons.Controls.Add(this.lblNone);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(300, 40);
            this.lblNone.Location = new Point(10, 12);
            this.lblNone.Name = "lblNone";
            this.lblNone.Size = new Size(160, 20);
            this.lblNone.Text = "No PaySource Exist";
            this.lblNone.Visible = false;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(190, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.Text = "Close";
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(300, 560);
            this.Controls.Add(this.pnlPaySources);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChoosePaySource";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmChoosePaySource_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
