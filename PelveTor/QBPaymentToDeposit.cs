/*
 * Holds one payment line waiting for deposit: its amount, date, transaction ids and types. Clear,
 * run by the constructor, resets these to zero, DateTime.MinValue and empty strings.
 */
using System;

namespace PelveTor
{
    public class QBPaymentToDeposit : object
    {
        public double Amount;
        public DateTime Date;
        public string TxnId;
        public string TxnLineId;
        public string TxnType;
        public string Type;

        public QBPaymentToDeposit()
        {
            Clear();
        }

        public void Clear()
        {
            Amount = 0;
            Date = DateTime.MinValue;
            TxnId = "";
            TxnLineId = "";
            TxnType = "";
            Type = "";
        }
    }
}
