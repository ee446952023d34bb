namespace FendaNex
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class frmExplainProduct
    {
        private IContainer components = null;

        private Panel pnlExplainProducts;

        private Button btnContinue;

        private Label lblExplanation01;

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
            this.pnlExplainProducts = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.lblExplanation01 = new System.Windows.Forms.Label();
            this.pnlExplainProducts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExplainProducts
            // 
            this.pnlExplainProducts.BackColor = System.Drawing.Color.Transparent;
            this.pnlExplainProducts.Controls.Add(this.btnContinue);
            this.pnlExplainProducts.Controls.Add(this.lblExplanation01);
            this.pnlExplainProducts.Location = new System.Drawing.Point(239, 12);
            this.pnlExplainProducts.Name = "pnlExplainProducts";
            this.pnlExplainProducts.Size = new System.Drawing.Size(300, 300);
            this.pnlExplainProducts.TabIndex = 3;
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(99, 270);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(96, 27);
            this.btnContinue.TabIndex = 24;
            this.btnContinue.Text = "Got It";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // lblExplanation01
            // 
            this.lblExplanation01.ForeColor = System.Drawing.Color.Navy;
            this.lblExplanation01.Location = new System.Drawing.Point(17, 19);
            this.lblExplanation01.Name = "lblExplanation01";
            this.lblExplanation01.Size = new System.Drawing.Size(266, 47);
            this.lblExplanation01.TabIndex = 22;
            this.lblExplanation01.Text = "...";
            this.lblExplanation01.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmExplainProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 462);
            this.Controls.Add(this.pnlExplainProducts);
            this.Name = "frmExplainProduct";
            this.Text = "frmExplainProduct";
            this.pnlExplainProducts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
