/*
 * Holds the accounts a journal entry posts to, one per kind of amount such as revenue, tax, tip or
 * refund. The constructor calls Clear, so every field starts with a non-null default reference.
 */
namespace PelveTor
{
    public class QBJournalEntryAccounts
    {
        public QBJournalEntryAccountRef UndepositedFunds;
        public QBJournalEntryAccountRef SalesRevenue;
        public QBJournalEntryAccountRef SalesTax;
        public QBJournalEntryAccountRef Tip;
        public QBJournalEntryAccountRef Surcharge;
        public QBJournalEntryAccountRef ConvenienceFee;
        public QBJournalEntryAccountRef RefundSalesExpense;

        public QBJournalEntryAccounts()
        {
            Clear();
        }

        /// <summary>
        /// Assigns each field a new reference rather than changing the old one, so references taken
        /// earlier keep their values; five fields share the same default account name.
        /// </summary>
        public void Clear()
        {
            SalesRevenue = new QBJournalEntryAccountRef("Merchandise Sales", "0");
            UndepositedFunds = new QBJournalEntryAccountRef("Checking", "0");
            SalesTax = new QBJournalEntryAccountRef("Ask My Accountant", "0");
            Tip = new QBJournalEntryAccountRef("Ask My Accountant", "0");
            Surcharge = new QBJournalEntryAccountRef("Ask My Accountant", "0");
            ConvenienceFee = new QBJournalEntryAccountRef("Ask My Accountant", "0");
            RefundSalesExpense = new QBJournalEntryAccountRef("Ask My Accountant", "0");
        }
    }
}
