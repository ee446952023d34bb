/*
 * Holds a sales receipt's header data: its ids, dates, customer, billing and shipping addresses,
 * payment and card details, sales rep, shipping, tax codes and totals. A second type pairs a
 * receipt with an id. Clear, called by both parameterless constructors, returns every field to a
 * fixed empty state. A new or reused object therefore never holds null strings and can be filled
 * one field at a time.
 */
using System;

namespace PelveTor
{
    public class cQBSalesReceipt
    {
        public string TxnID;
        /// <summary>
        /// DateTime cannot be null, so every date field here uses DateTime.MinValue to mean unset.
        /// </summary>
        public DateTime Created;
        public DateTime Modified;
        public string EditSequence;
        public string TxnNumber;
        public string CustomerId;
        public string CustomerName;
        public string ClassId;
        public string ClassName;
        public DateTime TxnDate;
        public string RefNumber;
        public string BillingStreet1;
        public string BillingStreet2;
        public string BillingStreet3;
        public string BillingStreet4;
        public string BillingStreet5;
        public string BillingCity;
        public string BillingState;
        public string BillingPostalCode;
        public string BillingCountry;
        public string BillingNote;
        public string ShippingStreet1;
        public string ShippingStreet2;
        public string ShippingStreet3;
        public string ShippingStreet4;
        public string ShippingStreet5;
        public string ShippingCity;
        public string ShippingState;
        public string ShippingPostalCode;
        public string ShippingCountry;
        public string ShippingNote;
        public bool IsPending;
        public string CheckNumber;
        public string PaymentMethodId;
        public string PaymentMethodName;
        public DateTime DueDate;
        public string SalesRepId;
        public string SalesRepName;
        public DateTime ShipDate;
        public string ShipMethodId;
        public string ShipMethodName;
        public string FOB;
        /// <summary>
        /// SubTotal, SalesTaxTotal and TotalAmount are stored separately; nothing in this class
        /// derives one from the others.
        /// </summary>
        public double SubTotal;
        public string ItemSalesTaxCodeId;
        public string ItemSalestaxCodeName;
        public double SalesTaxPercentage;
        public double SalesTaxTotal;
        public double TotalAmount;
        public string Memo;
        public bool IsToBePrinted;
        public bool IsToBeEmailed;
        public string CustomerSalestaxCodeId;
        public string CustomerSalesTaxCodeName;
        public string CreditCardNumber;
        /// <summary>
        /// Expiration month and year are plain ints that reset to 0, and no valid card month is 0,
        /// so 0 reads as unset.
        /// </summary>
        public int CreditcardExpirationMonth;
        public int CreditcardExpirationYear;
        public string CreditcardNameOnCard;
        public string CreditCardStreet1;
        public string CreditCardPostalCode;
        public string CommercialCardCode;
        public string Other;
        public string ExternalGUID;
        public cQBSalesReceipt()
        {
            Clear();
        }

        /// <summary>
        /// Sets every field of the class. A field added to the class but left out here keeps its
        /// old value when the object is reused.
        /// </summary>
        public void Clear()
        {
            TxnID = "";
            Created = DateTime.MinValue;
            Modified = DateTime.MinValue;
            EditSequence = "";
            TxnNumber = "";
            CustomerId = "";
            CustomerName = "";
            ClassId = "";
            ClassName = "";
            TxnDate = DateTime.MinValue;
            RefNumber = "";
            BillingStreet1 = "";
            BillingStreet2 = "";
            BillingStreet3 = "";
            BillingStreet4 = "";
            BillingStreet5 = "";
            BillingCity = "";
            BillingState = "";
            BillingPostalCode = "";
            BillingCountry = "";
            BillingNote = "";
            ShippingStreet1 = "";
            ShippingStreet2 = "";
            ShippingStreet3 = "";
            ShippingStreet4 = "";
            ShippingStreet5 = "";
            ShippingCity = "";
            ShippingState = "";
            ShippingPostalCode = "";
            ShippingCountry = "";
            ShippingNote = "";
            IsPending = false;
            CheckNumber = "";
            PaymentMethodId = "";
            PaymentMethodName = "";
            DueDate = DateTime.MinValue;
            SalesRepId = "";
            SalesRepName = "";
            ShipDate = DateTime.MinValue;
            ShipMethodId = "";
            ShipMethodName = "";
            FOB = "";
            SubTotal = 0;
            ItemSalesTaxCodeId = "";
            ItemSalestaxCodeName = "";
            SalesTaxPercentage = 0;
            SalesTaxTotal = 0;
            TotalAmount = 0;
            Memo = "";
            IsToBePrinted = false;
            IsToBeEmailed = false;
            CustomerSalestaxCodeId = "";
            CustomerSalesTaxCodeName = "";
            CreditCardNumber = "";
            CreditcardExpirationMonth = 0;
            CreditcardExpirationYear = 0;
            CreditcardNameOnCard = "";
            CreditCardStreet1 = "";
            CreditCardPostalCode = "";
            CommercialCardCode = "";
            Other = "";
            ExternalGUID = "";
        }
    }

    /// <summary>
    /// Pairs an id string with a sales receipt object.
    /// </summary>
    public class cQBNamedSalesReceipt
    {
        public string Id;
        public cQBSalesReceipt SalesReceipt;

        /// <summary>
        /// SalesReceipt is still null when Clear runs here, so Clear creates a new receipt.
        /// </summary>
        public cQBNamedSalesReceipt()
        {
            Clear();
        }

        /// <summary>
        /// Keeps the receipt reference it is given, so changes made through either reference show
        /// in both; a null receipt stays null until Clear runs.
        /// </summary>
        public cQBNamedSalesReceipt(string id, cQBSalesReceipt salesreceipt)
        {
            Id = id;
            SalesReceipt = salesreceipt;
        }

        public void Clear()
        {
            Id = "";
            // Creates a receipt only when none is held, then clears it in place, so a receipt that
            // is shared with a caller is emptied as well.
            if (SalesReceipt == null)
            {
                SalesReceipt = new cQBSalesReceipt();
            }
            SalesReceipt.Clear();
        }
    }
}
