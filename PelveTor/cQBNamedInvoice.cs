/*
 * Pairs a string identifier with an invoice, and clears both together.
 */
namespace PelveTor
{
    public class cQBNamedInvoice
    {
        public string Id;
        public cQBInvoice Invoice;

        // Constructors
        public cQBNamedInvoice()
        {
            this.Clear();
        }

        public cQBNamedInvoice(string id, cQBInvoice invoice)
        {
            Id = id;
            Invoice = invoice;
        }

        public void Clear()
        {
            Id = "";
            // After the parameterless constructor Invoice is still null, so this guard skips it; a
            // held invoice is reset in place, not replaced.
            if (Invoice != null)
                Invoice.Clear();
        }
    }
}
