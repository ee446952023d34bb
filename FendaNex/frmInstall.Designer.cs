using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RalriRex;

namespace FendaNex
{
    public class frmInstall : frmEmbeddableForm
    {
        private System.ComponentModel.IContainer components;

        private Panel pnlControls;
        private PictureBox picThumb;
        private Panel pnlWorkspace;
        private Label lblFontLarger;
        private Label lblFontSmaller;
        private Label lblIntroduction02;
        private Label lblIntroduction01;
        private Panel pnlContinue;
        private Button btnContinue;
        private Panel pnlSpacer04;
        private Label lblIntroduction10;
        private Label lblIntroduction09;
        private Panel pnlSpacer03;
        private Label lblIntroduction08;
        private Panel pnlSpacer02;
        private Label lblIntroduction07;
        private Panel pnlSpacer01;
        private Label lblIntroduction06;
        private Label lblIntroduction05;
        private Label lblIntroduction04;
        private Label lblIntroduction03;







        public frmInstall(cGlobal global)
        {
            InitializeComponent();

            this.Global = global;
            this.centered_controls.Add("BTNCONTINUE");
            this.Initialize_Form_Resizing_Controls(Controls);
        }
        

        private void btnContinue_Click(System.Object sender, System.EventArgs e)
        {
            Global.ShowForm("frmInstall2");
        }


        private void pnlContinue_Resize(System.Object sender, System.EventArgs e)
        {
            Resize_Form_Controls();
        }


