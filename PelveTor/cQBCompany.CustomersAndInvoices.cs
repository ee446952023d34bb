/*
 * Reads entity ListIDs, single customers, the cached customer collection and invoices from the
 * QuickBooks company file, and checks whether an invoice carries a given item.
 * Load_EntityListFromXML and Load_Invoice_List page through results the same way: a start request
 * capped at a max-returned count, then continue requests with the iterator ID from the first
 * response until the remaining count reaches zero, stopping the iterator and closing the
 * connection on any failure. The entity path sends qbXML text and parses it with
 * EntityListXMLParser, while the invoice path sends the QBFC request set held by its connection
 * and parses with the invoice class's parser. Read_A_Customer, Load_All_Customers and
 * Load_An_Invoice call list loaders and unpack their GenericObject, and InvoiceContainsItem fills
 * missing line items through Load_An_Invoice before searching them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TaldeTo;
using QBFC16Lib;
using QBXMLRP2Lib;
using RalriRex;
using PelviRia;
using VeldeDex;
using Utility = TaldeTo.Utility;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Returns in GenericObject the ListIDs of active entities whose name contains
        /// customerName, or of all active entities when it is blank, gathered across every iterator
        /// page. GenericObject is set only when the last page is parsed, so on any failure the
        /// pages already read are dropped and callers see null there, with success false and
        /// errorMsg filled.
        /// </summary>
        public VeldeDex.QBObjectResults Load_EntityListFromXML(string customerName)
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();
            // Collects ListIDs across pages; handed out only once the iterator finishes.
            List<string> dbItems = new List<string>();

            this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Opening Connection", false);
            VeldeDex.QBResults res = new VeldeDex.QBResults();
            // The connection carries the iterator state (first, active, done, id) that drives the
            // loop below, so this one instance must live for the whole call.
            QBXMLConnection connect = new QBXMLConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            res = connect.OpenConnection(CompanyFileName, ProgramName, (QBXMLRP2Lib.QBXMLRPConnectionType) enConnection, (QBXMLRP2Lib.QBFileMode)enOpenMode);
            // QBFC builds the request set for the US edition at qbXML version 12.0; it is used
            // only to produce XML text, which is sent through the connection.
            IMsgSetRequest requestMsgSet = new QBSessionManager().CreateMsgSetRequest("US", 12, 0);

            // Resets the iterator flags so the loop begins with a start request.
            connect.ClearIteratorFields();

            if (res.success)
            {
                // Each pass sends one page request; every exit path sets iteratorDone, either
                // after the final page or after a failure.
                while (!connect.iteratorDone)
                {
                    LastErrorMessage = "";
                    try
                    {
                        // The same request set is reused on every pass, so the previous request is
                        // cleared before one new query is appended.
                        requestMsgSet.ClearRequests();
                        IEntityQuery entityQuery = requestMsgSet.AppendEntityQueryRq();
                        // Filters, page size and the return-element list go only on the start
                        // request; continuation requests carry just the iterator and its ID.
                        if (connect.iteratorFirst)
                        {                            
                            connect.iteratorActive = true;
                            if (!string.IsNullOrWhiteSpace(customerName))
                            {
                                // Contains match, so a customerName of "Co" matches any entity
                                // name with "Co" anywhere in it.
                                entityQuery.ORListQuery.ListFilter.ORNameFilter.NameFilter.MatchCriterion.SetValue(ENMatchCriterion.mcContains);
                                entityQuery.ORListQuery.ListFilter.ORNameFilter.NameFilter.Name.SetValue(customerName);
                            }
                            entityQuery.ORListQuery.ListFilter.MaxReturned.SetValue(this.CUSTOMER_MAXRETURNED);
                            entityQuery.ORListQuery.ListFilter.ActiveStatus.SetValue(ENActiveStatus.asActiveOnly);
                            entityQuery.iterator.SetValue(ENiterator.itStart);
                            // Only ListID is asked for, which is the one element
                            // EntityListXMLParser reads.
                            entityQuery.IncludeRetElementList.Add("ListID");
                            this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Starting Iterator, Max= " + this.CUSTOMER_MAXRETURNED.ToString(), false);
                        }
                        else
                        {
                            // After the first pass iteratorActive is false only after an error
                            // path, and those paths also end the loop.
                            if (connect.iteratorActive)
                            {
                                entityQuery.iterator.SetValue(ENiterator.itContinue);
                                entityQuery.iteratorID.SetValue(connect.iteratorId);
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Continuing Iterator: " + connect.iteratorId, false);
                            }
                        }

                        this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Performing Entity Query, customer name=" + customerName, false);

                        // The request is serialized to qbXML text and sent as a string;
                        // Parse_XML_Response later reads the response through the connection, not
                        // from iResult.
                        string sResponse = requestMsgSet.ToXMLString();
                        QBObjectResults iResult = connect.SlimCDXMLDoRequests(sResponse);
                        
                        // Only the send outcome is checked here; the response's status fields come
                        // from the parse step below.
                        if (iResult.success)
                        {
                            this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Records Retrieved", false);
                            result.success = true;
                        }
                        else
                        {
                            result.success = false;
                            result.errorMsg = iResult.errorMsg;
                            // A failed send ends the loop and closes the connection without
                            // sending a stop request.
                            connect.iteratorDone = true;
                            connect.CloseConnection();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        result.success = false;
                        result.errorMsg = ex.Message;
                        this.Add2Log((PelviRia.enumLogLevel)5, "Load_Entity_List() - Exception : " + ex.Message, false);
                        // A stop request is sent only once an iterator ID has been captured from a
                        // first response; its own errors are swallowed so the original message is
                        // kept, and iteratorActive is cleared whatever happens.
                        if (connect.iteratorActive && !string.IsNullOrEmpty(connect.iteratorId))
                        {
                            try
                            {
                                requestMsgSet.ClearRequests();
                                IEntityQuery entityQuery = requestMsgSet.AppendEntityQueryRq();
                                entityQuery.iterator.SetValue (ENiterator.itStop);
								entityQuery.iteratorID.SetValue(connect.iteratorId);
                                this.Add2Log((PelviRia.enumLogLevel) 10, "Load_Entity_List() - Stopping Iterator", false);
								string sResponse = requestMsgSet.ToXMLString();
								connect.SlimCDXMLDoRequests(sResponse);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                connect.iteratorActive = false;
                            }
                        }
                        // Ends the loop; with result.success false the parse block below is
                        // skipped on this pass.
                        connect.iteratorDone = true;
                        connect.CloseConnection();
                    }

                    if (result.success)
                    {
                        // Parses the rtEntityQueryRs response with EntityListXMLParser and an
                        // empty parameter, so the parser takes its default case and keeps every
                        // ListID.
                        VeldeDex.QBObjectResults iResult = Parse_XML_Response(connect, ENResponseType.rtEntityQueryRs.ToString(),
                                                                new VeldeDex.QBXMLConnection.ClassXMLParser(this.EntityListXMLParser), "");
                        // Each page's status and iterator details overwrite the previous ones, so
                        // the returned status reflects the last page parsed.
                        result.success = iResult.success;
                        result.errorMsg = iResult.errorMsg;
                        result.StatusCode = iResult.StatusCode;
                        result.StatusMessage = iResult.StatusMessage;
                        result.StatusSeverity = iResult.StatusSeverity;
                        result.iteratorId = iResult.iteratorId;
                        result.iteratorRemainingCount = iResult.iteratorRemainingCount;
                        if (iResult.success)
                        {
                            List<string> dbEntity = iResult.GenericObject as List<string>;
                            if (dbEntity != null)
                            {
                                foreach (var pair in dbEntity)
                                {
                                    dbItems.Add(pair);
                                }
                            }
                            
                            // The iterator ID is read from the first page's response only and
                            // reused for every continuation.
                            if (connect.iteratorFirst)
                            {
                                connect.iteratorId = iResult.iteratorId;
                            }
                            // With CUSTOMER_MAXRETURNED at 100 and 250 matching entities, pages
                            // report remaining counts of 150, 50 and 0; only at 0 are the gathered
                            // IDs published and the connection closed.
                            if (!connect.iteratorActive || iResult.iteratorRemainingCount == 0)
                            {
                                connect.iteratorDone = true;
                                result.GenericObject = dbItems;
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Ending Session", false);
                                connect.CloseConnection();
                            }
                            else
                            {
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List - Count Remaining: " + iResult.iteratorRemainingCount, false);
                            }
                        }
                        else
                        {
                            // A parse failure stops the iterator the same way an exception does,
                            // then ends the loop and closes the connection.
                            if (connect.iteratorActive && !string.IsNullOrEmpty(connect.iteratorId))
                            {
                                try
                                {
                                    requestMsgSet.ClearRequests();
                                    IEntityQuery entityQuery = requestMsgSet.AppendEntityQueryRq();
									
									entityQuery.iterator.SetValue (ENiterator.itStop);
									entityQuery.iteratorID.SetValue(connect.iteratorId);
                                    this.Add2Log((PelviRia.enumLogLevel)10, "Load_Entity_List() - Stopping Iterator", false);
                                    string sResponse = requestMsgSet.ToXMLString();
                                    connect.SlimCDXMLDoRequests(sResponse);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    connect.iteratorActive = false;
                                }
                            }
                            connect.iteratorDone = true;
                            connect.CloseConnection();
                        }
                    }
                    // Cleared after every pass so later requests are continuations and the stored
                    // iterator ID is not replaced.
                    connect.iteratorFirst = false;
                }
            }
            else
            {
                // Connection failure: the open result's status is copied and IsConnectionError set
                // so callers can tell it apart from a query failure; a fixed message is used when
                // none was reported.
                result.success = res.success;
                result.errorMsg = res.errorMsg;
                result.StatusCode = res.StatusCode;
                result.StatusMessage = res.StatusMessage;
                result.StatusSeverity = res.StatusSeverity;
                result.IsConnectionError = true;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No entity data returned";
                }
                connect.CloseConnection();
                connect.iteratorDone = true;
            }
            return result;
        }

        /// <summary>
        /// Puts the ListID of every CustomerRet element into a List&lt;string&gt; in GenericObject.
        /// The XPath "//CustomerRet" searches the whole document xmlNode belongs to, not only its
        /// children. A null node gives success false with "No data returned"; a response with no
        /// customers gives success true and an empty list.
        /// </summary>
        private VeldeDex.QBObjectResults EntityListXMLParser(XmlNode xmlNode, string parameter, VeldeDex.dlgAdd2Log Add2Log)
        {
            // Only success and errorMsg are set on res; its other status fields are copied out as
            // a new QBResults holds them.
            VeldeDex.QBResults res = new VeldeDex.QBResults();
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();
            List<string> dbItems = new List<string>();

            if (!object.ReferenceEquals(xmlNode, null))
            {
                XmlNodeList QBXCustomerXMLNodeList = xmlNode.SelectNodes("//CustomerRet");
                if (QBXCustomerXMLNodeList != null)
                {
                    // Counter used only for the "Customer i of N" progress log line.
                    int i = 0;
                    foreach (XmlNode customerNode in   QBXCustomerXMLNodeList)
                    {
                        i += 1;
                        Add2Log.Invoke (PelviRia.enumLogLevel.extracodedebug, "Read_An_Entity() - Customer " + i.ToString() + " of " + QBXCustomerXMLNodeList.Count.ToString(), false);
                        if (!object.ReferenceEquals(customerNode, null))
                        {
                            var xmlId = VeldeDex.Utility2.XMLNodeExtract(customerNode, "ListID");
                            // The switch has only a default case, so parameter never changes the
                            // outcome and every non-null node adds its extracted ListID.
                            switch (parameter)
                            {
                                default:
                                    dbItems.Add(xmlId);
                                    break;
                            }
                        }
                    }
                }
                result.GenericObject = dbItems;
                res.success = true;
            }
            else
            {
                res.errorMsg = "No data returned";
            }
            result.success = res.success;
            result.errorMsg = res.errorMsg;
            result.StatusCode = res.StatusCode;
            result.StatusMessage = res.StatusMessage;
            result.StatusSeverity = res.StatusSeverity;
            result.IsConnectionError = res.IsConnectionError;
            return result;
        }
		/// <summary>
		/// Loads a customer list filtered to this single ListID with no name filter and returns the
		/// first customer found in result.customer.
		/// </summary>
		public QBCustomerResults Read_A_Customer(string customerID)
        {
            QBCustomerResults result = new QBCustomerResults();
            QBObjectResults db = Load_Customer_ListFromXML("", new List<string> { customerID });
            if (db.success && db.GenericObject != null)
            {
                List<cQBCustomer> dbEntity = db.GenericObject as List<cQBCustomer>;
                // An empty list means the ID matched nothing; success stays false and the message
                // names the ID.
                if (dbEntity.Count > 0)
                {
                    result.customer = dbEntity[0];
                    result.success = true;
                }
                else
                {
                    result.errorMsg = "No customer found for id: " + customerID;
                }
            }
            else
            {
                // Failure details are copied from the list load, with a fixed message when it
                // carried none.
                result.success = db.success;
                result.errorMsg = db.errorMsg;
                result.StatusCode = db.StatusCode;
                result.StatusMessage = db.StatusMessage;
                result.StatusSeverity = db.StatusSeverity;
                result.IsConnectionError = db.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No customer data returned";
                }
            }
            return result;
        }

		/// <summary>
		/// Rebuilds the Customers collection from a customer list load, keyed by ListID; with the
		/// default arguments no name or ID filter is passed. The collection is cleared first, so
		/// after a failed load it stays empty instead of holding the earlier contents.
		/// </summary>
		public VeldeDex.QBResults Load_All_Customers(string CustomerName = "", List<string> CustomerIdList = null)
        {
            Customers.Clear();
            VeldeDex.QBResults result = new VeldeDex.QBResults();
            Add2Log((PelviRia.enumLogLevel)10, "Load_All_Customers - Opening Connection", false);
            QBObjectResults db = Load_Customer_ListFromXML(CustomerName, CustomerIdList);
            if (db.success && db.GenericObject != null)
            {
                result.success = true;
                foreach (cQBCustomer customer in db.GenericObject as List<cQBCustomer>)
                {
                    Customers.Add(customer.ListID, customer);
                }
            }
            else
            {
                result.success = db.success;
                result.errorMsg = db.errorMsg;
                result.StatusCode = db.StatusCode;
                result.StatusMessage = db.StatusMessage;
                result.StatusSeverity = db.StatusSeverity;
                result.IsConnectionError = db.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                    result.errorMsg = "No customers returned";
            }
            return result;
        }

        /// <summary>
        /// Returns the TxnLineId of the first line whose ItemId equals itemid, or an empty string
        /// when none does. An invoice with no line items is treated as not yet loaded and its
        /// LineItems are replaced by those read from QuickBooks, so the caller's invoice object is
        /// changed by this call.
        /// </summary>
        public string InvoiceContainsItem (cQBInvoice invoice, string itemid)
        {
            string result = "";

            if (invoice.LineItems.Count == 0)
            {
                invoice.LineItems = LoadInvoiceLineItems(invoice.TxnID);
            }

            if (invoice.LineItems.Count > 0)
            {
                foreach (var lineitem in invoice.LineItems)
                {
                    // Exact, case-sensitive string comparison; the first matching line wins.
                    if (lineitem.ItemId == itemid)
                    {
                        result = lineitem.TxnLineId;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reloads the invoice by TxnID with line items included and returns its lines, or an empty
        /// list when no invoice comes back, so InvoiceContainsItem never gets null from here.
        /// </summary>
        private List<cQBInvoiceLineItem> LoadInvoiceLineItems (string txnID)
        {
            cQBInvoice invoice = Load_An_Invoice(txnID, true);
            if (invoice != null)
            {
                return invoice.LineItems;
            }
            return new List<cQBInvoiceLineItem>();
        }

		/// <summary>
		/// Returns invoices keyed by TxnID in GenericObject. A non-blank txnid fetches that one
		/// transaction in a single request, without the iterator and without paid-status or date
		/// filters; otherwise the iterator pages through invoices filtered by paid status, optional
		/// customer ListID, invoice-number fragment and a transaction-date window. GenericObject is
		/// set only when the final page is parsed, so failures leave it null.
		/// </summary>
		public VeldeDex.QBObjectResults Load_Invoice_List(bool IncludeUnpaid, bool IncludePaid, string txnid,
														bool IncludeLineItems = false, string InvoiceNumber = "", 
                                                        string CustomerName = "", string DateType = "Transaction",
                                                        int DateLength = 0, string CustomerId = "")
        {
            VeldeDex.QBObjectResults result = new VeldeDex.QBObjectResults();
            Dictionary<string, cQBInvoice> dbItems = new Dictionary<string, cQBInvoice>();

            this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List - Opening Connection", false);
            // This connection holds the QBFC request and response sets itself; the loop reuses
            // connect.requestMsgSet and leaves each reply in connect.responseMsgSet for
            // Parse_Response.
            VeldeDex.QBConnection connect = new VeldeDex.QBConnection (_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            VeldeDex.QBResults res = connect.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (res.success)
            {
                while (!connect.iteratorDone)
                {
                    LastErrorMessage = "";
                    try
                    {
                        connect.requestMsgSet.ClearRequests();
                        IInvoiceQuery invoiceQuery = connect.requestMsgSet.AppendInvoiceQueryRq();
                        // A TxnID lookup leaves iteratorActive false, so the first parsed response
                        // ends the loop.
                        if (!string.IsNullOrWhiteSpace(txnid))
                        {
                            invoiceQuery.ORInvoiceQuery.TxnIDList.Add(txnid);
                            invoiceQuery.IncludeLineItems.SetValue(IncludeLineItems);
                        }
                        else
                        {
                            if (connect.iteratorFirst)
                            {
                                // Filters and the return-element list are set only on the start
                                // request; continuations send the iterator and its ID, plus the
                                // paid and date filters set further down.
                                connect.iteratorActive = true;
                                invoiceQuery.IncludeLineItems.SetValue(IncludeLineItems);
                                invoiceQuery.ORInvoiceQuery.InvoiceFilter.MaxReturned.SetValue(this.INVOICE_MAXRETURNED);
                                invoiceQuery.iterator.SetValue(ENiterator.itStart);
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List - Starting Iterator, Max= " + this.INVOICE_MAXRETURNED.ToString(), false);
                                // Only these header, address, total, paid-state and line elements
                                // are returned for each invoice.
                                invoiceQuery.IncludeRetElementList.Add("TxnID");
                                invoiceQuery.IncludeRetElementList.Add("TimeCreated");
                                invoiceQuery.IncludeRetElementList.Add("TimeModified");
                                invoiceQuery.IncludeRetElementList.Add("EditSequence");
                                invoiceQuery.IncludeRetElementList.Add("CustomerRef");
                                invoiceQuery.IncludeRetElementList.Add("TxnDate");
                                invoiceQuery.IncludeRetElementList.Add("RefNumber");
                                invoiceQuery.IncludeRetElementList.Add("BillAddress");
                                invoiceQuery.IncludeRetElementList.Add("BillAddressBlock");
                                invoiceQuery.IncludeRetElementList.Add("ShipAddress");
                                invoiceQuery.IncludeRetElementList.Add("ShipAddressBlock");
                                invoiceQuery.IncludeRetElementList.Add("IsPending");
                                invoiceQuery.IncludeRetElementList.Add("IsFinanceCharge");
                                invoiceQuery.IncludeRetElementList.Add("PONumber");
                                invoiceQuery.IncludeRetElementList.Add("TermsRef");
                                invoiceQuery.IncludeRetElementList.Add("DueDate");
                                invoiceQuery.IncludeRetElementList.Add("SalesRepRef");
                                invoiceQuery.IncludeRetElementList.Add("Subtotal");
                                invoiceQuery.IncludeRetElementList.Add("ItemSalesTaxRef");
                                invoiceQuery.IncludeRetElementList.Add("SalesTaxTotal");
                                invoiceQuery.IncludeRetElementList.Add("AppliedAmount");
                                invoiceQuery.IncludeRetElementList.Add("BalanceRemaining");
                                invoiceQuery.IncludeRetElementList.Add("Memo");
                                invoiceQuery.IncludeRetElementList.Add("IsPaid");
                                invoiceQuery.IncludeRetElementList.Add("CustomerSalesTaxCodeRef");
                                invoiceQuery.IncludeRetElementList.Add("InvoiceLineRet");
                                invoiceQuery.IncludeRetElementList.Add("InvoiceLineGroupRet");
                                if (!string.IsNullOrEmpty(CustomerId))
                                {
                                    // The customer filter works on ListID; CustomerName is passed
                                    // only to the parser below.
                                    invoiceQuery.ORInvoiceQuery.InvoiceFilter.EntityFilter.OREntityFilter.ListIDList.Add(CustomerId);
                                }
                                if (!string.IsNullOrEmpty(InvoiceNumber))
                                {
                                    // Contains match on RefNumber, so an InvoiceNumber of "10"
                                    // also matches "1001".
                                    invoiceQuery.ORInvoiceQuery.InvoiceFilter.ORRefNumberFilter.RefNumberFilter.RefNumber.SetValue(InvoiceNumber);
                                    invoiceQuery.ORInvoiceQuery.InvoiceFilter.ORRefNumberFilter.RefNumberFilter.MatchCriterion.SetValue(ENMatchCriterion.mcContains);
                                }
                            }
                            else
                            {
                                if (connect.iteratorActive)
                                {
                                    invoiceQuery.iterator.SetValue(ENiterator.itContinue);
                                    invoiceQuery.iteratorID.SetValue(connect.iteratorId);
                                    this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List - Continuing Iterator: " + connect.iteratorId, false);
                                }
                            }

                            // Worked cases: both flags true gives all invoices; only IncludePaid
                            // gives paid only; only IncludeUnpaid, or neither flag, gives unpaid
                            // only.
                            ENPaidStatus paidStatus;
                            if (IncludePaid & IncludeUnpaid)
                            {
                                paidStatus = ENPaidStatus.psAll;
                            }
                            else if (IncludePaid)
                            {
                                paidStatus = ENPaidStatus.psPaidOnly;
                            }
                            else
                            {
                                paidStatus = ENPaidStatus.psNotPaidOnly;
                            }
                            invoiceQuery.ORInvoiceQuery.InvoiceFilter.PaidStatus.SetValue(paidStatus);

                            // Zero adds no date filter. Otherwise the window runs from DateLength
                            // days before today through tomorrow, so 30 covers the last 30 days
                            // plus today; DateType "Due" or "Paid", in any letter case, adds no
                            // date filter, and any other value filters on transaction date.
                            if (DateLength != 0)
                            {

                                DateTime pStartDate = DateTime.Today.AddDays(-1 * DateLength);
                                System.DateTime pEndDate = DateTime.Today.AddDays(1);
                                switch (DateType.ToUpper())
                                {
                                    case "DUE":
                                    case "PAID":
                                        break;
                                    default:
                                        invoiceQuery.ORInvoiceQuery.InvoiceFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.FromTxnDate.SetValue(pStartDate);
                                        invoiceQuery.ORInvoiceQuery.InvoiceFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.ToTxnDate.SetValue(pEndDate);
                                        break;
                                }
                            }
                        }

                        // An exception from the send goes to the catch below, which stops the
                        // iterator and ends the loop.
                        connect.responseMsgSet = connect.TaldeToDoRequests(connect.requestMsgSet);                        
                        this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List - Records Retrieved", false);
                        result.success = true;
                    }
                    catch (System.Exception ex)
                    {
                        result.success = false;
                        result.errorMsg = ex.Message;
                        this.Add2Log((PelviRia.enumLogLevel)5, "Load_Invoice_List() - Exception : " + ex.Message, false);
                        // A stop request is sent only once an iterator ID has been captured; its
                        // errors are swallowed so the original message survives, and
                        // iteratorActive is cleared regardless.
                        if (connect.iteratorActive && !string.IsNullOrEmpty(connect.iteratorId))
                        {
                            try
                            {
								connect.requestMsgSet.ClearRequests();
								IInvoiceQuery invoiceQuery = connect.requestMsgSet.AppendInvoiceQueryRq();
								invoiceQuery.iterator.SetValue (ENiterator.itStop);
								invoiceQuery.iteratorID.SetValue(connect.iteratorId);
								this.Add2Log((PelviRia.enumLogLevel) 5, "Load_Invoice_List() - Stopping Iterator", false);
								connect.responseMsgSet = connect.TaldeToDoRequests(connect.requestMsgSet);
                            }
                            catch
                            {
                            }
                            finally
                            {
                                connect.iteratorActive = false;
                            }
                        }
                        connect.iteratorDone = true;
                        connect.CloseConnection();
                    }

                    if (result.success)
                    {
                        // A fresh invoice instance supplies the parser for each page.
                        cQBInvoice InstanceClass = new cQBInvoice();
                        // The parser gets CustomerName and InvoiceNumber joined by "|": an empty
                        // name and number "1001" give "|1001".
                        VeldeDex.QBObjectResults iResult = Parse_Response(connect, ENResponseType.rtInvoiceQueryRs, new VeldeDex.ClassParser(InstanceClass.InvoiceListDetailsParser),
                                                       CustomerName + "|" + InvoiceNumber);
                        result.success = iResult.success;
                        result.errorMsg = iResult.errorMsg;
                        result.StatusCode = iResult.StatusCode;
                        result.StatusMessage = iResult.StatusMessage;
                        result.StatusSeverity = iResult.StatusSeverity;
                        result.iteratorId = iResult.iteratorId;
                        result.iteratorRemainingCount = iResult.iteratorRemainingCount;
                        if (iResult.success)
                        {
                            // Each page's invoices are merged into dbItems by TxnID.
                            Dictionary<string, cQBInvoice> dbInvoice = iResult.GenericObject as Dictionary<string, cQBInvoice>;
                            if (dbInvoice != null)
                            {
                                foreach (cQBInvoice customer in dbInvoice.Values)
                                {
                                    dbItems.Add(customer.TxnID, customer);
                                }
                            }

                            // The iterator ID is captured from the first response only.
                            if (connect.iteratorFirst)
                            {
                                connect.iteratorId = iResult.iteratorId;
                            }
                            // Ends after the single response of a TxnID lookup, or when the
                            // remaining count reaches zero; only then is the merged dictionary
                            // published and the connection closed.
                            if (!connect.iteratorActive || iResult.iteratorRemainingCount == 0)
                            {
                                connect.iteratorDone = true;
                                result.GenericObject = dbItems;
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_All_Open_Invoices() - Ending Session", false);
                                connect.CloseConnection();
                            }
                            else
                            {
                                this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List - Count Remaining: " + iResult.iteratorRemainingCount, false);
                            }
                        }
                        else
                        {
                            // Parse failure: the iterator is stopped best-effort, then the loop
                            // ends and the connection closes.
                            if (connect.iteratorActive && !string.IsNullOrEmpty(connect.iteratorId))
                            {
                                try
                                {
                                    connect.requestMsgSet.ClearRequests();
                                    IInvoiceQuery invoiceQuery = connect.requestMsgSet.AppendInvoiceQueryRq();
                                    
									invoiceQuery.iterator.SetValue (ENiterator.itStop);
									invoiceQuery.iteratorID.SetValue(connect.iteratorId);
                                    this.Add2Log((PelviRia.enumLogLevel)10, "Load_Invoice_List() - Stopping Iterator", false);
                                    connect.responseMsgSet = connect.TaldeToDoRequests(connect.requestMsgSet);
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    connect.iteratorActive = false;
                                }
                            }

                            connect.iteratorDone = true;
                            connect.CloseConnection();
                        }
                    }
                    // Marks every later pass as a continuation.
                    connect.iteratorFirst = false;
                }
            }
            else
            {
                // Connection failure keeps the open result's status, marks IsConnectionError and
                // falls back to a fixed message when none was reported.
                result.success = res.success;
                result.errorMsg = res.errorMsg;
                result.StatusCode = res.StatusCode;
                result.StatusMessage = res.StatusMessage;
                result.StatusSeverity = res.StatusSeverity;
                result.IsConnectionError = true;
                if (string.IsNullOrEmpty(result.GetMessage()))
                {
                    result.errorMsg = "No invoice data returned";
                }
                connect.CloseConnection();
            }
            return result;
        }
        
        /// <summary>
        /// Loads one invoice by TxnID, paid or unpaid and with no date window, optionally with its
        /// line items. Returns the invoice, or null when the load fails or no invoice with that
        /// exact TxnID comes back.
        /// </summary>
        public cQBInvoice Load_An_Invoice(string txnid, bool IncludeLineItems = false)
        {
            cQBInvoice result = null;
            QBResults res = new QBResults();
            QBObjectResults db = Load_Invoice_List_FromXML(true, true, txnid, IncludeLineItems, "", null, "Transaction", 0);
            if (db.success && db.GenericObject != null)
            {
                Dictionary<string, cQBInvoice> dbEntity = db.GenericObject as Dictionary<string, cQBInvoice>;
                // The lookup needs the returned dictionary to be keyed by the same TxnID string
                // that was asked for.
                if (dbEntity.ContainsKey(txnid))
                {
                    result = dbEntity[txnid];
                    res.success = true;
                }
                else
                {
                    res.errorMsg = "No invoice found for invoice #: " + txnid;
                }
            }
            else
            {
                res.success = db.success;
                res.errorMsg = db.errorMsg;
                res.StatusCode = db.StatusCode;
                res.StatusMessage = db.StatusMessage;
                res.StatusSeverity = db.StatusSeverity;
                res.IsConnectionError = db.IsConnectionError;
                if (string.IsNullOrEmpty(res.GetMessage()))
                {
                    res.errorMsg = "No invoice data returned";
                }
            }
            return result;
        }
    }
}
