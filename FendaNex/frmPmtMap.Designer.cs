namespace FendaNex
{
    partial class frmPmtMap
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
            this.pnlWorkSpace = new System.Windows.Forms.Panel();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.pnlSpacer05 = new System.Windows.Forms.Panel();
            this.pnlDiscoverEntry = new System.Windows.Forms.Panel();
            this.cmbDiscoverListId = new System.Windows.Forms.ComboBox();
            this.pnlDiscoverPrompt = new System.Windows.Forms.Panel();
            this.chkAcceptDiscover = new System.Windows.Forms.CheckBox();
            this.pnlSpacer04 = new System.Windows.Forms.Panel();
            this.pnlAmExpressEntry = new System.Windows.Forms.Panel();
            this.cmbAmexListId = new System.Windows.Forms.ComboBox();
            this.pnlAmExpressPrompt = new System.Windows.Forms.Panel();
            this.chkAcceptAmex = new System.Windows.Forms.CheckBox();
            this.pnlSpacer03 = new System.Windows.Forms.Panel();
            this.pnlMasterCardEntry = new System.Windows.Forms.Panel();
            this.cmbMasterCardListId = new System.Windows.Forms.ComboBox();
            this.pnlMasterCardPrompt = new System.Windows.Forms.Panel();
            this.chkAcceptMasterCard = new System.Windows.Forms.CheckBox();
            this.pnlSpacer02 = new System.Windows.Forms.Panel();
            this.pnlVisaEntry = new System.Windows.Forms.Panel();
            this.cmbVisaListId = new System.Windows.Forms.ComboBox();
            this.pnlVisaPrompt = new System.Windows.Forms.Panel();
            this.chkAcceptVisa = new System.Windows.Forms.CheckBox();
            this.lblIntroduction01 = new System.Windows.Forms.Label();
            this.pnlSpacer01 = new System.Windows.Forms.Panel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.lblFontLarger = new System.Windows.Forms.Label();
            this.lblFontSmaller = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.pnlWorkSpace.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.pnlDiscoverEntry.SuspendLayout();
            this.pnlDiscoverPrompt.SuspendLayout();
            this.pnlAmExpressEntry.SuspendLayout();
            this.pnlAmExpressPrompt.SuspendLayout();
            this.pnlMasterCardEntry.SuspendLayout();
            this.pnlMasterCardPrompt.SuspendLayout();
            this.pnlVisaEntry.SuspendLayout();
            this.pnlVisaPrompt.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.Controls.Add(this.pnlContinue);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer05);
            this.pnlWorkSpace.Controls.Add(this.pnlDiscoverEntry);
            this.pnlWorkSpace.Controls.Add(this.pnlDiscoverPrompt);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer04);
            this.pnlWorkSpace.Controls.Add(this.pnlAmExpressEntry);
            this.pnlWorkSpace.Controls.Add(this.pnlAmExpressPrompt);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer03);
            this.pnlWorkSpace.Controls.Add(this.pnlMasterCardEntry);
            this.pnlWorkSpace.Controls.Add(this.pnlMasterCardPrompt);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer02);
            this.pnlWorkSpace.Controls.Add(this.pnlVisaEntry);
            this.pnlWorkSpace.Controls.Add(this.pnlVisaPrompt);
            this.pnlWorkSpace.Controls.Add(this.lblIntroduction01);
            this.pnlWorkSpace.Controls.Add(this.pnlSpacer01);
            this.pnlWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSpace.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(778, 442);
            this.pnlWorkSpace.TabIndex = 34;
            this.pnlWorkSpace.Resize += new System.EventHandler(this.pnlWorkSpace_Resize);
            // 
            // pnlContinue
            // 
            this.pnlContinue.Controls.Add(this.btnContinue);
            this.pnlContinue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContinue.Location = new System.Drawing.Point(0, 301);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.Size = new System.Drawing.Size(778, 41);
            this.pnlContinue.TabIndex = 184;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(341, 7);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(96, 27);
            this.btnContinue.TabIndex = 146;
            this.btnContinue.Text = "Save";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // pnlSpacer05
            // 
            this.pnlSpacer05.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer05.Location = new System.Drawing.Point(0, 290);
            this.pnlSpacer05.Name = "pnlSpacer05";
            this.pnlSpacer05.Size = new System.Drawing.Size(778, 11);
            this.pnlSpacer05.TabIndex = 183;
            // 
            // pnlDiscoverEntry
            // 
            this.pnlDiscoverEntry.Controls.Add(this.cmbDiscoverListId);
            this.pnlDiscoverEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscoverEntry.Location = new System.Drawing.Point(0, 264);
            this.pnlDiscoverEntry.Name = "pnlDiscoverEntry";
            this.pnlDiscoverEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlDiscoverEntry.TabIndex = 182;
            // 
            // cmbDiscoverListId
            // 
            this.cmbDiscoverListId.FormattingEnabled = true;
            this.cmbDiscoverListId.Location = new System.Drawing.Point(309, 2);
            this.cmbDiscoverListId.Name = "cmbDiscoverListId";
            this.cmbDiscoverListId.Size = new System.Drawing.Size(160, 21);
            this.cmbDiscoverListId.TabIndex = 144;
            this.cmbDiscoverListId.SelectedIndexChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlDiscoverPrompt
            // 
            this.pnlDiscoverPrompt.Controls.Add(this.chkAcceptDiscover);
            this.pnlDiscoverPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscoverPrompt.Location = new System.Drawing.Point(0, 239);
            this.pnlDiscoverPrompt.Name = "pnlDiscoverPrompt";
            this.pnlDiscoverPrompt.Size = new System.Drawing.Size(778, 25);
            this.pnlDiscoverPrompt.TabIndex = 181;
            // 
            // chkAcceptDiscover
            // 
            this.chkAcceptDiscover.AutoSize = true;
            this.chkAcceptDiscover.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcceptDiscover.Location = new System.Drawing.Point(349, 4);
            this.chkAcceptDiscover.Name = "chkAcceptDiscover";
            this.chkAcceptDiscover.Size = new System.Drawing.Size(80, 21);
            this.chkAcceptDiscover.TabIndex = 143;
            this.chkAcceptDiscover.Text = "Discover";
            this.chkAcceptDiscover.UseVisualStyleBackColor = true;
            this.chkAcceptDiscover.CheckedChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlSpacer04
            // 
            this.pnlSpacer04.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer04.Location = new System.Drawing.Point(0, 228);
            this.pnlSpacer04.Name = "pnlSpacer04";
            this.pnlSpacer04.Size = new System.Drawing.Size(778, 11);
            this.pnlSpacer04.TabIndex = 179;
            // 
            // pnlAmExpressEntry
            // 
            this.pnlAmExpressEntry.Controls.Add(this.cmbAmexListId);
            this.pnlAmExpressEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAmExpressEntry.Location = new System.Drawing.Point(0, 202);
            this.pnlAmExpressEntry.Name = "pnlAmExpressEntry";
            this.pnlAmExpressEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlAmExpressEntry.TabIndex = 174;
            // 
            // cmbAmexListId
            // 
            this.cmbAmexListId.FormattingEnabled = true;
            this.cmbAmexListId.Location = new System.Drawing.Point(309, 2);
            this.cmbAmexListId.Name = "cmbAmexListId";
            this.cmbAmexListId.Size = new System.Drawing.Size(160, 21);
            this.cmbAmexListId.TabIndex = 142;
            this.cmbAmexListId.SelectedIndexChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlAmExpressPrompt
            // 
            this.pnlAmExpressPrompt.Controls.Add(this.chkAcceptAmex);
            this.pnlAmExpressPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAmExpressPrompt.Location = new System.Drawing.Point(0, 177);
            this.pnlAmExpressPrompt.Name = "pnlAmExpressPrompt";
            this.pnlAmExpressPrompt.Size = new System.Drawing.Size(778, 25);
            this.pnlAmExpressPrompt.TabIndex = 173;
            // 
            // chkAcceptAmex
            // 
            this.chkAcceptAmex.AutoSize = true;
            this.chkAcceptAmex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.chkAcceptAmex.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcceptAmex.Location = new System.Drawing.Point(342, 4);
            this.chkAcceptAmex.Name = "chkAcceptAmex";
            this.chkAcceptAmex.Size = new System.Drawing.Size(94, 21);
            this.chkAcceptAmex.TabIndex = 141;
            this.chkAcceptAmex.Text = "AmExpress";
            this.chkAcceptAmex.UseVisualStyleBackColor = true;
            this.chkAcceptAmex.CheckedChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlSpacer03
            // 
            this.pnlSpacer03.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer03.Location = new System.Drawing.Point(0, 166);
            this.pnlSpacer03.Name = "pnlSpacer03";
            this.pnlSpacer03.Size = new System.Drawing.Size(778, 11);
            this.pnlSpacer03.TabIndex = 170;
            // 
            // pnlMasterCardEntry
            // 
            this.pnlMasterCardEntry.Controls.Add(this.cmbMasterCardListId);
            this.pnlMasterCardEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMasterCardEntry.Location = new System.Drawing.Point(0, 140);
            this.pnlMasterCardEntry.Name = "pnlMasterCardEntry";
            this.pnlMasterCardEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlMasterCardEntry.TabIndex = 163;
            // 
            // cmbMasterCardListId
            // 
            this.cmbMasterCardListId.FormattingEnabled = true;
            this.cmbMasterCardListId.Location = new System.Drawing.Point(309, 2);
            this.cmbMasterCardListId.Name = "cmbMasterCardListId";
            this.cmbMasterCardListId.Size = new System.Drawing.Size(160, 21);
            this.cmbMasterCardListId.TabIndex = 140;
            this.cmbMasterCardListId.SelectedIndexChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlMasterCardPrompt
            // 
            this.pnlMasterCardPrompt.Controls.Add(this.chkAcceptMasterCard);
            this.pnlMasterCardPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMasterCardPrompt.Location = new System.Drawing.Point(0, 115);
            this.pnlMasterCardPrompt.Name = "pnlMasterCardPrompt";
            this.pnlMasterCardPrompt.Size = new System.Drawing.Size(778, 25);
            this.pnlMasterCardPrompt.TabIndex = 162;
            // 
            // chkAcceptMasterCard
            // 
            this.chkAcceptMasterCard.AutoSize = true;
            this.chkAcceptMasterCard.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcceptMasterCard.Location = new System.Drawing.Point(342, 4);
            this.chkAcceptMasterCard.Name = "chkAcceptMasterCard";
            this.chkAcceptMasterCard.Size = new System.Drawing.Size(95, 21);
            this.chkAcceptMasterCard.TabIndex = 139;
            this.chkAcceptMasterCard.Text = "Mastercard";
            this.chkAcceptMasterCard.UseVisualStyleBackColor = true;
            this.chkAcceptMasterCard.CheckedChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlSpacer02
            // 
            this.pnlSpacer02.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer02.Location = new System.Drawing.Point(0, 104);
            this.pnlSpacer02.Name = "pnlSpacer02";
            this.pnlSpacer02.Size = new System.Drawing.Size(778, 11);
            this.pnlSpacer02.TabIndex = 158;
            // 
            // pnlVisaEntry
            // 
            this.pnlVisaEntry.Controls.Add(this.cmbVisaListId);
            this.pnlVisaEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVisaEntry.Location = new System.Drawing.Point(0, 78);
            this.pnlVisaEntry.Name = "pnlVisaEntry";
            this.pnlVisaEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlVisaEntry.TabIndex = 148;
            // 
            // cmbVisaListId
            // 
            this.cmbVisaListId.FormattingEnabled = true;
            this.cmbVisaListId.Location = new System.Drawing.Point(309, 2);
            this.cmbVisaListId.Name = "cmbVisaListId";
            this.cmbVisaListId.Size = new System.Drawing.Size(160, 21);
            this.cmbVisaListId.TabIndex = 138;
            this.cmbVisaListId.SelectedIndexChanged += new System.EventHandler(this.updateInterface);
            // 
            // pnlVisaPrompt
            // 
            this.pnlVisaPrompt.Controls.Add(this.chkAcceptVisa);
            this.pnlVisaPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVisaPrompt.Location = new System.Drawing.Point(0, 53);
            this.pnlVisaPrompt.Name = "pnlVisaPrompt";
            this.pnlVisaPrompt.Size = new System.Drawing.Size(778, 25);
            this.pnlVisaPrompt.TabIndex = 147;
            // 
            // chkAcceptVisa
            // 
            this.chkAcceptVisa.AutoSize = true;
            this.chkAcceptVisa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAcceptVisa.Location = new System.Drawing.Point(363, 4);
            this.chkAcceptVisa.Name = "chkAcceptVisa";
            this.chkAcceptVisa.Size = new System.Drawing.Size(53, 21);
            this.chkAcceptVisa.TabIndex = 137;
            this.chkAcceptVisa.Text = "Visa";
            this.chkAcceptVisa.UseVisualStyleBackColor = true;
            this.chkAcceptVisa.CheckedChanged += new System.EventHandler(this.updateInterface);
            // 
            // lblIntroduction01
            // 
            this.lblIntroduction01.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction01.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction01.Location = new System.Drawing.Point(0, 15);
            this.lblIntroduction01.Name = "lblIntroduction01";
            this.lblIntroduction01.Size = new System.Drawing.Size(778, 38);
            this.lblIntroduction01.TabIndex = 135;
            this.lblIntroduction01.Text = "In order to post payment information into QuickBooks, this program needs to map e" +
    "ach credit card type which you accept to its equivalent payment method within Qu" +
    "ickBooks.";
            this.lblIntroduction01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlSpacer01
            // 
            this.pnlSpacer01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer01.Location = new System.Drawing.Point(0, 0);
            this.pnlSpacer01.Name = "pnlSpacer01";
            this.pnlSpacer01.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer01.TabIndex = 134;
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
            this.pnlControls.TabIndex = 14;
            // 
            // lblFontLarger
            // 
            this.lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontLarger.Location = new System.Drawing.Point(19, 3);
            this.lblFontLarger.Name = "lblFontLarger";
            this.lblFontLarger.Size = new System.Drawing.Size(14, 14);
            this.lblFontLarger.TabIndex = 8;
            this.lblFontLarger.Text = "A";
            // 
            // lblFontSmaller
            // 
            this.lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSmaller.Location = new System.Drawing.Point(2, 4);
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
            // frmPmtMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 462);
            this.Controls.Add(this.pnlWorkSpace);
            this.Controls.Add(this.pnlControls);
            this.Name = "frmPmtMap";
            this.Text = "frmPmtMap";
            this.pnlWorkSpace.ResumeLayout(false);
            this.pnlContinue.ResumeLayout(false);
            this.pnlDiscoverEntry.ResumeLayout(false);
            this.pnlDiscoverPrompt.ResumeLayout(false);
            this.pnlDiscoverPrompt.PerformLayout();
            this.pnlAmExpressEntry.ResumeLayout(false);
            this.pnlAmExpressPrompt.ResumeLayout(false);
            this.pnlAmExpressPrompt.PerformLayout();
            this.pnlMasterCardEntry.ResumeLayout(false);
            this.pnlMasterCardPrompt.ResumeLayout(false);
            this.pnlMasterCardPrompt.PerformLayout();
            this.pnlVisaEntry.ResumeLayout(false);
            this.pnlVisaPrompt.ResumeLayout(false);
            this.pnlVisaPrompt.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Panel pnlWorkSpace;
        private System.Windows.Forms.Label lblIntroduction01;
        private System.Windows.Forms.Panel pnlSpacer01;
        private System.Windows.Forms.Label lblFontLarger;
        private System.Windows.Forms.Label lblFontSmaller;
        private System.Windows.Forms.Panel pnlVisaEntry;
        private System.Windows.Forms.ComboBox cmbVisaListId;
        private System.Windows.Forms.Panel pnlVisaPrompt;
        private System.Windows.Forms.CheckBox chkAcceptVisa;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Panel pnlSpacer05;
        private System.Windows.Forms.Panel pnlDiscoverEntry;
        private System.Windows.Forms.ComboBox cmbDiscoverListId;
        private System.Windows.Forms.Panel pnlDiscoverPrompt;
        private System.Windows.Forms.CheckBox chkAcceptDiscover;
        private System.Windows.Forms.Panel pnlSpacer04;
        private System.Windows.Forms.Panel pnlAmExpressEntry;
        private System.Windows.Forms.ComboBox cmbAmexListId;
        private System.Windows.Forms.Panel pnlAmExpressPrompt;
        private System.Windows.Forms.CheckBox chkAcceptAmex;
        private System.Windows.Forms.Panel pnlSpacer03;
        private System.Windows.Forms.Panel pnlMasterCardEntry;
        private System.Windows.Forms.ComboBox cmbMasterCardListId;
        private System.Windows.Forms.Panel pnlMasterCardPrompt;
        private System.Windows.Forms.CheckBox chkAcceptMasterCard;
        private System.Windows.Forms.Panel pnlSpacer02;
    }
}
