/*
 * Wizard import step offering three ways on. Back returns to frmInstall3, Customers and Products
 * each show an explanation screen, and Continue goes to frmInstall5. Every button only asks
 * Global.ShowForm for a screen by name, so the form keeps no state of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Set-up wizard, import step (when Offer_Import_Functionality): what importing customers and products does, then on to sales tax.
    /// </summary>
    public class frmInstall4 : frmEmbeddableForm
    {
        private Label lblTitle;
        private FlowLayoutPanel pnlButtons;
        private Button btnBack;
        private Button btnCustomers;
        private Button btnProducts;
        private Button btnContinue;

        public frmInstall4(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmInstall3");
        }

        private void btnCustomers_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmExplainCustomer");
        }

        private void btnProducts_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmExplainProduct");
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmInstall5");
        }

        /// <summary>
        /// Buttons are added to a FlowLayoutPanel in this order, which lays them out left to right
        /// as Back, Customers, Products, Continue.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnBack = new Button();
            this.btnCustomers = new Button();
            this.btnProducts = new Button();
            this.btnContinue = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(10, 0, 10, 0);
            this.lblTitle.Size = new Size(778, 40);
            this.lblTitle.Text = "Import Customers and Products";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(120, 28);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.pnlButtons.Controls.Add(this.btnBack);
            this.btnCustomers.Name = "btnCustomers";
            this.btnCustomers.Size = new Size(120, 28);
            this.btnCustomers.Text = "Customers";
            this.btnCustomers.Click += new EventHandler(this.btnCustomers_Click);
            this.pnlButtons.Controls.Add(this.btnCustomers);
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.Size = new Size(120, 28);
            this.btnProducts.Text = "Products";
            this.btnProducts.Click += new EventHandler(this.btnProducts_Click);
            this.pnlButtons.Controls.Add(this.btnProducts);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(120, 28);
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new Padding(10, 0, 10, 0);
            this.pnlButtons.Size = new Size(778, 40);
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmInstall4";
            this.Text = "frmInstall4";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
