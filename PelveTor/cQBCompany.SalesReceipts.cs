using QBFC16Lib;
using PelviRia;
using VeldeDex;
using RalriRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Joins customers with their invoices and the stored payment sources held by the payment
        /// gateway. The result can leave out customers whose balances are all zero.
        /// </summary>
        public List<cQBCustomerWithInvoiceCount> BuildCustomerWithInvoiceCountList(List<cQBCustomer> customers, Dictionary<string, cQBInvoice> invoices, bool includeZeroBalances, string realmId)
        {
            CustomerPaySource customerPaySource = new CustomerPaySource();

            customerPaySource.transURL = cSharedConfiguration.TaldeTo_Trans_URL;
            customerPaySource.statsURL = cSharedConfiguration.TaldeTo_Stats_URL;
            customerPaySource.qbServicesURL = cSharedConfiguration.TaldeTo_QBServices_URL;

            GetCompanyCustomerPaySourceListRequest request = new GetCompanyCustomerPaySourceListRequest()
            {
                UserName = cSharedConfiguration.TaldeTo_Username,
                Password = cSharedConfiguration.TaldeTo_Password,
                Domain = "QBD",
                RealmId = realmId
            };

            List<CompanyCustomerPaySourceData> companycustomerpaysourcelist = new List<CompanyCustomerPaySourceData>();
            GetCompanyCustomerPaySourceListReply reply = customerPaySource.GetCompanyCustomerPaySourceList(request, 0);

            // If the gateway reply is not a success, the pay source list stays empty, and no
            // customer gets PaysourceCount set below.
            if (reply.response.ToUpper() == "SUCCESS")
            {
                companycustomerpaysourcelist = reply.CompanyCustomerPaySourceRecords;
            }

            Dictionary<string, cQBCustomerWithInvoiceCount> customerwithinvoicecount = new Dictionary<string, cQBCustomerWithInvoiceCount>();
            foreach (cQBCustomer customer in customers)
            {
                // Keyed by ListID. A ListID repeated in customers makes Add throw
                // ArgumentException.
                customerwithinvoicecount.Add(customer.ListID, new cQBCustomerWithInvoiceCount(customer));
            }

            foreach (cQBInvoice invoice in invoices.Values)
            {
                // Invoices whose CustomerId is not in customers are ignored.
                if (customerwithinvoicecount.ContainsKey(invoice.CustomerId))
                {
                    customerwithinvoicecount[invoice.CustomerId].InvoiceCount += 1;
                    // Only a strictly positive balance counts as unpaid, so credits and zero
                    // balances add nothing. For example, balances 0, 25.50 and 10.00 give
                    // InvoiceCount 3, UnpaidInvoiceCount 2 and UnpaidInvoiceAmount 35.50.
                    if (invoice.BalanceRemaining > 0.00)
                    {
                        customerwithinvoicecount[invoice.CustomerId].UnpaidInvoiceCount++;
                        customerwithinvoicecount[invoice.CustomerId].UnpaidInvoiceAmount += invoice.BalanceRemaining;
                    }
                }
            }

            List<cQBCustomerWithInvoiceCount> resultslist = new List<cQBCustomerWithInvoiceCount>();
            foreach (cQBCustomerWithInvoiceCount customerwithinvoicecount2 in customerwithinvoicecount.Values)
            {
                // With includeZeroBalances false, a customer is kept if it has an unpaid invoice
                // or a nonzero TotalBalance. A customer with no unpaid invoices but a nonzero
                // TotalBalance still appears.
                if (includeZeroBalances || customerwithinvoicecount2.UnpaidInvoiceCount > 0 || customerwithinvoicecount2.TotalBalance != 0.00) // Remove Zero Balances From List
                {
                    if (companycustomerpaysourcelist.Any(n => n.QBCustomerId == customerwithinvoicecount2.ListID))
                    {
                        // Only the first gateway record matching the ListID is counted. Pay
                        // sources in any further records for the same customer are not added.
                        customerwithinvoicecount2.PaysourceCount = companycustomerpaysourcelist.Where(n => n.QBCustomerId == customerwithinvoicecount2.ListID).ToList<CompanyCustomerPaySourceData>()[0].PaySourceRecords.Count();
                    }

                    resultslist.Add(customerwithinvoicecount2);
                }
            }

            return resultslist;
        }

        /// <summary>
        /// Queries QuickBooks for one sales receipt by TxnID on a fresh connection. The returned
        /// results come from parsing the response, not from the request alone.
        /// </summary>
        public QBObjectResults VerifySalesReceiptExistsInQuickBooks(string TxnId)
        {
            LastErrorMessage = "";

            Add2Log(enumLogLevel.ELL_Detailed, "VerifySalesReceiptExistsInQuickBooks() - Opening Connection");

            QBConnection qbConnection = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults qbresults = new QBObjectResults();

            QBResults qbopenresults = qbConnection.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (qbopenresults.success)
            {
                try
                {
                    ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();
                    SalesReceiptQueryRq.ORTxnQuery.TxnIDList.Add(TxnId);

                    qbConnection.responseMsgSet = qbConnection.TaldeToDoRequests(qbConnection.requestMsgSet);

                    Add2Log(enumLogLevel.ELL_Detailed, "VerifySalesReceiptExistsInQuickBooks() - Ending Session");
                    // The connection is closed before parsing, because the response is already
                    // held in qbConnection.responseMsgSet.
                    qbConnection.CloseConnection();

                    qbresults.success = true;
                }
                catch (Exception ex)
                {
                    qbresults.success = false;
                    qbresults.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.ELL_Minimal, "VerifySalesReceiptExistsInQuickBooks() - Exception : " + ex.Message);
                    qbConnection.CloseConnection();
                }

                if (qbresults.success)
                {
                    // This replaces qbresults entirely, so the success set above is only a gate,
                    // and the outcome is whatever the parse reports.
                    qbresults = Parse_Response(qbConnection, ENResponseType.rtSalesReceiptQueryRs, SalesReceiptsParser, TxnId);
                }
            }
            else
            {
                qbresults.success = qbopenresults.success;
                qbresults.errorMsg = qbopenresults.errorMsg;
                qbresults.StatusCode = qbopenresults.StatusCode;
                qbresults.StatusMessage = qbopenresults.StatusMessage;
                qbresults.StatusSeverity = qbopenresults.StatusSeverity;
                qbresults.IsConnectionError = qbopenresults.IsConnectionError;
                // A fallback message is used only when the open failure carried no message of its
                // own.
                if (string.IsNullOrEmpty(qbresults.GetMessage()))
                {
                    qbresults.errorMsg = "No VerifySalesReceiptExistsInQuickBooks returned";
                }

                qbConnection.CloseConnection();
            }

            return qbresults;



        }

        /// <summary>
        /// Reloads the SalesReceipts cache with every receipt in the company file.
        /// </summary>
        public QBResults Load_All_SalesReceipts()
        {
            // Cleared first, so a failed load leaves the cache empty rather than holding stale
            // receipts.
            SalesReceipts.Clear();

            QBResults results = new QBResults();

            Add2Log(enumLogLevel.ELL_Detailed, "Load_All_Customers - Opening Connection");

            // An empty TxnId makes Load_SalesReceipt_List page through all receipts with the
            // iterator.
            QBObjectResults salesreceiptresults = Load_SalesReceipt_List("");

            // A success that carries no list is treated like a failure and takes the error branch.
            if (salesreceiptresults.success && salesreceiptresults.GenericObject != null)
            {
                results.success = true;
                foreach (cQBSalesReceipt salesreceipt in (List<cQBSalesReceipt>)salesreceiptresults.GenericObject)
                {

                    // Keyed by TxnID. A duplicate TxnID makes Add throw, and nothing here catches
                    // it.
                    SalesReceipts.Add(salesreceipt.TxnID, salesreceipt);
                }
            }
            else
            {
                results.success = salesreceiptresults.success;
                results.errorMsg = salesreceiptresults.errorMsg;
                results.StatusCode = salesreceiptresults.StatusCode;
                results.StatusMessage = salesreceiptresults.StatusMessage;
                results.StatusSeverity = salesreceiptresults.StatusSeverity;
                results.IsConnectionError = salesreceiptresults.IsConnectionError;
                if (string.IsNullOrEmpty(results.GetMessage()))
                {
                    results.errorMsg = "No customers returned";
                }
            }

            return results;
        }


        /// <summary>
        /// Loads one receipt when TxnId is given, otherwise all receipts in pages of
        /// SALESRECEIPT_MAXRETURNED. GenericObject is set only when the load completes.
        /// </summary>
        public QBObjectResults Load_SalesReceipt_List(string TxnId)
        {
            QBObjectResults results = new QBObjectResults();
            List<cQBSalesReceipt> new_objs = new List<cQBSalesReceipt>();

            Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Opening Connection");

            QBConnection qbConnection = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

            QBResults qbopenresults = qbConnection.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (qbopenresults.success)
            {
                // Each pass sends one request and handles one page. The first pass starts the
                // iterator only while iteratorFirst is set, and the loop ends only when
                // iteratorDone is set by the last page or by an error.
                while (!qbConnection.iteratorDone)
                {
                    LastErrorMessage = "";

                    try
                    {
                        // The same requestMsgSet is reused on every pass, so it is cleared first.
                        // Otherwise the previous page's query would be sent again with the new
                        // one.
                        qbConnection.requestMsgSet.ClearRequests();

                        ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();

                        // A specific TxnId skips the iterator entirely. iteratorActive then stays
                        // false, and the check after parsing ends the loop after this single pass.
                        if (!string.IsNullOrWhiteSpace(TxnId))
                        {
                            SalesReceiptQueryRq.ORTxnQuery.TxnIDList.Add(TxnId);
                        }
                        else if (qbConnection.iteratorFirst)
                        {
                            qbConnection.iteratorActive = true;
                            SalesReceiptQueryRq.ORTxnQuery.TxnFilter.MaxReturned.SetValue(SALESRECEIPT_MAXRETURNED); // Max is always needed when using iterators
                            SalesReceiptQueryRq.iterator.SetValue(ENiterator.itStart);
                            Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List - Starting Iterator, Max= " + SALESRECEIPT_MAXRETURNED);
                        }
                        else if (qbConnection.iteratorActive)
                        {
                            SalesReceiptQueryRq.iterator.SetValue(ENiterator.itContinue);
                            SalesReceiptQueryRq.iteratorID.SetValue(qbConnection.iteratorId);
                            Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List - Continuing Iterator: " + qbConnection.iteratorId);
                        }

                        Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Performing SalesReceipt Query");

                        qbConnection.responseMsgSet = qbConnection.TaldeToDoRequests(qbConnection.requestMsgSet);

                        Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List - Records Retrieved");
                        results.success = true;
                    }
                    catch (Exception ex)
                    {
                        results.success = false;
                        results.errorMsg = ex.Message;
                        Add2Log(enumLogLevel.ELL_Minimal, "Load_SalesReceipt_List() - Exception : " + ex.Message);

                        // An exception occurred -- best to stop the current iterator
                        if (qbConnection.iteratorActive && !string.IsNullOrEmpty(qbConnection.iteratorId))
                        {
                            try
                            {
                                qbConnection.requestMsgSet.ClearRequests();

                                ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();

                                SalesReceiptQueryRq.iterator.SetValue(ENiterator.itStop);
                                SalesReceiptQueryRq.iteratorID.SetValue(qbConnection.iteratorId);

                                Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Stopping Iterator");
                                qbConnection.responseMsgSet = qbConnection.TaldeToDoRequests(qbConnection.requestMsgSet);
                            }
                            catch { }
                            finally
                            {
                                // iteratorActive is cleared in finally, so it is false even if the
                                // stop request throws.
                                qbConnection.iteratorActive = false;
                            }
                        }

                        // This ends the while loop. Without it, the next pass would retry with the
                        // same iterator state.
                        qbConnection.iteratorDone = true;
                        qbConnection.CloseConnection();
                    }

                    if (results.success)
                    {
                        // These status fields are overwritten on every page, so the returned
                        // status always describes the last page handled.
                        QBObjectResults newresults = Parse_Response(qbConnection, ENResponseType.rtSalesReceiptQueryRs, SalesReceiptsParser, "");

                        results.success = newresults.success;
                        results.errorMsg = newresults.errorMsg;
                        results.StatusCode = newresults.StatusCode;
                        results.StatusMessage = newresults.StatusMessage;
                        results.StatusSeverity = newresults.StatusSeverity;

                        results.iteratorId = newresults.iteratorId;
                        results.iteratorRemainingCount = newresults.iteratorRemainingCount;

                        // If a page fails partway through, GenericObject is never assigned.
                        // Receipts gathered from earlier pages are not returned.
                        if (newresults.success)
                        {
                            List<cQBSalesReceipt> tmp_objs = (List<cQBSalesReceipt>)newresults.GenericObject;

                            if (tmp_objs != null)
                            {
                                foreach (cQBSalesReceipt tmp_obj in tmp_objs)
                                {
                                    new_objs.Add(tmp_obj);
                                }
                            }

                            if (qbConnection.iteratorFirst)
                            {
                                // The iterator id is taken only from the first page's response.
                                // Later passes send it back with itContinue to fetch the next
                                // page.
                                qbConnection.iteratorId = newresults.iteratorId;
                            }

                            // Paging stops when no iterator was started or the server reports zero
                            // records remaining. Only then is the accumulated list attached as
                            // GenericObject.
                            if (!qbConnection.iteratorActive || newresults.iteratorRemainingCount == 0)
                            {
                                qbConnection.iteratorDone = true;

                                results.GenericObject = new_objs;

                                Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Ending Session");
                                qbConnection.CloseConnection();
                            }
                            else
                            {
                                Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List - Count Remaining: " + newresults.iteratorRemainingCount);
                            }
                        }
                        else
                        {
                            // An error occurred -- best to stop the current iterator
                            if (qbConnection.iteratorActive && !string.IsNullOrEmpty(qbConnection.iteratorId))
                            {
                                try
                                {
                                    qbConnection.requestMsgSet.ClearRequests();

                                    ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();

                                    SalesReceiptQueryRq.iterator.SetValue(ENiterator.itStop);
                                    SalesReceiptQueryRq.iteratorID.SetValue(qbConnection.iteratorId);

                                    Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Stopping Iterator");
                                    qbConnection.responseMsgSet = qbConnection.TaldeToDoRequests(qbConnection.requestMsgSet);
                                }
                                catch { }
                                finally
                                {
                                    qbConnection.iteratorActive = false;
                                }
                            }

                            qbConnection.iteratorDone = true;
                            qbConnection.CloseConnection();
                        }
                    }

                    // Cleared after every pass, so only the first pass starts the iterator and
                    // captures its id.
                    qbConnection.iteratorFirst = false;
                }
            }
            else
            {
                results.success = qbopenresults.success;
                results.errorMsg = qbopenresults.errorMsg;
                results.StatusCode = qbopenresults.StatusCode;
                results.StatusMessage = qbopenresults.StatusMessage;
                results.StatusSeverity = qbopenresults.StatusSeverity;
                // IsConnectionError is always set to true here, unlike the open-failure branch in
                // VerifySalesReceiptExistsInQuickBooks, which copies it from the open result.
                results.IsConnectionError = true;
                if (string.IsNullOrEmpty(results.GetMessage()))
                {
                    results.errorMsg = "No sales receipt data returned";
                }

                qbConnection.CloseConnection();
            }

            return results;
        }

        /// <summary>
        /// Turns one SalesReceiptQueryRs detail list into cQBSalesReceipt objects. parameter is not
        /// used here.
        /// </summary>
        QBObjectResults SalesReceiptsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            List<cQBSalesReceipt> new_objs = new List<cQBSalesReceipt>();
            QBObjectResults results = new QBObjectResults();

            ISalesReceiptRetList DetailList = (ISalesReceiptRetList)Detail;
            // A missing or empty detail list returns without setting success or GenericObject.
            if (DetailList == null)
            {
                results.errorMsg = "No Sales Receipt Data Returned";
                return results;
            }


            try
            {
                // GetAt is zero-based, so the log below adds one to show positions 1 through
                // Count.
                for (int i = 0; i < DetailList.Count; i++)
                {
                    Add2Log(enumLogLevel.ELL_Verbose, "Load_All_SalesReceipts() - SalesReceipt " + (i + 1).ToString() + " of " + DetailList.Count.ToString());

                    ISalesReceiptRet Detail3 = (ISalesReceiptRet)DetailList.GetAt(i);
                    // Null entries are skipped, so the returned list can be shorter than
                    // DetailList.Count.
                    if (Detail3 != null)
                    {
                        cQBSalesReceipt new_obj = new cQBSalesReceipt();

                        new_obj.TxnID = Detail3.TxnID.GetValue();
                        new_obj.Created = Detail3.TimeCreated.GetValue();
                        new_obj.Modified = Detail3.TimeModified.GetValue();
                        new_obj.EditSequence = Detail3.EditSequence.GetValue();
                        if (Detail3.TxnNumber != null) { new_obj.TxnNumber = Detail3.TxnNumber.GetValue().ToString(); }
                        if (Detail3.CustomerRef != null)
                        {
                            if (Detail3.CustomerRef.ListID != null) { new_obj.CustomerId = Detail3.CustomerRef.ListID.GetValue(); }
                            if (Detail3.CustomerRef.FullName != null) { new_obj.CustomerName = Detail3.CustomerRef.FullName.GetValue(); }
                        }
                        if (Detail3.ClassRef != null)
                        {
                            if (Detail3.ClassRef.ListID != null) { new_obj.ClassId = Detail3.ClassRef.ListID.GetValue(); }
                            if (Detail3.ClassRef.FullName != null) { new_obj.ClassName = Detail3.ClassRef.FullName.GetValue(); }
                        }
                        new_obj.TxnDate = Detail3.TxnDate.GetValue();
                        if (Detail3.RefNumber != null) { new_obj.RefNumber = Detail3.RefNumber.GetValue(); }

                        // BillAddress is preferred. BillAddressBlock is used only when BillAddress
                        // is absent, and it supplies street lines only, so city, state, postal
                        // code, country and note stay unset.
                        if (Detail3.BillAddress != null)
                        {
                            if (Detail3.BillAddress.Addr1 != null) { new_obj.BillingStreet1 = Detail3.BillAddress.Addr1.GetValue(); }
                            if (Detail3.BillAddress.Addr2 != null) { new_obj.BillingStreet2 = Detail3.BillAddress.Addr2.GetValue(); }
                            if (Detail3.BillAddress.Addr3 != null) { new_obj.BillingStreet3 = Detail3.BillAddress.Addr3.GetValue(); }
                            if (Detail3.BillAddress.Addr4 != null) { new_obj.BillingStreet4 = Detail3.BillAddress.Addr4.GetValue(); }
                            if (Detail3.BillAddress.Addr5 != null) { new_obj.BillingStreet5 = Detail3.BillAddress.Addr5.GetValue(); }
                            if (Detail3.BillAddress.City != null) { new_obj.BillingCity = Detail3.BillAddress.City.GetValue(); }
                            if (Detail3.BillAddress.State != null) { new_obj.BillingState = Detail3.BillAddress.State.GetValue(); }
                            if (Detail3.BillAddress.PostalCode != null) { new_obj.BillingPostalCode = Detail3.BillAddress.PostalCode.GetValue(); }
                            if (Detail3.BillAddress.Country != null) { new_obj.BillingCountry = Detail3.BillAddress.Country.GetValue(); }
                            if (Detail3.BillAddress.Note != null) { new_obj.BillingNote = Detail3.BillAddress.Note.GetValue(); }
                        }
                        else if (Detail3.BillAddressBlock != null)
                        {
                            if (Detail3.BillAddressBlock.Addr1 != null) { new_obj.BillingStreet1 = Detail3.BillAddressBlock.Addr1.GetValue(); }
                            if (Detail3.BillAddressBlock.Addr2 != null) { new_obj.BillingStreet2 = Detail3.BillAddressBlock.Addr2.GetValue(); }
                            if (Detail3.BillAddressBlock.Addr3 != null) { new_obj.BillingStreet3 = Detail3.BillAddressBlock.Addr3.GetValue(); }
                            if (Detail3.BillAddressBlock.Addr4 != null) { new_obj.BillingStreet4 = Detail3.BillAddressBlock.Addr4.GetValue(); }
                            if (Detail3.BillAddressBlock.Addr5 != null) { new_obj.BillingStreet5 = Detail3.BillAddressBlock.Addr5.GetValue(); }
                        }

                        // Same rule as billing: ShipAddressBlock is a fallback that fills only the
                        // five street lines.
                        if (Detail3.ShipAddress != null)
                        {
                            if (Detail3.ShipAddress.Addr1 != null) { new_obj.ShippingStreet1 = Detail3.ShipAddress.Addr1.GetValue(); }
                            if (Detail3.ShipAddress.Addr2 != null) { new_obj.ShippingStreet2 = Detail3.ShipAddress.Addr2.GetValue(); }
                            if (Detail3.ShipAddress.Addr3 != null) { new_obj.ShippingStreet3 = Detail3.ShipAddress.Addr3.GetValue(); }
                            if (Detail3.ShipAddress.Addr4 != null) { new_obj.ShippingStreet4 = Detail3.ShipAddress.Addr4.GetValue(); }
                            if (Detail3.ShipAddress.Addr5 != null) { new_obj.ShippingStreet5 = Detail3.ShipAddress.Addr5.GetValue(); }
                            if (Detail3.ShipAddress.City != null) { new_obj.ShippingCity = Detail3.ShipAddress.City.GetValue(); }
                            if (Detail3.ShipAddress.State != null) { new_obj.ShippingState = Detail3.ShipAddress.State.GetValue(); }
                            if (Detail3.ShipAddress.PostalCode != null) { new_obj.ShippingPostalCode = Detail3.ShipAddress.PostalCode.GetValue(); }
                            if (Detail3.ShipAddress.Country != null) { new_obj.ShippingCountry = Detail3.ShipAddress.Country.GetValue(); }
                            if (Detail3.ShipAddress.Note != null) { new_obj.ShippingNote = Detail3.ShipAddress.Note.GetValue(); }
                        }
                        else if (Detail3.ShipAddressBlock != null)
                        {
                            if (Detail3.ShipAddressBlock.Addr1 != null) { new_obj.ShippingStreet1 = Detail3.ShipAddressBlock.Addr1.GetValue(); }
                            if (Detail3.ShipAddressBlock.Addr2 != null) { new_obj.ShippingStreet2 = Detail3.ShipAddressBlock.Addr2.GetValue(); }
                            if (Detail3.ShipAddressBlock.Addr3 != null) { new_obj.ShippingStreet3 = Detail3.ShipAddressBlock.Addr3.GetValue(); }
                            if (Detail3.ShipAddressBlock.Addr4 != null) { new_obj.ShippingStreet4 = Detail3.ShipAddressBlock.Addr4.GetValue(); }
                            if (Detail3.ShipAddressBlock.Addr5 != null) { new_obj.ShippingStreet5 = Detail3.ShipAddressBlock.Addr5.GetValue(); }
                        }

                        if (Detail3.IsPending != null) { new_obj.IsPending = Detail3.IsPending.GetValue(); }
                        if (Detail3.CheckNumber != null) { new_obj.CheckNumber = Detail3.CheckNumber.GetValue(); }
                        if (Detail3.PaymentMethodRef != null)
                        {
                            if (Detail3.PaymentMethodRef.ListID != null) { new_obj.PaymentMethodId = Detail3.PaymentMethodRef.ListID.GetValue(); }
                            if (Detail3.PaymentMethodRef.FullName != null) { new_obj.PaymentMethodName = Detail3.PaymentMethodRef.FullName.GetValue(); }
                        }
                        if (Detail3.DueDate != null) { new_obj.DueDate = Detail3.DueDate.GetValue(); }
                        if (Detail3.SalesRepRef != null)
                        {
                            if (Detail3.SalesRepRef.ListID != null) { new_obj.SalesRepId = Detail3.SalesRepRef.ListID.GetValue(); }
                            if (Detail3.SalesRepRef.FullName != null) { new_obj.SalesRepName = Detail3.SalesRepRef.FullName.GetValue(); }
                        }
                        if (Detail3.ShipDate != null) { new_obj.ShipDate = Detail3.ShipDate.GetValue(); }
                        if (Detail3.ShipMethodRef != null)
                        {
                            if (Detail3.ShipMethodRef.ListID != null) { new_obj.ShipMethodId = Detail3.ShipMethodRef.ListID.GetValue(); }
                            if (Detail3.ShipMethodRef.FullName != null) { new_obj.ShipMethodName = Detail3.ShipMethodRef.FullName.GetValue(); }
                        }
                        if (Detail3.FOB != null) { new_obj.FOB = Detail3.FOB.GetValue(); }
                        // Amounts are stored as double, so values such as 0.10 are kept only
                        // approximately.
                        if (Detail3.Subtotal != null) { new_obj.SubTotal = (double)Detail3.Subtotal.GetValue(); }
                        if (Detail3.ItemSalesTaxRef != null)
                        {
                            if (Detail3.ItemSalesTaxRef.ListID != null) { new_obj.ItemSalesTaxCodeId = Detail3.ItemSalesTaxRef.ListID.GetValue(); }
                            if (Detail3.ItemSalesTaxRef.FullName != null) { new_obj.ItemSalestaxCodeName = Detail3.ItemSalesTaxRef.FullName.GetValue(); }
                        }
                        if (Detail3.SalesTaxPercentage != null) { new_obj.SalesTaxPercentage = (double)Detail3.SalesTaxPercentage.GetValue(); }
                        if (Detail3.SalesTaxTotal != null) { new_obj.SalesTaxTotal = (double)Detail3.SalesTaxTotal.GetValue(); }
                        if (Detail3.TotalAmount != null) { new_obj.TotalAmount = (double)Detail3.TotalAmount.GetValue(); }
                        if (Detail3.Memo != null) { new_obj.Memo = Detail3.Memo.GetValue(); }
                        if (Detail3.IsToBePrinted != null) { new_obj.IsToBePrinted = Detail3.IsToBePrinted.GetValue(); }
                        if (Detail3.IsToBeEmailed != null) { new_obj.IsToBeEmailed = Detail3.IsToBeEmailed.GetValue(); }

                        if (Detail3.CustomerSalesTaxCodeRef != null)
                        {
                            if (Detail3.CustomerSalesTaxCodeRef.ListID != null) { new_obj.CustomerSalestaxCodeId = Detail3.CustomerSalesTaxCodeRef.ListID.GetValue(); }
                            if (Detail3.CustomerSalesTaxCodeRef.FullName != null) { new_obj.CustomerSalesTaxCodeName = Detail3.CustomerSalesTaxCodeRef.FullName.GetValue(); }
                        }

                        if (Detail3.CreditCardTxnInfo != null)
                        {
                            new_obj.CreditCardNumber = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardNumber.GetValue();
                            new_obj.CreditcardExpirationMonth = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationMonth.GetValue();
                            new_obj.CreditcardExpirationYear = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationYear.GetValue();
                            new_obj.CreditcardNameOnCard = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.NameOnCard.GetValue();
                            if (Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress != null) { new_obj.CreditCardStreet1 = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress.GetValue(); }
                            if (Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode != null) { new_obj.CreditCardPostalCode = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode.GetValue(); }
                            if (Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode != null) { new_obj.CommercialCardCode = Detail3.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode.GetValue(); }
                        }

                        if (Detail3.Other != null) { new_obj.Other = Detail3.Other.GetValue(); }
                        if (Detail3.ExternalGUID != null) { new_obj.ExternalGUID = Detail3.ExternalGUID.GetValue(); }

                        // TotalAmount is logged with two decimals, so 12.5 appears as 12.50.
                        Add2Log(enumLogLevel.ELL_Verbose, "SalesReceiptsParser() - SalesReceipt = " + new_obj.TxnNumber + " - " + new_obj.TxnDate.ToShortDateString() + " - " + new_obj.TotalAmount.ToString("0.00") + " - " + new_obj.CustomerName);

                        new_objs.Add(new_obj);
                    }
                }

                results.success = true;
                results.GenericObject = new_objs;
            }
            catch (Exception ex)
            {
                results.success = false;
                results.errorMsg = "Exception : " + ex.Message;
                Add2Log(enumLogLevel.ELL_Detailed, "SalesReceiptsParser() - Exception : " + ex.Message);
            }

            return results;

        }


    }
}