        public override void OnEmbed()
        {
            // The dialog frame can be too small for the amount of text, so the font is
            // shrunk until the Continue button fits or the smallest size is reached.
            while (this.pnlContinue.Top + this.pnlContinue.Height > this.pnlWorkspace.Height & cSharedConfiguration.Current_Font_Size > 6)
            {
                cSharedConfiguration.Load(false, "");
                cSharedConfiguration.Current_Font_Size -= 1;
                cSharedConfiguration.Save("", false);
                Resize_Form_Controls();
            }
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
            var resources = new ComponentResourceManager(typeof(frmInstall));
            this.pnlWorkspace = new System.Windows.Forms.Panel();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.pnlSpacer04 = new System.Windows.Forms.Panel();
            this.lblIntroduction10 = new System.Windows.Forms.Label();
            this.lblIntroduction09 = new System.Windows.Forms.Label();
            this.pnlSpacer03 = new System.Windows.Forms.Panel();
            this.lblIntroduction08 = new System.Windows.Forms.Label();
            this.pnlSpacer02 = new System.Windows.Forms.Panel();
            this.lblIntroduction07 = new System.Windows.Forms.Label();
            this.pnlSpacer01 = new System.Windows.Forms.Panel();
            this.lblIntroduction06 = new System.Windows.Forms.Label();
            this.lblIntroduction05 = new System.Windows.Forms.Label();
            this.lblIntroduction04 = new System.Windows.Forms.Label();
            this.lblIntroduction03 = new System.Windows.Forms.Label();
            this.lblIntroduction02 = new System.Windows.Forms.Label();
            this.lblIntroduction01 = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.lblFontLarger = new System.Windows.Forms.Label();
            this.lblFontSmaller = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.pnlWorkspace.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWorkspace
            // 
            this.pnlWorkspace.AutoScroll = true;
            this.pnlWorkspace.Controls.Add(this.pnlContinue);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer04);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction10);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction09);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer03);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction08);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer02);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction07);
            this.pnlWorkspace.Controls.Add(this.pnlSpacer01);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction06);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction05);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction04);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction03);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction02);
            this.pnlWorkspace.Controls.Add(this.lblIntroduction01);
            this.pnlWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkspace.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkspace.Name = "pnlWorkspace";
            this.pnlWorkspace.Size = new System.Drawing.Size(778, 440);
            this.pnlWorkspace.TabIndex = 12;
            // 
            // pnlContinue
            // 
            this.pnlContinue.Controls.Add(this.btnContinue);
            this.pnlContinue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContinue.Location = new System.Drawing.Point(0, 387);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.Size = new System.Drawing.Size(778, 40);
            this.pnlContinue.TabIndex = 81;
            this.pnlContinue.Resize += new System.EventHandler(this.pnlContinue_Resize);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(341, 6);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(96, 27);
            this.btnContinue.TabIndex = 11;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // pnlSpacer04
            // 
            this.pnlSpacer04.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer04.Location = new System.Drawing.Point(0, 372);
            this.pnlSpacer04.Name = "pnlSpacer04";
            this.pnlSpacer04.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer04.TabIndex = 80;
            // 
            // lblIntroduction10
            // 
            this.lblIntroduction10.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction10.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction10.Location = new System.Drawing.Point(0, 329);
            this.lblIntroduction10.Name = "lblIntroduction10";
            this.lblIntroduction10.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction10.Size = new System.Drawing.Size(778, 43);
            this.lblIntroduction10.TabIndex = 79;
            this.lblIntroduction10.Text = "Once answered, these questions will not be asked again, but you can change your answers at any time using the applicable setup screens.";
            this.lblIntroduction10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntroduction09
            // 
            this.lblIntroduction09.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction09.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction09.Location = new System.Drawing.Point(0, 298);
            this.lblIntroduction09.Name = "lblIntroduction09";
            this.lblIntroduction09.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction09.Size = new System.Drawing.Size(778, 31);
            this.lblIntroduction09.TabIndex = 78;
            this.lblIntroduction09.Text = "Before we can begin, the program needs to run through a few questions to learn about how you use QuickBooks.";
            this.lblIntroduction09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSpacer03
            // 
            this.pnlSpacer03.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer03.Location = new System.Drawing.Point(0, 283);
            this.pnlSpacer03.Name = "pnlSpacer03";
            this.pnlSpacer03.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer03.TabIndex = 77;
            // 
            // lblIntroduction08
            // 
            this.lblIntroduction08.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction08.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction08.Location = new System.Drawing.Point(0, 233);
            this.lblIntroduction08.Name = "lblIntroduction08";
            this.lblIntroduction08.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction08.Size = new System.Drawing.Size(778, 50);
            this.lblIntroduction08.TabIndex = 72;
            this.lblIntroduction08.Text = resources.GetString("lblIntroduction08.Text");
            this.lblIntroduction08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSpacer02
            // 
            this.pnlSpacer02.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer02.Location = new System.Drawing.Point(0, 218);
            this.pnlSpacer02.Name = "pnlSpacer02";
            this.pnlSpacer02.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer02.TabIndex = 71;
            // 
            // lblIntroduction07
            // 
            this.lblIntroduction07.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction07.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction07.Location = new System.Drawing.Point(0, 187);
            this.lblIntroduction07.Name = "lblIntroduction07";
            this.lblIntroduction07.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction07.Size = new System.Drawing.Size(778, 31);
            this.lblIntroduction07.TabIndex = 65;
            this.lblIntroduction07.Text = "Issue Credit Card Refunds with Simultaneously Created QuickBooks Credit Memo Docu" +
    "ments.";
            this.lblIntroduction07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIntroduction07.Visible = false;
            // 
            // pnlSpacer01
            // 
            this.pnlSpacer01.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer01.Location = new System.Drawing.Point(0, 172);
            this.pnlSpacer01.Name = "pnlSpacer01";
            this.pnlSpacer01.Size = new System.Drawing.Size(778, 15);
            this.pnlSpacer01.TabIndex = 64;
            // 
            // lblIntroduction06
            // 
            this.lblIntroduction06.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction06.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction06.Location = new System.Drawing.Point(0, 148);
            this.lblIntroduction06.Name = "lblIntroduction06";
            this.lblIntroduction06.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction06.Size = new System.Drawing.Size(778, 24);
            this.lblIntroduction06.TabIndex = 57;
            this.lblIntroduction06.Text = "Customer Statements";
            this.lblIntroduction06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIntroduction06.Visible = false;
            // 
            // lblIntroduction05
            // 
            this.lblIntroduction05.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction05.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction05.Location = new System.Drawing.Point(0, 124);
            this.lblIntroduction05.Name = "lblIntroduction05";
            this.lblIntroduction05.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction05.Size = new System.Drawing.Size(778, 24);
            this.lblIntroduction05.TabIndex = 56;
            this.lblIntroduction05.Text = "Invoices";
            this.lblIntroduction05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntroduction04
            // 
            this.lblIntroduction04.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction04.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction04.Location = new System.Drawing.Point(0, 100);
            this.lblIntroduction04.Name = "lblIntroduction04";
            this.lblIntroduction04.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction04.Size = new System.Drawing.Size(778, 24);
            this.lblIntroduction04.TabIndex = 55;
            this.lblIntroduction04.Text = "Sales Receipts";
            this.lblIntroduction04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntroduction03
            // 
            this.lblIntroduction03.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction03.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction03.Location = new System.Drawing.Point(0, 69);
            this.lblIntroduction03.Name = "lblIntroduction03";
            this.lblIntroduction03.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction03.Size = new System.Drawing.Size(778, 31);
            this.lblIntroduction03.TabIndex = 54;
            this.lblIntroduction03.Text = "Collect Credit Card Payments As QuickBooks ReceivePayment Documents, Applied To Y" +
    "our Existing...";
            this.lblIntroduction03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntroduction02
            // 
            this.lblIntroduction02.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction02.ForeColor = System.Drawing.Color.Navy;
            this.lblIntroduction02.Location = new System.Drawing.Point(0, 38);
            this.lblIntroduction02.Name = "lblIntroduction02";
            this.lblIntroduction02.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblIntroduction02.Size = new System.Drawing.Size(778, 31);
            this.lblIntroduction02.TabIndex = 50;
            this.lblIntroduction02.Text = "WITH THIS PROGRAM, YOU CAN...";
            this.lblIntroduction02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIntroduction01
            // 
            this.lblIntroduction01.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIntroduction01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntroduction01.Location = new System.Drawing.Point(0, 0);
            this.lblIntroduction01.Name = "lblIntroduction01";
            this.lblIntroduction01.Size = new System.Drawing.Size(778, 38);
            this.lblIntroduction01.TabIndex = 49;
            this.lblIntroduction01.Text = "Welcome to TaldeTo\'s QuickBooks Client!";
            this.lblIntroduction01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblFontLarger);
            this.pnlControls.Controls.Add(this.lblFontSmaller);
            this.pnlControls.Controls.Add(this.picThumb);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 440);
            this.pnlControls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(778, 22);
            this.pnlControls.TabIndex = 11;
            // 
            // lblFontLarger
            // 
            this.lblFontLarger.Font = new System.Drawing.Font("Segoe UI", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontLarger.Location = new System.Drawing.Point(21, 3);
            this.lblFontLarger.Name = "lblFontLarger";
            this.lblFontLarger.Size = new System.Drawing.Size(16, 15);
            this.lblFontLarger.TabIndex = 8;
            this.lblFontLarger.Text = "A";
            // 
            // lblFontSmaller
            // 
            this.lblFontSmaller.Font = new System.Drawing.Font("Segoe UI", 6.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSmaller.Location = new System.Drawing.Point(1, 5);
            this.lblFontSmaller.Margin = new System.Windows.Forms.Padding(0);
            this.lblFontSmaller.Name = "lblFontSmaller";
            this.lblFontSmaller.Size = new System.Drawing.Size(16, 15);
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
            // frmInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(778, 462);
            this.Controls.Add(this.pnlWorkspace);
            this.Controls.Add(this.pnlControls);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInstall";
            this.Text = "frmInstall";
            this.pnlWorkspace.ResumeLayout(false);
            this.pnlContinue.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
