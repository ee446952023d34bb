/*
 * Extends the customer record with invoice totals used to summarize how much a customer owes.
 * UpdateInvoiceCount recomputes the totals from a list or dictionary of invoices by matching each
 * invoice's CustomerId against ListID. The totals are reset first, so each call replaces rather
 * than adds.
 */
using System.Collections.Generic;


namespace PelveTor
{
    public class cQBCustomerWithInvoiceCount : cQBCustomer
    {
        public int UnpaidInvoiceCount;
        public int InvoiceCount;
        public double UnpaidInvoiceAmount;
        public int PaysourceCount;
        public cQBCustomerWithInvoiceCount()
        {
            this.Clear();
        }
        /// <summary>
        /// Customer fields come from source through the base copy, and all counters start at zero.
        /// </summary>
        public cQBCustomerWithInvoiceCount(cQBCustomer source) : base(source)
        {
             this.InvoiceCount = 0;
             this.UnpaidInvoiceCount = 0;
             this.UnpaidInvoiceAmount = 0;
             this.PaysourceCount = 0;
        }
        /// <summary>
        /// The base constructor's Clear call already dispatches here, so the counters are zero even
        /// before the constructor body runs.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.InvoiceCount = 0;
            this.UnpaidInvoiceCount = 0;
            this.UnpaidInvoiceAmount = 0;
            this.PaysourceCount = 0;
        }
        /// <summary>
        /// Count the invoices and unpaid invoices for this customer
        /// </summary>
        /// <param name="invoices"></param>
        public void UpdateInvoiceCount(List<cQBInvoice> invoices)
        {
            // Invoices with a zero or negative BalanceRemaining count only toward InvoiceCount.
            // Balances of 0, 50 and 25.5 give 3 invoices, 2 unpaid and 75.5 owed. PaysourceCount
            // is not changed.
            this.InvoiceCount = 0;
            this.UnpaidInvoiceCount = 0;
            this.UnpaidInvoiceAmount = 0;
            foreach (cQBInvoice inv in invoices)
            {
                if (inv.CustomerId == this.ListID)
                {
                    this.InvoiceCount++;
                    if (inv.BalanceRemaining > 0)
                    {
                        this.UnpaidInvoiceCount++;
                        this.UnpaidInvoiceAmount += inv.BalanceRemaining;
                    }
                }
            }
        }
            /// <summary>
            /// Count the invoices and unpaid invoices for this customer
            /// </summary>
            /// <param name="Invoices"></param>
        public void UpdateInvoiceCount(Dictionary<string, cQBInvoice> Invoices)
        {
            // Same count over the dictionary's values. The keys play no part in matching.
            this.InvoiceCount = 0;
            this.UnpaidInvoiceCount = 0;
            this.UnpaidInvoiceAmount = 0;
            foreach (cQBInvoice inv in Invoices.Values) 
                if (inv.CustomerId == this.ListID)
                {
                    this.InvoiceCount++;
                    if (inv.BalanceRemaining > 0)
                    {
                        this.UnpaidInvoiceCount++;
                        this.UnpaidInvoiceAmount += inv.BalanceRemaining;
                    }
                }
        }
    }
}
