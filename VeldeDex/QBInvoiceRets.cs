/*
 * An empty class with only a parameterless constructor and no state.
 */
using TaldeTo;

namespace VeldeDex
{
    public class QBInvoiceRets
    {
        public QBInvoiceRets()
        {
        }
    }
}
