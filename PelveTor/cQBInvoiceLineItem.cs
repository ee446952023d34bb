/*
 * Holds one invoice line: its item, description, quantity, rate, amount, class, service date and
 * tax name. Clear, run by the constructor, resets every field to empty or zero except Quantity.
 */
using System;

namespace PelveTor
{
    public class cQBInvoiceLineItem
    {
        public string TxnLineId;
        public string ItemId;
        public string ItemFullName;
        public string Desc;
        public int Quantity;
        public string UnitOfMeasure;
        public double Rate;
        public string Class;
        public double Amount;
        public DateTime ServiceDate;
        public string SalesTaxFullName;
        public cQBInvoiceLineItem()
        {
            Clear();
        }
        public void Clear()
        {
            TxnLineId = "";
            ItemId = "";
            ItemFullName = "";
            Desc = "";
            // Quantity resets to 1 rather than 0, so a cleared line counts as a single unit.
            Quantity = 1;
            UnitOfMeasure = "";
            Rate = 0;
                Class = "";
            Amount = 0;
            ServiceDate = DateTime.MinValue;
            SalesTaxFullName = "";
        }
    }

}
