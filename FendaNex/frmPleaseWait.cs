/*
 * Embeddable form that shows one centred image; its constructor keeps the shared global object.
 */
using System.Windows.Forms;

namespace FendaNex
{
    public partial class frmPleaseWait : frmEmbeddableForm
    {
        public frmPleaseWait(cGlobal global)
        {
            InitializeComponent();

            this.Global = global;
        }
    }
}
