/*
 * Holds three company preference flags, for account numbers, sales tax and auto-applied payments;
 * the constructor and Clear set all three to false.
 */
namespace PelveTor
{
    public class cQBPreferences
    {
        public bool IsUsingAccountNumbers;
        public bool IsUsingSalesTax;
        public bool IsAutoApplyingPayments;

        public cQBPreferences()
        {
            Clear();
        }

        public void Clear()
        {
            IsUsingAccountNumbers = false;
            IsUsingSalesTax = false;
            IsAutoApplyingPayments = false;
        }
    }
}
