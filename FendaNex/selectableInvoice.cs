/*
 * Flattens an invoice, its customer, an optional document record and a session into one row
 * object, copying the shown values into public fields once, at construction.
 */
using System;
using PelveTor;
using PelviRia;

namespace FendaNex
{
    /// <summary>
    /// One row of the invoice grids: the invoice, its customer and the gateway session it has.
    /// </summary>
    public class selectableInvoice
    {
        public cQBInvoice Invoice;
        public cQBCustomer Customer;
        public DocumentSession DocSession;
        public string Invoice_Number;
        public DateTime Sales_Date;
        public DateTime Due_Date;
        public double Total;
        public double Balance;
        public string CustomerName;
        public string Email;
        public string SiteId;
        public string SiteName;
        public int RowNum;

        public selectableInvoice(cQBInvoice invoice, cQBCustomer customer, DocumentRecord docRecord, DocumentSession docSession, string email, string siteName)
        {
            Invoice = invoice;
            Customer = customer;
            DocSession = docSession;
            Invoice_Number = invoice.RefNumber;
            Sales_Date = invoice.TxnDate;
            Due_Date = invoice.DueDate;
            // Total adds tax to the subtotal, so a subtotal of 100.00 with 8.25 tax gives 108.25.
            // Balance is taken as is from BalanceRemaining.
            Total = invoice.Subtotal + invoice.SalesTaxTotal;
            Balance = invoice.BalanceRemaining;
            CustomerName = customer.FullName;
            Email = email;
            // A null record leaves SiteId empty instead of failing.
            SiteId = docRecord == null ? "" : docRecord.siteid.ToString();
            SiteName = siteName;
            // The constructor gives no row position.
            RowNum = -1;
        }
    }
}
