/*
 * Builds a menu page of clickable task rows and opens the chosen task's screen through
 * Global.ShowForm by form name. InitializeComponent docks each row's title and comment label to
 * the top of a fill panel, with a resize strip along the bottom. The constructor stores the shared
 * cGlobal that every click handler uses. It then hands the control tree to the base form, whose
 * Resize_Form_Controls runs on each resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    /// <summary>
    /// Menu page listing payment tasks; each title and its comment label share one click handler,
    /// so either opens the same screen.
    /// </summary>
    public class frmMenu : frmEmbeddableForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Label lblFontLarger;
        private System.Windows.Forms.Label lblFontSmaller;
        private System.Windows.Forms.Panel pnlWorkSpace;
        private System.Windows.Forms.Label lblCardsOnFileComment;
        private System.Windows.Forms.Label lblCardsOnFileTitle;
        private System.Windows.Forms.Panel pnlSpacer04;
        private System.Windows.Forms.Label lblCreditMemosComment;
        /// <summary>
        /// Declared as a Label despite its prefix, and wired like the other title labels.
        /// </summary>
        private System.Windows.Forms.Label pnlCreditMemosTitle;
        private System.Windows.Forms.Panel pnlSpacer03;
        private System.Windows.Forms.Label lblStatementsComment;
        private System.Windows.Forms.Label lblStatementsTitle;
        private System.Windows.Forms.Panel pnlSpacer02;
        private System.Windows.Forms.Label lblSalesReceiptsComment;
        private System.Windows.Forms.Label lblSalesReceiptsTitle;
        private System.Windows.Forms.Panel pnlSpacer01;
        private System.Windows.Forms.Label lblInvoicesComment;
        private System.Windows.Forms.Label lblInvoicesTitle;

        public frmMenu(cGlobal global)
        {
            InitializeComponent();
            Global = global;

            // Runs after InitializeComponent so the designer-built control tree exists when the
            // base form records it for later resizing.
            Initialize_Form_Resizing_Controls(Controls);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked controls stack in reverse order of Controls.Add, so lblInvoicesTitle, added
        /// last, sits at y=0 and Cards-On-File ends up at the bottom. The workspace is added before
        /// the 20-pixel bottom strip, so its Fill takes the remaining 442 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControls = new System.Windows.Forms.Panel();
            this.lblFontLarger = new System.Windows.Forms.Label();
            this.lblFontSmaller = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.pnlWorkSpace = new System.Windows.Forms.Panel();
            this.lblCardsOnFileComment = new System.Windows.Forms.Label();
            this.lblCardsOnFileTitle = new System.Windows.Forms.Label();
            this.pnlSpacer04 = new System.Windows.Forms.Panel();
            this.lblCreditMemosComment = new System.Windows.Forms.Label();
            this.pnlCreditMemosTitle = new System.Windows.Forms.Label();
            this.pnlSpacer03 = new System.Windows.Forms.Panel();
            this.lblStatementsComment = new System.Windows.Forms.Label();
            this.lblStatementsTitle = new System.Windows.Forms.Label();
            this.pnlSpacer02 = new System.Windows.Forms.Panel();
            this.lblSalesReceiptsComment = new System.Windows.Forms.Label();
            this.lblSalesReceiptsTitle = new System.Windows.Forms.Label();
            this.pnlSpacer01 = new System.Windows.Forms.Panel();
            this.lblInvoicesComment = new System.Windows.Forms.Label();
            this.lblInvoicesTitle = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.pnlWorkSpace.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblFontLarger);
            this.pnlControls.Controls.Add(this.lblFontSmaller);
            this.pnlControls.Controls.Add(this.picThumb);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 442);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(778, 20);
            this.pnlControls.TabIndex = 13;
            // 
            // lblFontLarger
            // 
            this.lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontLarger.Location = new System.Drawing.Point(18, 4);
            this.lblFontLarger.Name = "lblFontLarger";
            this.lblFontLarger.Size = new System.Drawing.Size(14, 14);
            this.lblFontLarger.TabIndex = 8;
            this.lblFontLarger.Text = "A";
            // 
            // lblFontSmaller
            // 
            this.lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSmaller.Location = new System.Drawing.Point(1, 5);
            this.lblFontSmaller.Margin = new System.Windows.Forms.Padding(0);
            this.lblFontSmaller.Name = "lblFontSmaller";
            this.lblFontSmaller.Size = new System.Drawing.Size(14, 14);
            this.lblFontSmaller.TabIndex = 7;
            this.lblFontSmaller.Text = "A";
            this.lblFontSmaller.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picThumb
            // 
            this.picThumb.Dock = System.Windows.Forms.DockStyle.Right;
            this.picThumb.Image = global::FendaNex.Properties.Resources.resize;
            this.picThumb.Location = new System.Drawing.Point(758, 0);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new System.Drawing.Size(20, 20);
            this.picThumb.TabIndex = 0;
            this.picThumb.TabStop = false;
            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.Controls.Add(this.lblCardsOnFileComment);
            this.pnlWorkSpace.Controls.Add(this.lblCardsOnFileTitle);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer04);
            this.pnlWorkSpace.Controls.Add(this.lblCreditMemosComment);
            this.pnlWorkSpace.Controls.Add(this.pnlCreditMemosTitle);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer03);
            this.pnlWorkSpace.Controls.Add(this.lblStatementsComment);
            this.pnlWorkSpace.Controls.Add(this.lblStatementsTitle);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer02);
            this.pnlWorkSpace.Controls.Add(this.lblSalesReceiptsComment);
            this.pnlWorkSpace.Controls.Add(this.lblSalesReceiptsTitle);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer01);
            this.pnlWorkSpace.Controls.Add(this.lblInvoicesComment);
            this.pnlWorkSpace.Controls.Add(this.lblInvoicesTitle);
            this.pnlWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(778, 442);
            this.pnlWorkSpace.TabIndex = 14;
            // 
            // lblCardsOnFileComment
            // 
            this.lblCardsOnFileComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCardsOnFileComment.ForeColor = System.Drawing.Color.Navy;
            this.lblCardsOnFileComment.Location = new System.Drawing.Point(0, 231);
            this.lblCardsOnFileComment.Name = "lblCardsOnFileComment";
            this.lblCardsOnFileComment.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblCardsOnFileComment.Size = new System.Drawing.Size(778, 23);
            this.lblCardsOnFileComment.TabIndex = 93;
            this.lblCardsOnFileComment.Text = "Create or Refresh GateID values for your existing Customer Accounts.";
            this.lblCardsOnFileComment.Click += new System.EventHandler(this.show_cardonfile);
            // 
            // lblCardsOnFileTitle
            // 
            this.lblCardsOnFileTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCardsOnFileTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCardsOnFileTitle.Location = new System.Drawing.Point(0, 216);
            this.lblCardsOnFileTitle.Name = "lblCardsOnFileTitle";
            this.lblCardsOnFileTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblCardsOnFileTitle.Size = new System.Drawing.Size(778, 15);
            this.lblCardsOnFileTitle.TabIndex = 92;
            this.lblCardsOnFileTitle.Text = "Cards-On-File Maintenance";
            this.lblCardsOnFileTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCardsOnFileTitle.Click += new System.EventHandler(this.show_cardonfile);
            // 
            // pnlSpacer04
            // 
            this.pnlSpacer04.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer04.Location = new System.Drawing.Point(0, 201);
            this.pnlSpacer04.Name = "pnlSpacer04";
            this.pnlSpacer04.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer04.TabIndex = 91;
            // 
            // lblCreditMemosComment
            // 
            this.lblCreditMemosComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCreditMemosComment.ForeColor = System.Drawing.Color.Navy;
            this.lblCreditMemosComment.Location = new System.Drawing.Point(0, 178);
            this.lblCreditMemosComment.Name = "lblCreditMemosComment";
            this.lblCreditMemosComment.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblCreditMemosComment.Size = new System.Drawing.Size(778, 23);
            this.lblCreditMemosComment.TabIndex = 90;
            this.lblCreditMemosComment.Text = "Issue Credit Card Refunds, creating associated Credit Memo documents to record the" +
    " Activity.";
            this.lblCreditMemosComment.Visible = false;
            this.lblCreditMemosComment.Click += new System.EventHandler(this.show_creditmemos);
            // 
            // pnlCreditMemosTitle
            // 
            this.pnlCreditMemosTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCreditMemosTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCreditMemosTitle.Location = new System.Drawing.Point(0, 163);
            this.pnlCreditMemosTitle.Name = "pnlCreditMemosTitle";
            this.pnlCreditMemosTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlCreditMemosTitle.Size = new System.Drawing.Size(778, 15);
            this.pnlCreditMemosTitle.TabIndex = 89;
            this.pnlCreditMemosTitle.Text = "Credit-Memos";
            this.pnlCreditMemosTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pnlCreditMemosTitle.Visible = false;
            this.pnlCreditMemosTitle.Click += new System.EventHandler(this.show_creditmemos);
            // 
            // pnlSpacer03
            // 
            this.pnlSpacer03.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer03.Location = new System.Drawing.Point(0, 148);
            this.pnlSpacer03.Name = "pnlSpacer03";
            this.pnlSpacer03.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer03.TabIndex = 88;
            this.pnlSpacer03.Visible = false;
            // 
            // lblStatementsComment
            // 
            this.lblStatementsComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatementsComment.ForeColor = System.Drawing.Color.Navy;
            this.lblStatementsComment.Location = new System.Drawing.Point(0, 125);
            this.lblStatementsComment.Name = "lblStatementsComment";
            this.lblStatementsComment.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblStatementsComment.Size = new System.Drawing.Size(778, 23);
            this.lblStatementsComment.TabIndex = 87;
            this.lblStatementsComment.Text = "Collect Credit Card Payments and apply them to a Customer\'s Statement Balance.  P" +
    "artial Payments will be applied to the oldest open transactions first.";
            this.lblStatementsComment.Click += new System.EventHandler(this.show_statements);
            // 
            // lblStatementsTitle
            // 
            this.lblStatementsTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatementsTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatementsTitle.Location = new System.Drawing.Point(0, 106);
            this.lblStatementsTitle.Name = "lblStatementsTitle";
            this.lblStatementsTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblStatementsTitle.Size = new System.Drawing.Size(778, 19);
            this.lblStatementsTitle.TabIndex = 86;
            this.lblStatementsTitle.Text = "Customer Statements";
            this.lblStatementsTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblStatementsTitle.Click += new System.EventHandler(this.show_statements);
            // 
            // pnlSpacer02
            // 
            this.pnlSpacer02.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer02.Location = new System.Drawing.Point(0, 91);
            this.pnlSpacer02.Name = "pnlSpacer02";
            this.pnlSpacer02.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer02.TabIndex = 85;
            // 
            // lblSalesReceiptsComment
            // 
            this.lblSalesReceiptsComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSalesReceiptsComment.ForeColor = System.Drawing.Color.Navy;
            this.lblSalesReceiptsComment.Location = new System.Drawing.Point(0, 68);
            this.lblSalesReceiptsComment.Name = "lblSalesReceiptsComment";
            this.lblSalesReceiptsComment.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblSalesReceiptsComment.Size = new System.Drawing.Size(778, 23);
            this.lblSalesReceiptsComment.TabIndex = 84;
            this.lblSalesReceiptsComment.Text = "Collect Credit Card Payments and apply them to existing, unpaid Sales Receipts.";
            this.lblSalesReceiptsComment.Click += new System.EventHandler(this.show_salesreceipts);
            // 
            // lblSalesReceiptsTitle
            // 
            this.lblSalesReceiptsTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSalesReceiptsTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalesReceiptsTitle.Location = new System.Drawing.Point(0, 53);
            this.lblSalesReceiptsTitle.Name = "lblSalesReceiptsTitle";
            this.lblSalesReceiptsTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblSalesReceiptsTitle.Size = new System.Drawing.Size(778, 15);
            this.lblSalesReceiptsTitle.TabIndex = 83;
            this.lblSalesReceiptsTitle.Text = "Sales-Receipts";
            this.lblSalesReceiptsTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblSalesReceiptsTitle.Click += new System.EventHandler(this.show_salesreceipts);
            // 
            // pnlSpacer01
            // 
            this.pnlSpacer01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer01.Location = new System.Drawing.Point(0, 38);
            this.pnlSpacer01.Name = "pnlSpacer01";
            this.pnlSpacer01.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer01.TabIndex = 82;
            // 
            // lblInvoicesComment
            // 
            this.lblInvoicesComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoicesComment.ForeColor = System.Drawing.Color.Navy;
            this.lblInvoicesComment.Location = new System.Drawing.Point(0, 15);
            this.lblInvoicesComment.Name = "lblInvoicesComment";
            this.lblInvoicesComment.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblInvoicesComment.Size = new System.Drawing.Size(778, 23);
            this.lblInvoicesComment.TabIndex = 81;
            this.lblInvoicesComment.Text = "Collect Credit Card Payments and apply them to existing Invoices which have Open " +
    "Balances.";
            this.lblInvoicesComment.Click += new System.EventHandler(this.show_invoices);
            // 
            // lblInvoicesTitle
            // 
            this.lblInvoicesTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInvoicesTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoicesTitle.Location = new System.Drawing.Point(0, 0);
            this.lblInvoicesTitle.Name = "lblInvoicesTitle";
            this.lblInvoicesTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblInvoicesTitle.Size = new System.Drawing.Size(778, 15);
            this.lblInvoicesTitle.TabIndex = 80;
            this.lblInvoicesTitle.Text = "Invoices";
            this.lblInvoicesTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblInvoicesTitle.Click += new System.EventHandler(this.show_invoices);
            // 
            // frmMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 462);
            this.Controls.Add(this.pnlWorkSpace);
            this.Controls.Add(this.pnlControls);
            this.Name = "frmMenu";
            this.Text = "frmMenu";
            this.Resize += new System.EventHandler(this.frmMenu_Resize);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.pnlWorkSpace.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fires on every size change, including during designer setup.
        /// </summary>
        private void frmMenu_Resize(object sender, EventArgs e)
        {
            Resize_Form_Controls();
        }

        private void show_invoices(object sender, EventArgs e)
        {
            // The form is chosen by name string; a renamed form class must be matched here.
            Global.ShowForm("frmInvoiceList");
        }

        private void show_salesreceipts(object sender, EventArgs e)
        {
            Global.ShowForm("frmSalesReceipt");
        }

        /// <summary>
        /// Left empty, so clicking either Customer Statements label opens nothing.
        /// </summary>
        private void show_statements(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both Credit-Memos labels and their spacer start hidden, so this handler runs only after
        /// they are made visible.
        /// </summary>
        private void show_creditmemos(object sender, EventArgs e)
        {
            Global.ShowForm("frmCreditMemo");
        }

        private void show_cardonfile(object sender, EventArgs e)
        {
            Global.ShowForm("frmCustomersOld");
        }
    }
}
