/*
 * Builds a borderless dialog that lists a customer's invoices. It has a grey header that shows the
 * customer name, a search strip with an invoice-number box and Search and Reset buttons, a
 * read-only full-row grid, and a bottom Close button.
 */
using System.Xml.XPath;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;
using PelveTor;

namespace FendaNex
{
    public class frmCustomerInvoiceList : Form
    {
        private IContainer components;
        private Panel pnlHeader;
        private Label label3;
        /// <summary>
        /// Left public; its designer text is only a "..." placeholder.
        /// </summary>
        public Label lblCustomerName;
        private Label lblCustomer;
        private DataGridView dgvCustomerInvoices;
        /// <summary>
        /// Only column 2 uses Fill sizing, so it takes the width left after fixed-size column 1 and
        /// the AllCells-sized columns 3 and 4.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Panel pnlSearchInvoices;
        private Button btnPaymentSourcesReset;
        private TextBox txtSearchByInvoiceNumber;
        private Label label4;
        private Button btnPaymentSourcesSearch;
        private Panel pnlRightBottom;
        /// <summary>
        /// The form has no border or title bar, so this button is how the user dismisses it; its
        /// Cancel result and CancelButton role also let Escape close it.
        /// </summary>
        private Button btnClose;

        public frmCustomerInvoiceList()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Later-added docked controls claim edges first. The header therefore takes the top, the
        /// search strip sits under it, the close panel takes the bottom, and the grid fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle invoicesColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle balanceColumnStyle = new DataGridViewCellStyle();
            this.pnlHeader = new Panel();
            this.label3 = new Label();
            this.lblCustomerName = new Label();
            this.lblCustomer = new Label();
            this.dgvCustomerInvoices = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.pnlSearchInvoices = new Panel();
            this.btnPaymentSourcesReset = new Button();
            this.txtSearchByInvoiceNumber = new TextBox();
            this.label4 = new Label();
            this.btnPaymentSourcesSearch = new Button();
            this.pnlRightBottom = new Panel();
            this.btnClose = new Button();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize)this.dgvCustomerInvoices).BeginInit();
            this.pnlSearchInvoices.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.Gainsboro;
            this.pnlHeader.Controls.Add(this.label3);
            this.pnlHeader.Controls.Add(this.lblCustomerName);
            this.pnlHeader.Controls.Add(this.lblCustomer);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(856, 52);
            this.pnlHeader.TabIndex = 107;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(656, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(164, 37);
            this.label3.TabIndex = 105;
            this.label3.Text = "Customer";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.BackColor = Color.Transparent;
            this.lblCustomerName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCustomerName.Location = new Point(85, 23);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(19, 13);
            this.lblCustomerName.TabIndex = 104;
            this.lblCustomerName.Text = "...";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.BackColor = Color.Transparent;
            this.lblCustomer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCustomer.Location = new Point(12, 23);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(67, 13);
            this.lblCustomer.TabIndex = 103;
            this.lblCustomer.Text = "Customer :";
            // 
            // dgvCustomerInvoices
            // 
            this.dgvCustomerInvoices.AllowUserToAddRows = false;
            this.dgvCustomerInvoices.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = Color.FromArgb(227, 239, 254);
            alternatingRowsStyle.ForeColor = Color.Black;
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(209, 234, 208);
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            this.dgvCustomerInvoices.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvCustomerInvoices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCustomerInvoices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvCustomerInvoices.BackgroundColor = Color.White;
            this.dgvCustomerInvoices.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCustomerInvoices.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvCustomerInvoices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerInvoices.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(209, 234, 208);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCustomerInvoices.DefaultCellStyle = defaultCellStyle;
            this.dgvCustomerInvoices.Dock = DockStyle.Fill;
            this.dgvCustomerInvoices.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvCustomerInvoices.Location = new Point(0, 124);
            this.dgvCustomerInvoices.MultiSelect = false;
            this.dgvCustomerInvoices.Name = "dgvCustomerInvoices";
            this.dgvCustomerInvoices.ReadOnly = true;
            this.dgvCustomerInvoices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerInvoices.Size = new Size(856, 448);
            this.dgvCustomerInvoices.TabIndex = 111;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 203.0457F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Customer #";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.FillWeight = 65.65144F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            invoicesColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            invoicesColumnStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = invoicesColumnStyle;
            this.dataGridViewTextBoxColumn3.FillWeight = 65.65144F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Invoices";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 72;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            balanceColumnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            balanceColumnStyle.Format = "C2";
            balanceColumnStyle.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = balanceColumnStyle;
            this.dataGridViewTextBoxColumn4.FillWeight = 65.65144F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Balance";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 71;
            // 
            // pnlSearchInvoices
            // 
            this.pnlSearchInvoices.BackColor = Color.White;
            this.pnlSearchInvoices.Controls.Add(this.btnPaymentSourcesReset);
            this.pnlSearchInvoices.Controls.Add(this.txtSearchByInvoiceNumber);
            this.pnlSearchInvoices.Controls.Add(this.label4);
            this.pnlSearchInvoices.Controls.Add(this.btnPaymentSourcesSearch);
            this.pnlSearchInvoices.Dock = DockStyle.Top;
            this.pnlSearchInvoices.Location = new Point(0, 52);
            this.pnlSearchInvoices.Name = "pnlSearchInvoices";
            this.pnlSearchInvoices.Size = new Size(856, 72);
            this.pnlSearchInvoices.TabIndex = 110;
            // 
            // btnPaymentSourcesReset
            // 
            this.btnPaymentSourcesReset.BackColor = Color.White;
            this.btnPaymentSourcesReset.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPaymentSourcesReset.Location = new Point(682, 24);
            this.btnPaymentSourcesReset.Name = "btnPaymentSourcesReset";
            this.btnPaymentSourcesReset.Size = new Size(131, 29);
            this.btnPaymentSourcesReset.TabIndex = 16;
            this.btnPaymentSourcesReset.Text = "Reset";
            this.btnPaymentSourcesReset.UseVisualStyleBackColor = false;
            // 
            // txtSearchByInvoiceNumber
            // 
            this.txtSearchByInvoiceNumber.Location = new Point(15, 29);
            this.txtSearchByInvoiceNumber.Name = "txtSearchByInvoiceNumber";
            this.txtSearchByInvoiceNumber.Size = new Size(148, 20);
            this.txtSearchByInvoiceNumber.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(134, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Search By Invoice Number";
            // 
            // btnPaymentSourcesSearch
            // 
            this.btnPaymentSourcesSearch.BackColor = Color.White;
            this.btnPaymentSourcesSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPaymentSourcesSearch.Location = new Point(545, 24);
            this.btnPaymentSourcesSearch.Name = "btnPaymentSourcesSearch";
            this.btnPaymentSourcesSearch.Size = new Size(131, 29);
            this.btnPaymentSourcesSearch.TabIndex = 10;
            this.btnPaymentSourcesSearch.Text = "Search";
            this.btnPaymentSourcesSearch.UseVisualStyleBackColor = false;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.BackColor = Color.White;
            this.pnlRightBottom.Controls.Add(this.btnClose);
            this.pnlRightBottom.Dock = DockStyle.Bottom;
            this.pnlRightBottom.Location = new Point(0, 531);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new Size(856, 41);
            this.pnlRightBottom.TabIndex = 112;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.White;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Location = new Point(696, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(131, 29);
            this.btnClose.TabIndex = 151;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // frmCustomerInvoiceList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(856, 572);
            this.Controls.Add(this.dgvCustomerInvoices);
            this.Controls.Add(this.pnlRightBottom);
            this.Controls.Add(this.pnlSearchInvoices);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmCustomerInvoiceList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize)this.dgvCustomerInvoices).EndInit();
            this.pnlSearchInvoices.ResumeLayout(false);
            this.pnlSearchInvoices.PerformLayout();
            this.pnlRightBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
