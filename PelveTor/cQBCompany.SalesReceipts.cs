/*
 * Gathers customer invoice statistics and reads sales receipts from the company file through the
 * QBFC16Lib request and response objects. BuildCustomerWithInvoiceCountList combines
 * caller-supplied customers and invoices with pay-source records from a remote service, then drops
 * settled customers. Load_SalesReceipt_List opens a QBConnection and either queries one receipt by
 * TxnId or pages through all receipts with an SDK iterator. The iterator's state lives in the
 * connection's iteratorFirst, iteratorActive, iteratorDone and iteratorId fields. Each response
 * goes to Parse_Response, with SalesReceiptsParser as the mapper. Load_All_SalesReceipts refills
 * SalesReceipts from that list, and VerifySalesReceiptExistsInQuickBooks runs a single TxnId query
 * through the same parser.
 */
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
        /// Returns one cQBCustomerWithInvoiceCount per customer, with invoice totals and a
        /// pay-source count, keeping only customers with something owing unless includeZeroBalances
        /// is true. The pay-source lookup happens first, so a slow or failing remote call delays or
        /// empties the pay-source counts but never stops the invoice counting.
        /// </summary>
        public List<cQBCustomerWithInvoiceCount> BuildCustomerWithInvoiceCountList(List<cQBCustomer> customers, Dictionary<string, cQBInvoice> invoices, bool includeZeroBalances, string realmId)
        {
            // The pay-source client gets its transaction, stats and services endpoints from shared
            // configuration before any request is sent.
            CustomerPaySource customerPaySource = new CustomerPaySource();

            customerPaySource.transURL = cSharedConfiguration.TaldeTo_Trans_URL;
            customerPaySource.statsURL = cSharedConfiguration.TaldeTo_Stats_URL;
            customerPaySource.qbServicesURL = cSharedConfiguration.TaldeTo_QBServices_URL;

            // The request carries the shared credentials, a fixed domain value and the caller's
            // realmId, which selects the company whose pay-source records are returned.
            GetCompanyCustomerPaySourceListRequest request = new GetCompanyCustomerPaySourceListRequest()
            {
                UserName = cSharedConfiguration.TaldeTo_Username,
                Password = cSharedConfiguration.TaldeTo_Password,
                Domain = "QBD",
                RealmId = realmId
            };

            // Starts as an empty list, so a non-success reply leaves every later Any() check false
            // and no PaysourceCount is assigned.
            List<CompanyCustomerPaySourceData> companycustomerpaysourcelist = new List<CompanyCustomerPaySourceData>();
            GetCompanyCustomerPaySourceListReply reply = customerPaySource.GetCompanyCustomerPaySourceList(request, 0);

            // The comparison ignores case because the reply text is upper-cased first; a null
            // response string would throw here before any counting happens.
            if (reply.response.ToUpper() == "SUCCESS")
            {
                companycustomerpaysourcelist = reply.CompanyCustomerPaySourceRecords;
            }

            // Keyed by ListID so each invoice can find its customer in constant time;
            // Dictionary.Add throws if two customers share a ListID.
            Dictionary<string, cQBCustomerWithInvoiceCount> customerwithinvoicecount = new Dictionary<string, cQBCustomerWithInvoiceCount>();
            foreach (cQBCustomer customer in customers)
            {
                customerwithinvoicecount.Add(customer.ListID, new cQBCustomerWithInvoiceCount(customer));
            }

            foreach (cQBInvoice invoice in invoices.Values)
            {
                // Invoices whose CustomerId matches no supplied customer are skipped silently
                // rather than creating new entries.
                if (customerwithinvoicecount.ContainsKey(invoice.CustomerId))
                {
                    customerwithinvoicecount[invoice.CustomerId].InvoiceCount += 1;
                    // Only strictly positive balances count as unpaid. For example, invoices with
                    // balances 0.00, 25.50 and 10.00 give InvoiceCount 3, UnpaidInvoiceCount 2 and
                    // UnpaidInvoiceAmount 35.50.
                    if (invoice.BalanceRemaining > 0.00)
                    {
                        customerwithinvoicecount[invoice.CustomerId].UnpaidInvoiceCount++;
                        customerwithinvoicecount[invoice.CustomerId].UnpaidInvoiceAmount += invoice.BalanceRemaining;
                    }
                }
            }

            List<cQBCustomerWithInvoiceCount> resultslist = new List<cQBCustomerWithInvoiceCount>();
            foreach (cQBCustomerWithInvoiceCount customerWithCount in customerwithinvoicecount.Values)
            {
                // With includeZeroBalances false, a customer is kept if it has an unpaid invoice
                // or a nonzero TotalBalance. A customer with no unpaid invoices and a TotalBalance
                // of 0.00 is dropped.
                if (includeZeroBalances || customerWithCount.UnpaidInvoiceCount > 0 || customerWithCount.TotalBalance != 0.00) // Remove Zero Balances From List
                {
                    // The count is taken only for customers with a matching pay-source record, so
                    // customers without one keep whatever PaysourceCount they were constructed
                    // with.
                    if (companycustomerpaysourcelist.Any(n => n.QBCustomerId == customerWithCount.ListID))
                    {
                        // If several pay-source records share the same QBCustomerId, only the
                        // first one's PaySourceRecords are counted.
                        customerWithCount.PaysourceCount = companycustomerpaysourcelist.Where(n => n.QBCustomerId == customerWithCount.ListID).ToList<CompanyCustomerPaySourceData>()[0].PaySourceRecords.Count();
                    }

                    resultslist.Add(customerWithCount);
                }
            }

            return resultslist;
        }

        /// <summary>
        /// Runs a one-receipt query by TxnId and returns the parsed result. Whether the receipt
        /// exists is read from the returned object's success flag and contents, which
        /// Parse_Response fills using the TxnId as its parameter.
        /// </summary>
        public QBObjectResults VerifySalesReceiptExistsInQuickBooks(string TxnId)
        {
            // Cleared so an error message from an earlier call is not reported against this one.
            LastErrorMessage = "";

            Add2Log(enumLogLevel.ELL_Detailed, "VerifySalesReceiptExistsInQuickBooks() - Opening Connection");

            QBConnection qbConnection = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults qbresults = new QBObjectResults();

            // Every later step depends on this open succeeding; on failure the open's status is
            // copied into the result and no query is sent.
            QBResults qbopenresults = qbConnection.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (qbopenresults.success)
            {
                try
                {
                    // A TxnIDList filter asks for exactly this transaction; no iterator is used
                    // because at most one receipt can match.
                    ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();
                    SalesReceiptQueryRq.ORTxnQuery.TxnIDList.Add(TxnId);

                    // The response set is stored back on the connection, which is how
                    // Parse_Response reads it later through the qbConnection argument.
                    qbConnection.responseMsgSet = qbConnection.TaldeToDoRequests(qbConnection.requestMsgSet);

                    Add2Log(enumLogLevel.ELL_Detailed, "VerifySalesReceiptExistsInQuickBooks() - Ending Session");
                    // The session is closed right after the request, before parsing, so the parse
                    // below works only from the response set already held on qbConnection.
                    qbConnection.CloseConnection();

                    qbresults.success = true;
                }
                catch (Exception ex)
                {
                    // An exception during the request marks the result failed and skips parsing,
                    // because the success check below sees false.
                    qbresults.success = false;
                    qbresults.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.ELL_Minimal, "VerifySalesReceiptExistsInQuickBooks() - Exception : " + ex.Message);
                    qbConnection.CloseConnection();
                }

                if (qbresults.success)
                {
                    // The parse result replaces qbresults entirely, so its success flag and
                    // message become the method's answer.
                    qbresults = Parse_Response(qbConnection, ENResponseType.rtSalesReceiptQueryRs, SalesReceiptsParser, TxnId);
                }
            }
            else
            {
                // The connection-open status, severity and connection-error flag are passed
                // through unchanged so callers can tell a connection problem from a missing
                // receipt.
                qbresults.success = qbopenresults.success;
                qbresults.errorMsg = qbopenresults.errorMsg;
                qbresults.StatusCode = qbopenresults.StatusCode;
                qbresults.StatusMessage = qbopenresults.StatusMessage;
                qbresults.StatusSeverity = qbopenresults.StatusSeverity;
                qbresults.IsConnectionError = qbopenresults.IsConnectionError;
                // A generic message is supplied only when the open result carried no message of
                // its own, so the caller never receives a blank error.
                if (string.IsNullOrEmpty(qbresults.GetMessage()))
                {
                    qbresults.errorMsg = "No VerifySalesReceiptExistsInQuickBooks returned";
                }

                // Closed even though the open failed, so any partly opened session is released.
                qbConnection.CloseConnection();
            }

            return qbresults;



        }

        /// <summary>
        /// Empties SalesReceipts, then refills it with every receipt returned by an unfiltered
        /// Load_SalesReceipt_List call. Because the clear comes first, a failed load leaves the
        /// collection empty rather than stale.
        /// </summary>
        public QBResults Load_All_SalesReceipts()
        {
            SalesReceipts.Clear();

            QBResults results = new QBResults();

            Add2Log(enumLogLevel.ELL_Detailed, "Load_All_Customers - Opening Connection");

            // An empty TxnId sends Load_SalesReceipt_List down its iterator path, so all receipts
            // are fetched in pages.
            QBObjectResults salesreceiptresults = Load_SalesReceipt_List("");

            // GenericObject is set by Load_SalesReceipt_List only after its final successful page,
            // so a null here means the load ended early even if success was reported.
            if (salesreceiptresults.success && salesreceiptresults.GenericObject != null)
            {
                results.success = true;
                foreach (cQBSalesReceipt salesreceipt in (List<cQBSalesReceipt>)salesreceiptresults.GenericObject)
                {

                    // Each receipt is added under its TxnID, so this key must be unique within one
                    // load.
                    SalesReceipts.Add(salesreceipt.TxnID, salesreceipt);
                }
            }
            else
            {
                // On failure the status fields are copied so the caller sees the same code,
                // severity and connection flag the list load produced.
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
        /// Loads sales receipts, either the single receipt with the given TxnId or, when TxnId is
        /// blank, all receipts in pages of SALESRECEIPT_MAXRETURNED. It loops until
        /// qbConnection.iteratorDone is set. Each pass sends one query, parses it and appends the
        /// receipts to new_objs. Only on the last successful pass is the accumulated list stored in
        /// GenericObject and the session closed. Any failure stops the iterator where one is
        /// active, marks the loop done and closes the connection.
        /// </summary>
        public QBObjectResults Load_SalesReceipt_List(string TxnId)
        {
            QBObjectResults results = new QBObjectResults();
            // Collects receipts across all iterator pages; it is attached to the result only once
            // the final page has been parsed.
            List<cQBSalesReceipt> new_objs = new List<cQBSalesReceipt>();

            Add2Log(enumLogLevel.ELL_Detailed, "Load_SalesReceipt_List() - Opening Connection");

            QBConnection qbConnection = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

            QBResults qbopenresults = qbConnection.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (qbopenresults.success)
            {
                // Each pass is one request and response. For example, with 250 receipts and a page
                // size of 100, the passes return 100, 100 and 50 receipts with remaining counts
                // 150, 50 and 0.
                while (!qbConnection.iteratorDone)
                {
                    LastErrorMessage = "";

                    try
                    {
                        // Requests from the previous pass must be removed, or the same request set
                        // would carry repeated queries.
                        qbConnection.requestMsgSet.ClearRequests();

                        ISalesReceiptQuery SalesReceiptQueryRq = qbConnection.requestMsgSet.AppendSalesReceiptQueryRq();

                        // A non-blank TxnId takes priority over iteration. iteratorActive is never
                        // set on this path, so the first successful parse ends the loop.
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
                        // Marks only that the request completed; whether it produced usable
                        // receipts is decided by the parse below.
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
                                qbConnection.iteratorActive = false;
                            }
                        }

                        // Ending the loop here means the failed pass is not retried. Since success
                        // is false, parsing is skipped and GenericObject stays unset.
                        qbConnection.iteratorDone = true;
                        qbConnection.CloseConnection();
                    }

                    if (results.success)
                    {
                        // The empty parameter tells the parser that no single TxnId is being
                        // looked up.
                        QBObjectResults newresults = Parse_Response(qbConnection, ENResponseType.rtSalesReceiptQueryRs, SalesReceiptsParser, "");

                        results.success = newresults.success;
                        results.errorMsg = newresults.errorMsg;
                        results.StatusCode = newresults.StatusCode;
                        results.StatusMessage = newresults.StatusMessage;
                        results.StatusSeverity = newresults.StatusSeverity;

                        // The iterator id and remaining count from this page are exposed on the
                        // result, so after the loop they reflect the last page parsed.
                        results.iteratorId = newresults.iteratorId;
                        results.iteratorRemainingCount = newresults.iteratorRemainingCount;

                        if (newresults.success)
                        {
                            List<cQBSalesReceipt> tmp_objs = (List<cQBSalesReceipt>)newresults.GenericObject;

                            // A page that parsed successfully but carried no receipt list adds
                            // nothing and is not treated as an error.
                            if (tmp_objs != null)
                            {
                                foreach (cQBSalesReceipt tmp_obj in tmp_objs)
                                {
                                    new_objs.Add(tmp_obj);
                                }
                            }

                            // The iterator id is captured only from the first page's response;
                            // later pages reuse it unchanged.
                            if (qbConnection.iteratorFirst)
                            {
                                qbConnection.iteratorId = newresults.iteratorId;
                            }

                            // The loop finishes when no iterator is running, as in a TxnId lookup,
                            // or when the server reports 0 receipts left. Only then is the full
                            // accumulated list published.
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

                            // The loop ends after a failed parse, and GenericObject is not set, so
                            // receipts gathered from earlier pages are not returned.
                            qbConnection.iteratorDone = true;
                            qbConnection.CloseConnection();
                        }
                    }

                    // Cleared after every pass, successful or not, so the next pass takes the
                    // continue branch instead of starting a new iterator.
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
                // Unlike the verify method, any open failure here is flagged as a connection error
                // regardless of what the open result reported.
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
        /// Maps each receipt in one response's ISalesReceiptRetList into a cQBSalesReceipt. It
        /// returns them as a list in GenericObject with success set, and logs through the Add2Log
        /// delegate passed in rather than the class's own method. TxnID, TimeCreated, TimeModified,
        /// EditSequence and TxnDate are read without null checks, while optional elements are
        /// copied only when present. Any exception while mapping discards every receipt built so
        /// far and returns a failed result carrying the exception message.
        /// </summary>
        QBObjectResults SalesReceiptsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            List<cQBSalesReceipt> new_objs = new List<cQBSalesReceipt>();
            QBObjectResults results = new QBObjectResults();

            // A null Detail casts to null and is caught below; the early return then leaves only
            // an error message set on the result.
            ISalesReceiptRetList DetailList = (ISalesReceiptRetList)Detail;
            if (DetailList == null)
            {
                results.errorMsg = "No Sales Receipt Data Returned";
                return results;
            }


            try
            {
                for (int i = 0; i < DetailList.Count; i++)
                {
                    Add2Log(enumLogLevel.ELL_Verbose, "Load_All_SalesReceipts() - SalesReceipt " + (i + 1).ToString() + " of " + DetailList.Count.ToString());

                    ISalesReceiptRet salesReceiptRet = (ISalesReceiptRet)DetailList.GetAt(i);
                    // Null entries in the list are skipped, so the output can hold fewer receipts
                    // than DetailList.Count.
                    if (salesReceiptRet != null)
                    {
                        cQBSalesReceipt new_obj = new cQBSalesReceipt();

                        new_obj.TxnID = salesReceiptRet.TxnID.GetValue();
                        new_obj.Created = salesReceiptRet.TimeCreated.GetValue();
                        new_obj.Modified = salesReceiptRet.TimeModified.GetValue();
                        new_obj.EditSequence = salesReceiptRet.EditSequence.GetValue();
                        if (salesReceiptRet.TxnNumber != null) { new_obj.TxnNumber = salesReceiptRet.TxnNumber.GetValue().ToString(); }
                        if (salesReceiptRet.CustomerRef != null)
                        {
                            if (salesReceiptRet.CustomerRef.ListID != null) { new_obj.CustomerId = salesReceiptRet.CustomerRef.ListID.GetValue(); }
                            if (salesReceiptRet.CustomerRef.FullName != null) { new_obj.CustomerName = salesReceiptRet.CustomerRef.FullName.GetValue(); }
                        }
                        if (salesReceiptRet.ClassRef != null)
                        {
                            if (salesReceiptRet.ClassRef.ListID != null) { new_obj.ClassId = salesReceiptRet.ClassRef.ListID.GetValue(); }
                            if (salesReceiptRet.ClassRef.FullName != null) { new_obj.ClassName = salesReceiptRet.ClassRef.FullName.GetValue(); }
                        }
                        new_obj.TxnDate = salesReceiptRet.TxnDate.GetValue();
                        if (salesReceiptRet.RefNumber != null) { new_obj.RefNumber = salesReceiptRet.RefNumber.GetValue(); }

                        // The structured BillAddress is preferred. BillAddressBlock is used only
                        // when BillAddress is absent and supplies just the five street lines,
                        // leaving city, state, postal code, country and note unset.
                        if (salesReceiptRet.BillAddress != null)
                        {
                            if (salesReceiptRet.BillAddress.Addr1 != null) { new_obj.BillingStreet1 = salesReceiptRet.BillAddress.Addr1.GetValue(); }
                            if (salesReceiptRet.BillAddress.Addr2 != null) { new_obj.BillingStreet2 = salesReceiptRet.BillAddress.Addr2.GetValue(); }
                            if (salesReceiptRet.BillAddress.Addr3 != null) { new_obj.BillingStreet3 = salesReceiptRet.BillAddress.Addr3.GetValue(); }
                            if (salesReceiptRet.BillAddress.Addr4 != null) { new_obj.BillingStreet4 = salesReceiptRet.BillAddress.Addr4.GetValue(); }
                            if (salesReceiptRet.BillAddress.Addr5 != null) { new_obj.BillingStreet5 = salesReceiptRet.BillAddress.Addr5.GetValue(); }
                            if (salesReceiptRet.BillAddress.City != null) { new_obj.BillingCity = salesReceiptRet.BillAddress.City.GetValue(); }
                            if (salesReceiptRet.BillAddress.State != null) { new_obj.BillingState = salesReceiptRet.BillAddress.State.GetValue(); }
                            if (salesReceiptRet.BillAddress.PostalCode != null) { new_obj.BillingPostalCode = salesReceiptRet.BillAddress.PostalCode.GetValue(); }
                            if (salesReceiptRet.BillAddress.Country != null) { new_obj.BillingCountry = salesReceiptRet.BillAddress.Country.GetValue(); }
                            if (salesReceiptRet.BillAddress.Note != null) { new_obj.BillingNote = salesReceiptRet.BillAddress.Note.GetValue(); }
                        }
                        else if (salesReceiptRet.BillAddressBlock != null)
                        {
                            if (salesReceiptRet.BillAddressBlock.Addr1 != null) { new_obj.BillingStreet1 = salesReceiptRet.BillAddressBlock.Addr1.GetValue(); }
                            if (salesReceiptRet.BillAddressBlock.Addr2 != null) { new_obj.BillingStreet2 = salesReceiptRet.BillAddressBlock.Addr2.GetValue(); }
                            if (salesReceiptRet.BillAddressBlock.Addr3 != null) { new_obj.BillingStreet3 = salesReceiptRet.BillAddressBlock.Addr3.GetValue(); }
                            if (salesReceiptRet.BillAddressBlock.Addr4 != null) { new_obj.BillingStreet4 = salesReceiptRet.BillAddressBlock.Addr4.GetValue(); }
                            if (salesReceiptRet.BillAddressBlock.Addr5 != null) { new_obj.BillingStreet5 = salesReceiptRet.BillAddressBlock.Addr5.GetValue(); }
                        }

                        // Shipping follows the same rule as billing: ShipAddress wins, and
                        // ShipAddressBlock fills only the five street lines.
                        if (salesReceiptRet.ShipAddress != null)
                        {
                            if (salesReceiptRet.ShipAddress.Addr1 != null) { new_obj.ShippingStreet1 = salesReceiptRet.ShipAddress.Addr1.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Addr2 != null) { new_obj.ShippingStreet2 = salesReceiptRet.ShipAddress.Addr2.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Addr3 != null) { new_obj.ShippingStreet3 = salesReceiptRet.ShipAddress.Addr3.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Addr4 != null) { new_obj.ShippingStreet4 = salesReceiptRet.ShipAddress.Addr4.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Addr5 != null) { new_obj.ShippingStreet5 = salesReceiptRet.ShipAddress.Addr5.GetValue(); }
                            if (salesReceiptRet.ShipAddress.City != null) { new_obj.ShippingCity = salesReceiptRet.ShipAddress.City.GetValue(); }
                            if (salesReceiptRet.ShipAddress.State != null) { new_obj.ShippingState = salesReceiptRet.ShipAddress.State.GetValue(); }
                            if (salesReceiptRet.ShipAddress.PostalCode != null) { new_obj.ShippingPostalCode = salesReceiptRet.ShipAddress.PostalCode.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Country != null) { new_obj.ShippingCountry = salesReceiptRet.ShipAddress.Country.GetValue(); }
                            if (salesReceiptRet.ShipAddress.Note != null) { new_obj.ShippingNote = salesReceiptRet.ShipAddress.Note.GetValue(); }
                        }
                        else if (salesReceiptRet.ShipAddressBlock != null)
                        {
                            if (salesReceiptRet.ShipAddressBlock.Addr1 != null) { new_obj.ShippingStreet1 = salesReceiptRet.ShipAddressBlock.Addr1.GetValue(); }
                            if (salesReceiptRet.ShipAddressBlock.Addr2 != null) { new_obj.ShippingStreet2 = salesReceiptRet.ShipAddressBlock.Addr2.GetValue(); }
                            if (salesReceiptRet.ShipAddressBlock.Addr3 != null) { new_obj.ShippingStreet3 = salesReceiptRet.ShipAddressBlock.Addr3.GetValue(); }
                            if (salesReceiptRet.ShipAddressBlock.Addr4 != null) { new_obj.ShippingStreet4 = salesReceiptRet.ShipAddressBlock.Addr4.GetValue(); }
                            if (salesReceiptRet.ShipAddressBlock.Addr5 != null) { new_obj.ShippingStreet5 = salesReceiptRet.ShipAddressBlock.Addr5.GetValue(); }
                        }

                        if (salesReceiptRet.IsPending != null) { new_obj.IsPending = salesReceiptRet.IsPending.GetValue(); }
                        if (salesReceiptRet.CheckNumber != null) { new_obj.CheckNumber = salesReceiptRet.CheckNumber.GetValue(); }
                        if (salesReceiptRet.PaymentMethodRef != null)
                        {
                            if (salesReceiptRet.PaymentMethodRef.ListID != null) { new_obj.PaymentMethodId = salesReceiptRet.PaymentMethodRef.ListID.GetValue(); }
                            if (salesReceiptRet.PaymentMethodRef.FullName != null) { new_obj.PaymentMethodName = salesReceiptRet.PaymentMethodRef.FullName.GetValue(); }
                        }
                        if (salesReceiptRet.DueDate != null) { new_obj.DueDate = salesReceiptRet.DueDate.GetValue(); }
                        if (salesReceiptRet.SalesRepRef != null)
                        {
                            if (salesReceiptRet.SalesRepRef.ListID != null) { new_obj.SalesRepId = salesReceiptRet.SalesRepRef.ListID.GetValue(); }
                            if (salesReceiptRet.SalesRepRef.FullName != null) { new_obj.SalesRepName = salesReceiptRet.SalesRepRef.FullName.GetValue(); }
                        }
                        if (salesReceiptRet.ShipDate != null) { new_obj.ShipDate = salesReceiptRet.ShipDate.GetValue(); }
                        if (salesReceiptRet.ShipMethodRef != null)
                        {
                            if (salesReceiptRet.ShipMethodRef.ListID != null) { new_obj.ShipMethodId = salesReceiptRet.ShipMethodRef.ListID.GetValue(); }
                            if (salesReceiptRet.ShipMethodRef.FullName != null) { new_obj.ShipMethodName = salesReceiptRet.ShipMethodRef.FullName.GetValue(); }
                        }
                        if (salesReceiptRet.FOB != null) { new_obj.FOB = salesReceiptRet.FOB.GetValue(); }
                        if (salesReceiptRet.Subtotal != null) { new_obj.SubTotal = salesReceiptRet.Subtotal.GetValue(); }
                        if (salesReceiptRet.ItemSalesTaxRef != null)
                        {
                            if (salesReceiptRet.ItemSalesTaxRef.ListID != null) { new_obj.ItemSalesTaxCodeId = salesReceiptRet.ItemSalesTaxRef.ListID.GetValue(); }
                            if (salesReceiptRet.ItemSalesTaxRef.FullName != null) { new_obj.ItemSalestaxCodeName = salesReceiptRet.ItemSalesTaxRef.FullName.GetValue(); }
                        }
                        if (salesReceiptRet.SalesTaxPercentage != null) { new_obj.SalesTaxPercentage = salesReceiptRet.SalesTaxPercentage.GetValue(); }
                        if (salesReceiptRet.SalesTaxTotal != null) { new_obj.SalesTaxTotal = salesReceiptRet.SalesTaxTotal.GetValue(); }
                        if (salesReceiptRet.TotalAmount != null) { new_obj.TotalAmount = salesReceiptRet.TotalAmount.GetValue(); }
                        if (salesReceiptRet.Memo != null) { new_obj.Memo = salesReceiptRet.Memo.GetValue(); }
                        if (salesReceiptRet.IsToBePrinted != null) { new_obj.IsToBePrinted = salesReceiptRet.IsToBePrinted.GetValue(); }
                        if (salesReceiptRet.IsToBeEmailed != null) { new_obj.IsToBeEmailed = salesReceiptRet.IsToBeEmailed.GetValue(); }

                        if (salesReceiptRet.CustomerSalesTaxCodeRef != null)
                        {
                            if (salesReceiptRet.CustomerSalesTaxCodeRef.ListID != null) { new_obj.CustomerSalestaxCodeId = salesReceiptRet.CustomerSalesTaxCodeRef.ListID.GetValue(); }
                            if (salesReceiptRet.CustomerSalesTaxCodeRef.FullName != null) { new_obj.CustomerSalesTaxCodeName = salesReceiptRet.CustomerSalesTaxCodeRef.FullName.GetValue(); }
                        }

                        // When card info is present, card number, expiration month and year and
                        // name on card are read directly, while the card address, postal code and
                        // commercial card code are copied only when present.
                        if (salesReceiptRet.CreditCardTxnInfo != null)
                        {
                            new_obj.CreditCardNumber = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardNumber.GetValue();
                            new_obj.CreditcardExpirationMonth = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationMonth.GetValue();
                            new_obj.CreditcardExpirationYear = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationYear.GetValue();
                            new_obj.CreditcardNameOnCard = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.NameOnCard.GetValue();
                            if (salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress != null) { new_obj.CreditCardStreet1 = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress.GetValue(); }
                            if (salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode != null) { new_obj.CreditCardPostalCode = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode.GetValue(); }
                            if (salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode != null) { new_obj.CommercialCardCode = salesReceiptRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode.GetValue(); }
                        }

                        if (salesReceiptRet.Other != null) { new_obj.Other = salesReceiptRet.Other.GetValue(); }
                        if (salesReceiptRet.ExternalGUID != null) { new_obj.ExternalGUID = salesReceiptRet.ExternalGUID.GetValue(); }

                        // The amount is formatted with two decimals, so a TotalAmount of 12.5 logs
                        // as 12.50; receipts without a TxnNumber log an empty number.
                        Add2Log(enumLogLevel.ELL_Verbose, "SalesReceiptsParser() - SalesReceipt = " + new_obj.TxnNumber + " - " + new_obj.TxnDate.ToShortDateString() + " - " + new_obj.TotalAmount.ToString("0.00") + " - " + new_obj.CustomerName);

                        new_objs.Add(new_obj);
                    }
                }

                // Success is set only after every entry is mapped, so a partly built list is never
                // returned.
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
