/*
 * Shows a customer explanation panel whose Got It button passes navigation to the shared cGlobal
 * object.
 */
namespace FendaNex
{
    using System;
    using System.Windows.Forms;

    public partial class frmExplainCustomer : frmEmbeddableForm
    {
        public frmExplainCustomer(cGlobal global)
        {
            InitializeComponent();
            // Kept so the click handler can ask it to switch forms.
            Global = global;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Global.ShowForm("frmInstall4");
        }
    }
}
