namespace FendaNex
{
    partial class frmInstall3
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

        private void InitializeComponent()
        {
            this.pnlControls = new System.Windows.Forms.Panel();
            this.lblFontLarger = new System.Windows.Forms.Label();
            this.lblFontSmaller = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.pnlWorkspace = new System.Windows.Forms.Panel();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.tblControls = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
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
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.pnlWorkspace.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.tblControls.SuspendLayout();
            this.pnlDiscoverEntry.SuspendLayout();
            this.pnlDiscoverPrompt.SuspendLayout();
            this.pnlAmExpressEntry.SuspendLayout();
            this.pnlAmExpressPrompt.SuspendLayout();
            this.pnlMasterCardEntry.SuspendLayout();
            this.pnlMasterCardPrompt.SuspendLayout();
            this.pnlVisaEntry.SuspendLayout();
            this.pnlVisaPrompt.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblFontLarger);
            this.pnlControls.Controls.Add(this.lblFontSmaller);
            this.pnlControls.Controls.Add(this.picThumb);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 740);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(778, 22);
            this.pnlControls.TabIndex = 14;
            // 
            // lblFontLarger
            // 
            this.lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontLarger.Location = new System.Drawing.Point(19, 5);
            this.lblFontLarger.Name = "lblFontLarger";
            this.lblFontLarger.Size = new System.Drawing.Size(16, 18);
            this.lblFontLarger.TabIndex = 8;
            this.lblFontLarger.Text = "A";
            // 
            // lblFontSmaller
            // 
            this.lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSmaller.Location = new System.Drawing.Point(-1, 7);
            this.lblFontSmaller.Margin = new System.Windows.Forms.Padding(0);
            this.lblFontSmaller.Name = "lblFontSmaller";
            this.lblFontSmaller.Size = new System.Drawing.Size(16, 18);
            this.lblFontSmaller.TabIndex = 7;
            this.lblFontSmaller.Text = "A";
            this.lblFontSmaller.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picThumb
            // 
            this.picThumb.Dock = System.Windows.Forms.DockStyle.Right;
            this.picThumb.Image = global::FendaNex.Properties.Resources.resize;
            this.picThumb.Location = new System.Drawing.Point(756, 0);
            this.picThumb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new System.Drawing.Size(22, 22);
            this.picThumb.TabIndex = 0;
            this.picThumb.TabStop = false;
            // 
            // pnlWorkspace
            // 
            this.pnlWorkspace.Controls.Add(this.pnlContinue);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer05);
            this.pnlWorkspace.Controls.Add(this.pnlDiscoverEntry);
            this.pnlWorkspace.Controls.Add(this.pnlDiscoverPrompt);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer04);
            this.pnlWorkspace.Controls.Add(this.pnlAmExpressEntry);
            this.pnlWorkspace.Controls.Add(this.pnlAmExpressPrompt);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer03);
            this.pnlWorkspace.Controls.Add(this.pnlMasterCardEntry);
            this.pnlWorkspace.Controls.Add(this.pnlMasterCardPrompt);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer02);
            this.pnlWorkspace.Controls.Add(this.pnlVisaEntry);
            this.pnlWorkspace.Controls.Add(this.pnlVisaPrompt);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction01);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer01);
            this.pnlWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkspace.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkspace.Name = "pnlWorkspace";
            this.pnlWorkspace.Size = new System.Drawing.Size(778, 740);
            this.pnlWorkspace.TabIndex = 15;
            // 
            // pnlContinue
            // 
            this.pnlContinue.Controls.Add(this.tblControls);
            this.pnlContinue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContinue.Location = new System.Drawing.Point(0, 301);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.Size = new System.Drawing.Size(778, 41);
            this.pnlContinue.TabIndex = 199;
            // 
            // tblControls
            // 
            this.tblControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblControls.ColumnCount = 3;
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControls.Controls.Add(this.btnRefresh, 0, 0);
            this.tblControls.Controls.Add(this.btnContinue, 0, 0);
            this.tblControls.Controls.Add(this.btnBack, 0, 0);
            this.tblControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblControls.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblControls.Location = new System.Drawing.Point(0, 0);
            this.tblControls.Name = "tblControls";
            this.tblControls.RowCount = 1;
            this.tblControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControls.Size = new System.Drawing.Size(778, 41);
            this.tblControls.TabIndex = 203;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRefresh.Location = new System.Drawing.Point(442, 7);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(60, 27);
            this.btnRefresh.TabIndex = 152;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnContinue.Location = new System.Drawing.Point(359, 7);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(60, 27);
            this.btnContinue.TabIndex = 151;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(276, 7);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 27);
            this.btnBack.TabIndex = 147;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlSpacer05
            // 
            this.pnlSpacer05.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer05.Location = new System.Drawing.Point(0, 290);
            this.pnlSpacer05.Name = "pnlSpacer05";
            this.pnlSpacer05.Size = new System.Drawing.Size(778, 11);
            this.pnlSpacer05.TabIndex = 198;
            // 
            // pnlDiscoverEntry
            // 
            this.pnlDiscoverEntry.Controls.Add(this.cmbDiscoverListId);
            this.pnlDiscoverEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscoverEntry.Location = new System.Drawing.Point(0, 264);
            this.pnlDiscoverEntry.Name = "pnlDiscoverEntry";
            this.pnlDiscoverEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlDiscoverEntry.TabIndex = 197;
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
            this.pnlDiscoverPrompt.TabIndex = 196;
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
            this.pnlSpacer04.TabIndex = 195;
            // 
            // pnlAmExpressEntry
            // 
            this.pnlAmExpressEntry.Controls.Add(this.cmbAmexListId);
            this.pnlAmExpressEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAmExpressEntry.Location = new System.Drawing.Point(0, 202);
            this.pnlAmExpressEntry.Name = "pnlAmExpressEntry";
            this.pnlAmExpressEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlAmExpressEntry.TabIndex = 194;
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
            this.pnlAmExpressPrompt.TabIndex = 193;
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
            this.pnlSpacer03.TabIndex = 192;
            // 
            // pnlMasterCardEntry
            // 
            this.pnlMasterCardEntry.Controls.Add(this.cmbMasterCardListId);
            this.pnlMasterCardEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMasterCardEntry.Location = new System.Drawing.Point(0, 140);
            this.pnlMasterCardEntry.Name = "pnlMasterCardEntry";
            this.pnlMasterCardEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlMasterCardEntry.TabIndex = 191;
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
            this.pnlMasterCardPrompt.TabIndex = 190;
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
            this.pnlSpacer02.TabIndex = 189;
            // 
            // pnlVisaEntry
            // 
            this.pnlVisaEntry.Controls.Add(this.cmbVisaListId);
            this.pnlVisaEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVisaEntry.Location = new System.Drawing.Point(0, 78);
            this.pnlVisaEntry.Name = "pnlVisaEntry";
            this.pnlVisaEntry.Size = new System.Drawing.Size(778, 26);
            this.pnlVisaEntry.TabIndex = 188;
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
            this.pnlVisaPrompt.TabIndex = 187;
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
            this.lblIntroduction01.TabIndex = 186;
            this.lblIntroduction01.Text = "In order to post payment information into QuickBooks, this program needs to map each credit card type which you accept to its equivalent payment method within QuickBooks.";
            this.lblIntroduction01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlSpacer01
            // 
            this.pnlSpacer01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer01.Location = new System.Drawing.Point(0, 0);
            this.pnlSpacer01.Name = "pnlSpacer01";
            this.pnlSpacer01.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer01.TabIndex = 185;
            // 
            // frmInstall3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 762);
            this.Controls.Add(this.pnlWorkspace);
            this.Controls.Add(this.pnlControls);
            this.Name = "frmInstall3";
            this.Text = "frmInstall3";
            this.Resize += new System.EventHandler(this.frmInstall3_Resize);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.pnlWorkspace.ResumeLayout(false);
            this.pnlContinue.ResumeLayout(false);
            this.tblControls.ResumeLayout(false);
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
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Panel pnlWorkspace;
        private System.Windows.Forms.Label lblFontLarger;
        private System.Windows.Forms.Label lblFontSmaller;
        private System.Windows.Forms.Panel pnlContinue;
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
        private System.Windows.Forms.Panel pnlVisaEntry;
        private System.Windows.Forms.ComboBox cmbVisaListId;
        private System.Windows.Forms.Panel pnlVisaPrompt;
        private System.Windows.Forms.CheckBox chkAcceptVisa;
        private System.Windows.Forms.Label lblIntroduction01;
        private System.Windows.Forms.Panel pnlSpacer01;
        private System.Windows.Forms.TableLayoutPanel tblControls;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnBack;
    }
}
