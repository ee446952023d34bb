namespace FendaNex
{
    partial class frmUpdates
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlListbox = new System.Windows.Forms.Panel();
            this.lblNoneAvailable = new System.Windows.Forms.Label();
            this.lbAvailableUpdates = new System.Windows.Forms.ListBox();
            this.pnlColumnHeaders = new System.Windows.Forms.Panel();
            this.lblPrerequisite = new System.Windows.Forms.Label();
            this.lblReleaseDate = new System.Windows.Forms.Label();
            this.lblImportance = new System.Windows.Forms.Label();
            this.lblVersionNumber = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnPerformUpdate = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbVersionFuture = new System.Windows.Forms.RadioButton();
            this.rbVersionPrevious = new System.Windows.Forms.RadioButton();
            this.btnReleaseNotes = new System.Windows.Forms.Button();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.lblUpdateStatus = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlListbox.SuspendLayout();
            this.pnlColumnHeaders.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlListbox);
            this.panel1.Controls.Add(this.pnlFooter);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.lblCurrentVersion);
            this.panel1.Controls.Add(this.lblUpdateStatus);
            this.panel1.Controls.Add(this.pnlTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(781, 462);
            this.panel1.TabIndex = 30;
            // 
            // pnlListbox
            // 
            this.pnlListbox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlListbox.Controls.Add(this.lblNoneAvailable);
            this.pnlListbox.Controls.Add(this.lbAvailableUpdates);
            this.pnlListbox.Controls.Add(this.pnlColumnHeaders);
            this.pnlListbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListbox.Location = new System.Drawing.Point(0, 162);
            this.pnlListbox.Name = "pnlListbox";
            this.pnlListbox.Size = new System.Drawing.Size(781, 255);
            this.pnlListbox.TabIndex = 49;
            // 
            // lblNoneAvailable
            // 
            this.lblNoneAvailable.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNoneAvailable.AutoSize = true;
            this.lblNoneAvailable.ForeColor = System.Drawing.Color.Maroon;
            this.lblNoneAvailable.Location = new System.Drawing.Point(291, 63);
            this.lblNoneAvailable.Name = "lblNoneAvailable";
            this.lblNoneAvailable.Size = new System.Drawing.Size(199, 13);
            this.lblNoneAvailable.TabIndex = 53;
            this.lblNoneAvailable.Text = "There are no NEWER versions available";
            this.lblNoneAvailable.Visible = false;
            // 
            // lbAvailableUpdates
            // 
            this.lbAvailableUpdates.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbAvailableUpdates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbAvailableUpdates.FormattingEnabled = true;
            this.lbAvailableUpdates.ItemHeight = 36;
            this.lbAvailableUpdates.Location = new System.Drawing.Point(84, 29);
            this.lbAvailableUpdates.Margin = new System.Windows.Forms.Padding(0);
            this.lbAvailableUpdates.Name = "lbAvailableUpdates";
            this.lbAvailableUpdates.Size = new System.Drawing.Size(652, 177);
            this.lbAvailableUpdates.TabIndex = 0;
            this.lbAvailableUpdates.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbAvailableUpdates_DrawItem);
            this.lbAvailableUpdates.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbAvailableUpdates_MeasureItem);
            this.lbAvailableUpdates.SelectedIndexChanged += new System.EventHandler(this.lbAvailableUpdates_SelectedIndexChanged);
            this.lbAvailableUpdates.SelectedValueChanged += new System.EventHandler(this.lbAvailableUpdates_SelectedValueChanged);
            this.lbAvailableUpdates.DoubleClick += new System.EventHandler(this.btnPerformUpdate_Click);
            // 
            // pnlColumnHeaders
            // 
            this.pnlColumnHeaders.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlColumnHeaders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlColumnHeaders.Controls.Add(this.lblPrerequisite);
            this.pnlColumnHeaders.Controls.Add(this.lblReleaseDate);
            this.pnlColumnHeaders.Controls.Add(this.lblImportance);
            this.pnlColumnHeaders.Controls.Add(this.lblVersionNumber);
            this.pnlColumnHeaders.Location = new System.Drawing.Point(84, 0);
            this.pnlColumnHeaders.Margin = new System.Windows.Forms.Padding(0);
            this.pnlColumnHeaders.Name = "pnlColumnHeaders";
            this.pnlColumnHeaders.Size = new System.Drawing.Size(652, 29);
            this.pnlColumnHeaders.TabIndex = 54;
            // 
            // lblPrerequisite
            // 
            this.lblPrerequisite.AutoSize = true;
            this.lblPrerequisite.Location = new System.Drawing.Point(506, 13);
            this.lblPrerequisite.Name = "lblPrerequisite";
            this.lblPrerequisite.Size = new System.Drawing.Size(133, 13);
            this.lblPrerequisite.TabIndex = 4;
            this.lblPrerequisite.Text = "Prerequisite Version/Notes";
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.AutoSize = true;
            this.lblReleaseDate.Location = new System.Drawing.Point(175, 13);
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.Size = new System.Drawing.Size(72, 13);
            this.lblReleaseDate.TabIndex = 3;
            this.lblReleaseDate.Text = "Release Date";
            // 
            // lblImportance
            // 
            this.lblImportance.AutoSize = true;
            this.lblImportance.Location = new System.Drawing.Point(12, 13);
            this.lblImportance.Name = "lblImportance";
            this.lblImportance.Size = new System.Drawing.Size(60, 13);
            this.lblImportance.TabIndex = 2;
            this.lblImportance.Text = "Importance";
            // 
            // lblVersionNumber
            // 
            this.lblVersionNumber.AutoSize = true;
            this.lblVersionNumber.Location = new System.Drawing.Point(354, 13);
            this.lblVersionNumber.Name = "lblVersionNumber";
            this.lblVersionNumber.Size = new System.Drawing.Size(82, 13);
            this.lblVersionNumber.TabIndex = 0;
            this.lblVersionNumber.Text = "Version Number";
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlFooter.Controls.Add(this.btnPerformUpdate);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 417);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(781, 45);
            this.pnlFooter.TabIndex = 48;
            // 
            // btnPerformUpdate
            // 
            this.btnPerformUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPerformUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPerformUpdate.BackColor = System.Drawing.Color.White;
            this.btnPerformUpdate.ForeColor = System.Drawing.Color.Black;
            this.btnPerformUpdate.Location = new System.Drawing.Point(299, 11);
            this.btnPerformUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnPerformUpdate.Name = "btnPerformUpdate";
            this.btnPerformUpdate.Size = new System.Drawing.Size(182, 23);
            this.btnPerformUpdate.TabIndex = 0;
            this.btnPerformUpdate.Text = "Perform Update";
            this.btnPerformUpdate.UseVisualStyleBackColor = false;
            this.btnPerformUpdate.Visible = false;
            this.btnPerformUpdate.Click += new System.EventHandler(this.btnPerformUpdate_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.rbVersionFuture, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbVersionPrevious, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnReleaseNotes, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 110);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(781, 52);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // rbVersionFuture
            // 
            this.rbVersionFuture.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rbVersionFuture.AutoSize = true;
            this.rbVersionFuture.Checked = true;
            this.rbVersionFuture.Location = new System.Drawing.Point(342, 6);
            this.rbVersionFuture.Name = "rbVersionFuture";
            this.rbVersionFuture.Size = new System.Drawing.Size(96, 17);
            this.rbVersionFuture.TabIndex = 0;
            this.rbVersionFuture.TabStop = true;
            this.rbVersionFuture.Text = "New Upgrades";
            this.rbVersionFuture.UseVisualStyleBackColor = true;
            this.rbVersionFuture.CheckedChanged += new System.EventHandler(this.radioVersionType_CheckedChanged);
            // 
            // rbVersionPrevious
            // 
            this.rbVersionPrevious.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rbVersionPrevious.AutoSize = true;
            this.rbVersionPrevious.Location = new System.Drawing.Point(342, 32);
            this.rbVersionPrevious.Name = "rbVersionPrevious";
            this.rbVersionPrevious.Size = new System.Drawing.Size(89, 17);
            this.rbVersionPrevious.TabIndex = 1;
            this.rbVersionPrevious.Text = "Past Versions";
            this.rbVersionPrevious.UseVisualStyleBackColor = true;
            this.rbVersionPrevious.CheckedChanged += new System.EventHandler(this.radioVersionType_CheckedChanged);
            // 
            // btnReleaseNotes
            // 
            this.btnReleaseNotes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReleaseNotes.BackColor = System.Drawing.Color.White;
            this.btnReleaseNotes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReleaseNotes.ForeColor = System.Drawing.Color.Black;
            this.btnReleaseNotes.Location = new System.Drawing.Point(635, 3);
            this.btnReleaseNotes.Name = "btnReleaseNotes";
            this.btnReleaseNotes.Size = new System.Drawing.Size(143, 23);
            this.btnReleaseNotes.TabIndex = 2;
            this.btnReleaseNotes.Text = "Show Version Notes";
            this.btnReleaseNotes.UseVisualStyleBackColor = false;
            this.btnReleaseNotes.Click += new System.EventHandler(this.btnReleaseNotes_Click);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentVersion.Location = new System.Drawing.Point(0, 76);
            this.lblCurrentVersion.Margin = new System.Windows.Forms.Padding(0);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(781, 34);
            this.lblCurrentVersion.TabIndex = 45;
            this.lblCurrentVersion.Text = "You are on version: 4.0.0.0";
            this.lblCurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpdateStatus
            // 
            this.lblUpdateStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUpdateStatus.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblUpdateStatus.ForeColor = System.Drawing.Color.Maroon;
            this.lblUpdateStatus.Location = new System.Drawing.Point(0, 26);
            this.lblUpdateStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdateStatus.Name = "lblUpdateStatus";
            this.lblUpdateStatus.Size = new System.Drawing.Size(781, 50);
            this.lblUpdateStatus.TabIndex = 36;
            this.lblUpdateStatus.Text = "...";
            this.lblUpdateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTitle
            // 
            this.pnlTitle.AutoSize = true;
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(222, 233, 241);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pnlTitle.Size = new System.Drawing.Size(781, 26);
            this.pnlTitle.TabIndex = 35;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblTitle.Location = new System.Drawing.Point(4, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(139, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "CHECK FOR UPDATES";
            // 
            // frmUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(781, 462);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUpdates";
            this.Text = "frmUpdates";
            this.Load += new System.EventHandler(this.frmUpdates_Load);
            this.Resize += new System.EventHandler(this.frmUpdates_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlListbox.ResumeLayout(false);
            this.pnlListbox.PerformLayout();
            this.pnlColumnHeaders.ResumeLayout(false);
            this.pnlColumnHeaders.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUpdateStatus;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnPerformUpdate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rbVersionPrevious;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Panel pnlListbox;
        private System.Windows.Forms.Label lblNoneAvailable;
        private System.Windows.Forms.ListBox lbAvailableUpdates;
        private System.Windows.Forms.Panel pnlColumnHeaders;
        private System.Windows.Forms.Label lblReleaseDate;
        private System.Windows.Forms.Label lblImportance;
        private System.Windows.Forms.Label lblVersionNumber;
        private System.Windows.Forms.RadioButton rbVersionFuture;
        private System.Windows.Forms.Button btnReleaseNotes;
        private System.Windows.Forms.Label lblPrerequisite;
    }
}
