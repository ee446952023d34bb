using System.Windows.Forms;
using PelveTor;

namespace FendaNex
{
    /// <summary>
    /// Lets the user pick one of the customer's stored pay sources (filled in by the
    /// invoice-payment issue).
    /// </summary>
    public partial class frmChoosePaySource : Form
    {
        public cGlobal Global;
        public cPaySourcePanels cPanels;

        public frmChoosePaySource(cGlobal global, cQBCustomer customer, bool enableUse)
        {
            Global = global;
        }
    }
}
