/*
 * Lets the user choose a QuickBooks company file, ask QuickBooks for access to it, and save the
 * result. The text box is filled when the form is embedded, then edited by hand or through the
 * file dialog, and its path goes to Global.SetQBCompany. Continue saves the file and name held by
 * Global.QBCompany, not the text box, so a path typed after the last permission request is not
 * saved. It then returns to the previously embedded form.
 */
using RalriRex;
using System;
using System.IO;
using System.Windows.Forms;

namespace FendaNex
{
    public partial class frmCompany : frmEmbeddableForm
    {
        public frmCompany(cGlobal global)
        {
            InitializeComponent();
            Global = global;
            // Upper-case control names for the inherited resize handling to keep centered.
            centered_controls.Add("TXTCOMPANYFILE");
            centered_controls.Add("BTNCOMPANYFILE");
            centered_controls.Add("BTNASKPERMISSION");
            centered_controls.Add("BTNCONTINUE");
            Initialize_Form_Resizing_Controls(Controls);
        }
        public override void OnEmbed()
        {
            // Refills the box each time the form is embedded: the file of the company chosen on
            // the company list, else the saved configuration's.
            txtCompanyFile.Text = Global.QBCompany != null ? Global.QBCompany.CompanyFileName : cSharedConfiguration.CompanyFilename;
        }

        public void frmCompany_Resize(object sender, EventArgs e)
        {
            Resize_Form_Controls();
        }

        private void btnCompanyFile_Click(object sender, EventArgs e)
        {
            // With a path in the box, the dialog opens in that path's folder with its file name
            // preselected; for example, C:\QB\Acme.qbw opens in C:\QB with Acme.qbw selected.
            if (txtCompanyFile.Text.Trim().Length > 0)
            {
                dlgOpenCompanyFile.InitialDirectory = Path.GetDirectoryName(txtCompanyFile.Text);
            }
            else
            {
                // An empty or blank box falls back to the public QuickBooks company-file folder.
                dlgOpenCompanyFile.InitialDirectory = @"C:\Users\Public\Documents\Intuit\QuickBooks\Company Files\";
            }
            dlgOpenCompanyFile.FileName = Path.GetFileName(txtCompanyFile.Text);
            if (dlgOpenCompanyFile.ShowDialog() == DialogResult.OK)
            {
                txtCompanyFile.Text = dlgOpenCompanyFile.FileName;
            }
        }


        private void btnAskPermission_Click(object sender, EventArgs e)
        {
            // Shown while the request runs; the finally block restores the caption.
            btnAskPermission.Text = "Please Wait";
            try
            {
                Global.SetQBCompany(txtCompanyFile.Text, true);
            }
            catch (Exception ex)
            {
                // On failure, the error is stored on the company object and the name is blanked,
                // so the status label below reverts to "...".
                Global.QBCompany.LastErrorMessage = ex.Message;
                Global.QBCompany.CompanyName = "";
            }
            finally
            {
                btnAskPermission.Text = "Ask QuickBooks for Permission";
                if (!string.IsNullOrWhiteSpace(Global.QBCompany.CompanyName)) lblIntroduction03.Text = Global.QBCompany.CompanyName + " has granted permission.";
                else lblIntroduction03.Text = "...";
            }
        }
        private void btnContinue_Click(object sender, EventArgs e)
        {
            cSharedConfiguration.Load(false, "");
            cSharedConfiguration.CompanyFilename = Global.QBCompany.CompanyFileName;
            cSharedConfiguration.CompanyName = Global.QBCompany.CompanyName;
            cSharedConfiguration.Save();
            Global.ShowForm(Global.Previous_Embedded_Form_Name);
        }

    }
}
