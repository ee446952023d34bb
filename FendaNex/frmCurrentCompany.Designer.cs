namespace FendaNex
{
    partial class frmCurrentCompany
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCurrentCompany));
            this.pnlConfirmCompany = new System.Windows.Forms.Panel();
            this.lblCompanyFileName = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlLoadCompany = new System.Windows.Forms.Panel();
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.pnlRedBorder = new System.Windows.Forms.Panel();
            this.lblWarning2 = new System.Windows.Forms.Label();
            this.lblConnect = new System.Windows.Forms.Label();
            this.pbOptions = new System.Windows.Forms.PictureBox();
            this.pbRedArrow = new System.Windows.Forms.PictureBox();
            this.lblWarning3 = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblor = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.pnlDivider = new System.Windows.Forms.Panel();
            this.lblPreviousCompany = new System.Windows.Forms.Label();
            this.lblPreviousFileName = new System.Windows.Forms.Label();
            this.btnPreviousFile = new System.Windows.Forms.Button();
            this.pnlStartQuickBooks = new System.Windows.Forms.Panel();
            this.btnTryAgain = new System.Windows.Forms.Button();
            this.lblInst = new System.Windows.Forms.Label();
            this.pnlConfirmCompany.SuspendLayout();
            this.pnlLoadCompany.SuspendLayout();
            this.pnlConnect.SuspendLayout();
            this.pnlRedBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedArrow)).BeginInit();
            this.pnlDivider.SuspendLayout();
            this.pnlStartQuickBooks.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConfirmCompany
            // 
            this.pnlConfirmCompany.Controls.Add(this.lblCompanyFileName);
            this.pnlConfirmCompany.Controls.Add(this.lblCompanyName);
            this.pnlConfirmCompany.Controls.Add(this.btnNo);
            this.pnlConfirmCompany.Controls.Add(this.btnYes);
            this.pnlConfirmCompany.Controls.Add(this.label4);
            this.pnlConfirmCompany.Controls.Add(this.label2);
            this.pnlConfirmCompany.Controls.Add(this.label3);
            this.pnlConfirmCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConfirmCompany.Location = new System.Drawing.Point(0, 812);
            this.pnlConfirmCompany.Name = "pnlConfirmCompany";
            this.pnlConfirmCompany.Size = new System.Drawing.Size(1008, 255);
            this.pnlConfirmCompany.TabIndex = 1;
            this.pnlConfirmCompany.Visible = false;
            // 
            // lblCompanyFileName
            // 
            this.lblCompanyFileName.AutoSize = true;
            this.lblCompanyFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyFileName.Location = new System.Drawing.Point(204, 55);
            this.lblCompanyFileName.Name = "lblCompanyFileName";
            this.lblCompanyFileName.Size = new System.Drawing.Size(25, 24);
            this.lblCompanyFileName.TabIndex = 8;
            this.lblCompanyFileName.Text = "...";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.Location = new System.Drawing.Point(204, 14);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(25, 24);
            this.lblCompanyName.TabIndex = 7;
            this.lblCompanyName.Text = "...";
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.White;
            this.btnNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColor = System.Drawing.Color.Black;
            this.btnNo.Location = new System.Drawing.Point(327, 168);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(199, 45);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.White;
            this.btnYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColor = System.Drawing.Color.Black;
            this.btnYes.Location = new System.Drawing.Point(105, 168);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(199, 45);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(335, 26);
            this.label4.TabIndex = 4;
            this.label4.Text = "Is this the Correct Company File?";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Company File :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "Company Name :";
            // 
            // pnlLoadCompany
            // 
            this.pnlLoadCompany.Controls.Add(this.pnlConnect);
            this.pnlLoadCompany.Controls.Add(this.pnlDivider);
            this.pnlLoadCompany.Controls.Add(this.pnlStartQuickBooks);
            this.pnlLoadCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLoadCompany.Location = new System.Drawing.Point(0, 0);
            this.pnlLoadCompany.Name = "pnlLoadCompany";
            this.pnlLoadCompany.Size = new System.Drawing.Size(1008, 812);
            this.pnlLoadCompany.TabIndex = 0;
            // 
            // pnlConnect
            // 
            this.pnlConnect.Controls.Add(this.pnlRedBorder);
            this.pnlConnect.Controls.Add(this.lblConnect);
            this.pnlConnect.Controls.Add(this.pbOptions);
            this.pnlConnect.Controls.Add(this.pbRedArrow);
            this.pnlConnect.Controls.Add(this.lblWarning3);
            this.pnlConnect.Controls.Add(this.lblWarning);
            this.pnlConnect.Controls.Add(this.lblNote);
            this.pnlConnect.Controls.Add(this.label7);
            this.pnlConnect.Controls.Add(this.lblor);
            this.pnlConnect.Controls.Add(this.label1);
            this.pnlConnect.Controls.Add(this.btnConnect);
            this.pnlConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnect.Location = new System.Drawing.Point(0, 212);
            this.pnlConnect.Name = "pnlConnect";
            this.pnlConnect.Size = new System.Drawing.Size(1008, 583);
            this.pnlConnect.TabIndex = 11;
            // 
            // pnlRedBorder
            // 
            this.pnlRedBorder.BackColor = System.Drawing.Color.Red;
            this.pnlRedBorder.Controls.Add(this.lblWarning2);
            this.pnlRedBorder.Location = new System.Drawing.Point(17, 348);
            this.pnlRedBorder.Name = "pnlRedBorder";
            this.pnlRedBorder.Size = new System.Drawing.Size(347, 71);
            this.pnlRedBorder.TabIndex = 16;
            this.pnlRedBorder.Visible = false;
            // 
            // lblWarning2
            // 
            this.lblWarning2.BackColor = System.Drawing.Color.White;
            this.lblWarning2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning2.ForeColor = System.Drawing.Color.Red;
            this.lblWarning2.Location = new System.Drawing.Point(2, 2);
            this.lblWarning2.Name = "lblWarning2";
            this.lblWarning2.Size = new System.Drawing.Size(343, 67);
            this.lblWarning2.TabIndex = 14;
            this.lblWarning2.Text = "Choose the option shown with the red arrow. ";
            this.lblWarning2.Visible = false;
            // 
            // lblConnect
            // 
            this.lblConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnect.ForeColor = System.Drawing.Color.Black;
            this.lblConnect.Location = new System.Drawing.Point(47, 480);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(272, 30);
            this.lblConnect.TabIndex = 15;
            this.lblConnect.Text = "...Press Connect Now...";
            this.lblConnect.Visible = false;
            // 
            // pbOptions
            // 
            this.pbOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbOptions.Image = global::FendaNex.Properties.Resources.certificate2;
            this.pbOptions.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbOptions.InitialImage")));
            this.pbOptions.Location = new System.Drawing.Point(433, 12);
            this.pbOptions.Name = "pbOptions";
            this.pbOptions.Size = new System.Drawing.Size(557, 543);
            this.pbOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOptions.TabIndex = 0;
            this.pbOptions.TabStop = false;
            this.pbOptions.Visible = false;
            // 
            // pbRedArrow
            // 
            this.pbRedArrow.BackColor = System.Drawing.Color.Transparent;
            this.pbRedArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbRedArrow.Image = global::FendaNex.Properties.Resources.BigRedArrow2;
            this.pbRedArrow.Location = new System.Drawing.Point(368, 366);
            this.pbRedArrow.Name = "pbRedArrow";
            this.pbRedArrow.Size = new System.Drawing.Size(64, 51);
            this.pbRedArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRedArrow.TabIndex = 13;
            this.pbRedArrow.TabStop = false;
            this.pbRedArrow.Visible = false;
            // 
            // lblWarning3
            // 
            this.lblWarning3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning3.ForeColor = System.Drawing.Color.Black;
            this.lblWarning3.Location = new System.Drawing.Point(14, 422);
            this.lblWarning3.Name = "lblWarning3";
            this.lblWarning3.Size = new System.Drawing.Size(341, 57);
            this.lblWarning3.TabIndex = 13;
            this.lblWarning3.Text = "Note: A second confirmation popup will also be displayed by QuickBooks";
            this.lblWarning3.Visible = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(12, 241);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(399, 112);
            this.lblWarning.TabIndex = 12;
            this.lblWarning.Text = "Warning:  The first time you connect to a company file,  QuickBooks will ask for permission by displaying a popup like the one on the right. ";
            this.lblWarning.Visible = false;
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNote.Location = new System.Drawing.Point(14, 131);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(385, 101);
            this.lblNote.TabIndex = 11;
            this.lblNote.Text = "Note:  If QuickBooks is minimized, it may start flashing at the bottom of the screen, waiting for you to open it and provide permissions.";
            this.lblNote.Visible = false;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(14, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(397, 42);
            this.label7.TabIndex = 10;
            this.label7.Text = "Then Press the Connect Button below.";
            // 
            // lblor
            // 
            this.lblor.AutoSize = true;
            this.lblor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblor.Location = new System.Drawing.Point(14, 12);
            this.lblor.Name = "lblor";
            this.lblor.Size = new System.Drawing.Size(39, 24);
            this.lblor.TabIndex = 9;
            this.lblor.Text = "-or-";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(14, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "Open the desired company file in QuickBooks.";
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.White;
            this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Location = new System.Drawing.Point(67, 514);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(199, 45);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // pnlDivider
            // 
            this.pnlDivider.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDivider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDivider.Controls.Add(this.lblPreviousCompany);
            this.pnlDivider.Controls.Add(this.lblPreviousFileName);
            this.pnlDivider.Controls.Add(this.btnPreviousFile);
            this.pnlDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDivider.Location = new System.Drawing.Point(0, 60);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new System.Drawing.Size(1008, 152);
            this.pnlDivider.TabIndex = 5;
            this.pnlDivider.Visible = false;
            // 
            // lblPreviousCompany
            // 
            this.lblPreviousCompany.AutoSize = true;
            this.lblPreviousCompany.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPreviousCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviousCompany.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblPreviousCompany.Location = new System.Drawing.Point(292, 53);
            this.lblPreviousCompany.Name = "lblPreviousCompany";
            this.lblPreviousCompany.Size = new System.Drawing.Size(55, 24);
            this.lblPreviousCompany.TabIndex = 7;
            this.lblPreviousCompany.Text = "XXX";
            this.lblPreviousCompany.Visible = false;
            // 
            // lblPreviousFileName
            // 
            this.lblPreviousFileName.AutoSize = true;
            this.lblPreviousFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPreviousFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviousFileName.Location = new System.Drawing.Point(292, 80);
            this.lblPreviousFileName.Name = "lblPreviousFileName";
            this.lblPreviousFileName.Size = new System.Drawing.Size(41, 18);
            this.lblPreviousFileName.TabIndex = 8;
            this.lblPreviousFileName.Text = "XXX";
            this.lblPreviousFileName.Visible = false;
            // 
            // btnPreviousFile
            // 
            this.btnPreviousFile.BackColor = System.Drawing.Color.White;
            this.btnPreviousFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousFile.ForeColor = System.Drawing.Color.Black;
            this.btnPreviousFile.Location = new System.Drawing.Point(68, 55);
            this.btnPreviousFile.Name = "btnPreviousFile";
            this.btnPreviousFile.Size = new System.Drawing.Size(217, 34);
            this.btnPreviousFile.TabIndex = 0;
            this.btnPreviousFile.Text = "Select Previous File";
            this.btnPreviousFile.UseVisualStyleBackColor = false;
            this.btnPreviousFile.Visible = false;
            this.btnPreviousFile.Click += new System.EventHandler(this.btnPreviousFile_Click);
            // 
            // pnlStartQuickBooks
            // 
            this.pnlStartQuickBooks.Controls.Add(this.btnTryAgain);
            this.pnlStartQuickBooks.Controls.Add(this.lblInst);
            this.pnlStartQuickBooks.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStartQuickBooks.Location = new System.Drawing.Point(0, 0);
            this.pnlStartQuickBooks.Name = "pnlStartQuickBooks";
            this.pnlStartQuickBooks.Size = new System.Drawing.Size(1008, 60);
            this.pnlStartQuickBooks.TabIndex = 12;
            // 
            // btnTryAgain
            // 
            this.btnTryAgain.BackColor = System.Drawing.Color.White;
            this.btnTryAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTryAgain.ForeColor = System.Drawing.Color.Black;
            this.btnTryAgain.Location = new System.Drawing.Point(611, 12);
            this.btnTryAgain.Name = "btnTryAgain";
            this.btnTryAgain.Size = new System.Drawing.Size(263, 36);
            this.btnTryAgain.TabIndex = 0;
            this.btnTryAgain.Text = "Scan for QuickBooks";
            this.btnTryAgain.UseVisualStyleBackColor = false;
            this.btnTryAgain.Click += new System.EventHandler(this.btnTryAgain_Click);
            // 
            // lblInst
            // 
            this.lblInst.AutoSize = true;
            this.lblInst.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInst.Location = new System.Drawing.Point(20, 18);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new System.Drawing.Size(512, 24);
            this.lblInst.TabIndex = 0;
            this.lblInst.Text = "Please start QuickBooks and open the desired company file.";
            // 
            // frmCurrentCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 1061);
            this.Controls.Add(this.pnlConfirmCompany);
            this.Controls.Add(this.pnlLoadCompany);
            this.Name = "frmCurrentCompany";
            this.Text = "frmCurrentCompany";
            this.pnlConfirmCompany.ResumeLayout(false);
            this.pnlConfirmCompany.PerformLayout();
            this.pnlLoadCompany.ResumeLayout(false);
            this.pnlConnect.ResumeLayout(false);
            this.pnlConnect.PerformLayout();
            this.pnlRedBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedArrow)).EndInit();
            this.pnlDivider.ResumeLayout(false);
            this.pnlDivider.PerformLayout();
            this.pnlStartQuickBooks.ResumeLayout(false);
            this.pnlStartQuickBooks.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlConfirmCompany;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCompanyFileName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Panel pnlStartQuickBooks;
        private System.Windows.Forms.Button btnTryAgain;
        private System.Windows.Forms.Label lblInst;
        private System.Windows.Forms.Panel pnlDivider;
        private System.Windows.Forms.Label lblPreviousCompany;
        private System.Windows.Forms.Label lblPreviousFileName;
        private System.Windows.Forms.Button btnPreviousFile;
        private System.Windows.Forms.Panel pnlConnect;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pbOptions;
        private System.Windows.Forms.Label lblor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Panel pnlLoadCompany;
        private System.Windows.Forms.PictureBox pbRedArrow;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblWarning2;
        private System.Windows.Forms.Label lblWarning3;
        private System.Windows.Forms.Label lblConnect;
        private System.Windows.Forms.Panel pnlRedBorder;
    }
}
