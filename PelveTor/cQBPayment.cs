/*
 * Holds one payment's customer, date, reference, amount, method and transaction identifiers, with
 * Clear resetting each to an empty string, zero or DateTime.MinValue.
 */
using System;

namespace PelveTor
{
    public class cQBPayment
    {
        public string CustomerId = "";
        public string CustomerFullName = "";
        public DateTime TxnDate = DateTime.MinValue;
        public string RefNumber = "";
        public float TotalAmount = 0f;
        public string PaymentMethodId = "";
        public string Memo = "";
        public string TxnId = "";
        public string TxnLineId = "";
        public string PmtType = "";

        public cQBPayment()
        {
            this.Clear();
        }


        public void Clear()
        {
            CustomerId = "";
            CustomerFullName = "";
            TxnDate = DateTime.MinValue;
            RefNumber = "";
            TotalAmount = 0f;
            PaymentMethodId = "";
            Memo = "";
            TxnId = "";
            TxnLineId = "";
            PmtType = "";
        }

        public override string ToString()
        {
            string s;
            // RefNumber is padded to 12 characters, then the culture's short date, then the amount
            // with two decimals right-aligned in 10 (12.5 gives "     12.50"); short-date width
            // varies, so the amount column may shift.
            s = RefNumber.PadRight(12) +
                TxnDate.ToShortDateString() +
                TotalAmount.ToString("0.00").PadLeft(10);
            return s;
        }
    }
}
