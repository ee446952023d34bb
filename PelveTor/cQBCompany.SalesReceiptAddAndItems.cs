/*
 * Creates sales receipts and reads items through the QBFC request and response sets. Each public
 * call follows the same sequence: build a QBConnection, open it with the company settings, add
 * requests to requestMsgSet, and send them with TaldeToDoRequests. The call then closes the
 * connection and passes the stored responseMsgSet to Parse_Response along with a parser delegate.
 * The two add methods return the new transaction's TxnID. Load_Items pages through an item query
 * iterator and collects cQBItem objects by ListId. Load_All_Items and Load_An_Item then narrow
 * that collection to the shared Items dictionary or to one item.
 */
using System;
using QBFC16Lib;
using System.Collections.Generic;
using VeldeDex;
using PelviRia;
using TaldeTo;
using System.Linq;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Records a one-line sales receipt dated at call time for one item at itemprice. On
        /// success, GenericObject holds the new TxnID returned by AddSalesReceiptParser. On
        /// failure, success is false and the message comes from the exception or from the failed
        /// open.
        /// </summary>
        public QBObjectResults Add_SingleItem_SalesReceipt(string customerId, string customerName, string SalesReceiptNumber, string GateId, string Description, string itemid, double itemprice, string salestaxref)
        {
            LastErrorMessage = "";
            Add2Log(enumLogLevel.DEBUG_ALL, "Add_SingleItem_SalesReceipt() - Opening Connection");
            // Each call makes its own connection object, so no request or response state carries
            // over between calls.
            QBConnection QBTxn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults Results = new QBObjectResults();

            QBResults OpenConnectionResults = QBTxn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (OpenConnectionResults.success)
            {
                try
                {
                    ISalesReceiptAdd SalesReceiptAdd = QBTxn.requestMsgSet.AppendSalesReceiptAddRq();

                    // DateTime.Now is used, so the receipt always carries the local time of the
                    // call, not a supplied date.
                    SalesReceiptAdd.TxnDate.SetValue(DateTime.Now);
                    // A null SalesReceiptNumber becomes an empty reference. Anything over 11
                    // characters is cut to its first 11, so "ABCDEFGHIJKLM" is stored as
                    // "ABCDEFGHIJK".
                    string saleid = SalesReceiptNumber ?? "";
                    if (saleid.Length > 11)
                    {
                        saleid = saleid.Substring(0, 11);
                    }
                    SalesReceiptAdd.RefNumber.SetValue(saleid);
                    SalesReceiptAdd.Memo.SetValue(Description);
                    // GateId is written into the CheckNumber field of the receipt.
                    SalesReceiptAdd.CheckNumber.SetValue(GateId);
                    SalesReceiptAdd.IsPending.SetValue(false);
                    // customerName is only applied alongside a non-empty customerId. A name with
                    // no ListID is never sent.
                    if (!string.IsNullOrEmpty(customerId))
                    {
                        SalesReceiptAdd.CustomerRef.ListID.SetValue(customerId);
                        if (!string.IsNullOrEmpty(customerName))
                        {
                            SalesReceiptAdd.CustomerRef.FullName.SetValue(customerName);
                        }
                    }
                    SalesReceiptAdd.IsToBePrinted.SetValue(false);
                    IORSalesReceiptLineAdd ORSalesReceiptLineAdd = SalesReceiptAdd.ORSalesReceiptLineAddList.Append();
                    ORSalesReceiptLineAdd.SalesReceiptLineAdd.ItemRef.ListID.SetValue(itemid);
                    // Quantity is fixed at 1, and Rate and Amount both get itemprice, so the line
                    // total equals the price. For example, 12.5 gives a rate of 12.5 and an amount
                    // of 12.5.
                    ORSalesReceiptLineAdd.SalesReceiptLineAdd.Quantity.SetValue(1);
                    ORSalesReceiptLineAdd.SalesReceiptLineAdd.ORRatePriceLevel.Rate.SetValue(itemprice);
                    ORSalesReceiptLineAdd.SalesReceiptLineAdd.Amount.SetValue(itemprice);
                    if (!string.IsNullOrEmpty(salestaxref))
                    {
                        ORSalesReceiptLineAdd.SalesReceiptLineAdd.SalesTaxCodeRef.ListID.SetValue(salestaxref);
                    }

                    // The response is stored on QBTxn before the connection closes. Parse_Response
                    // reads it from there after the close.
                    QBTxn.responseMsgSet = QBTxn.TaldeToDoRequests(QBTxn.requestMsgSet);
                    Add2Log(enumLogLevel.DEBUG_ALL, "Add_SingleItem_SalesReceipt() - Ending Session");
                    QBTxn.CloseConnection();

                    // success here only means the request round trip raised no exception. Whether
                    // QuickBooks accepted the receipt is decided by Parse_Response below.
                    Results.success = true;
                }
                catch (Exception ex)
                {
                    // Any exception while building or sending the request, including a null itemid
                    // reaching SetValue, ends up here as a failed result with the exception text.
                    Results.success = false;
                    Results.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.ERROR, $"Add_SingleItem_SalesReceipt() - Exception : {ex.Message}");
                    QBTxn.CloseConnection();
                }

                if (Results.success)
                {
                    // Results is replaced wholesale by the parser's result, so status fields and
                    // the TxnID come from the response, not from the flags set above.
                    Results = Parse_Response(QBTxn, ENResponseType.rtSalesReceiptAddRs, AddSalesReceiptParser, "");
                }
            }
            else
            {
                // The open failed, so every status field from the connection attempt is copied
                // across. The caller can then tell connection problems apart through
                // IsConnectionError.
                Results.success = OpenConnectionResults.success;
                Results.errorMsg = OpenConnectionResults.errorMsg;
                Results.StatusCode = OpenConnectionResults.StatusCode;
                Results.StatusMessage = OpenConnectionResults.StatusMessage;
                Results.StatusSeverity = OpenConnectionResults.StatusSeverity;
                Results.IsConnectionError = OpenConnectionResults.IsConnectionError;
                // A fallback message is supplied only when the copied result carries no message of
                // its own.
                if (string.IsNullOrEmpty(Results.GetMessage()))
                {
                    Results.errorMsg = "No Single Item Sales Receipt data returned";
                }
                QBTxn.CloseConnection();
            }
            return Results;
        }

        /// <summary>
        /// Builds one sales receipt with a line per non-empty key of ItemIdsAndPrices, using a
        /// caller-supplied transaction date and optional payment, customer, tax and deposit
        /// references. The results flow is the same as Add_SingleItem_SalesReceipt.
        /// </summary>
        public QBObjectResults Incomplete_Add_SalesReceipt(
            string SalesReceiptNumber,
            string taldeToGateId,
            string pmtMethodRef,
            string customerRef,
            string saleTaxRef,
            string depositToGlAccountRef,
            DateTime txnDate,
            Dictionary<string, double> ItemIdsAndPrices
            )
        {
            LastErrorMessage = "";
            Add2Log(enumLogLevel.DEBUG_ALL, "Add_SalesReceipt() - Opening Connection");
            QBConnection QBTxn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults Results = new QBObjectResults();

            QBResults OpenConnectionResults = QBTxn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (OpenConnectionResults.success)
            {
                try
                {
                    ISalesReceiptAdd SalesReceiptAdd = QBTxn.requestMsgSet.AppendSalesReceiptAddRq();

                    SalesReceiptAdd.TxnDate.SetValue(txnDate);

                    // Same 11-character truncation of the reference number as in
                    // Add_SingleItem_SalesReceipt.
                    string saleid = SalesReceiptNumber ?? "";
                    if (saleid.Length > 11)
                    {
                        saleid = saleid.Substring(0, 11);
                    }
                    SalesReceiptAdd.RefNumber.SetValue(saleid);

                    // IsPending is true exactly when pmtMethodRef is non-empty, and false
                    // otherwise.
                    SalesReceiptAdd.IsPending.SetValue(!string.IsNullOrEmpty(pmtMethodRef));

                    if (!string.IsNullOrEmpty(customerRef))
                        SalesReceiptAdd.CustomerRef.ListID.SetValue(customerRef);

                    if (!string.IsNullOrEmpty(pmtMethodRef))
                    {
                        SalesReceiptAdd.PaymentMethodRef.ListID.SetValue(pmtMethodRef);
                    }

                    // saleTaxRef drives three settings. It sets IsTaxIncluded, becomes the header
                    // ItemSalesTaxRef, and is reused below as each line's SalesTaxCodeRef.
                    SalesReceiptAdd.IsTaxIncluded.SetValue(!string.IsNullOrEmpty(saleTaxRef));
                    if (!string.IsNullOrEmpty(saleTaxRef))
                        SalesReceiptAdd.ItemSalesTaxRef.ListID.SetValue(saleTaxRef);

                    // set DEPOSITED_TO account
                    if (!string.IsNullOrEmpty(depositToGlAccountRef))
                    {
                        SalesReceiptAdd.DepositToAccountRef.ListID.SetValue(depositToGlAccountRef);
                    }

                    // from taldeto gate sale
                    if (!string.IsNullOrEmpty(taldeToGateId))
                    {
                        // The gate id is carried in the receipt's Other field, unlike the
                        // single-item method, which uses CheckNumber.
                        SalesReceiptAdd.Other.SetValue(taldeToGateId);
                    }

                    SalesReceiptAdd.IsToBePrinted.SetValue(false);
                    SalesReceiptAdd.IsToBeEmailed.SetValue(false);


                    // A null ItemIdsAndPrices throws here inside the try and is reported as a
                    // failed result. Because it is a dictionary, each item id gives at most one
                    // line. For example, {"A": 5.0, "B": 2.5} yields two quantity-1 lines of 5.0
                    // and 2.5.
                    foreach (string itemId in ItemIdsAndPrices.Keys)
                    {
                        // Empty-string keys are skipped without adding a line. An empty dictionary
                        // still sends a receipt with no lines.
                        if (!string.IsNullOrEmpty(itemId))
                        {
                            double itemprice = ItemIdsAndPrices[itemId];
                            IORSalesReceiptLineAdd ORSalesReceiptLineAdd = SalesReceiptAdd.ORSalesReceiptLineAddList.Append();
                            ORSalesReceiptLineAdd.SalesReceiptLineAdd.ItemRef.ListID.SetValue(itemId);
                            ORSalesReceiptLineAdd.SalesReceiptLineAdd.Quantity.SetValue(1);
                            ORSalesReceiptLineAdd.SalesReceiptLineAdd.ORRatePriceLevel.Rate.SetValue(itemprice);
                            ORSalesReceiptLineAdd.SalesReceiptLineAdd.Amount.SetValue(itemprice);
                            if (!string.IsNullOrEmpty(saleTaxRef))
                            {
                                ORSalesReceiptLineAdd.SalesReceiptLineAdd.SalesTaxCodeRef.ListID.SetValue(saleTaxRef);
                            }
                        }
                    }

                    // The request is sent in a single round trip. The connection is closed before
                    // parsing, as in the single-item method.
                    QBTxn.responseMsgSet = QBTxn.TaldeToDoRequests(QBTxn.requestMsgSet);
                    Add2Log(enumLogLevel.DEBUG_ALL, "Add_SalesReceipt() - Ending Session");
                    QBTxn.CloseConnection();

                    Results.success = true;
                }
                catch (Exception ex)
                {
                    Results.success = false;
                    Results.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.ERROR, $"Add_SalesReceipt() - Exception : {ex.Message}");
                    QBTxn.CloseConnection();
                }

                if (Results.success)
                {
                    // On success, GenericObject ends up holding the TxnID string taken from the
                    // returned receipt.
                    Results = Parse_Response(QBTxn, ENResponseType.rtSalesReceiptAddRs, AddSalesReceiptParser, "");
                }
            }
            else
            {
                Results.success = OpenConnectionResults.success;
                Results.errorMsg = OpenConnectionResults.errorMsg;
                Results.StatusCode = OpenConnectionResults.StatusCode;
                Results.StatusMessage = OpenConnectionResults.StatusMessage;
                Results.StatusSeverity = OpenConnectionResults.StatusSeverity;
                Results.IsConnectionError = OpenConnectionResults.IsConnectionError;
                if (string.IsNullOrEmpty(Results.GetMessage()))
                {
                    Results.errorMsg = "No Sales Receipt data returned";
                }
                QBTxn.CloseConnection();
            }
            return Results;
        }

        /// <summary>
        /// Parser delegate handed to Parse_Response for rtSalesReceiptAddRs responses. It turns the
        /// returned receipt into a result whose GenericObject is its TxnID.
        /// </summary>
        private QBObjectResults AddSalesReceiptParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            // This function should only parse and move data from the QB Object to the TaldeTo Data Object
            // Consider it an extension of the QB Object
            // However in order to determine or transform data, some of the taldeto object properties may need to
            // be populated
            QBObjectResults Results = new QBObjectResults();
            // The direct cast throws InvalidCastException if Detail is some other QBFC return
            // type. A null Detail passes through as null and is handled below.
            ISalesReceiptRet SalesReceiptRet = (ISalesReceiptRet)Detail;

            if (SalesReceiptRet == null)
            {
                // This path returns without setting success to true.
                Results.errorMsg = "No Add Service Item Data Returned";
                return Results;
            }

            // The TxnID is stored as a plain string, which the add methods pass back to their
            // callers.
            Results.GenericObject = SalesReceiptRet.TxnID.GetValue();
            Results.success = true;
            // The trailing false is passed through to the dlgAdd2Log delegate supplied by
            // Parse_Response.
            Add2Log(enumLogLevel.DEBUG_LOWEST_LEVEL, "AddSalesReceiptParser() - TxnId = " + SalesReceiptRet.TxnID.GetValue(), false);

            return Results;
        }

        /// <summary>
        /// Reports whether an item with the given ListID can be loaded. Only itemId is used in the
        /// lookup. A null, empty or whitespace itemId returns false without opening a connection.
        /// </summary>
        public bool QBItemExists(string realmId, string itemId)
        {
            bool exists = false;
            if (!string.IsNullOrWhiteSpace(itemId))
            {
                // Each check runs a full connection and query through Load_An_Item.
                QBObjectResults qBObjectResults = Load_An_Item(itemId);
                if(qBObjectResults.success)
                {
                    // A successful load that found no matching item leaves GenericObject null, so
                    // this case also counts as not existing.
                    if (qBObjectResults.GenericObject != null)
                        exists = true;
                }
            }
            return exists;
        }

        /// <summary>
        /// Replaces the shared Items dictionary with every item returned by the iterator.
        /// </summary>
        public QBResults Load_All_Items()
        {
            // Items is cleared first, so after a failed load it stays empty rather than keeping
            // older entries.
            Items.Clear();
            LastErrorMessage = "";
            QBObjectResults Results = Load_Items("Load_All_Items");
            if (Results.success)
            {
                if (Results.GenericObject != null)
                {
                    // The dictionary built by Load_Items, keyed by ListId, becomes Items directly.
                    Items = (Dictionary<string, cQBItem>)Results.GenericObject;
                    // don't report the number loaded if we are loading in batches
                    // as taldeto will be making multiple calls
                }
            }
            else
            {
                // On failure, any partial result object is dropped so callers never see a
                // half-filled collection.
                Results.GenericObject = null;
            }
            return Results;
        }

        /// <summary>
        /// Loads a single item by ListID, despite the parameter name txnid, and unwraps it from the
        /// dictionary that Load_Items returns.
        /// </summary>
        public QBObjectResults Load_An_Item(string txnid)
        {
            // Passing txnid makes Load_Items send a ListIDList query instead of starting an
            // iterator.
            QBObjectResults results = Load_Items("Load_An_Item", txnid);
            if (results.success)
            {
                if (results.GenericObject != null)
                {
                    Dictionary<string, cQBItem> items = (Dictionary<string, cQBItem>)results.GenericObject;
                    if (items.Count > 0)
                    {
                        // qbr is assigned from results and then given the first cQBItem in the
                        // dictionary's enumeration. A ListID query normally returns at most one
                        // item.
                        QBObjectResults qbr = results;
                        qbr.GenericObject = items.Values.First();
                    }
                    else
                    {
                        // An empty dictionary means no item matched, so GenericObject is set to
                        // null for callers such as QBItemExists.
                        results.GenericObject = null;
                    }
                }
            }
            else
            {
                results.GenericObject = null;
            }
            return results;
        }

        /// <summary>
        /// Queries items, either one ListID or all of them in iterator pages, and collects them
        /// into a ListId-keyed dictionary. It repeats one request per pass until iteratorDone is
        /// set. That happens after an exception, after a parse failure, or when no iterator is
        /// active or the remaining count reaches zero.
        /// </summary>
        public QBObjectResults Load_Items(string calledfrom, string txnid = "")
        {
            Dictionary<string, cQBItem> _items = new Dictionary<string, cQBItem>();

            Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + "- Opening Connection");
            QBConnection QBTxn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            // The open result doubles as the running result. On a failed open it is returned
            // as-is, with IsConnectionError set below.
            QBObjectResults Results = QBTxn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (Results.success)
            {
                while (!QBTxn.iteratorDone)
                {
                    LastErrorMessage = "";
                    try
                    {
                        // Requests from the previous pass are cleared so that each round trip
                        // carries exactly one item query.
                        QBTxn.requestMsgSet.ClearRequests();
                        IItemQuery ItemQuery = QBTxn.requestMsgSet.AppendItemQueryRq();
                        if (!string.IsNullOrWhiteSpace(txnid))
                        {
                            // A single-ListID query sets no iterator, so iteratorActive is not
                            // changed by this branch.
                            ItemQuery.ORListQuery.ListIDList.Add(txnid);
                            Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " - Performing Items Query for " + txnid);
                        }
                        else if (QBTxn.iteratorFirst)
                        {
                            QBTxn.iteratorActive = true;
                            // The first pass of a full load starts the iterator with
                            // ITEM_MAXRETURNED as the page size. It also restricts the returned
                            // elements to the ones listed here.
                            ItemQuery.ORListQuery.ListFilter.MaxReturned.SetValue(ITEM_MAXRETURNED);
                            ItemQuery.iterator.SetValue(ENiterator.itStart);
                            Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " Load_Items - Starting Iterator, Max= " + ITEM_MAXRETURNED.ToString());
                            ItemQuery.IncludeRetElementList.Add("ListID");
                            ItemQuery.IncludeRetElementList.Add("TimeCreated");
                            ItemQuery.IncludeRetElementList.Add("TimeModified");
                            ItemQuery.IncludeRetElementList.Add("EditSequence");
                            ItemQuery.IncludeRetElementList.Add("Name");
                            ItemQuery.IncludeRetElementList.Add("FullName");
                            ItemQuery.IncludeRetElementList.Add("IsActive");
                            ItemQuery.IncludeRetElementList.Add("SalesOrPurchase");
                            ItemQuery.IncludeRetElementList.Add("ItemServiceRet");
                            ItemQuery.IncludeRetElementList.Add("ItemNonInventoryRet");
                            ItemQuery.IncludeRetElementList.Add("ItemOtherChargeRet");
                            ItemQuery.IncludeRetElementList.Add("ItemInventoryRet");
                            ItemQuery.IncludeRetElementList.Add("ItemInventoryAssemblyRet");
                            ItemQuery.IncludeRetElementList.Add("ItemFixedAssetRet");
                            ItemQuery.IncludeRetElementList.Add("ItemSubtotalRet");
                            ItemQuery.IncludeRetElementList.Add("ItemDiscountRet");
                            ItemQuery.IncludeRetElementList.Add("ItemPaymentRet");
                            ItemQuery.IncludeRetElementList.Add("ItemSalesTaxRet");
                            ItemQuery.IncludeRetElementList.Add("ItemSalesTaxGroupRet");
                            ItemQuery.IncludeRetElementList.Add("ItemGroupRet");
                            ItemQuery.IncludeRetElementList.Add("TaxVendorRef");
                        }
                        else if (QBTxn.iteratorActive)
                        {
                            // Later passes continue the iterator with the id captured from the
                            // first page's parse.
                            ItemQuery.iterator.SetValue(ENiterator.itContinue);
                            ItemQuery.iteratorID.SetValue(QBTxn.iteratorId);
                            Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + "Load_Items - Continuing Iterator: " + QBTxn.iteratorId);
                        }
                        Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " - Performing Items Query");
                        QBTxn.responseMsgSet = QBTxn.TaldeToDoRequests(QBTxn.requestMsgSet);
                        Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " Load_Items - Records Retrieved");
                        Results.success = true;
                    }
                    catch (Exception ex)
                    {
                        Results.success = false;
                        Results.errorMsg = ex.Message;
                        Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " - Exception : " + ex.Message);
                        // Before abandoning the loop, an iterator that has an id is explicitly
                        // stopped. Errors from the stop request are swallowed, and iteratorActive
                        // is cleared either way.
                        if (QBTxn.iteratorActive && !string.IsNullOrEmpty(QBTxn.iteratorId))
                        {
                            try
                            {
                                QBTxn.requestMsgSet.ClearRequests();
                                IItemQuery ItemQuery = QBTxn.requestMsgSet.AppendItemQueryRq();
                                ItemQuery.iterator.SetValue(ENiterator.itStop);
                                ItemQuery.iteratorID.SetValue(QBTxn.iteratorId);
                                Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " Load_Items - Stopping Iterator");
                                QBTxn.responseMsgSet = QBTxn.TaldeToDoRequests(QBTxn.requestMsgSet);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                QBTxn.iteratorActive = false;
                            }
                        }
                        // Setting iteratorDone ends the while loop after this pass. Results keeps
                        // success false and the exception text.
                        QBTxn.iteratorDone = true;
                        QBTxn.CloseConnection();
                    }
                    if (Results.success)
                    {
                        // Status and iterator fields from each page overwrite Results, so the
                        // final values describe the last page parsed.
                        QBObjectResults ParseResult = Parse_Response(QBTxn, ENResponseType.rtItemQueryRs, AllItemsParser, "");
                        Results.success = ParseResult.success;
                        Results.errorMsg = ParseResult.errorMsg;
                        Results.StatusCode = ParseResult.StatusCode;
                        Results.StatusMessage = ParseResult.StatusMessage;
                        Results.StatusSeverity = ParseResult.StatusSeverity;
                        Results.iteratorId = ParseResult.iteratorId;
                        Results.iteratorRemainingCount = ParseResult.iteratorRemainingCount;
                        if (ParseResult.success)
                        {
                            Dictionary<string, cQBItem> cindex = (Dictionary<string, cQBItem>)ParseResult.GenericObject;
                            if (cindex != null)
                                foreach (cQBItem i in cindex.Values)
                                {
                                    // Items from every page are merged into one dictionary.
                                    // Dictionary.Add throws ArgumentException if a ListId is seen
                                    // twice.
                                    _items.Add(i.ListId, i);
                                }
                            if (QBTxn.iteratorFirst)
                            {
                                // The iterator id is only recorded from the first page. Later
                                // passes reuse it in the continue branch.
                                QBTxn.iteratorId = ParseResult.iteratorId;
                            }
                            // The loop finishes when no iterator is running or nothing remains.
                            // For example, if ITEM_MAXRETURNED were 100 and there were 250 items,
                            // the remaining counts would be 150, 50 and then 0, giving three
                            // passes.
                            if (!QBTxn.iteratorActive || ParseResult.iteratorRemainingCount == 0)
                            {
                                QBTxn.iteratorDone = true;
                                // GenericObject is only set to the collected items on this
                                // completed path. Earlier failures leave it untouched.
                                Results.GenericObject = _items;
                                Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " - Ending Session");
                                QBTxn.CloseConnection();
                            }
                            else
                            {
                                Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " Load_Items - Count Remaining: " + ParseResult.iteratorRemainingCount.ToString());
                            }
                        }
                        else
                        {
                            // A page that fails to parse stops the iterator the same way as the
                            // exception path, then ends the loop.
                            if (QBTxn.iteratorActive && !string.IsNullOrEmpty(QBTxn.iteratorId))
                            {
                                try
                                {
                                    QBTxn.requestMsgSet.ClearRequests();
                                    IItemQuery ItemQuery = QBTxn.requestMsgSet.AppendItemQueryRq();
                                    ItemQuery.iterator.SetValue(ENiterator.itStop);
                                    ItemQuery.iteratorID.SetValue(QBTxn.iteratorId);
                                    Add2Log(enumLogLevel.DEBUG_ALL, calledfrom + " Load_Items - Stopping Iterator");
                                    QBTxn.responseMsgSet = QBTxn.TaldeToDoRequests(QBTxn.requestMsgSet);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    QBTxn.iteratorActive = false;
                                }
                            }
                            QBTxn.iteratorDone = true;
                            QBTxn.CloseConnection();
                        }

                    }
                    // After the first pass, every later pass takes the continue branch instead of
                    // starting a new iterator.
                    QBTxn.iteratorFirst = false;
                }
            }
            else
            {
                // The open failed, so the loop never runs. The connection is closed and the result
                // is flagged as a connection error.
                QBTxn.CloseConnection();
                Results.IsConnectionError = true;
            }
            return Results;
        }
    }
}
