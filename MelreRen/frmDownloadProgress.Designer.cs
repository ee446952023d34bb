namespace MelreRen
{
    partial class frmDownloadProgress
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
            this.pnlFooting = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.lblStep1Speed = new System.Windows.Forms.Label();
            this.lblStep1Percent = new System.Windows.Forms.Label();
            this.lblDownloading = new System.Windows.Forms.Label();
            this.step1ProgressBar = new System.Windows.Forms.ProgressBar();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.lblStep2Filename = new System.Windows.Forms.Label();
            this.lblPreparing = new System.Windows.Forms.Label();
            this.step2ProgressBar = new System.Windows.Forms.ProgressBar();
            this.pnlStep4 = new System.Windows.Forms.Panel();
            this.lblStep4Version = new System.Windows.Forms.Label();
            this.lblStep4Success = new System.Windows.Forms.Label();
            this.lblRestarting = new System.Windows.Forms.Label();
            this.pnlError = new System.Windows.Forms.Panel();
            this.lblErrorDescription = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.pnlStep3 = new System.Windows.Forms.Panel();
            this.lblStep3Filename = new System.Windows.Forms.Label();
            this.lblInstalling = new System.Windows.Forms.Label();
            this.step3ProgressBar = new System.Windows.Forms.ProgressBar();
            this.pnlFooting.SuspendLayout();
            this.pnlStep1.SuspendLayout();
            this.pnlStep2.SuspendLayout();
            this.pnlStep4.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.pnlStep3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooting
            // 
            this.pnlFooting.Controls.Add(this.btnCancel);
            this.pnlFooting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooting.Location = new System.Drawing.Point(0, 158);
            this.pnlFooting.Name = "pnlFooting";
            this.pnlFooting.Size = new System.Drawing.Size(1538, 42);
            this.pnlFooting.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(732, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlStep1
            // 
            this.pnlStep1.Controls.Add(this.lblStep1Speed);
            this.pnlStep1.Controls.Add(this.lblStep1Percent);
            this.pnlStep1.Controls.Add(this.lblDownloading);
            this.pnlStep1.Controls.Add(this.step1ProgressBar);
            this.pnlStep1.Location = new System.Drawing.Point(0, 0);
            this.pnlStep1.Name = "pnlStep1";
            this.pnlStep1.Size = new System.Drawing.Size(300, 157);
            this.pnlStep1.TabIndex = 7;
            this.pnlStep1.Visible = false;
            // 
            // lblStep1Speed
            // 
            this.lblStep1Speed.AutoSize = true;
            this.lblStep1Speed.Location = new System.Drawing.Point(11, 92);
            this.lblStep1Speed.Name = "lblStep1Speed";
            this.lblStep1Speed.Size = new System.Drawing.Size(47, 13);
            this.lblStep1Speed.TabIndex = 8;
            this.lblStep1Speed.Text = "0kb/sec";
            // 
            // lblStep1Percent
            // 
            this.lblStep1Percent.AutoSize = true;
            this.lblStep1Percent.Location = new System.Drawing.Point(11, 109);
            this.lblStep1Percent.Name = "lblStep1Percent";
            this.lblStep1Percent.Size = new System.Drawing.Size(21, 13);
            this.lblStep1Percent.TabIndex = 7;
            this.lblStep1Percent.Text = "0%";
            // 
            // lblDownloading
            // 
            this.lblDownloading.AutoSize = true;
            this.lblDownloading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloading.Location = new System.Drawing.Point(11, 65);
            this.lblDownloading.Name = "lblDownloading";
            this.lblDownloading.Size = new System.Drawing.Size(98, 16);
            this.lblDownloading.TabIndex = 6;
            this.lblDownloading.Text = "Downloading";
            // 
            // step1ProgressBar
            // 
            this.step1ProgressBar.Location = new System.Drawing.Point(14, 35);
            this.step1ProgressBar.Name = "step1ProgressBar";
            this.step1ProgressBar.Size = new System.Drawing.Size(272, 23);
            this.step1ProgressBar.TabIndex = 5;
            // 
            // pnlStep2
            // 
            this.pnlStep2.Controls.Add(this.lblStep2Filename);
            this.pnlStep2.Controls.Add(this.lblPreparing);
            this.pnlStep2.Controls.Add(this.step2ProgressBar);
            this.pnlStep2.Location = new System.Drawing.Point(300, 0);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(300, 157);
            this.pnlStep2.TabIndex = 8;
            this.pnlStep2.Visible = false;
            // 
            // lblStep2Filename
            // 
            this.lblStep2Filename.AutoEllipsis = true;
            this.lblStep2Filename.Location = new System.Drawing.Point(11, 92);
            this.lblStep2Filename.Name = "lblStep2Filename";
            this.lblStep2Filename.Size = new System.Drawing.Size(284, 13);
            this.lblStep2Filename.TabIndex = 8;
            // 
            // lblPreparing
            // 
            this.lblPreparing.AutoSize = true;
            this.lblPreparing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreparing.Location = new System.Drawing.Point(11, 65);
            this.lblPreparing.Name = "lblPreparing";
            this.lblPreparing.Size = new System.Drawing.Size(143, 16);
            this.lblPreparing.TabIndex = 6;
            this.lblPreparing.Text = "Preparing for Install";
            // 
            // step2ProgressBar
            // 
            this.step2ProgressBar.Location = new System.Drawing.Point(14, 35);
            this.step2ProgressBar.Name = "step2ProgressBar";
            this.step2ProgressBar.Size = new System.Drawing.Size(272, 23);
            this.step2ProgressBar.TabIndex = 5;
            // 
            // pnlStep4
            // 
            this.pnlStep4.Controls.Add(this.lblStep4Version);
            this.pnlStep4.Controls.Add(this.lblStep4Success);
            this.pnlStep4.Controls.Add(this.lblRestarting);
            this.pnlStep4.Location = new System.Drawing.Point(900, 0);
            this.pnlStep4.Name = "pnlStep4";
            this.pnlStep4.Size = new System.Drawing.Size(300, 157);
            this.pnlStep4.TabIndex = 9;
            this.pnlStep4.Visible = false;
            // 
            // lblStep4Version
            // 
            this.lblStep4Version.AutoEllipsis = true;
            this.lblStep4Version.Location = new System.Drawing.Point(11, 92);
            this.lblStep4Version.Name = "lblStep4Version";
            this.lblStep4Version.Size = new System.Drawing.Size(279, 13);
            this.lblStep4Version.TabIndex = 8;
            this.lblStep4Version.Text = "version";
            // 
            // lblStep4Success
            // 
            this.lblStep4Success.AutoSize = true;
            this.lblStep4Success.Location = new System.Drawing.Point(11, 109);
            this.lblStep4Success.Name = "lblStep4Success";
            this.lblStep4Success.Size = new System.Drawing.Size(152, 13);
            this.lblStep4Success.TabIndex = 7;
            this.lblStep4Success.Text = "has been successfully installed";
            // 
            // lblRestarting
            // 
            this.lblRestarting.AutoSize = true;
            this.lblRestarting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestarting.Location = new System.Drawing.Point(11, 65);
            this.lblRestarting.Name = "lblRestarting";
            this.lblRestarting.Size = new System.Drawing.Size(235, 16);
            this.lblRestarting.TabIndex = 6;
            this.lblRestarting.Text = "Restarting SlimCDforQuickBooks";
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.lblErrorDescription);
            this.pnlError.Controls.Add(this.lblError);
            this.pnlError.Location = new System.Drawing.Point(1200, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(300, 157);
            this.pnlError.TabIndex = 10;
            this.pnlError.Visible = false;
            // 
            // lblErrorDescription
            // 
            this.lblErrorDescription.AutoEllipsis = true;
            this.lblErrorDescription.Location = new System.Drawing.Point(11, 35);
            this.lblErrorDescription.Name = "lblErrorDescription";
            this.lblErrorDescription.Size = new System.Drawing.Size(277, 120);
            this.lblErrorDescription.TabIndex = 7;
            this.lblErrorDescription.Text = "...";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.Location = new System.Drawing.Point(11, 14);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(42, 16);
            this.lblError.TabIndex = 6;
            this.lblError.Text = "Error";
            // 
            // pnlStep3
            // 
            this.pnlStep3.Controls.Add(this.lblStep3Filename);
            this.pnlStep3.Controls.Add(this.lblInstalling);
            this.pnlStep3.Controls.Add(this.step3ProgressBar);
            this.pnlStep3.Location = new System.Drawing.Point(600, 0);
            this.pnlStep3.Name = "pnlStep3";
            this.pnlStep3.Size = new System.Drawing.Size(300, 157);
            this.pnlStep3.TabIndex = 12;
            this.pnlStep3.Visible = false;
            // 
            // lblStep3Filename
            // 
            this.lblStep3Filename.AutoEllipsis = true;
            this.lblStep3Filename.Location = new System.Drawing.Point(11, 92);
            this.lblStep3Filename.Name = "lblStep3Filename";
            this.lblStep3Filename.Size = new System.Drawing.Size(284, 13);
            this.lblStep3Filename.TabIndex = 8;
            // 
            // lblInstalling
            // 
            this.lblInstalling.AutoSize = true;
            this.lblInstalling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalling.Location = new System.Drawing.Point(11, 65);
            this.lblInstalling.Name = "lblInstalling";
            this.lblInstalling.Size = new System.Drawing.Size(70, 16);
            this.lblInstalling.TabIndex = 6;
            this.lblInstalling.Text = "Installing";
            // 
            // step3ProgressBar
            // 
            this.step3ProgressBar.Location = new System.Drawing.Point(14, 35);
            this.step3ProgressBar.Name = "step3ProgressBar";
            this.step3ProgressBar.Size = new System.Drawing.Size(272, 23);
            this.step3ProgressBar.TabIndex = 5;
            // 
            // frmDownloadProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1538, 200);
            this.Controls.Add(this.pnlStep3);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlStep4);
            this.Controls.Add(this.pnlStep2);
            this.Controls.Add(this.pnlStep1);
            this.Controls.Add(this.pnlFooting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDownloadProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SlimCDforQuickBooks Updater";
            this.pnlFooting.ResumeLayout(false);
            this.pnlStep1.ResumeLayout(false);
            this.pnlStep1.PerformLayout();
            this.pnlStep2.ResumeLayout(false);
            this.pnlStep2.PerformLayout();
            this.pnlStep4.ResumeLayout(false);
            this.pnlStep4.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.pnlStep3.ResumeLayout(false);
            this.pnlStep3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlFooting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlStep1;
        private System.Windows.Forms.Label lblStep1Speed;
        private System.Windows.Forms.Label lblStep1Percent;
        private System.Windows.Forms.Label lblDownloading;
        private System.Windows.Forms.ProgressBar step1ProgressBar;
        private System.Windows.Forms.Panel pnlStep2;
        private System.Windows.Forms.Label lblStep2Filename;
        private System.Windows.Forms.Label lblPreparing;
        private System.Windows.Forms.ProgressBar step2ProgressBar;
        private System.Windows.Forms.Panel pnlStep4;
        private System.Windows.Forms.Label lblStep4Version;
        private System.Windows.Forms.Label lblStep4Success;
        private System.Windows.Forms.Label lblRestarting;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.Label lblErrorDescription;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Panel pnlStep3;
        private System.Windows.Forms.Label lblStep3Filename;
        private System.Windows.Forms.Label lblInstalling;
        private System.Windows.Forms.ProgressBar step3ProgressBar;
    }
}
