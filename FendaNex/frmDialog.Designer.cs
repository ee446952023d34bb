namespace FendaNex
{
    using System.Windows.Forms;

    public partial class frmDialog : VeldeDex.WhiteMetroForm
    {
        // Fields
        private System.ComponentModel.IContainer components = null;
        private Label lblFooter;
        private Panel pnlSwish;
        private PictureBox imgSwish;
        private Label lblTitle;
        private Panel pnlBar;
        private Panel pnlDialog;
        private Panel pnlChoices;
        private Panel pnlControls;
        public Button btnNo;
        public Button btnOk;
        public Button btnYes;
        public DataGridView dgvDetails;
        public Label lblMessage;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colValue;
        public TextBox tbMultiLineMessage;

        // Methods
        public frmDialog(string message, string title = "", int height = 0, int width = 0, double fontsize = 0)
            : base(true)
        {
            this.InitializeComponent();
            this.Form_Movement_Handle(this.pnlSwish);
            this.Form_Movement_Handle(this.pnlBar);
            this.Form_Movement_Handle(this.lblTitle);
            this.Form_Movement_Handle(this.imgSwish);
            this.Shown -= this.FrmDialog_Shown;
            this.Shown += this.FrmDialog_Shown;

            this.Install_SelectAll_Handlers();

            this.KeyPreview = true;
            this.KeyDown -= this.frmDialog_KeyDown;
            this.KeyDown += this.frmDialog_KeyDown;

            this.lblTitle.Text = string.IsNullOrWhiteSpace(title) ? "TaldeTo for QuickBooks" : title;
            this.lblMessage.Text = message;

            // override height and width of form if provided
            if (height > 0) { this.Height = height; }
            if (width > 0) { this.Width = width; }

            // setting the form font to accessibility specifications
            if (fontsize>0) { this.Font = new System.Drawing.Font(this.Font.FontFamily, (float)fontsize); }
            else
            {
                float size = RalriRex.cSharedConfiguration.Font_Size;
                if (size >= 18f)
                { size = size * 0.65f; }
                else if (size >= 12f)
                { size = size * 0.9f; }

                this.Font = new System.Drawing.Font(this.Font.FontFamily, size);
                this.lblMessage.Font = this.Font;
            }
        }

        private void FrmDialog_Shown(object sender, System.EventArgs e)
        {
            RalriRex.cSharedUtilities.ValidateFormCoordinates(this as Form);
        }

        private void frmDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.btnNo.Visible) { this.btnNo.PerformClick(); }
                else if (this.btnOk.Visible) { this.btnOk.PerformClick(); }
                else { this.btnYes.PerformClick(); }
            }

            if (e.KeyCode == Keys.Return)
            {
                if (this.btnYes.Focused || this.btnOk.Focused || this.btnNo.Focused) 
                {
                    if (this.btnNo.Focused) { this.btnNo.PerformClick(); }
                    else if (this.btnOk.Focused) { this.btnOk.PerformClick(); }
                    else { this.btnYes.PerformClick(); }
                }
                else
                {
                    if (this.btnYes.Visible) { this.btnYes.PerformClick(); }
                    else if (this.btnOk.Visible) { this.btnOk.PerformClick(); }
                    else { this.btnNo.PerformClick(); }
                }
            }
        }

        public void Install_SelectAll_Handlers()
        {
            Install_SelectAll_Control_Handlers(this);
        }
        public void Install_SelectAll_Control_Handlers(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox)
                {
                    (c as TextBox).GotFocus -= SelectAllOnFocus_for_Textbox;
                    (c as TextBox).GotFocus += SelectAllOnFocus_for_Textbox;
                }
                else if (c.HasChildren) // recursion in action
                {
                    Install_SelectAll_Control_Handlers(c);
                }
            }
        }
        private void SelectAllOnFocus_for_Textbox(object sender, System.EventArgs e)
        {
            (sender as TextBox).SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFooter = new System.Windows.Forms.Label();
            this.pnlSwish = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imgSwish = new System.Windows.Forms.PictureBox();
            this.pnlBar = new System.Windows.Forms.Panel();
            this.pnlDialog = new System.Windows.Forms.Panel();
            this.tbMultiLineMessage = new System.Windows.Forms.TextBox();
            this.dgvDetails = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlChoices = new System.Windows.Forms.Panel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.pnlSwish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSwish)).BeginInit();
            this.pnlDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.pnlChoices.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            this.lblFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(231)))), ((int)(((byte)(248)))));
            this.lblFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFooter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFooter.Location = new System.Drawing.Point(0, 244);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Padding = new System.Windows.Forms.Padding(5);
            this.lblFooter.Size = new System.Drawing.Size(444, 20);
            this.lblFooter.TabIndex = 0;
            this.pnlSwish.BackColor = System.Drawing.Color.White;
            this.pnlSwish.Controls.Add(this.lblTitle);
            this.pnlSwish.Controls.Add(this.imgSwish);
            this.pnlSwish.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSwish.Location = new System.Drawing.Point(0, 0);
            this.pnlSwish.Name = "pnlSwish";
            this.pnlSwish.Size = new System.Drawing.Size(444, 43);
            this.pnlSwish.TabIndex = 2;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(44, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title";
            this.imgSwish.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgSwish.ErrorImage = global::FendaNex.Properties.Resources.swish1;
            this.imgSwish.Image = global::FendaNex.Properties.Resources.swish1;
            this.imgSwish.Location = new System.Drawing.Point(222, 0);
            this.imgSwish.Name = "imgSwish";
            this.imgSwish.Size = new System.Drawing.Size(222, 43);
            this.imgSwish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgSwish.TabIndex = 0;
            this.imgSwish.TabStop = false;
            this.pnlBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBar.Location = new System.Drawing.Point(0, 43);
            this.pnlBar.Name = "pnlBar";
            this.pnlBar.Size = new System.Drawing.Size(444, 10);
            this.pnlBar.TabIndex = 3;
            this.pnlDialog.BackColor = System.Drawing.Color.White;
            this.pnlDialog.Controls.Add(this.tbMultiLineMessage);
            this.pnlDialog.Controls.Add(this.dgvDetails);
            this.pnlDialog.Controls.Add(this.lblMessage);
            this.pnlDialog.Controls.Add(this.pnlChoices);
            this.pnlDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDialog.Location = new System.Drawing.Point(0, 53);
            this.pnlDialog.Name = "pnlDialog";
            this.pnlDialog.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pnlDialog.Size = new System.Drawing.Size(444, 191);
            this.pnlDialog.TabIndex = 4;
            this.tbMultiLineMessage.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMultiLineMessage.Location = new System.Drawing.Point(10, 7);
            this.tbMultiLineMessage.Multiline = true;
            this.tbMultiLineMessage.Name = "tbMultiLineMessage";
            this.tbMultiLineMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbMultiLineMessage.Size = new System.Drawing.Size(424, 134);
            this.tbMultiLineMessage.TabIndex = 41;
            this.tbMultiLineMessage.Visible = false;
            this.tbMultiLineMessage.WordWrap = false;
            this.dgvDetails.AllowUserToAddRows = false;
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetails.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dgvDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvDetails.Location = new System.Drawing.Point(10, 10);
            this.dgvDetails.MultiSelect = false;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.ReadOnly = true;
            this.dgvDetails.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDetails.RowHeadersVisible = false;
            this.dgvDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetails.Size = new System.Drawing.Size(424, 131);
            this.dgvDetails.TabIndex = 40;
            this.dgvDetails.Visible = false;
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 60;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(10, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(424, 131);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pnlChoices.Controls.Add(this.pnlControls);
            this.pnlChoices.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChoices.Location = new System.Drawing.Point(10, 141);
            this.pnlChoices.Name = "pnlChoices";
            this.pnlChoices.Size = new System.Drawing.Size(424, 50);
            this.pnlChoices.TabIndex = 3;
            this.pnlControls.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlControls.Controls.Add(this.btnNo);
            this.pnlControls.Controls.Add(this.btnOk);
            this.pnlControls.Controls.Add(this.btnYes);
            this.pnlControls.Location = new System.Drawing.Point(30, 8);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(364, 34);
            this.pnlControls.TabIndex = 1;
            this.btnNo.BackColor = System.Drawing.Color.White;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.ForeColor = System.Drawing.Color.Black;
            this.btnNo.Location = new System.Drawing.Point(242, 2);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(120, 30);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(122, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnYes.BackColor = System.Drawing.Color.White;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.ForeColor = System.Drawing.Color.Black;
            this.btnYes.Location = new System.Drawing.Point(2, 2);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(120, 30);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 264);
            this.Controls.Add(this.pnlDialog);
            this.Controls.Add(this.pnlBar);
            this.Controls.Add(this.pnlSwish);
            this.Controls.Add(this.lblFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlSwish.ResumeLayout(false);
            this.pnlSwish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSwish)).EndInit();
            this.pnlDialog.ResumeLayout(false);
            this.pnlDialog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.pnlChoices.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
