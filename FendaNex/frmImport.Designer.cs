using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace FendaNex
{
    public class frmImport : frmEmbeddableForm
    {
        private System.ComponentModel.IContainer components;

        private Panel pnlControls;
        private Panel pnlSizeAndOrientation;
        private PictureBox picVertical;
        private PictureBox picHorizontal;
        private Label lblFontLarger;
        private Label lblFontSmaller;
        private PictureBox picThumb;
        private Label label1;





        public frmImport(cGlobal global)
        {
            InitializeComponent();

            this.Global = global;
        }

  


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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmImport));
            this.pnlControls = new System.Windows.Forms.Panel();
            this.pnlSizeAndOrientation = new System.Windows.Forms.Panel();
            this.picVertical = new System.Windows.Forms.PictureBox();
            this.picHorizontal = new System.Windows.Forms.PictureBox();
            this.lblFontLarger = new System.Windows.Forms.Label();
            this.lblFontSmaller = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.pnlSizeAndOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.pnlSizeAndOrientation);
            this.pnlControls.Controls.Add(this.picThumb);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 442);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(778, 20);
            this.pnlControls.TabIndex = 14;
            // 
            // pnlSizeAndOrientation
            // 
            this.pnlSizeAndOrientation.Controls.Add(this.picVertical);
            this.pnlSizeAndOrientation.Controls.Add(this.picHorizontal);
            this.pnlSizeAndOrientation.Controls.Add(this.lblFontLarger);
            this.pnlSizeAndOrientation.Controls.Add(this.lblFontSmaller);
            this.pnlSizeAndOrientation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSizeAndOrientation.Location = new System.Drawing.Point(684, 0);
            this.pnlSizeAndOrientation.Name = "pnlSizeAndOrientation";
            this.pnlSizeAndOrientation.Size = new System.Drawing.Size(74, 20);
            this.pnlSizeAndOrientation.TabIndex = 5;
            this.pnlSizeAndOrientation.Visible = false;
            // 
            // picVertical
            // 
            this.picVertical.Image = global::FendaNex.Properties.Resources.vertical;
            this.picVertical.Location = new System.Drawing.Point(52, 4);
            this.picVertical.Name = "picVertical";
            this.picVertical.Size = new System.Drawing.Size(15, 15);
            this.picVertical.TabIndex = 8;
            this.picVertical.TabStop = false;
            // 
            // picHorizontal
            // 
            this.picHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("picHorizontal.Image")));
            this.picHorizontal.Location = new System.Drawing.Point(38, 4);
            this.picHorizontal.Name = "picHorizontal";
            this.picHorizontal.Size = new System.Drawing.Size(15, 15);
            this.picHorizontal.TabIndex = 7;
            this.picHorizontal.TabStop = false;
            // 
            // lblFontLarger
            // 
            this.lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontLarger.Location = new System.Drawing.Point(18, 4);
            this.lblFontLarger.Name = "lblFontLarger";
            this.lblFontLarger.Size = new System.Drawing.Size(14, 14);
            this.lblFontLarger.TabIndex = 6;
            this.lblFontLarger.Text = "A";
            // 
            // lblFontSmaller
            // 
            this.lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSmaller.Location = new System.Drawing.Point(1, 5);
            this.lblFontSmaller.Margin = new System.Windows.Forms.Padding(0);
            this.lblFontSmaller.Name = "lblFontSmaller";
            this.lblFontSmaller.Size = new System.Drawing.Size(14, 14);
            this.lblFontSmaller.TabIndex = 5;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Import Transaction";
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 462);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlControls);
            this.Name = "frmImport";
            this.Text = "frmImport";
            this.pnlControls.ResumeLayout(false);
            this.pnlSizeAndOrientation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
