/*
 * Last wizard step. Back returns to frmInstall4, Sales Tax shows the sales tax explanation screen,
 * and Finish leaves the wizard for frmMenu, each through Global.ShowForm by name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Set-up wizard, sales tax import step: what importing sales tax does, then the menu.
    /// </summary>
    public class frmInstall5 : frmEmbeddableForm
    {
        private Label lblTitle;
        private FlowLayoutPanel pnlButtons;
        private Button btnBack;
        private Button btnSalesTax;
        private Button btnFinish;

        public frmInstall5(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmInstall4");
        }

        private void btnSalesTax_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmExplainSalesTax");
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmMenu");
        }

        /// <summary>
        /// The flow panel's add order sets the buttons left to right: Back, Sales Tax, Finish.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnBack = new Button();
            this.btnSalesTax = new Button();
            this.btnFinish = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(10, 0, 10, 0);
            this.lblTitle.Size = new Size(778, 40);
            this.lblTitle.Text = "Import Sales Tax";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(120, 28);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.pnlButtons.Controls.Add(this.btnBack);
            this.btnSalesTax.Name = "btnSalesTax";
            this.btnSalesTax.Size = new Size(120, 28);
            this.btnSalesTax.Text = "Sales Tax";
            this.btnSalesTax.Click += new EventHandler(this.btnSalesTax_Click);
            this.pnlButtons.Controls.Add(this.btnSalesTax);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(120, 28);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            this.pnlButtons.Controls.Add(this.btnFinish);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new Padding(10, 0, 10, 0);
            this.pnlButtons.Size = new Size(778, 40);
            this.BackColor = Color.White;
            this.ClientSize = new Size(778, 462);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "frmInstall5";
            this.Text = "frmInstall5";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
