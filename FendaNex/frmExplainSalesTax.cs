/*
 * Shows a sales tax explanation panel whose Got It button passes navigation to the shared cGlobal
 * object.
 */
namespace FendaNex
{
    using System;
    using System.Windows.Forms;

    public partial class frmExplainSalesTax : frmEmbeddableForm
    {
        public frmExplainSalesTax(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Goes to frmInstall5, while the customer and product explanations go to frmInstall4.
            Global.ShowForm("frmInstall5");
        }
    }
}
