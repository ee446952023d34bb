using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaNex
{
    partial class frmCompany
    {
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompany));
            pnlControls = new Panel();
            picThumb = new PictureBox();
            lblFontLarger = new Label();
            lblFontSmaller = new Label();
            pnlWorkspace = new Panel();
            pnlContinue = new Panel();
            btnContinue = new Button();
            lblIntroduction03 = new Label();
            pnlPermission = new Panel();
            btnAskPermission = new Button();
            label1 = new Label();
            pnlSpacer = new Panel();
            pnlCompanyFileBrowser = new Panel();
            btnCompanyFile = new Button();
            pnlCompanyFileEntry = new Panel();
            txtCompanyFile = new TextBox();
            lblCompanyFilePrompt = new Label();
            dlgOpenCompanyFile = new OpenFileDialog();
            pnlControls.SuspendLayout();
            ((ISupportInitialize)picThumb).BeginInit();
            pnlWorkspace.SuspendLayout();
            pnlContinue.SuspendLayout();
            pnlPermission.SuspendLayout();
            pnlCompanyFileBrowser.SuspendLayout();
            pnlCompanyFileEntry.SuspendLayout();
            SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(picThumb);
            pnlControls.Controls.Add(lblFontLarger);
            pnlControls.Controls.Add(lblFontSmaller);
            pnlControls.Dock = DockStyle.Bottom;
            pnlControls.Location = new Point(0, 442);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new Size(786, 20);
            pnlControls.TabIndex = 13;
            // 
            // picThumb
            // 
            picThumb.Dock = DockStyle.Right;
            picThumb.Image = (Image)resources.GetObject("picThumb.Image");
            picThumb.Location = new Point(766, 0);
            picThumb.Name = "picThumb";
            picThumb.Size = new Size(20, 20);
            picThumb.TabIndex = 9;
            picThumb.TabStop = false;
            // 
            // lblFontLarger
            // 
            lblFontLarger.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFontLarger.Location = new Point(17, 2);
            lblFontLarger.Name = "lblFontLarger";
            lblFontLarger.Size = new Size(14, 14);
            lblFontLarger.TabIndex = 8;
            lblFontLarger.Text = "A";

            // 
            // lblFontSmaller
            // 
            lblFontSmaller.Font = new Font("Segoe UI", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFontSmaller.Location = new Point(0, 4);
            lblFontSmaller.Margin = new Padding(0);
            lblFontSmaller.Name = "lblFontSmaller";
            lblFontSmaller.Size = new Size(14, 14);
            lblFontSmaller.TabIndex = 7;
            lblFontSmaller.Text = "A";
            lblFontSmaller.TextAlign = ContentAlignment.TopRight;
            // 
            // pnlWorkspace
            // 
            pnlWorkspace.BackColor = Color.Transparent;
            pnlWorkspace.Controls.Add(pnlContinue);
            pnlWorkspace.Controls.Add(lblIntroduction03);
            pnlWorkspace.Controls.Add(pnlPermission);
            pnlWorkspace.Controls.Add(label1);
            pnlWorkspace.Controls.Add(pnlSpacer);
            pnlWorkspace.Controls.Add(pnlCompanyFileBrowser);
            pnlWorkspace.Controls.Add(pnlCompanyFileEntry);
            pnlWorkspace.Controls.Add(lblCompanyFilePrompt);
            pnlWorkspace.Dock = DockStyle.Fill;
            pnlWorkspace.Location = new Point(0, 0);
            pnlWorkspace.Name = "pnlWorkspace";
            pnlWorkspace.Padding = new Padding(10);
            pnlWorkspace.Size = new Size(786, 442);
            pnlWorkspace.TabIndex = 17;
            // 
            // pnlContinue
            // 
            pnlContinue.Controls.Add(btnContinue);
            pnlContinue.Dock = DockStyle.Top;
            pnlContinue.Location = new Point(10, 195);
            pnlContinue.Name = "pnlContinue";
            pnlContinue.Padding = new Padding(10);
            pnlContinue.Size = new Size(766, 39);
            pnlContinue.TabIndex = 52;
            // 
            // btnContinue
            // 
            btnContinue.Location = new Point(337, 6);
            btnContinue.Margin = new Padding(3, 4, 3, 4);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new Size(96, 27);
            btnContinue.TabIndex = 23;
            btnContinue.Text = "Save";
            btnContinue.UseVisualStyleBackColor = true;
            btnContinue.Click += btnContinue_Click;
            // 
            // lblIntroduction03
            // 
            lblIntroduction03.Dock = DockStyle.Top;
            lblIntroduction03.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIntroduction03.Location = new Point(10, 160);
            lblIntroduction03.Name = "lblIntroduction03";
            lblIntroduction03.Size = new Size(766, 35);
            lblIntroduction03.TabIndex = 51;
            lblIntroduction03.Text = "...";
            lblIntroduction03.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlPermission
            // 
            pnlPermission.Controls.Add(btnAskPermission);
            pnlPermission.Dock = DockStyle.Top;
            pnlPermission.Location = new Point(10, 129);
            pnlPermission.Name = "pnlPermission";
            pnlPermission.Size = new Size(766, 31);
            pnlPermission.TabIndex = 50;
            // 
            // btnAskPermission
            // 
            btnAskPermission.Location = new Point(275, 2);
            btnAskPermission.Margin = new Padding(3, 4, 3, 4);
            btnAskPermission.Name = "btnAskPermission";
            btnAskPermission.Size = new Size(228, 27);
            btnAskPermission.TabIndex = 20;
            btnAskPermission.Text = "Ask QuickBooks for Permission";
            btnAskPermission.UseVisualStyleBackColor = true;
            btnAskPermission.Click += btnAskPermission_Click;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(10, 102);
            label1.Name = "label1";
            label1.Size = new Size(766, 27);
            label1.TabIndex = 48;
            label1.Text = "To confirm that this program has your permission to access that file, please Start QuickBooks, Load the Company File above, and the click the button below.";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlSpacer
            // 
            pnlSpacer.Dock = DockStyle.Top;
            pnlSpacer.Location = new Point(10, 87);
            pnlSpacer.Name = "pnlSpacer";
            pnlSpacer.Size = new Size(766, 15);
            pnlSpacer.TabIndex = 47;
            // 
            // pnlCompanyFileBrowser
            // 
            pnlCompanyFileBrowser.Controls.Add(btnCompanyFile);
            pnlCompanyFileBrowser.Dock = DockStyle.Top;
            pnlCompanyFileBrowser.Location = new Point(10, 60);
            pnlCompanyFileBrowser.Name = "pnlCompanyFileBrowser";
            pnlCompanyFileBrowser.Size = new Size(766, 27);
            pnlCompanyFileBrowser.TabIndex = 41;
            // 
            // btnCompanyFile
            // 
            btnCompanyFile.Location = new Point(337, 0);
            btnCompanyFile.Margin = new Padding(3, 4, 3, 4);
            btnCompanyFile.Name = "btnCompanyFile";
            btnCompanyFile.Size = new Size(96, 23);
            btnCompanyFile.TabIndex = 49;
            btnCompanyFile.Text = "Browse for File";
            btnCompanyFile.UseVisualStyleBackColor = true;
            btnCompanyFile.Click += btnCompanyFile_Click;
            // 
            // pnlCompanyFileEntry
            // 
            pnlCompanyFileEntry.Controls.Add(txtCompanyFile);
            pnlCompanyFileEntry.Dock = DockStyle.Top;
            pnlCompanyFileEntry.Location = new Point(10, 35);
            pnlCompanyFileEntry.Name = "pnlCompanyFileEntry";
            pnlCompanyFileEntry.Size = new Size(766, 25);
            pnlCompanyFileEntry.TabIndex = 40;
            // 
            // txtCompanyFile
            // 
            txtCompanyFile.Location = new Point(179, 2);
            txtCompanyFile.Margin = new Padding(3, 4, 3, 4);
            txtCompanyFile.MaxLength = 0;
            txtCompanyFile.Name = "txtCompanyFile";
            txtCompanyFile.Size = new Size(400, 20);
            txtCompanyFile.TabIndex = 47;
            txtCompanyFile.Tag = "";
            // 
            // lblCompanyFilePrompt
            // 
            lblCompanyFilePrompt.Dock = DockStyle.Top;
            lblCompanyFilePrompt.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCompanyFilePrompt.Location = new Point(10, 10);
            lblCompanyFilePrompt.Margin = new Padding(0);
            lblCompanyFilePrompt.Name = "lblCompanyFilePrompt";
            lblCompanyFilePrompt.Size = new Size(766, 25);
            lblCompanyFilePrompt.TabIndex = 39;
            lblCompanyFilePrompt.Text = "Where Is Your QuickBooks Company File?";
            lblCompanyFilePrompt.TextAlign = ContentAlignment.BottomCenter;
            // 
            // dlgOpenCompanyFile
            // 
            dlgOpenCompanyFile.CheckFileExists = false;
            dlgOpenCompanyFile.DefaultExt = "qbw";
            dlgOpenCompanyFile.Filter = "Company Files|*.qbw|All Files|*.*";
            dlgOpenCompanyFile.ValidateNames = false;
            // 
            // frmCompany
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(786, 462);
            Controls.Add(pnlWorkspace);
            Controls.Add(pnlControls);

            Name = "frmCompany";
            Text = "frmCompany";
            Resize += frmCompany_Resize;
            pnlControls.ResumeLayout(false);
            ((ISupportInitialize)picThumb).EndInit();
            pnlWorkspace.ResumeLayout(false);
            pnlContinue.ResumeLayout(false);
            pnlPermission.ResumeLayout(false);
            pnlCompanyFileBrowser.ResumeLayout(false);
            pnlCompanyFileEntry.ResumeLayout(false);
            pnlCompanyFileEntry.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private Panel pnlControls;
        private Panel pnlWorkspace;
        private PictureBox picThumb;
        private Label lblFontLarger;
        private Label lblFontSmaller;
        private Panel pnlContinue;
        private Button btnContinue;
        private Label lblIntroduction03;
        private Panel pnlPermission;
        private Button btnAskPermission;
        private Label label1;
        private Panel pnlSpacer;
        private Panel pnlCompanyFileBrowser;
        private Button btnCompanyFile;
        private Panel pnlCompanyFileEntry;
        private TextBox txtCompanyFile;
        private Label lblCompanyFilePrompt;
        private OpenFileDialog dlgOpenCompanyFile;
    }
}
