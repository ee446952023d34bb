namespace FendaNex
{
    partial class frmChargeInvoices
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblCounts = new System.Windows.Forms.Label();
            this.txtEmailFrom = new System.Windows.Forms.TextBox();
            this.lblEmalFrom = new System.Windows.Forms.Label();
            this.chkSendCC = new System.Windows.Forms.CheckBox();
            this.chkSendReceipts = new System.Windows.Forms.CheckBox();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.BtnNone = new System.Windows.Forms.Button();
            this.BtnAll = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnSendEmails = new System.Windows.Forms.Button();
            this.GridInvoices = new System.Windows.Forms.DataGridView();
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
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridInvoices)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblCounts);
            this.pnlFooter.Controls.Add(this.txtEmailFrom);
            this.pnlFooter.Controls.Add(this.lblEmalFrom);
            this.pnlFooter.Controls.Add(this.chkSendCC);
            this.pnlFooter.Controls.Add(this.chkSendReceipts);
            this.pnlFooter.Controls.Add(this.picThumb);
            this.pnlFooter.Controls.Add(this.BtnNone);
            this.pnlFooter.Controls.Add(this.BtnAll);
            this.pnlFooter.Controls.Add(this.BtnCancel);
            this.pnlFooter.Controls.Add(this.BtnSendEmails);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 602);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1084, 83);
            this.pnlFooter.TabIndex = 124;
            // 
            // lblCounts
            // 
            this.lblCounts.AutoSize = true;
            this.lblCounts.Location = new System.Drawing.Point(12, 56);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new System.Drawing.Size(16, 13);
            this.lblCounts.TabIndex = 49;
            this.lblCounts.Text = "...";
            // 
            // txtEmailFrom
            // 
            this.txtEmailFrom.Location = new System.Drawing.Point(394, 29);
            this.txtEmailFrom.Name = "txtEmailFrom";
            this.txtEmailFrom.Size = new System.Drawing.Size(329, 20);
            this.txtEmailFrom.TabIndex = 47;
            // 
            // lblEmalFrom
            // 
            this.lblEmalFrom.AutoSize = true;
            this.lblEmalFrom.Location = new System.Drawing.Point(334, 32);
            this.lblEmalFrom.Name = "lblEmalFrom";
            this.lblEmalFrom.Size = new System.Drawing.Size(61, 13);
            this.lblEmalFrom.TabIndex = 48;
            this.lblEmalFrom.Text = "From Email:";
            // 
            // chkSendCC
            // 
            this.chkSendCC.AutoSize = true;
            this.chkSendCC.Location = new System.Drawing.Point(730, 31);
            this.chkSendCC.Name = "chkSendCC";
            this.chkSendCC.Size = new System.Drawing.Size(95, 17);
            this.chkSendCC.TabIndex = 46;
            this.chkSendCC.Text = "Send CC Copy";
            this.chkSendCC.UseVisualStyleBackColor = true;
            // 
            // chkSendReceipts
            // 
            this.chkSendReceipts.AutoSize = true;
            this.chkSendReceipts.Location = new System.Drawing.Point(222, 31);
            this.chkSendReceipts.Name = "chkSendReceipts";
            this.chkSendReceipts.Size = new System.Drawing.Size(96, 17);
            this.chkSendReceipts.TabIndex = 45;
            this.chkSendReceipts.Text = "Send Receipts";
            this.chkSendReceipts.UseVisualStyleBackColor = true;
            // 
            // picThumb
            // 
            this.picThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picThumb.Image = global::FendaNex.Properties.Resources.resize;
            this.picThumb.Location = new System.Drawing.Point(1064, 62);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new System.Drawing.Size(20, 21);
            this.picThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picThumb.TabIndex = 44;
            this.picThumb.TabStop = false;
            // 
            // BtnNone
            // 
            this.BtnNone.BackColor = System.Drawing.Color.White;
            this.BtnNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNone.Location = new System.Drawing.Point(106, 24);
            this.BtnNone.Name = "BtnNone";
            this.BtnNone.Size = new System.Drawing.Size(94, 29);
            this.BtnNone.TabIndex = 11;
            this.BtnNone.Text = "Select None";
            this.BtnNone.UseVisualStyleBackColor = false;
            this.BtnNone.Click += new System.EventHandler(this.BtnNone_Click);
            // 
            // BtnAll
            // 
            this.BtnAll.BackColor = System.Drawing.Color.White;
            this.BtnAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAll.Location = new System.Drawing.Point(12, 24);
            this.BtnAll.Name = "BtnAll";
            this.BtnAll.Size = new System.Drawing.Size(94, 29);
            this.BtnAll.TabIndex = 10;
            this.BtnAll.Text = "Select All";
            this.BtnAll.UseVisualStyleBackColor = false;
            this.BtnAll.Click += new System.EventHandler(this.BtnAll_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.Location = new System.Drawing.Point(957, 24);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(94, 29);
            this.BtnCancel.TabIndex = 9;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnSendEmails
            // 
            this.BtnSendEmails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSendEmails.BackColor = System.Drawing.Color.White;
            this.BtnSendEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSendEmails.Location = new System.Drawing.Point(857, 24);
            this.BtnSendEmails.Name = "BtnSendEmails";
            this.BtnSendEmails.Size = new System.Drawing.Size(94, 29);
            this.BtnSendEmails.TabIndex = 8;
            this.BtnSendEmails.Text = "Pay All";
            this.BtnSendEmails.UseVisualStyleBackColor = false;
            this.BtnSendEmails.Click += new System.EventHandler(this.BtnPay_Click);
            // 
            // GridInvoices
            // 
            this.GridInvoices.AllowUserToAddRows = false;
            this.GridInvoices.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.GridInvoices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridInvoices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridInvoices.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.GridInvoices.BackgroundColor = System.Drawing.Color.White;
            this.GridInvoices.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GridInvoices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.Result,
            this.CustomerId});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(234)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridInvoices.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridInvoices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.GridInvoices.Location = new System.Drawing.Point(0, 35);
            this.GridInvoices.MultiSelect = false;
            this.GridInvoices.Name = "GridInvoices";
            this.GridInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridInvoices.Size = new System.Drawing.Size(1084, 567);
            this.GridInvoices.TabIndex = 125;
            this.GridInvoices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridInvoices_CellClick);
            this.GridInvoices.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridInvoices_CellPainting);
            this.GridInvoices.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridInvoices_ColumnHeaderMouseClick);
            this.GridInvoices.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.GridInvoices_RowPostPaint);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 25);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(4);
            this.pnlHeader.Size = new System.Drawing.Size(1084, 10);
            this.pnlHeader.TabIndex = 123;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1084, 25);
            this.pnlTitle.TabIndex = 122;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1084, 25);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Charge All Invoices";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.colEmail.HeaderText = "#PaySources";
            this.colEmail.Name = "colEmail";
            this.colEmail.Width = 96;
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
            // Result
            // 
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            // 
            // CustomerId
            // 
            this.CustomerId.HeaderText = "CustomerId";
            this.CustomerId.Name = "CustomerId";
            this.CustomerId.Visible = false;
            // 
            // frmChargeInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(1084, 685);
            this.Controls.Add(this.GridInvoices);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmChargeInvoices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridInvoices)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Button BtnNone;
        private System.Windows.Forms.Button BtnAll;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnSendEmails;
        private System.Windows.Forms.DataGridView GridInvoices;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEmalFrom;
        private System.Windows.Forms.TextBox txtEmailFrom;
        private System.Windows.Forms.CheckBox chkSendCC;
        private System.Windows.Forms.CheckBox chkSendReceipts;
        private System.Windows.Forms.Label lblCounts;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Checked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
    }
}
