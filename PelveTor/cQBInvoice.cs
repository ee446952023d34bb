/*
 * Holds one QuickBooks invoice as flat public fields plus a list of line items, and builds
 * dictionaries of such invoices from either a QBFC invoice query result or an XML response. Both
 * parsers split an optional "customer|invoice" filter parameter, copy each returned invoice's
 * header, addresses, status flags, totals and lines into a new cQBInvoice, and keep it only if it
 * passes the filter. Kept invoices are stored by TxnID in a Dictionary that is handed back through
 * QBObjectResults.GenericObject. Every field starts at an empty string, DateTime.MinValue, zero or
 * false through Clear, so any value missing from the source keeps that default. Progress and each
 * kept invoice are reported through the Add2Log delegate passed into each parser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using PelviRia;
using VeldeDex;

namespace PelveTor
{
    // Quickbooks Invoice
    public class cQBInvoice
    {
        // Declare Variables
        public string TxnID;
        /// <summary>
        /// Set from TimeCreated by both parsers; stays DateTime.MinValue only on an invoice that
        /// was never loaded.
        /// </summary>
        public DateTime Created;
        /// <summary>
        /// Set from TimeModified by both parsers, the same way as Created.
        /// </summary>
        public DateTime Modified;
        /// <summary>
        /// Copied from EditSequence; both parsers read it straight from the source with no change.
        /// </summary>
        public string EditSequence;
        /// <summary>
        /// Both parsers fill this from the source's RefNumber, the same value that goes into
        /// RefNumber, so the two fields always match after a parse.
        /// </summary>
        public string TxnNumber;
        /// <summary>
        /// ListID of the customer reference; left empty when the source has none.
        /// </summary>
        public string CustomerId;
        /// <summary>
        /// FullName of the customer reference; the customer part of the filter is matched against
        /// this field.
        /// </summary>
        public string CustomerName;
        /// <summary>
        /// Transaction date; the log line for a kept invoice prints it with ToShortDateString.
        /// </summary>
        public DateTime TxnDate;
        /// <summary>
        /// Copied from RefNumber; the invoice-number part of the filter is tested against this
        /// field first.
        /// </summary>
        public string RefNumber;
        /// <summary>
        /// BillingStreet1 to BillingStreet5 can come from either BillAddress or BillAddressBlock,
        /// whichever the parser finds first.
        /// </summary>
        public string BillingStreet1;
        public string BillingStreet2;
        public string BillingStreet3;
        public string BillingStreet4;
        public string BillingStreet5;
        /// <summary>
        /// City, state, postal code, country and note are read only from BillAddress, so they stay
        /// empty when only BillAddressBlock is present.
        /// </summary>
        public string BillingCity;
        public string BillingState;
        public string BillingPostalCode;
        public string BillingCountry;
        public string BillingNote;
        /// <summary>
        /// ShippingStreet1 to ShippingStreet5 can come from either ShipAddress or ShipAddressBlock,
        /// whichever the parser finds first.
        /// </summary>
        public string ShippingStreet1;
        public string ShippingStreet2;
        public string ShippingStreet3;
        public string ShippingStreet4;
        public string ShippingStreet5;
        /// <summary>
        /// Shipping city, state, postal code, country and note are read only from ShipAddress and
        /// stay empty when only ShipAddressBlock is present.
        /// </summary>
        public string ShippingCity;
        public string ShippingState;
        public string ShippingPostalCode;
        public string ShippingCountry;
        public string ShippingNote;
        /// <summary>
        /// Stays false when the source does not carry the IsPending flag.
        /// </summary>
        public bool IsPending;
        /// <summary>
        /// Stays false when the source does not carry the IsFinanceCharge flag.
        /// </summary>
        public bool IsFinanceCharge;
        /// <summary>
        /// PO number; empty when the source has none.
        /// </summary>
        public string PONumber;
        /// <summary>
        /// TermsId and TermsName hold the ListID and FullName of the terms reference, each filled
        /// separately when present.
        /// </summary>
        public string TermsId;
        public string TermsName;
        /// <summary>
        /// Stays DateTime.MinValue when the source has no due date.
        /// </summary>
        public DateTime DueDate;
        /// <summary>
        /// SalesRepId and SaleRepName hold the ListID and FullName of the sales rep reference.
        /// </summary>
        public string SalesRepId;
        public string SaleRepName;
        /// <summary>
        /// Money amounts are held as double; the log line for a kept invoice formats Subtotal with
        /// "0.00".
        /// </summary>
        public double Subtotal;
        /// <summary>
        /// Only the FullName of the item sales tax reference is kept, not its ListID.
        /// </summary>
        public string ItemSalestaxName;
        public double SalesTaxTotal;
        /// <summary>
        /// AppliedAmount and BalanceRemaining stay 0 when the source omits them.
        /// </summary>
        public double AppliedAmount;
        public double BalanceRemaining;
        public string Memo;
        /// <summary>
        /// Stays false when the source does not carry the IsPaid flag.
        /// </summary>
        public bool IsPaid;
        /// <summary>
        /// Only the FullName of the customer sales tax code reference is kept.
        /// </summary>
        public string CustomerSalesTaxCodeName;

        /// <summary>
        /// One entry for each line the parser reads, in source order; the constructor creates the
        /// list and Clear only empties it.
        /// </summary>
        public List<cQBInvoiceLineItem> LineItems;

        // Constructor
        public cQBInvoice()
        {
            // The list has to exist before Clear runs, because Clear calls LineItems.Clear and
            // would throw a NullReferenceException on a null list.
            LineItems = new List<cQBInvoiceLineItem>();

            // Resets every field to its default, so a new invoice never has null strings.
            Clear();
        }

        // Clear all varaibles
        public void Clear()
        {
            // Strings are set to "" rather than null, so the filter code and the log line below
            // can call ToUpper and string concatenation on them without null checks.
            TxnID = "";
            // DateTime.MinValue is the marker for a date that has not been loaded.
            Created = DateTime.MinValue;
            Modified = DateTime.MinValue;
            EditSequence = "";
            TxnNumber = "";
            CustomerId = "";
            CustomerName = "";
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
            IsFinanceCharge = false;
            PONumber = "";
            TermsId = "";
            TermsName = "";
            DueDate = DateTime.MinValue;
            SalesRepId = "";
            SaleRepName = "";
            Subtotal = 0;
            ItemSalestaxName = "";
            SalesTaxTotal = 0;
            AppliedAmount = 0;
            BalanceRemaining = 0;
            Memo = "";
            IsPaid = false;
            CustomerSalesTaxCodeName = "";

            // Empties the existing list instead of replacing it, so any other reference to
            // LineItems sees the cleared list.
            LineItems.Clear();
        }

        /// <summary>
        /// Loads an QB into a Generic Invoice List
        /// </summary>
        internal QBObjectResults InvoiceListDetailsParser(global::QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            // The result object is returned in every case; only success, GenericObject and
            // errorMsg are set here.
            QBObjectResults oResults = new QBObjectResults();
            String sCustomerName = "";
            string sInvoiceNumber = "";

            // The parameter has the form "customer|invoice". For example "acme|1001" gives
            // sCustomerName "ACME" and sInvoiceNumber "1001", while "acme" alone filters only on
            // the customer. Any segment after the second is ignored.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // Split on a parameter such as "|1001" gives an empty first segment, so the
                // customer filter is skipped later by the IsNullOrWhiteSpace test.
                String[] keyParameters = parameter.Split('|');
                // The segments are upper-cased here and the invoice values are upper-cased before
                // Contains, which makes the match case-insensitive.
                sCustomerName = keyParameters[0].ToUpper();
                if (keyParameters.Count() > 1)
                {
                    // The second segment becomes the invoice-number filter.
                    sInvoiceNumber = keyParameters[1].ToUpper();
                }
            }

            // Declare some variables
            Dictionary<string, cQBInvoice> oInvoiceList = new Dictionary<string, cQBInvoice>();

            // A direct cast: a null Detail gives null and leads to the "No data returned" branch,
            // while an object that does not implement IInvoiceRetList throws InvalidCastException.
            var oInvoiceRetList = (global::QBFC16Lib.IInvoiceRetList)Detail;

            // Was the request successful and return data
            if (oInvoiceRetList != null)
            {
                // Iterate all invoices
                for (Int32 i = 0; i < oInvoiceRetList.Count; i++)
                {
                    // The counter is shown 1-based, so the first of three invoices logs "Invoice 1
                    // of 3".
                    Add2Log(enumLogLevel.Visual, "Load_An_Invoice() - Invoice " + (i + 1).ToString() + " of " + oInvoiceRetList.Count.ToString(), false);

                    // GetAt is zero-based, matching the loop index.
                    global::QBFC16Lib.IInvoiceRet invoiceRet = oInvoiceRetList.GetAt(i);
                    // Has an invoice returned
                    if (invoiceRet != null)
                    {
                        // Create a new Invoice
                        bool add = true;
                        // A fresh invoice for each entry, so every field starts from the defaults
                        // Clear sets and values from one invoice never carry into the next.
                        cQBInvoice invoice = new cQBInvoice();

                        // REQUIRED
                        
                        invoice.TxnID = invoiceRet.TxnID.GetValue();
                        // TimeCreated, TimeModified and EditSequence are read directly without a
                        // null check, unlike the optional fields that follow.
                        invoice.Created = invoiceRet.TimeCreated.GetValue();
                        invoice.Modified = invoiceRet.TimeModified.GetValue();
                        invoice.EditSequence = invoiceRet.EditSequence.GetValue();
                        // RefNumber feeds TxnNumber here and RefNumber again below, so both fields
                        // get the same value.
                        if (invoiceRet.RefNumber != null)
                        {
                            invoice.TxnNumber = invoiceRet.RefNumber.GetValue();
                        }

                        // ListID and FullName of the customer reference are checked one by one, so
                        // either one can be absent on its own.
                        if (invoiceRet.CustomerRef.ListID != null)
                        {
                            // Return the identifier string that can be used to clearly identify a list object in the QuickBooks list.
                            // This value only exists if the QB list object exists. This value could change if a user makes changes on the QuickBooks company file.
                            invoice.CustomerId = invoiceRet.CustomerRef.ListID.GetValue();
                        }

                        if (invoiceRet.CustomerRef.FullName != null)
                        {
                            invoice.CustomerName = invoiceRet.CustomerRef.FullName.GetValue();
                        }
                        // TxnDate is read directly without a null check.
                        invoice.TxnDate = invoiceRet.TxnDate.GetValue();
                        if (invoiceRet.RefNumber != null)
                        {
                            invoice.RefNumber = invoiceRet.RefNumber.GetValue();
                        }

                        // BillAddress takes priority over BillAddressBlock. The block is read only
                        // when BillAddress is null, and it supplies only the five street lines.
                        if (invoiceRet.BillAddress != null)
                        {
                            #region BillingAddress

                            // Each address part is copied only when present, so missing parts keep
                            // the empty string set by Clear.
                            if (invoiceRet.BillAddress.Addr1 != null)
                            {
                                invoice.BillingStreet1 = invoiceRet.BillAddress.Addr1.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr2 != null)
                            {
                                invoice.BillingStreet2 = invoiceRet.BillAddress.Addr2.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr3 != null)
                            {
                                invoice.BillingStreet3 = invoiceRet.BillAddress.Addr3.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr4 != null)
                            {
                                invoice.BillingStreet4 = invoiceRet.BillAddress.Addr4.GetValue();
                            }
                            if (invoiceRet.BillAddress.Addr5 != null)
                            {
                                invoice.BillingStreet5 = invoiceRet.BillAddress.Addr5.GetValue();
                            }
                            if (invoiceRet.BillAddress.City != null)
                            {
                                invoice.BillingCity = invoiceRet.BillAddress.City.GetValue();
                            }
                            if (invoiceRet.BillAddress.State != null)
                            {
                                invoice.BillingState = invoiceRet.BillAddress.State.GetValue();
                            }
                            if (invoiceRet.BillAddress.PostalCode != null)
                            {
                                invoice.BillingPostalCode = invoiceRet.BillAddress.PostalCode.GetValue();
                            }
                            if (invoiceRet.BillAddress.Country != null)
                            {
                                invoice.BillingCountry = invoiceRet.BillAddress.Country.GetValue();
                            }
                            if (invoiceRet.BillAddress.Note != null)
                            {
                                invoice.BillingNote = invoiceRet.BillAddress.Note.GetValue();
                            }

                            #endregion
                        }
                        else if (invoiceRet.BillAddressBlock != null)
                        {
                            #region BillingAddressBlock

                            // BillAddressBlock has no city, state, postal code, country or note
                            // read here, so those billing fields stay empty on this path.
                            if (invoiceRet.BillAddressBlock.Addr1 != null)
                            {
                                invoice.BillingStreet1 = invoiceRet.BillAddressBlock.Addr1.GetValue();
                            }
                            if (invoiceRet.BillAddressBlock.Addr2 != null)
                            {
                                invoice.BillingStreet2 = invoiceRet.BillAddressBlock.Addr2.GetValue();
                            }
                            if (invoiceRet.BillAddressBlock.Addr3 != null)
                            {
                                invoice.BillingStreet3 = invoiceRet.BillAddressBlock.Addr3.GetValue();
                            }
                            if (invoiceRet.BillAddressBlock.Addr4 != null)
                            {
                                invoice.BillingStreet4 = invoiceRet.BillAddressBlock.Addr4.GetValue();
                            }
                            if (invoiceRet.BillAddressBlock.Addr5 != null)
                            {
                                invoice.BillingStreet5 = invoiceRet.BillAddressBlock.Addr5.GetValue();
                            }

                            #endregion
                        }

                        // ShipAddress takes priority over ShipAddressBlock in the same way as the
                        // billing address.
                        if (invoiceRet.ShipAddress != null)
                        {
                            #region ShippingAddress

                            if (invoiceRet.ShipAddress.Addr1 != null)
                            {
                                invoice.ShippingStreet1 = invoiceRet.ShipAddress.Addr1.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr2 != null)
                            {
                                invoice.ShippingStreet2 = invoiceRet.ShipAddress.Addr2.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr3 != null)
                            {
                                invoice.ShippingStreet3 = invoiceRet.ShipAddress.Addr3.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr4 != null)
                            {
                                invoice.ShippingStreet4 = invoiceRet.ShipAddress.Addr4.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Addr5 != null)
                            {
                                invoice.ShippingStreet5 = invoiceRet.ShipAddress.Addr5.GetValue();
                            }
                            if (invoiceRet.ShipAddress.City != null)
                            {
                                invoice.ShippingCity = invoiceRet.ShipAddress.City.GetValue();
                            }
                            if (invoiceRet.ShipAddress.State != null)
                            {
                                invoice.ShippingState = invoiceRet.ShipAddress.State.GetValue();
                            }
                            if (invoiceRet.ShipAddress.PostalCode != null)
                            {
                                invoice.ShippingPostalCode = invoiceRet.ShipAddress.PostalCode.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Country != null)
                            {
                                invoice.ShippingCountry = invoiceRet.ShipAddress.Country.GetValue();
                            }
                            if (invoiceRet.ShipAddress.Note != null)
                            {
                                invoice.ShippingNote = invoiceRet.ShipAddress.Note.GetValue();
                            }

                            #endregion
                        }
                        else if (invoiceRet.ShipAddressBlock != null)
                        {
                            #region ShippingAddressBlock

                            // Only the five street lines come from ShipAddressBlock; the other
                            // shipping fields stay empty on this path.
                            if (invoiceRet.ShipAddressBlock.Addr1 != null)
                            {
                                invoice.ShippingStreet1 = invoiceRet.ShipAddressBlock.Addr1.GetValue();
                            }
                            if (invoiceRet.ShipAddressBlock.Addr2 != null)
                            {
                                invoice.ShippingStreet2 = invoiceRet.ShipAddressBlock.Addr2.GetValue();
                            }
                            if (invoiceRet.ShipAddressBlock.Addr3 != null)
                            {
                                invoice.ShippingStreet3 = invoiceRet.ShipAddressBlock.Addr3.GetValue();
                            }
                            if (invoiceRet.ShipAddressBlock.Addr4 != null)
                            {
                                invoice.ShippingStreet4 = invoiceRet.ShipAddressBlock.Addr4.GetValue();
                            }
                            if (invoiceRet.ShipAddressBlock.Addr5 != null)
                            {
                                invoice.ShippingStreet5 = invoiceRet.ShipAddressBlock.Addr5.GetValue();
                            }

                            #endregion
                        }

                        // Status flags
                        if (invoiceRet.IsPending != null)
                        {
                            // Status flags keep false when QuickBooks omits them.
                            invoice.IsPending = invoiceRet.IsPending.GetValue();
                        }
                        if (invoiceRet.IsFinanceCharge != null)
                        {
                            invoice.IsFinanceCharge = invoiceRet.IsFinanceCharge.GetValue();
                        }

                        // OPTIONAL
                        if (invoiceRet.PONumber != null)
                        {
                            // Each optional field below is copied only when present and otherwise
                            // keeps its Clear default.
                            invoice.PONumber = invoiceRet.PONumber.GetValue();
                        }

                        // ListID and FullName of the terms reference are each checked, since
                        // either one can be missing.
                        if (invoiceRet.TermsRef != null)
                        {
                            if (invoiceRet.TermsRef.ListID != null)
                            {
                                invoice.TermsId = invoiceRet.TermsRef.ListID.GetValue();
                            }

                            if (invoiceRet.TermsRef.FullName != null)
                            {
                                invoice.TermsName = invoiceRet.TermsRef.FullName.GetValue();
                            }
                        }

                        // OPTIONAL
                        if (invoiceRet.DueDate != null)
                        {
                            // DueDate stays DateTime.MinValue when absent.
                            invoice.DueDate = invoiceRet.DueDate.GetValue();
                        }

                        // The sales rep reference is handled like the terms reference, with ListID
                        // and FullName checked one by one.
                        if (invoiceRet.SalesRepRef != null)
                        {
                            if (invoiceRet.SalesRepRef.ListID != null)
                            {
                                invoice.SalesRepId = invoiceRet.SalesRepRef.ListID.GetValue();
                            }

                            if (invoiceRet.SalesRepRef.FullName != null)
                            {
                                invoice.SaleRepName = invoiceRet.SalesRepRef.FullName.GetValue();
                            }
                        }

                        // OPTIONAL
                        if (invoiceRet.Subtotal != null)
                        {
                            // Subtotal stays 0 when absent.
                            invoice.Subtotal = invoiceRet.Subtotal.GetValue();
                        }

                        // Only the FullName of the item sales tax reference is read.
                        if (invoiceRet.ItemSalesTaxRef != null)
                        {
                            if (invoiceRet.ItemSalesTaxRef.FullName != null)
                            {
                                invoice.ItemSalestaxName = invoiceRet.ItemSalesTaxRef.FullName.GetValue();
                            }
                        }

                        // OPTIONAL
                        if (invoiceRet.SalesTaxTotal != null)
                        {
                            invoice.SalesTaxTotal = invoiceRet.SalesTaxTotal.GetValue();
                        }

                        // OPTIONAL
                        if (invoiceRet.AppliedAmount != null)
                        {
                            // Applied amount and balance stay 0 when QuickBooks omits them.
                            invoice.AppliedAmount = invoiceRet.AppliedAmount.GetValue();
                        }
                        if (invoiceRet.BalanceRemaining != null)
                        {
                            invoice.BalanceRemaining = invoiceRet.BalanceRemaining.GetValue();
                        }

                        // OPTIONAL
                        if (invoiceRet.Memo != null)
                        {
                            invoice.Memo = invoiceRet.Memo.GetValue();
                        }

                        // OPTIONAL
                        if (invoiceRet.IsPaid != null)
                        {
                            // IsPaid stays false when absent.
                            invoice.IsPaid = invoiceRet.IsPaid.GetValue();
                        }

                        // OPTIONAL
                        if (invoiceRet.CustomerSalesTaxCodeRef != null)
                        {
                            // Only the FullName of the customer sales tax code is read.
                            if (invoiceRet.CustomerSalesTaxCodeRef.FullName != null)
                            {
                                invoice.CustomerSalesTaxCodeName = invoiceRet.CustomerSalesTaxCodeRef.FullName.GetValue();
                            }
                        }

                        // Lines are read only when the invoice returned a line list.
                        if (invoiceRet.ORInvoiceLineRetList != null)
                        {
                            // Iterate all items
                            for (Int32 j = 0; j < invoiceRet.ORInvoiceLineRetList.Count; j++)
                            {
                                // Create a new invoice line item
                                cQBInvoiceLineItem invoiceLineItem = new cQBInvoiceLineItem();

                                // Each entry wraps one line variant. Only the InvoiceLineRet
                                // variant is copied, but a line item is still appended at the end
                                // for every entry, so an entry of another variant adds an item
                                // with none of these fields set.
                                global::QBFC16Lib.IORInvoiceLineRet orInvoiceLineRet = invoiceRet.ORInvoiceLineRetList.GetAt(j);
                                if (orInvoiceLineRet.InvoiceLineRet != null)
                                {
                                    if(orInvoiceLineRet.InvoiceLineRet != null)
                                    {
                                        // TxnLineID is read without a null check; the other line
                                        // fields below are each optional.
                                        invoiceLineItem.TxnLineId = orInvoiceLineRet.InvoiceLineRet.TxnLineID.GetValue();
                                        if (orInvoiceLineRet.InvoiceLineRet.ItemRef != null)
                                        {
                                            // The item's ListID and FullName are each copied only
                                            // when present.
                                            if (orInvoiceLineRet.InvoiceLineRet.ItemRef.ListID != null)
                                            {
                                                invoiceLineItem.ItemId = orInvoiceLineRet.InvoiceLineRet.ItemRef.ListID.GetValue();
                                            }
                                            if (orInvoiceLineRet.InvoiceLineRet.ItemRef.FullName != null)
                                            {
                                                invoiceLineItem.ItemFullName = orInvoiceLineRet.InvoiceLineRet.ItemRef.FullName.GetValue();
                                            }
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.Desc != null)
                                        {
                                            invoiceLineItem.Desc = orInvoiceLineRet.InvoiceLineRet.Desc.GetValue();
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.Quantity != null)
                                        {
                                            // The quantity is cast to Int32, which drops any
                                            // fractional part toward zero. For example 2.75
                                            // becomes 2 and 0.5 becomes 0.
                                            invoiceLineItem.Quantity = (Int32)orInvoiceLineRet.InvoiceLineRet.Quantity.GetValue();
                                        }
                                        else
                                        {
                                            // A line with no quantity is counted as 1.
                                            invoiceLineItem.Quantity = 1;
                                        }

                                        if (orInvoiceLineRet.InvoiceLineRet.UnitOfMeasure != null)
                                        {
                                            invoiceLineItem.UnitOfMeasure = orInvoiceLineRet.InvoiceLineRet.UnitOfMeasure.GetValue();
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.ORRate != null)
                                        {
                                            // Only the Rate form of ORRate is read. Any other rate
                                            // form leaves Rate at the line item's default.
                                            if (orInvoiceLineRet.InvoiceLineRet.ORRate.Rate != null)
                                            {
                                                invoiceLineItem.Rate = orInvoiceLineRet.InvoiceLineRet.ORRate.Rate.GetValue();
                                            }
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.ClassRef != null)
                                        {
                                            // The class is kept by FullName only.
                                            if (orInvoiceLineRet.InvoiceLineRet.ClassRef.FullName != null)
                                            {
                                                invoiceLineItem.Class = orInvoiceLineRet.InvoiceLineRet.ClassRef.FullName.GetValue();
                                            }
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.Amount != null)
                                        {
                                            // Amount is copied as given; it is not recomputed from
                                            // Quantity and Rate.
                                            invoiceLineItem.Amount = orInvoiceLineRet.InvoiceLineRet.Amount.GetValue();
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.ServiceDate != null)
                                        {
                                            // The service date is copied only when present.
                                            invoiceLineItem.ServiceDate = orInvoiceLineRet.InvoiceLineRet.ServiceDate.GetValue();
                                        }
                                        if (orInvoiceLineRet.InvoiceLineRet.SalesTaxCodeRef != null)
                                        {
                                            if (orInvoiceLineRet.InvoiceLineRet.SalesTaxCodeRef.FullName != null)
                                            {
                                                // The line sales tax code is kept by FullName only.
                                                invoiceLineItem.SalesTaxFullName = orInvoiceLineRet.InvoiceLineRet.SalesTaxCodeRef.FullName.GetValue();
                                            }
                                        }
                                    }
                                }
                                // Lines are appended in QuickBooks order, whatever variant the
                                // entry held.
                                invoice.LineItems.Add(invoiceLineItem);
                            }
                        }



                        // Now check against user critera
                        if (!string.IsNullOrWhiteSpace(sCustomerName))
                        {
                            // CustomerName is never null here because Clear sets it to "". The
                            // match is a substring test, so the filter "ACME" keeps "Acme Supply".
                            if (invoice.CustomerName != null)
                            {
                                add = invoice.CustomerName.ToUpper().Contains(sCustomerName);
                            }
                        }

                        // The invoice-number test runs only while the invoice is still kept after
                        // the customer test.
                        if (add && !string.IsNullOrWhiteSpace(sInvoiceNumber))
                        {
                            // RefNumber must contain the filter text. For example "100" matches
                            // "1001" and "2100".
                            if (invoice.RefNumber != null)
                            {
                                add = invoice.RefNumber.ToUpper().Contains(sInvoiceNumber);
                            }

                            // The single & evaluates both sides, but the result is the same as
                            // with && here. The body runs only when TxnNumber is non-null and the
                            // RefNumber test passed, and because TxnNumber holds the same text as
                            // RefNumber it gives the same answer.
                            if(invoice.TxnNumber != null & add){
                                add = invoice.TxnNumber.ToUpper().Contains(sInvoiceNumber);
                            }
                        }

                        // Add Invoice to List
                        if (add)
                        {
                            // Logs number, short date, subtotal to two decimals and customer for
                            // each invoice that is kept.
                            Add2Log(enumLogLevel.Visual, "Load_An_Invoice() - Invoice = " + invoice.TxnNumber + " - " + invoice.TxnDate.ToShortDateString() + " - " + invoice.Subtotal.ToString("0.00") + " - " + invoice.CustomerName, false);

                            // Keyed by TxnID. A second invoice with the same TxnID makes
                            // Dictionary.Add throw ArgumentException, which leaves this method
                            // without a result.
                            oInvoiceList.Add(invoice.TxnID, invoice);
                        }
                    }
                }

                // Collection that the calling procedures require
                oResults.GenericObject = oInvoiceList;

                // Worked and returned a good status
                oResults.success = true;
            }
            else
            {
                // Only this branch sets errorMsg; success is not changed here.
                oResults.errorMsg = "No data returned";
            }

            return oResults;
        }

        /// <summary>
        /// Converts 1 Inoice from XML to a List
        /// </summary>
        internal QBObjectResults InvoiceListXMLParser(XmlNode xmlNode, string parameter, dlgAdd2Log Add2Log)
        {
            // Same result contract as InvoiceListDetailsParser, with the invoices read from XML
            // elements instead of QBFC objects.
            QBObjectResults oResults = new QBObjectResults();
            String sCustomerName = "";
            string sInvoiceNumber = "";

            // The parameter is parsed exactly as in InvoiceListDetailsParser, into upper-cased
            // customer and invoice-number parts.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                String[] keyParameters = parameter.Split('|');
                sCustomerName = keyParameters[0].ToUpper();
                if (keyParameters.Count() > 1)
                {
                    sInvoiceNumber = keyParameters[1].ToUpper();
                }
            }

            // Declare some variables
            Dictionary<string, cQBInvoice> oInvoiceList = new Dictionary<string, cQBInvoice>();


            // Was the request successful and return data
            if (xmlNode != null)
            {
                // An XPath starting with "//" searches from the root of the document that owns
                // xmlNode, so it selects every InvoiceRet element in that document and not only
                // those below xmlNode.
                XmlNodeList invoiceNodeList = xmlNode.SelectNodes("//InvoiceRet");
                if (invoiceNodeList != null)
                {
                    // Iterate all invoices
                    Int32 count = 0;
                    // count is increased before logging, so the log shows positions starting at 1.
                    foreach (XmlNode invoiceNode in invoiceNodeList)
                    {
                        // count tracks the position, since foreach has no index.
                        count++;
                        // The total comes from the node list, so each log line shows the same
                        // total, for example "Invoice 2 of 5".
                        Add2Log(enumLogLevel.Visual, "Load_An_Invoice() - Invoice " + (count).ToString() + " of " + invoiceNodeList.Count.ToString(), false);
                        if (invoiceNode != null)
                        {
                            // Create a new Invoice
                            bool add = true;
                            // A new invoice for each element, starting from the Clear defaults.
                            cQBInvoice invoice = new cQBInvoice();

                            #region REQUIRED
                            // Text values are read by child path through Utility2. The ?? "" on
                            // most of them turns a null result into an empty string, matching the
                            // Clear defaults.
                            invoice.TxnID = Utility2.XMLNodeExtract(invoiceNode, "TxnID");
                            // Dates come through XMLNodeExtractDateTime; their defaults for a
                            // missing element are set in that helper.
                            invoice.Created = Utility2.XMLNodeExtractDateTime(invoiceNode, "TimeCreated");
                            invoice.Modified = Utility2.XMLNodeExtractDateTime(invoiceNode, "TimeModified");
                            invoice.EditSequence = Utility2.XMLNodeExtract(invoiceNode, "EditSequence") ?? "";
                            // TxnNumber and RefNumber are both read from the RefNumber element, as
                            // in the QBFC parser.
                            invoice.TxnNumber = Utility2.XMLNodeExtract(invoiceNode, "RefNumber") ?? "";
                            // Customer ListID and FullName are read by path through CustomerRef.
                            invoice.CustomerId = Utility2.XMLNodeExtract(invoiceNode, "CustomerRef/ListID") ?? "";
                            invoice.CustomerName = Utility2.XMLNodeExtract(invoiceNode, "CustomerRef/FullName") ?? "";
                            // TxnDate is read through the same date helper as the timestamps.
                            invoice.TxnDate = Utility2.XMLNodeExtractDateTime(invoiceNode, "TxnDate");
                            invoice.RefNumber = Utility2.XMLNodeExtract(invoiceNode, "RefNumber") ?? "";

                            // Address1
                            if (!string.IsNullOrEmpty(Utility2.XMLNodeExtract(invoiceNode, "BillAddress")))
                            {
                                // Every BillAddress part is assigned, so a missing part becomes ""
                                // through the ?? fallback.
                                invoice.BillingStreet1 = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Addr1") ?? "";
                                invoice.BillingStreet2 = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Addr2") ?? "";
                                invoice.BillingStreet3 = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Addr3") ?? "";
                                invoice.BillingStreet4 = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Addr4") ?? "";
                                invoice.BillingStreet5 = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Addr5") ?? "";
                                invoice.BillingCity = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/City") ?? "";
                                invoice.BillingState = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/State") ?? "";
                                invoice.BillingPostalCode = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/PostalCode") ?? "";
                                invoice.BillingCountry = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Country") ?? "";
                                invoice.BillingNote = Utility2.XMLNodeExtract(invoiceNode, "BillAddress/Note") ?? "";
                            }
                            else if (!string.IsNullOrEmpty(Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock")))
                            {
                                // City, state, postal code, country and note are not read from
                                // BillAddressBlock and keep their empty defaults.
                                invoice.BillingStreet1 = Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock/Addr1") ?? "";
                                invoice.BillingStreet2 = Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock/Addr2") ?? "";
                                invoice.BillingStreet3 = Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock/Addr3") ?? "";
                                invoice.BillingStreet4 = Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock/Addr4") ?? "";
                                invoice.BillingStreet5 = Utility2.XMLNodeExtract(invoiceNode, "BillAddressBlock/Addr5") ?? "";
                            }
                            // Shipping Address
                            if (!string.IsNullOrEmpty(Utility2.XMLNodeExtract(invoiceNode, "ShipAddress")))
                            {
                                invoice.ShippingStreet1 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Addr1") ?? "";
                                invoice.ShippingStreet2 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Addr2") ?? "";
                                invoice.ShippingStreet3 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Addr3") ?? "";
                                invoice.ShippingStreet4 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Addr4") ?? "";
                                invoice.ShippingStreet5 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Addr5") ?? "";
                                invoice.ShippingCity = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/City") ?? "";
                                invoice.ShippingState = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/State") ?? "";
                                invoice.ShippingPostalCode = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/PostalCode") ?? "";
                                invoice.ShippingCountry = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Country") ?? "";
                                invoice.ShippingNote = Utility2.XMLNodeExtract(invoiceNode, "ShipAddress/Note") ?? "";
                            }
                            else if (!string.IsNullOrEmpty(Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock")))
                            {
                                // Street lines only; the other shipping fields stay empty on this
                                // path.
                                invoice.ShippingStreet1 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock/Addr1") ?? "";
                                invoice.ShippingStreet2 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock/Addr2") ?? "";
                                invoice.ShippingStreet3 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock/Addr3") ?? "";
                                invoice.ShippingStreet4 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock/Addr4") ?? "";
                                invoice.ShippingStreet5 = Utility2.XMLNodeExtract(invoiceNode, "ShipAddressBlock/Addr5") ?? "";
                            }
                            // Flags and numbers come through typed helpers, so their value for a
                            // missing element depends on Utility2.
                            invoice.IsPending = Utility2.XMLNodeExtractBool(invoiceNode, "IsPending");
                            invoice.IsFinanceCharge = Utility2.XMLNodeExtractBool(invoiceNode, "IsFinanceCharge");
                            #endregion

                            #region OPTIONAL
                            // Unlike the QBFC parser, optional fields here are assigned
                            // unconditionally, relying on ?? "" and the typed helpers for missing
                            // elements.
                            invoice.PONumber = Utility2.XMLNodeExtract(invoiceNode, "PONumber") ?? "";
                            invoice.TermsId = Utility2.XMLNodeExtract(invoiceNode, "TermsRef/ListID") ?? "";
                            invoice.TermsName = Utility2.XMLNodeExtract(invoiceNode, "TermsRef/FullName") ?? "";
                            // The due date goes through the same date helper as the other dates.
                            invoice.DueDate = Utility2.XMLNodeExtractDateTime(invoiceNode, "DueDate");
                            // Sales rep ListID and FullName are read by path through SalesRepRef.
                            invoice.SalesRepId = Utility2.XMLNodeExtract(invoiceNode, "SalesRepRef/ListID") ?? "";
                            invoice.SaleRepName = Utility2.XMLNodeExtract(invoiceNode, "SalesRepRef/FullName") ?? "";
                            // Subtotal, SalesTaxTotal, AppliedAmount and BalanceRemaining come
                            // through XMLNodeExtractDouble.
                            invoice.Subtotal = Utility2.XMLNodeExtractDouble(invoiceNode, "Subtotal");
                            invoice.ItemSalestaxName = Utility2.XMLNodeExtract(invoiceNode, "ItemSalesTaxRef/FullName") ?? "";
                            invoice.SalesTaxTotal = Utility2.XMLNodeExtractDouble(invoiceNode, "SalesTaxTotal");
                            invoice.AppliedAmount = Utility2.XMLNodeExtractDouble(invoiceNode, "AppliedAmount");
                            invoice.BalanceRemaining = Utility2.XMLNodeExtractDouble(invoiceNode, "BalanceRemaining");
                            // Memo is read as text with the "" fallback.
                            invoice.Memo = Utility2.XMLNodeExtract(invoiceNode, "Memo") ?? "";
                            invoice.IsPaid = Utility2.XMLNodeExtractBool(invoiceNode, "IsPaid");
                            invoice.CustomerSalesTaxCodeName = Utility2.XMLNodeExtract(invoiceNode, "CustomerSalesTaxCodeRef/FullName") ?? "";
                            #endregion

                            // A relative path selects only direct InvoiceLineRet children of this
                            // invoice. Unlike the QBFC parser, which appends one item per list
                            // entry, child elements of other kinds add no line item here.
                            XmlNodeList invoiceLineNodeList = invoiceNode.SelectNodes("InvoiceLineRet");
                            if (invoiceLineNodeList != null)
                            {
                                // Iterate all items
                                foreach (XmlNode invoiceLineNode in invoiceLineNodeList)
                                {
                                    // Create a new invoice line item
                                    cQBInvoiceLineItem invoiceLineItem = new cQBInvoiceLineItem();

                                    // Each line field is read from its own child path, with "" for
                                    // missing text.
                                    invoiceLineItem.TxnLineId = Utility2.XMLNodeExtract(invoiceLineNode, "TxnLineID") ?? "";
                                    invoiceLineItem.ItemId = Utility2.XMLNodeExtract(invoiceLineNode, "ItemRef/ListID") ?? "";
                                    invoiceLineItem.ItemFullName = Utility2.XMLNodeExtract(invoiceLineNode, "ItemRef/FullName") ?? "";
                                    invoiceLineItem.Desc = Utility2.XMLNodeExtract(invoiceLineNode, "Desc") ?? "";
                                    // The quantity is read as an integer by XMLNodeExtractI.
                                    invoiceLineItem.Quantity = Utility2.XMLNodeExtractI(invoiceLineNode, "Quantity");
                                    // Any quantity read as 0 is replaced by 1, so a stated zero
                                    // and the QBFC parser's default for a missing quantity both
                                    // end up as 1.
                                    if (invoiceLineItem.Quantity == 0)
                                    {
                                        invoiceLineItem.Quantity = 1;
                                    }
                                    
                                    invoiceLineItem.UnitOfMeasure = Utility2.XMLNodeExtract(invoiceLineNode, "UnitOfMeasure") ?? "";
                                    // Rate is read from a direct Rate child of the line.
                                    invoiceLineItem.Rate = Utility2.XMLNodeExtractDouble(invoiceLineNode, "Rate");
                                    // ClassRef is kept by FullName only.
                                    invoiceLineItem.Class = Utility2.XMLNodeExtract(invoiceLineNode, "ClassRef/FullName") ?? "";
                                    // Amount is read as given and is not derived from Quantity and
                                    // Rate.
                                    invoiceLineItem.Amount = Utility2.XMLNodeExtractDouble(invoiceLineNode, "Amount");
                                    // The service date goes through the same date helper as the
                                    // invoice dates.
                                    invoiceLineItem.ServiceDate = Utility2.XMLNodeExtractDateTime(invoiceLineNode, "ServiceDate");
                                    // The line sales tax code is kept by FullName only.
                                    invoiceLineItem.SalesTaxFullName = Utility2.XMLNodeExtract(invoiceLineNode, "SalesTaxCodeRef/FullName") ?? "";
                                  
                                    // Lines are appended in document order.
                                    invoice.LineItems.Add(invoiceLineItem);
                                }
                            }

                            // Now check against user critera
                            if (!string.IsNullOrWhiteSpace(sCustomerName))
                            {
                                // The customer filter is the same case-insensitive substring test
                                // as in the QBFC parser.
                                if (invoice.CustomerName != null)
                                {
                                    add = invoice.CustomerName.ToUpper().Contains(sCustomerName);
                                }
                            }

                            // The invoice-number test runs only after the customer test passed.
                            if (add && !string.IsNullOrWhiteSpace(sInvoiceNumber))
                            {
                                // RefNumber must contain the filter text.
                                if (invoice.RefNumber != null)
                                {
                                    add = invoice.RefNumber.ToUpper().Contains(sInvoiceNumber);
                                }

                                // With TxnNumber read from the same RefNumber element, this
                                // repeats the RefNumber result.
                                if (invoice.TxnNumber != null & add)
                                {
                                    add = invoice.TxnNumber.ToUpper().Contains(sInvoiceNumber);
                                }
                            }

                            // Add Invoice to List
                            if (add)
                            {
                                // Same log line format as the QBFC parser for a kept invoice.
                                Add2Log(enumLogLevel.Visual, "Load_An_Invoice() - Invoice = " + invoice.TxnNumber + " - " + invoice.TxnDate.ToShortDateString() + " - " + invoice.Subtotal.ToString("0.00") + " - " + invoice.CustomerName, false);
                                // Keyed by TxnID. A repeated TxnID makes Dictionary.Add throw
                                // ArgumentException.
                                oInvoiceList.Add(invoice.TxnID, invoice);
                            }
                        }
                    }
                }

                // Collection that the calling procedures require
                oResults.GenericObject = oInvoiceList;

                // Worked and returned a good status
                oResults.success = true;
            }
            else
            {
                // Only a null xmlNode gives this message; success is not set here.
                oResults.errorMsg = "No data returned";
            }

            return oResults;
        }

        private void Add2Log(string v)
        {
        }
    }
}
