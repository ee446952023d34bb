/*
 * Holds the result of adding a sales receipt, an identifier and an amount, on top of the shared
 * call results.
 */
namespace FendaNex
{
    public class AddSalesReceiptResult : CallResults
    {
        public string SalesReceiptId;          // can be blank
        public double SalesReceiptAmount;      // can be 0

        public AddSalesReceiptResult()
        {
            Clear();
        }

        public void Clear()
        {
            SalesReceiptId = "";
            SalesReceiptAmount = 0.0;
        }
    }
}
