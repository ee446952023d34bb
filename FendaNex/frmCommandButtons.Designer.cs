namespace FendaNex
{
    partial class frmCommandButtons
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlCommandButtons = new System.Windows.Forms.Panel();
            this.btnCopyLink = new System.Windows.Forms.Button();
            this.pnlCardOnFile = new CardOnFilePanel();
            this.btnAddPaySource = new System.Windows.Forms.Button();
            this.pnlExpDate = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblExpMonth = new System.Windows.Forms.Label();
            this.lblExpYear = new System.Windows.Forms.Label();
            this.lblCardType = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblProcessorToken = new System.Windows.Forms.Label();
            this.lblGateId = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblPaySource = new System.Windows.Forms.Label();
            this.lblLast4 = new System.Windows.Forms.Label();
            this.lblPaymentType = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSessionId = new System.Windows.Forms.TextBox();
            this.lblSessionForm = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSessionStatus = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCustomerCredit = new System.Windows.Forms.Button();
            this.btnMarkVoided = new System.Windows.Forms.Button();
            this.btnMarkPaidInQuickBooks = new System.Windows.Forms.Button();
            this.btnReceipt = new System.Windows.Forms.Button();
            this.btnPayByPaySource = new System.Windows.Forms.Button();
            this.btnCancelSession = new System.Windows.Forms.Button();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlCommandButtons.SuspendLayout();
            this.pnlCardOnFile.SuspendLayout();
            this.pnlExpDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCommandButtons
            // 
            this.pnlCommandButtons.BackColor = System.Drawing.Color.White;
            this.pnlCommandButtons.Controls.Add(this.btnCopyLink);
            this.pnlCommandButtons.Controls.Add(this.pnlCardOnFile);
            this.pnlCommandButtons.Controls.Add(this.txtSessionId);
            this.pnlCommandButtons.Controls.Add(this.lblSessionForm);
            this.pnlCommandButtons.Controls.Add(this.label14);
            this.pnlCommandButtons.Controls.Add(this.lblSessionStatus);
            this.pnlCommandButtons.Controls.Add(this.label12);
            this.pnlCommandButtons.Controls.Add(this.label11);
            this.pnlCommandButtons.Controls.Add(this.btnCustomerCredit);
            this.pnlCommandButtons.Controls.Add(this.btnMarkVoided);
            this.pnlCommandButtons.Controls.Add(this.btnMarkPaidInQuickBooks);
            this.pnlCommandButtons.Controls.Add(this.btnReceipt);
            this.pnlCommandButtons.Controls.Add(this.btnPayByPaySource);
            this.pnlCommandButtons.Controls.Add(this.btnCancelSession);
            this.pnlCommandButtons.Controls.Add(this.btnPay);
            this.pnlCommandButtons.Controls.Add(this.btnSend);
            this.pnlCommandButtons.Controls.Add(this.btnClose);
            this.pnlCommandButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommandButtons.Location = new System.Drawing.Point(0, 3);
            this.pnlCommandButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCommandButtons.Name = "pnlCommandButtons";
            this.pnlCommandButtons.Size = new System.Drawing.Size(1071, 148);
            this.pnlCommandButtons.TabIndex = 2;
            // 
            // btnCopyLink
            // 
            this.btnCopyLink.BackColor = System.Drawing.Color.White;
            this.btnCopyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyLink.ForeColor = System.Drawing.Color.Black;
            this.btnCopyLink.Location = new System.Drawing.Point(413, 112);
            this.btnCopyLink.Name = "btnCopyLink";
            this.btnCopyLink.Size = new System.Drawing.Size(129, 25);
            this.btnCopyLink.TabIndex = 166;
            this.btnCopyLink.Text = "Copy Payment Link";
            this.btnCopyLink.UseVisualStyleBackColor = false;
            this.btnCopyLink.Click += new System.EventHandler(this.btnCopyLink_Click);
            // 
            // pnlCardOnFile
            // 
            this.pnlCardOnFile.Controls.Add(this.btnAddPaySource);
            this.pnlCardOnFile.Controls.Add(this.pnlExpDate);
            this.pnlCardOnFile.Controls.Add(this.lblCardType);
            this.pnlCardOnFile.Controls.Add(this.label19);
            this.pnlCardOnFile.Controls.Add(this.lblProcessorToken);
            this.pnlCardOnFile.Controls.Add(this.lblGateId);
            this.pnlCardOnFile.Controls.Add(this.label17);
            this.pnlCardOnFile.Controls.Add(this.lblPaySource);
            this.pnlCardOnFile.Controls.Add(this.lblLast4);
            this.pnlCardOnFile.Controls.Add(this.lblPaymentType);
            this.pnlCardOnFile.Controls.Add(this.label16);
            this.pnlCardOnFile.Controls.Add(this.label15);
            this.pnlCardOnFile.Controls.Add(this.label13);
            this.pnlCardOnFile.ForeColor = System.Drawing.Color.Black;
            this.pnlCardOnFile.Location = new System.Drawing.Point(598, 6);
            this.pnlCardOnFile.Name = "pnlCardOnFile";
            this.pnlCardOnFile.Size = new System.Drawing.Size(469, 77);
            this.pnlCardOnFile.TabIndex = 165;
            this.pnlCardOnFile.Visible = false;
            // 
            // btnAddPaySource
            // 
            this.btnAddPaySource.BackColor = System.Drawing.Color.White;
            this.btnAddPaySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPaySource.ForeColor = System.Drawing.Color.Black;
            this.btnAddPaySource.Location = new System.Drawing.Point(339, 25);
            this.btnAddPaySource.Name = "btnAddPaySource";
            this.btnAddPaySource.Size = new System.Drawing.Size(128, 23);
            this.btnAddPaySource.TabIndex = 5;
            this.btnAddPaySource.Text = "Add PaySource";
            this.btnAddPaySource.UseVisualStyleBackColor = false;
            this.btnAddPaySource.Click += new System.EventHandler(this.btnAddPaySource_Click);
            // 
            // pnlExpDate
            // 
            this.pnlExpDate.Controls.Add(this.label20);
            this.pnlExpDate.Controls.Add(this.label18);
            this.pnlExpDate.Controls.Add(this.lblExpMonth);
            this.pnlExpDate.Controls.Add(this.lblExpYear);
            this.pnlExpDate.Location = new System.Drawing.Point(179, 47);
            this.pnlExpDate.Name = "pnlExpDate";
            this.pnlExpDate.Size = new System.Drawing.Size(125, 19);
            this.pnlExpDate.TabIndex = 44;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(84, 3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 13);
            this.label20.TabIndex = 51;
            this.label20.Text = "/";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 50;
            this.label18.Text = "ExpDate:";
            // 
            // lblExpMonth
            // 
            this.lblExpMonth.AutoSize = true;
            this.lblExpMonth.BackColor = System.Drawing.Color.White;
            this.lblExpMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpMonth.Location = new System.Drawing.Point(64, 3);
            this.lblExpMonth.Name = "lblExpMonth";
            this.lblExpMonth.Size = new System.Drawing.Size(21, 13);
            this.lblExpMonth.TabIndex = 45;
            this.lblExpMonth.Text = "00";
            // 
            // lblExpYear
            // 
            this.lblExpYear.AutoSize = true;
            this.lblExpYear.BackColor = System.Drawing.Color.White;
            this.lblExpYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpYear.Location = new System.Drawing.Point(95, 3);
            this.lblExpYear.Name = "lblExpYear";
            this.lblExpYear.Size = new System.Drawing.Size(21, 13);
            this.lblExpYear.TabIndex = 46;
            this.lblExpYear.Text = "00";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.BackColor = System.Drawing.Color.White;
            this.lblCardType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCardType.Location = new System.Drawing.Point(82, 31);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(19, 13);
            this.lblCardType.TabIndex = 49;
            this.lblCardType.Text = "...";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(39, 30);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "Type:";
            // 
            // lblProcessorToken
            // 
            this.lblProcessorToken.AutoSize = true;
            this.lblProcessorToken.BackColor = System.Drawing.Color.White;
            this.lblProcessorToken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessorToken.Location = new System.Drawing.Point(320, 50);
            this.lblProcessorToken.Name = "lblProcessorToken";
            this.lblProcessorToken.Size = new System.Drawing.Size(19, 13);
            this.lblProcessorToken.TabIndex = 47;
            this.lblProcessorToken.Text = "...";
            this.lblProcessorToken.Visible = false;
            // 
            // lblGateId
            // 
            this.lblGateId.AutoSize = true;
            this.lblGateId.BackColor = System.Drawing.Color.White;
            this.lblGateId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGateId.Location = new System.Drawing.Point(242, 12);
            this.lblGateId.Name = "lblGateId";
            this.lblGateId.Size = new System.Drawing.Size(19, 13);
            this.lblGateId.TabIndex = 44;
            this.lblGateId.Text = "...";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(191, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 13);
            this.label17.TabIndex = 43;
            this.label17.Text = "GateId:";
            // 
            // lblPaySource
            // 
            this.lblPaySource.AutoSize = true;
            this.lblPaySource.BackColor = System.Drawing.Color.White;
            this.lblPaySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaySource.Location = new System.Drawing.Point(82, 49);
            this.lblPaySource.Name = "lblPaySource";
            this.lblPaySource.Size = new System.Drawing.Size(19, 13);
            this.lblPaySource.TabIndex = 42;
            this.lblPaySource.Text = "...";
            // 
            // lblLast4
            // 
            this.lblLast4.AutoSize = true;
            this.lblLast4.BackColor = System.Drawing.Color.White;
            this.lblLast4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLast4.Location = new System.Drawing.Point(242, 31);
            this.lblLast4.Name = "lblLast4";
            this.lblLast4.Size = new System.Drawing.Size(19, 13);
            this.lblLast4.TabIndex = 41;
            this.lblLast4.Text = "...";
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.AutoSize = true;
            this.lblPaymentType.BackColor = System.Drawing.Color.White;
            this.lblPaymentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentType.Location = new System.Drawing.Point(82, 12);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(19, 13);
            this.lblPaymentType.TabIndex = 40;
            this.lblPaymentType.Text = "...";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "PaySource:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(194, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Last 4:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(24, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Paid By:";
            // 
            // txtSessionId
            // 
            this.txtSessionId.BackColor = System.Drawing.Color.White;
            this.txtSessionId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSessionId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSessionId.Location = new System.Drawing.Point(106, 18);
            this.txtSessionId.Name = "txtSessionId";
            this.txtSessionId.ReadOnly = true;
            this.txtSessionId.Size = new System.Drawing.Size(379, 13);
            this.txtSessionId.TabIndex = 164;
            this.txtSessionId.Text = "...";
            // 
            // lblSessionForm
            // 
            this.lblSessionForm.AutoSize = true;
            this.lblSessionForm.BackColor = System.Drawing.Color.White;
            this.lblSessionForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSessionForm.Location = new System.Drawing.Point(103, 37);
            this.lblSessionForm.Name = "lblSessionForm";
            this.lblSessionForm.Size = new System.Drawing.Size(19, 13);
            this.lblSessionForm.TabIndex = 163;
            this.lblSessionForm.Text = "...";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(12, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 162;
            this.label14.Text = "Session Form:";
            // 
            // lblSessionStatus
            // 
            this.lblSessionStatus.AutoSize = true;
            this.lblSessionStatus.BackColor = System.Drawing.Color.White;
            this.lblSessionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSessionStatus.Location = new System.Drawing.Point(103, 56);
            this.lblSessionStatus.Name = "lblSessionStatus";
            this.lblSessionStatus.Size = new System.Drawing.Size(19, 13);
            this.lblSessionStatus.TabIndex = 161;
            this.lblSessionStatus.Text = "...";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(2, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(99, 13);
            this.label12.TabIndex = 160;
            this.label12.Text = "Session Status :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(26, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 159;
            this.label11.Text = "Session ID:";
            // 
            // btnCustomerCredit
            // 
            this.btnCustomerCredit.BackColor = System.Drawing.Color.White;
            this.btnCustomerCredit.Enabled = false;
            this.btnCustomerCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomerCredit.ForeColor = System.Drawing.Color.Black;
            this.btnCustomerCredit.Location = new System.Drawing.Point(149, 84);
            this.btnCustomerCredit.Name = "btnCustomerCredit";
            this.btnCustomerCredit.Size = new System.Drawing.Size(128, 23);
            this.btnCustomerCredit.TabIndex = 157;
            this.btnCustomerCredit.Text = "Customer Credit";
            this.btnCustomerCredit.UseVisualStyleBackColor = false;
            this.btnCustomerCredit.Click += new System.EventHandler(this.btnCustomerCredit_Click);
            // 
            // btnMarkVoided
            // 
            this.btnMarkVoided.BackColor = System.Drawing.Color.White;
            this.btnMarkVoided.Enabled = false;
            this.btnMarkVoided.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarkVoided.ForeColor = System.Drawing.Color.Black;
            this.btnMarkVoided.Location = new System.Drawing.Point(283, 84);
            this.btnMarkVoided.Name = "btnMarkVoided";
            this.btnMarkVoided.Size = new System.Drawing.Size(126, 23);
            this.btnMarkVoided.TabIndex = 158;
            this.btnMarkVoided.Text = "Detach Payment";
            this.btnMarkVoided.UseVisualStyleBackColor = false;
            this.btnMarkVoided.Visible = false;
            this.btnMarkVoided.Click += new System.EventHandler(this.btnMarkVoided_Click);
            // 
            // btnMarkPaidInQuickBooks
            // 
            this.btnMarkPaidInQuickBooks.BackColor = System.Drawing.Color.White;
            this.btnMarkPaidInQuickBooks.Enabled = false;
            this.btnMarkPaidInQuickBooks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarkPaidInQuickBooks.ForeColor = System.Drawing.Color.Black;
            this.btnMarkPaidInQuickBooks.Location = new System.Drawing.Point(15, 84);
            this.btnMarkPaidInQuickBooks.Name = "btnMarkPaidInQuickBooks";
            this.btnMarkPaidInQuickBooks.Size = new System.Drawing.Size(128, 23);
            this.btnMarkPaidInQuickBooks.TabIndex = 156;
            this.btnMarkPaidInQuickBooks.Text = "Create Payment";
            this.btnMarkPaidInQuickBooks.UseVisualStyleBackColor = false;
            this.btnMarkPaidInQuickBooks.Visible = false;
            this.btnMarkPaidInQuickBooks.Click += new System.EventHandler(this.btnMarkPaidInQuickBooks_Click);
            // 
            // btnReceipt
            // 
            this.btnReceipt.BackColor = System.Drawing.Color.White;
            this.btnReceipt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceipt.ForeColor = System.Drawing.Color.Black;
            this.btnReceipt.Location = new System.Drawing.Point(680, 113);
            this.btnReceipt.Name = "btnReceipt";
            this.btnReceipt.Size = new System.Drawing.Size(144, 23);
            this.btnReceipt.TabIndex = 155;
            this.btnReceipt.Text = "Send/Print Receipt";
            this.btnReceipt.UseVisualStyleBackColor = false;
            this.btnReceipt.Click += new System.EventHandler(this.btnReceipt_Click);
            // 
            // btnPayByPaySource
            // 
            this.btnPayByPaySource.BackColor = System.Drawing.Color.White;
            this.btnPayByPaySource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPayByPaySource.ForeColor = System.Drawing.Color.Black;
            this.btnPayByPaySource.Location = new System.Drawing.Point(150, 113);
            this.btnPayByPaySource.Name = "btnPayByPaySource";
            this.btnPayByPaySource.Size = new System.Drawing.Size(128, 23);
            this.btnPayByPaySource.TabIndex = 154;
            this.btnPayByPaySource.Text = "Use PaySource";
            this.btnPayByPaySource.UseVisualStyleBackColor = false;
            this.btnPayByPaySource.Click += new System.EventHandler(this.btnPayByPaySource_Click);
            // 
            // btnCancelSession
            // 
            this.btnCancelSession.BackColor = System.Drawing.Color.White;
            this.btnCancelSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelSession.ForeColor = System.Drawing.Color.Black;
            this.btnCancelSession.Location = new System.Drawing.Point(546, 113);
            this.btnCancelSession.Name = "btnCancelSession";
            this.btnCancelSession.Size = new System.Drawing.Size(128, 23);
            this.btnCancelSession.TabIndex = 153;
            this.btnCancelSession.Text = "Cancel Session";
            this.btnCancelSession.UseVisualStyleBackColor = false;
            this.btnCancelSession.Click += new System.EventHandler(this.btnCancelSession_Click);
            // 
            // btnPay
            // 
            this.btnPay.BackColor = System.Drawing.Color.White;
            this.btnPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPay.ForeColor = System.Drawing.Color.Black;
            this.btnPay.Location = new System.Drawing.Point(14, 113);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(128, 22);
            this.btnPay.TabIndex = 152;
            this.btnPay.Text = "Accept Payment";
            this.btnPay.UseVisualStyleBackColor = false;
            this.btnPay.Click += new System.EventHandler(this.btnAcceptPayment_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.White;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.Location = new System.Drawing.Point(283, 112);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(126, 25);
            this.btnSend.TabIndex = 151;
            this.btnSend.Text = "Send Payment";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSendPayment_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(924, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(131, 27);
            this.btnClose.TabIndex = 150;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCommandButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1071, 151);
            this.Controls.Add(this.pnlCommandButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCommandButtons";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommandButtons_FormClosing);
            this.Load += new System.EventHandler(this.frmCommandButtons_Load);
            this.pnlCommandButtons.ResumeLayout(false);
            this.pnlCommandButtons.PerformLayout();
            this.pnlCardOnFile.ResumeLayout(false);
            this.pnlCardOnFile.PerformLayout();
            this.pnlExpDate.ResumeLayout(false);
            this.pnlExpDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCommandButtons;
        private CardOnFilePanel pnlCardOnFile;
        private System.Windows.Forms.Button btnAddPaySource;
        private System.Windows.Forms.Panel pnlExpDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblExpMonth;
        private System.Windows.Forms.Label lblExpYear;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblProcessorToken;
        private System.Windows.Forms.Label lblGateId;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblPaySource;
        private System.Windows.Forms.Label lblLast4;
        private System.Windows.Forms.Label lblPaymentType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnCustomerCredit;
        private System.Windows.Forms.Button btnMarkVoided;
        private System.Windows.Forms.Button btnMarkPaidInQuickBooks;
        private System.Windows.Forms.Button btnReceipt;
        private System.Windows.Forms.Button btnPayByPaySource;
        private System.Windows.Forms.Button btnCancelSession;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnSend;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.TextBox txtSessionId;
        public System.Windows.Forms.Label lblSessionForm;
        public System.Windows.Forms.Label lblSessionStatus;
        private System.Windows.Forms.Button btnCopyLink;
    }
}
