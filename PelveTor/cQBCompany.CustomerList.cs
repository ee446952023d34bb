/*
 * Loads customer records from the company file, page by page through the QBFC customer query
 * iterator, and returns them as a list of cQBCustomer inside a QBObjectResults. Load_Customer_List
 * sends QBFC message sets directly through QBConnection. Load_Customer_ListFromXML builds the same
 * kind of message set, serializes it to qbXML text, sends it through QBXMLConnection, and adds
 * filters for active customers, for name matches and for several ListIDs. Both methods loop on the
 * connection's iteratorFirst, iteratorActive, iteratorId and iteratorDone fields: the first pass
 * starts the iterator, later passes continue it, and each page is parsed and appended until the
 * remaining count reaches zero. A failure sends a best-effort iterator stop and closes the
 * connection.
 */
using QBFC16Lib;
using TaldeTo;
using PelviRia;
using VeldeDex;
using RalriRex;
using System;
using System.Collections.Generic;

namespace PelveTor
{
    public partial class cQBCompany
    {
        #region Reusable QB Comapny Functions
        /// <summary>
        /// Returns one customer when customerID is a ListID, and otherwise every customer page by
        /// page. On success GenericObject holds the accumulated list. On any failure GenericObject
        /// is left unset, so pages already read are not returned, and success, errorMsg and the
        /// status fields describe the step that failed.
        /// </summary>
        public QBObjectResults Load_Customer_List(string customerID = "")
        {
            QBObjectResults results = new QBObjectResults();
            // Collects customers across all pages, and is assigned to results only after the last
            // page has been parsed.
            List<cQBCustomer> p = new List<cQBCustomer>();
            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Opening Connection", false);
            QBResults res = new QBResults();

            // The connection holds the request and response message sets and the iterator state
            // that the loop below reads and updates on every pass.
            QBConnection conn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            res = conn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            // The iterator fields are reset before the first pass because the loop's choice
            // between start, continue and stop depends on them.
            conn.ClearIteratorFields();

            // When the open fails, the else branch reports a connection error and no query is
            // sent.
            if (res.success)
            {
                // Start the iterator
                while (!conn.iteratorDone)
                {
                    // Cleared at the start of each pass so that a message from an earlier page
                    // does not carry over.
                    LastErrorMessage = "";

                    try
                    {
                        // The same request set is reused on every pass, so the previous query must
                        // be cleared or it would be sent again next to the new one.
                        conn.requestMsgSet.ClearRequests();
                        ICustomerQuery ciCustomerQ = conn.requestMsgSet.AppendCustomerQueryRq();

                        // If the iterator is not active and this is the first call, then set up a query with MaxReturned and GUIDS
                        if (!string.IsNullOrWhiteSpace(customerID))
                        {
                            // A ListID lookup takes priority over paging. No iterator, MaxReturned
                            // or IncludeRetElementList is set, so the full customer record comes
                            // back. This branch does not set iteratorActive, so the end test after
                            // parsing can end the loop after a single response.
                            ciCustomerQ.ORCustomerListQuery.ListIDList.Add(customerID);
                        }
                        else if (conn.iteratorFirst)
                        {
                            // Set before the request is sent so that the catch and failure
                            // branches know an iterator may need stopping. Those branches also
                            // need an iteratorId, which is known only after the first response has
                            // been parsed.
                            conn.iteratorActive = true;
                            // MaxReturned sets the page size. For example, with a page size of 100
                            // and 250 customers, the passes return 100, 100 and 50 records with
                            // remaining counts of 150, 50 and 0, and the loop stops on the third
                            // pass.
                            ciCustomerQ.ORCustomerListQuery.CustomerListFilter.MaxReturned.SetValue(CUSTOMER_MAXRETURNED);
                            ciCustomerQ.iterator.SetValue(ENiterator.itStart);
                            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Starting Iterator, Max= " + CUSTOMER_MAXRETURNED.ToString(), false);
                            // IncludeRetElementList limits the response to the named elements. It
                            // is set only on the start request, because the continue requests
                            // below send just the iterator command and its ID.
                            ciCustomerQ.IncludeRetElementList.Add("ListID");
                            ciCustomerQ.IncludeRetElementList.Add("EditSequence");
                            ciCustomerQ.IncludeRetElementList.Add("Name");
                            ciCustomerQ.IncludeRetElementList.Add("FullName");
                            ciCustomerQ.IncludeRetElementList.Add("IsActive");
                            ciCustomerQ.IncludeRetElementList.Add("CompanyName");
                            ciCustomerQ.IncludeRetElementList.Add("Salutation");
                            ciCustomerQ.IncludeRetElementList.Add("FirstName");
                            ciCustomerQ.IncludeRetElementList.Add("MiddleName");
                            ciCustomerQ.IncludeRetElementList.Add("LastName");
                            ciCustomerQ.IncludeRetElementList.Add("BillAddress");
                            ciCustomerQ.IncludeRetElementList.Add("ShipAddress");
                            ciCustomerQ.IncludeRetElementList.Add("Phone");
                            ciCustomerQ.IncludeRetElementList.Add("Email");
                            ciCustomerQ.IncludeRetElementList.Add("Contact");
                            ciCustomerQ.IncludeRetElementList.Add("Balance");
                            ciCustomerQ.IncludeRetElementList.Add("TotalBalance");
                            ciCustomerQ.IncludeRetElementList.Add("SalesTaxCodeRef");
                            ciCustomerQ.IncludeRetElementList.Add("ItemSalesTaxRef");
                            ciCustomerQ.IncludeRetElementList.Add("AccountNumber");
                            ciCustomerQ.IncludeRetElementList.Add("PreferredPaymentMethodRef");
                            ciCustomerQ.IncludeRetElementList.Add("CreditCardInfo");
                        }
                        // If anticipating multiple iterator requests (the the iterator is still active)
                        // then set up to continue the iterator with it's id
                        else if (conn.iteratorActive)
                        {
                            // Continue requests carry only the iterator command and the ID saved
                            // from the first response.
                            ciCustomerQ.iterator.SetValue(ENiterator.itContinue);
                            ciCustomerQ.iteratorID.SetValue(conn.iteratorId);
                            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Continuing Iterator: " + conn.iteratorId, false);
                        }

                        Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Performing Customer Query, customerid=" + customerID, false);
                        // The response is stored on the connection because Parse_Response below is
                        // given the connection, not the response.
                        conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);
                        Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Records Retrieved", false);

                        // At this point success only means the request returned without throwing;
                        // the parse below decides the final result.
                        results.success = true;
                    }
                    catch (Exception e)
                    {
                        results.success = false;
                        results.errorMsg = e.Message;
                        Add2Log(enumLogLevel.ERROR, "Load_Customer_List() - Exception : " + e.Message, false);

                        // A stop is sent only when an iterator was started and its ID is known. On
                        // the first pass the ID is still empty, so no stop is sent.
                        if (conn.iteratorActive && !string.IsNullOrEmpty(conn.iteratorId))
                        {
                            // Errors from the stop request are swallowed so that the original
                            // exception message stays in results.
                            try
                            {
                                conn.requestMsgSet.ClearRequests();
                                ICustomerQuery ciCustomerQ = conn.requestMsgSet.AppendCustomerQueryRq();
                                ciCustomerQ.iterator.SetValue(ENiterator.itStop);
                                ciCustomerQ.iteratorID.SetValue(conn.iteratorId);
                                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List() - Stopping Iterator", false);
                                conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);
                            }
                            catch { }
                            finally
                            {
                                // Cleared in finally so the iterator counts as ended whether or
                                // not the stop request worked.
                                conn.iteratorActive = false;
                            }
                        }
                        conn.iteratorDone = true;//get out
                        // Because results.success is false, the parse block is skipped, and with
                        // iteratorDone set the loop ends after this pass.
                        conn.CloseConnection();

                    }

                    if (results.success)

                    {
                        cQBCustomer ci = new cQBCustomer();
                        // Parses the stored response as a customer query response with the
                        // cQBCustomer parser. Its status, iterator ID and remaining count are
                        // copied onto results, so the caller sees the status of the last page
                        // processed.
                        QBObjectResults itr = Parse_Response(conn, ENResponseType.rtCustomerQueryRs, ci.CustomerListDetailsParser,"");
                        results.success = itr.success;
                        results.errorMsg = itr.errorMsg;
                        results.StatusCode = itr.StatusCode;
                        results.StatusMessage = itr.StatusMessage;
                        results.StatusSeverity = itr.StatusSeverity;
                        results.iteratorId = itr.iteratorId;
                        results.iteratorRemainingCount = itr.iteratorRemainingCount;
                        if (itr.success)
                        {
                            // GenericObject is cast directly. A null list adds no customers but
                            // leaves the pass successful.
                            List<cQBCustomer> l = (List<cQBCustomer>)itr.GenericObject;
                            if (l != null) { foreach (cQBCustomer i in l) p.Add(i); }

                            // Save the iterator Id to continue calling the iterator
                            if (conn.iteratorFirst)
                            {
                                // The iterator ID is taken only from the first response; later
                                // passes keep reusing it.
                                conn.iteratorId = itr.iteratorId;
                            }

                            // The loop ends after the last page, when the remaining count is 0, or
                            // after a non-iterator response such as the ListID lookup. Only then
                            // is the accumulated list published and the connection closed.
                            if (!(conn.iteratorActive) || (itr.iteratorRemainingCount == 0))
                            {
                                conn.iteratorDone = true;
                                results.GenericObject = p;
                                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Ending Session", false);
                                conn.CloseConnection();
                            }
                            else
                            {
                                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Count Remaining: " + itr.iteratorRemainingCount.ToString(), false);
                            }
                        }
                        else
                        {
                            // A parse failure in the middle of an iteration stops the iterator in
                            // the same way as an exception does, and then ends the loop.
                            if (conn.iteratorActive && !string.IsNullOrEmpty(conn.iteratorId))
                            {
                                try
                                {
                                    conn.requestMsgSet.ClearRequests();
                                    ICustomerQuery ciCustomerQ = conn.requestMsgSet.AppendCustomerQueryRq();
                                    ciCustomerQ.iterator.SetValue(ENiterator.itStop);
                                    ciCustomerQ.iteratorID.SetValue(conn.iteratorId);
                                    Add2Log(enumLogLevel.DEBUG, "Load_Customer_List() - Stopping Iterator", false);
                                    conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);
                                }
                                catch { }
                                finally
                                {
                                    conn.iteratorActive = false;
                                }
                            }
                            conn.iteratorDone = true;//get out
                            conn.CloseConnection();
                        }
                    }
                    // Cleared after every pass, including failed ones, so later passes take the
                    // continue branch and do not overwrite the saved iterator ID.
                    conn.iteratorFirst = false;
                }
            }
            else
            {
                // For a connection failure, the status of the open result is copied, and
                // IsConnectionError lets callers tell it apart from a query or parse error.
                results.success = res.success;
                results.errorMsg = res.errorMsg;
                results.StatusCode = res.StatusCode;
                results.StatusMessage = res.StatusMessage;
                results.StatusSeverity = res.StatusSeverity;
                results.IsConnectionError = true;
                // Supplies a fallback message when GetMessage yields nothing from the copied
                // fields.
                if (String.IsNullOrEmpty(results.GetMessage())) results.errorMsg = "No customer data returned";

                conn.CloseConnection();
                conn.iteratorDone = true;
            }

            return results;
        }

        #endregion

        #region Reusable QB Comapny Functions
        /// <summary>
        /// Follows the same paging flow as Load_Customer_List, but sends qbXML text. A non-empty
        /// customerIDList looks up all of those ListIDs in one request. Otherwise only active
        /// customers are paged, narrowed to names containing customerName when that is given. A
        /// null list and an empty list both fall through to the paged query. Failures leave
        /// GenericObject unset, as in the QBFC version.
        /// </summary>
        public QBObjectResults Load_Customer_ListFromXML(string customerName = "", List<string> customerIDList = null)
        {
            QBObjectResults results = new QBObjectResults();
            List<cQBCustomer> p = new List<cQBCustomer>();
            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Opening Connection", false);
            QBResults res = new QBResults();

            QBXMLConnection conn = new QBXMLConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            // The casts convert the connection type and open mode to the request processor's enum
            // types by numeric value, so the two enum sets must have matching values.
            res = conn.OpenConnection(CompanyFileName, ProgramName, (QBXMLRP2Lib.QBXMLRPConnectionType)enConnection, (QBXMLRP2Lib.QBFileMode)enOpenMode);
            // The QBFC session manager is used here only to build message sets.
            // CreateMsgSetRequest("US", 12, 0) makes a US qbXML 12.0 request set, which is turned
            // into XML text before sending; this method never opens a session on it.
            QBFC16Lib.IMsgSetRequest msgSetRequest = new QBFC16Lib.QBSessionManager().CreateMsgSetRequest("US", 12, 0);


            conn.ClearIteratorFields();

            if (res.success)
            {
                // Start the iterator
                while (!conn.iteratorDone)
                {
                    LastErrorMessage = "";

                    try
                    {
                        msgSetRequest.ClearRequests();
                        ICustomerQuery ciCustomerQ = msgSetRequest.AppendCustomerQueryRq();

                        // If the iterator is not active and this is the first call, then set up a query with MaxReturned and GUIDS
                        if (customerIDList != null && customerIDList.Count > 0)
                        {
                            // All ListIDs go into one query, so a single response holds every
                            // match and no iterator is started. Unlike the ListID path of
                            // Load_Customer_List, the returned elements are limited to the list
                            // below, which also adds ParentRef.
                            foreach (string ciCustomerID in customerIDList)
                            {
                                ciCustomerQ.ORCustomerListQuery.ListIDList.Add(ciCustomerID);
                            }
                            ciCustomerQ.IncludeRetElementList.Add("ListID");
                            ciCustomerQ.IncludeRetElementList.Add("EditSequence");
                            ciCustomerQ.IncludeRetElementList.Add("Name");
                            ciCustomerQ.IncludeRetElementList.Add("FullName");
                            ciCustomerQ.IncludeRetElementList.Add("IsActive");
                            ciCustomerQ.IncludeRetElementList.Add("CompanyName");
                            ciCustomerQ.IncludeRetElementList.Add("Salutation");
                            ciCustomerQ.IncludeRetElementList.Add("FirstName");
                            ciCustomerQ.IncludeRetElementList.Add("MiddleName");
                            ciCustomerQ.IncludeRetElementList.Add("LastName");
                            ciCustomerQ.IncludeRetElementList.Add("BillAddress");
                            ciCustomerQ.IncludeRetElementList.Add("ShipAddress");
                            ciCustomerQ.IncludeRetElementList.Add("Phone");
                            ciCustomerQ.IncludeRetElementList.Add("Email");
                            ciCustomerQ.IncludeRetElementList.Add("Contact");
                            ciCustomerQ.IncludeRetElementList.Add("Balance");
                            ciCustomerQ.IncludeRetElementList.Add("TotalBalance");
                            ciCustomerQ.IncludeRetElementList.Add("SalesTaxCodeRef");
                            ciCustomerQ.IncludeRetElementList.Add("ItemSalesTaxRef");
                            ciCustomerQ.IncludeRetElementList.Add("AccountNumber");
                            ciCustomerQ.IncludeRetElementList.Add("PreferredPaymentMethodRef");
                            ciCustomerQ.IncludeRetElementList.Add("CreditCardInfo");
                            ciCustomerQ.IncludeRetElementList.Add("ParentRef");
                        }
                        else if (conn.iteratorFirst)
                        {
                            conn.iteratorActive = true;
                            ciCustomerQ.ORCustomerListQuery.CustomerListFilter.MaxReturned.SetValue(CUSTOMER_MAXRETURNED);
                            // Only the paged path sets ActiveStatus to active-only; the ListID
                            // path above sets no active-status filter.
                            ciCustomerQ.ORCustomerListQuery.CustomerListFilter.ActiveStatus.SetValue(ENActiveStatus.asActiveOnly);
                            if (!string.IsNullOrEmpty(customerName))
                            {
                                // mcContains matches customerName anywhere in the name; for
                                // example, "son" matches both "Johnson" and "Mason".
                                ciCustomerQ.ORCustomerListQuery.CustomerListFilter.ORNameFilter.NameFilter.MatchCriterion.SetValue(ENMatchCriterion.mcContains);
                                ciCustomerQ.ORCustomerListQuery.CustomerListFilter.ORNameFilter.NameFilter.Name.SetValue(customerName);
                            }
                            ciCustomerQ.iterator.SetValue(ENiterator.itStart);
                            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Starting Iterator, Max= " + CUSTOMER_MAXRETURNED.ToString(), false);
                            ciCustomerQ.IncludeRetElementList.Add("ListID");
                            ciCustomerQ.IncludeRetElementList.Add("EditSequence");
                            ciCustomerQ.IncludeRetElementList.Add("Name");
                            ciCustomerQ.IncludeRetElementList.Add("FullName");
                            ciCustomerQ.IncludeRetElementList.Add("IsActive");
                            ciCustomerQ.IncludeRetElementList.Add("CompanyName");
                            ciCustomerQ.IncludeRetElementList.Add("Salutation");
                            ciCustomerQ.IncludeRetElementList.Add("FirstName");
                            ciCustomerQ.IncludeRetElementList.Add("MiddleName");
                            ciCustomerQ.IncludeRetElementList.Add("LastName");
                            ciCustomerQ.IncludeRetElementList.Add("BillAddress");
                            ciCustomerQ.IncludeRetElementList.Add("ShipAddress");
                            ciCustomerQ.IncludeRetElementList.Add("Phone");
                            ciCustomerQ.IncludeRetElementList.Add("Email");
                            ciCustomerQ.IncludeRetElementList.Add("Contact");
                            ciCustomerQ.IncludeRetElementList.Add("Balance");
                            ciCustomerQ.IncludeRetElementList.Add("TotalBalance");
                            ciCustomerQ.IncludeRetElementList.Add("SalesTaxCodeRef");
                            ciCustomerQ.IncludeRetElementList.Add("ItemSalesTaxRef");
                            ciCustomerQ.IncludeRetElementList.Add("AccountNumber");
                            ciCustomerQ.IncludeRetElementList.Add("PreferredPaymentMethodRef");
                            ciCustomerQ.IncludeRetElementList.Add("CreditCardInfo");
                            ciCustomerQ.IncludeRetElementList.Add("ParentRef");
                        }
                        // If anticipating multiple iterator requests (the the iterator is still active)
                        // then set up to continue the iterator with it's id
                        else if (conn.iteratorActive)
                        {
                            ciCustomerQ.iterator.SetValue(ENiterator.itContinue);
                            ciCustomerQ.iteratorID.SetValue(conn.iteratorId);
                            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Continuing Iterator: " + conn.iteratorId, false);
                        }

                        // The logged count is 0 when customerIDList is null.
                        Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Performing Customer Query, Customer Count = " + (customerIDList == null ? "0" : customerIDList.Count.ToString()), false);
                        // The QBFC request set is serialized so that it can be sent over the XML
                        // connection.
                        string request = msgSetRequest.ToXMLString();
                        // This result only reports whether the send succeeded. The customer data
                        // is parsed later by Parse_XML_Response, which is given the connection.
                        QBObjectResults itr = conn.SlimCDXMLDoRequests(request);
                        if (itr.success)
                        {
                            Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Records Retrieved", false);

                            results.success = true;
                        }
                        else
                        {
                            results.success = false;
                            results.errorMsg = itr.errorMsg;
                            // A failed send stops any started iterator and ends the loop, and
                            // results.success being false skips the parse block.
                            StopCustomerIterator(conn, msgSetRequest);
                            conn.iteratorDone = true;//get out
                            conn.CloseConnection();
                        }
                    }
                    catch (Exception e)
                    {
                        results.success = false;
                        results.errorMsg = e.Message;
                        Add2Log(enumLogLevel.ERROR, "Load_Customer_List() - Exception : " + e.Message, false);

                        // Does the same cleanup as a failed send; StopCustomerIterator sends
                        // nothing when no iterator ID is known yet.
                        StopCustomerIterator(conn, msgSetRequest);
                        conn.iteratorDone = true;//get out
                        conn.CloseConnection();

                    }

                    if (results.success)

                    {
                        cQBCustomer ci = new cQBCustomer();

                        // The response type is passed as the name of its enum value, and customers
                        // are read with the XML parser of cQBCustomer.
                        QBObjectResults itr = Parse_XML_Response(conn, ENResponseType.rtCustomerQueryRs.ToString(), ci.CustomerListXMLParser, "");
                        results.success = itr.success;
                        results.errorMsg = itr.errorMsg;
                        results.StatusCode = itr.StatusCode;
                        results.StatusMessage = itr.StatusMessage;
                        results.StatusSeverity = itr.StatusSeverity;
                        results.iteratorId = itr.iteratorId;
                        results.iteratorRemainingCount = itr.iteratorRemainingCount;
                        if (itr.success)
                        {
                            List<cQBCustomer> l = (List<cQBCustomer>)itr.GenericObject;
                            if (l != null) { foreach (cQBCustomer i in l) p.Add(i); }

                            // Save the iterator Id to continue calling the iterator
                            if (conn.iteratorFirst)
                            {
                                conn.iteratorId = itr.iteratorId;
                            }

                            // Uses the same end test as the QBFC version: the list is published
                            // only after the last page or after the single ListID response.
                            if (!(conn.iteratorActive) || (itr.iteratorRemainingCount == 0))
                            {
                                conn.iteratorDone = true;
                                results.GenericObject = p;
                                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Ending Session", false);
                                conn.CloseConnection();
                            }
                            else
                            {
                                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List - Count Remaining: " + itr.iteratorRemainingCount.ToString(), false);
                            }
                        }
                        else
                        {
                            // A parse failure stops the iterator, ends the loop and closes the
                            // connection, leaving GenericObject unset.
                            StopCustomerIterator(conn, msgSetRequest);
                            conn.iteratorDone = true;//get out
                            conn.CloseConnection();
                        }
                    }
                    // Cleared after every pass so that later passes continue the iterator instead
                    // of starting a new one or replacing the saved ID.
                    conn.iteratorFirst = false;
                }
            }
            else
            {
                // A connection failure is reported the same way as in Load_Customer_List, with
                // IsConnectionError set and a fallback message.
                results.success = res.success;
                results.errorMsg = res.errorMsg;
                results.StatusCode = res.StatusCode;
                results.StatusMessage = res.StatusMessage;
                results.StatusSeverity = res.StatusSeverity;
                results.IsConnectionError = true;
                if (String.IsNullOrEmpty(results.GetMessage())) results.errorMsg = "No customer data returned";

                conn.CloseConnection();
                conn.iteratorDone = true;
            }

            return results;
        }

        /// <summary>
        /// Best-effort stop of an active customer iterator, sent through the XML channel. Its
        /// result and any error are ignored; iteratorActive is cleared either way.
        /// </summary>
        void StopCustomerIterator(QBXMLConnection conn, QBFC16Lib.IMsgSetRequest msgSetRequest)
        {
            // Nothing is sent before the first response supplies an iterator ID, or after the
            // iterator has already been marked inactive.
            if (!conn.iteratorActive || string.IsNullOrEmpty(conn.iteratorId))
                return;
            try
            {
                // Clears the caller's request set, which discards the query it held; each caller
                // ends its loop right after this call, so that query is not needed again.
                msgSetRequest.ClearRequests();
                ICustomerQuery ciCustomerQ = msgSetRequest.AppendCustomerQueryRq();
                ciCustomerQ.iterator.SetValue(ENiterator.itStop);
                ciCustomerQ.iteratorID.SetValue(conn.iteratorId);
                Add2Log(enumLogLevel.DEBUG, "Load_Customer_List() - Stopping Iterator", false);
                // The result of the stop request is not checked, and any exception falls into the
                // empty catch below.
                conn.SlimCDXMLDoRequests(msgSetRequest.ToXMLString());
            }
            catch { }
            finally
            {
                conn.iteratorActive = false;
            }
        }

        #endregion
    }
}
