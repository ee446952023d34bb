/*
 * Shows a product explanation panel whose Got It button passes navigation to the shared cGlobal
 * object.
 */
namespace FendaNex
{
    using System;
    using System.Windows.Forms;

    public partial class frmExplainProduct : frmEmbeddableForm
    {
        public frmExplainProduct(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Goes to the same next form as the customer explanation.
            Global.ShowForm("frmInstall4");
        }
    }
}
