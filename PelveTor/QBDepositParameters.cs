/*
 * Holds the inputs for posting a deposit: six line-item amounts, a memo, a transaction date,
 * account references and a list of payments. The constructor gives every member a non-null
 * default, so callers can set only the parts they need and then read DepositTotal, which sums five
 * of the six line items.
 */
using System;
using System.Collections.Generic;
using RalriRex;
using PelviRia;

namespace PelveTor
    {
    public class QBJournalEntryAccountRef
        {
        public string fullname;
        public string id;
        /// <summary>
        /// Both fields start as empty strings rather than null, so callers can compare or
        /// concatenate them without a null check.
        /// </summary>
        public QBJournalEntryAccountRef()
            {
            fullname = "";
            id = "";
            }
        public QBJournalEntryAccountRef(string Fullname, string Id)
            {
            fullname = Fullname;
            id = Id;
            }
        }
    public class QBDepositParameters
        {
        //GL Accounts for the payments
        public QBJournalEntryAccounts Accounts;
        
        //Additional Fields
        public string DepositMemo { set; get; }
        public DateTime TxnDate { set; get; }
        
        //Account information
        public LineItemDetails Sales { set; get; }
        public LineItemDetails SalesTax { set; get; }
        public LineItemDetails ConvenienceFee { set; get; }
        public LineItemDetails Surcharge { set; get; }
        public LineItemDetails Tip { set; get; }
        public LineItemDetails RefundSales { set; get; }
        
        //Instance list of payments
        public List<cQBPayment> Payments { set; get; }

        //---Constructor
        public QBDepositParameters()
            {
            // DateTime.Today is the local date at midnight, so a deposit whose date is never set
            // carries the day the object was built.
            TxnDate = DateTime.Today;
            Accounts = new QBJournalEntryAccounts();
            Sales = new LineItemDetails(0.00,"");
            SalesTax = new LineItemDetails(0.00,"");
            ConvenienceFee = new LineItemDetails(0.00,"");
            Surcharge = new LineItemDetails(0.00,"");
            Tip = new LineItemDetails(0.00,"");
            RefundSales = new LineItemDetails(0.00,"");
            Payments = new List<cQBPayment>();
            }
        /// <summary>
        /// Adds the five amounts other than RefundSales; for example Sales 100, SalesTax 8,
        /// ConvenienceFee 2.5, Surcharge 0 and Tip 10 give 120.5. Because this is double
        /// arithmetic, sums of cents can carry small rounding error.
        /// </summary>
        public double DepositTotal()
            {
            return Sales.Amount + SalesTax.Amount + ConvenienceFee.Amount + Surcharge.Amount + Tip.Amount;
            }
        }

    public class QBJournalLineItemParameters
        {
        public GLAccountRef GLAccount { set; get; }
        public LineItemDetails Details { set; get; }

        public QBJournalLineItemParameters()
            {
            GLAccount = new GLAccountRef();
            Details = new LineItemDetails(0.00,"");
            }
        }
    }
