using System.Windows.Forms;
using PelviRia;

namespace FendaNex
{
    /// <summary>
    /// Watches a document's hosted payment session until it ends (filled in by the
    /// invoice-payment issue).
    /// </summary>
    public partial class frmProcessingMonitor : Form
    {
        public cGlobal Global;

        public frmProcessingMonitor(cGlobal global, string documentId, string url, DocumentType documentType)
        {
            Global = global;
        }
    }
}
