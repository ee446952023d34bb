/*
 * Embeddable credit memo form that only builds its layout and stores Global.
 */
using RalriRex;

namespace FendaNex
{
    public partial class frmCreditMemo : frmEmbeddableForm
    {
        public frmCreditMemo(cGlobal global)
        {
            InitializeComponent();
            Global = global;
        }
    }
}
