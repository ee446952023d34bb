namespace FendaNex
{
    partial class frmCreditMemo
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditMemo));
            pnlControls = new System.Windows.Forms.Panel();
            pnlSizeAndOrientation = new System.Windows.Forms.Panel();
            picVertical = new System.Windows.Forms.PictureBox();
            picHorizontal = new System.Windows.Forms.PictureBox();
            lblFontLarger = new System.Windows.Forms.Label();
            lblFontSmaller = new System.Windows.Forms.Label();
            picThumb = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            pnlControls.SuspendLayout();
            pnlSizeAndOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picVertical).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picHorizontal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picThumb).BeginInit();
            SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(pnlSizeAndOrientation);
            pnlControls.Controls.Add(picThumb);
            pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlControls.Location = new System.Drawing.Point(0, 442);
            pnlControls.Name = "pnlControls";
            pnlControls.Size = new System.Drawing.Size(778, 20);
            pnlControls.TabIndex = 14;
            // 
            // pnlSizeAndOrientation
            // 
            pnlSizeAndOrientation.Controls.Add(picVertical);
            pnlSizeAndOrientation.Controls.Add(picHorizontal);
            pnlSizeAndOrientation.Controls.Add(lblFontLarger);
            pnlSizeAndOrientation.Controls.Add(lblFontSmaller);
            pnlSizeAndOrientation.Dock = System.Windows.Forms.DockStyle.Right;
            pnlSizeAndOrientation.Location = new System.Drawing.Point(684, 0);
            pnlSizeAndOrientation.Name = "pnlSizeAndOrientation";
            pnlSizeAndOrientation.Size = new System.Drawing.Size(74, 20);
            pnlSizeAndOrientation.TabIndex = 5;
            pnlSizeAndOrientation.Visible = false;
            // 
            // picVertical
            // 
            picVertical.Image = Properties.Resources.vertical;
            picVertical.Location = new System.Drawing.Point(52, 4);
            picVertical.Name = "picVertical";
            picVertical.Size = new System.Drawing.Size(15, 15);
            picVertical.TabIndex = 8;
            picVertical.TabStop = false;
            // 
            // picHorizontal
            // 
            picHorizontal.Image = (System.Drawing.Image)resources.GetObject("picHorizontal.Image");
            picHorizontal.Location = new System.Drawing.Point(38, 4);
            picHorizontal.Name = "picHorizontal";
            picHorizontal.Size = new System.Drawing.Size(15, 15);
            picHorizontal.TabIndex = 7;
            picHorizontal.TabStop = false;
            // 
            // lblFontLarger
            // 
            lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFontLarger.Location = new System.Drawing.Point(18, 4);
            lblFontLarger.Name = "lblFontLarger";
            lblFontLarger.Size = new System.Drawing.Size(14, 14);
            lblFontLarger.TabIndex = 6;
            lblFontLarger.Text = "A";

            // 
            // lblFontSmaller
            // 
            lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFontSmaller.Location = new System.Drawing.Point(1, 5);
            lblFontSmaller.Margin = new System.Windows.Forms.Padding(0);
            lblFontSmaller.Name = "lblFontSmaller";
            lblFontSmaller.Size = new System.Drawing.Size(14, 14);
            lblFontSmaller.TabIndex = 5;
            lblFontSmaller.Text = "A";
            lblFontSmaller.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picThumb
            // 
            picThumb.Dock = System.Windows.Forms.DockStyle.Right;
            picThumb.Image = Properties.Resources.resize;
            picThumb.Location = new System.Drawing.Point(758, 0);
            picThumb.Name = "picThumb";
            picThumb.Size = new System.Drawing.Size(20, 20);
            picThumb.TabIndex = 0;
            picThumb.TabStop = false;

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(66, 13);
            label1.TabIndex = 15;
            label1.Text = "Credit Memo";

            // 
            // frmCreditMemo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(778, 462);
            Controls.Add(label1);
            Controls.Add(pnlControls);
            Name = "frmCreditMemo";
            Text = "frmCreditMemo";
            pnlControls.ResumeLayout(false);
            pnlSizeAndOrientation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picVertical).EndInit();
            ((System.ComponentModel.ISupportInitialize)picHorizontal).EndInit();
            ((System.ComponentModel.ISupportInitialize)picThumb).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Panel pnlSizeAndOrientation;
        private System.Windows.Forms.PictureBox picVertical;
        private System.Windows.Forms.PictureBox picHorizontal;
        private System.Windows.Forms.Label lblFontLarger;
        private System.Windows.Forms.Label lblFontSmaller;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Label label1;
    }
}
