using System.Windows.Forms;
using PelveTor;

namespace FendaNex
{
    /// <summary>
    /// One customer of the customer list (filled in by the customer-payments issue).
    /// </summary>
    public partial class frmCustomerDialogOld2 : Form
    {
        public cGlobal Global;

        public frmCustomerDialogOld2(cGlobal global, cQBCustomer customer)
        {
            Global = global;
        }
    }
}
