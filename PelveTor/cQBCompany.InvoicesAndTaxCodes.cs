/*
 * Loads invoices from a QuickBooks company file in pages, adds or changes invoice lines, and finds
 * a non-taxable sales tax code to put on those lines. Load_All_Open_Invoices turns an optional
 * customer name into customer IDs, calls Load_Invoice_List_FromXML, and copies the result into the
 * shared Invoices collection. Load_Invoice_List_FromXML builds one XML query per page and sends
 * it. It parses each reply with Parse_XML_Response and gathers invoices by TxnID until the
 * iterator reports none left. InvoiceAddItem and InvoiceModifyItem open a connection and first
 * call FindNonTaxableTaxCodeRef on it. They then send a single InvoiceMod request and read its
 * status codes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QBFC16Lib;
using VeldeDex;
using PelviRia;

namespace PelveTor
{
 public partial class cQBCompany
  {
    /// <summary>
    /// Returns a QBObjectResults whose GenericObject is a Dictionary of cQBInvoice keyed by TxnID.
    /// That dictionary is set only when the last page parses successfully, so every failure path
    /// leaves it null. A non-blank txnid asks for that one invoice. Otherwise the query runs as an
    /// iterator filtered by paid status, InvoiceNumber, customer IDs and an optional date window.
    /// </summary>
    public QBObjectResults Load_Invoice_List_FromXML(Boolean IncludeUnpaid, Boolean IncludePaid, String txnid, Boolean IncludeLineItems = false, String InvoiceNumber = "", List<string> CustomerIdList = null,
        String DateType="Transaction", int DateLength=0)
    {
      QBObjectResults result = new QBObjectResults();
      // Collects invoices from every page. Add throws on a TxnID already collected, and that
      // exception is not caught inside this method.
      Dictionary<string, cQBInvoice> localInvoices = new Dictionary<string, cQBInvoice>();

      Add2Log(enumLogLevel.Trace, "Load_Invoice_List_From_XML - Opening Connection");
      //открытие соединения
      QBXMLConnection qbc = new QBXMLConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
      //открытие сессии подключения
      QBResults con = qbc.OpenConnection(CompanyFileName, ProgramName, (QBXMLRP2Lib.QBXMLRPConnectionType)enConnection, (QBXMLRP2Lib.QBFileMode)enOpenMode);

      QBSessionManager sessionManager = new QBSessionManager();
      // The session manager is used only to build the request message set, for country US and
      // version 12.0. The request is sent as an XML string through qbc, and this session is never
      // opened here.
      QBFC16Lib.IMsgSetRequest request = sessionManager.CreateMsgSetRequest("US", 12, 0);

      if (con.success)
      {
        // One pass per page. Every failure path and the final page set iteratorDone, which ends
        // the loop.
        while (!qbc.iteratorDone)
        {
          LastErrorMessage = "";
          try
          {
            // Clears the previous page's query so each request carries exactly one InvoiceQuery.
            request.ClearRequests();
            QBFC16Lib.IInvoiceQuery InvoiceQueryRq = request.AppendInvoiceQueryRq();

            // TxnIDList and InvoiceFilter are alternatives inside ORInvoiceQuery, so the TxnID
            // lookup gets none of the paid, date, number or customer filters. This branch does not
            // set iteratorActive.
            if (!String.IsNullOrWhiteSpace(txnid))
            {
              InvoiceQueryRq.ORInvoiceQuery.TxnIDList.Add(txnid);
              InvoiceQueryRq.IncludeLineItems.SetValue(IncludeLineItems);
            }            
            else
            {
              // If first iteration, start new iterator otherwise continue
              if (qbc.iteratorFirst)
              {
                // Marks the iterator as running so later passes send itContinue, and so failure
                // paths know to send itStop.
                qbc.iteratorActive = true;

                InvoiceQueryRq.IncludeLineItems.SetValue(IncludeLineItems);
                // Caps each page at INVOICE_MAXRETURNED invoices, and the remainder comes back
                // through itContinue.
                InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.MaxReturned.SetValue(INVOICE_MAXRETURNED);
                InvoiceQueryRq.iterator.SetValue(ENiterator.itStart);
                Add2Log(enumLogLevel.Trace, "Load_Invoice_List - Starting Iterator, Max= " + INVOICE_MAXRETURNED.ToString());

                // Limits the returned elements to the ones listed below. Any other invoice element
                // is left out of the reply.
                InvoiceQueryRq.IncludeRetElementList.Add("TxnID");
                InvoiceQueryRq.IncludeRetElementList.Add("TimeCreated");
                InvoiceQueryRq.IncludeRetElementList.Add("TimeModified");
                InvoiceQueryRq.IncludeRetElementList.Add("EditSequence");
                InvoiceQueryRq.IncludeRetElementList.Add("CustomerRef");
                InvoiceQueryRq.IncludeRetElementList.Add("TxnDate");
                InvoiceQueryRq.IncludeRetElementList.Add("RefNumber");
                InvoiceQueryRq.IncludeRetElementList.Add("BillAddress");
                InvoiceQueryRq.IncludeRetElementList.Add("BillAddressBlock");
                InvoiceQueryRq.IncludeRetElementList.Add("ShipAddress");
                InvoiceQueryRq.IncludeRetElementList.Add("ShipAddressBlock");
                InvoiceQueryRq.IncludeRetElementList.Add("IsPending");
                InvoiceQueryRq.IncludeRetElementList.Add("IsFinanceCharge");
                InvoiceQueryRq.IncludeRetElementList.Add("PONumber");
                InvoiceQueryRq.IncludeRetElementList.Add("TermsRef");
                InvoiceQueryRq.IncludeRetElementList.Add("DueDate");
                InvoiceQueryRq.IncludeRetElementList.Add("SalesRepRef");
                InvoiceQueryRq.IncludeRetElementList.Add("Subtotal");
                InvoiceQueryRq.IncludeRetElementList.Add("ItemSalesTaxRef");
                InvoiceQueryRq.IncludeRetElementList.Add("SalesTaxTotal");
                InvoiceQueryRq.IncludeRetElementList.Add("AppliedAmount");
                InvoiceQueryRq.IncludeRetElementList.Add("BalanceRemaining");
                InvoiceQueryRq.IncludeRetElementList.Add("Memo");
                InvoiceQueryRq.IncludeRetElementList.Add("IsPaid");
                InvoiceQueryRq.IncludeRetElementList.Add("CustomerSalesTaxCodeRef");
                InvoiceQueryRq.IncludeRetElementList.Add("InvoiceLineRet");
                InvoiceQueryRq.IncludeRetElementList.Add("InvoiceLineGroupRet");
                
                if(!String.IsNullOrEmpty(InvoiceNumber))
                {
                  InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.ORRefNumberFilter.RefNumberFilter.RefNumber.SetValue(InvoiceNumber);
                  // mcContains makes a partial match, so InvoiceNumber "100" also matches
                  // RefNumber "A1005".
                  InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.ORRefNumberFilter.RefNumberFilter.MatchCriterion.SetValue(ENMatchCriterion.mcContains);
                }

                // A null or empty list adds no customer filter. Each ID is added to one
                // ListIDList, so invoices for any of the listed customers match.
                if (CustomerIdList!= null && CustomerIdList.Count > 0)
                {
                  foreach (string CustomerId in CustomerIdList)
                  { 
                    InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.EntityFilter.OREntityFilter.ListIDList.Add(CustomerId);
                  }                  
                }
              }
              else if (qbc.iteratorActive)
              {
                InvoiceQueryRq.iterator.SetValue(ENiterator.itContinue);
                // Continues with the iterator ID taken from the first page's reply.
                InvoiceQueryRq.iteratorID.SetValue(qbc.iteratorId);
                Add2Log(enumLogLevel.Trace, "Load_Invoice_List - Continuing Iterator: " + qbc.iteratorId);
              }

              ENPaidStatus paidstat;
              
              // The flags map as follows: both true gives all invoices, only IncludePaid gives
              // paid only, and every other case gives unpaid only. Both flags false therefore
              // behaves like IncludeUnpaid alone.
              if(IncludePaid && IncludeUnpaid)
                paidstat = ENPaidStatus.psAll;
              else if (IncludePaid)
                paidstat = ENPaidStatus.psPaidOnly;
              else
                paidstat = ENPaidStatus.psNotPaidOnly;

              InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.PaidStatus.SetValue(paidstat);

              // Zero means no date window. For example, DateLength 30 gives a window from 30 days
              // before today through tomorrow, so today's transactions are included.
              if (DateLength != 0)
              {
                DateTime startdate = System.DateTime.Today.AddDays(-1 * DateLength);
                DateTime enddate = System.DateTime.Today.AddDays(1);

                string DateTypeUpper = DateType.ToUpper();

                // DUE and PAID add no range. Any other value, including the default "Transaction",
                // filters on transaction date.
                switch (DateTypeUpper)
                {
                  case "DUE":
                    break;
                  case "PAID":
                    break;
                  default: //TRANS Date
                    InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.FromTxnDate.SetValue(startdate);
                    InvoiceQueryRq.ORInvoiceQuery.InvoiceFilter.ORDateRangeFilter.TxnDateRangeFilter.ORTxnDateRangeFilter.TxnDateFilter.ToTxnDate.SetValue(enddate);
                    break;
                }
              }
            }

            string strRequest = request.ToXMLString();
            // The reply stays inside qbc, and Parse_XML_Response later reads it from there.
            qbc.SlimCDXMLDoRequests(strRequest);

            Add2Log(enumLogLevel.Trace, "Load_Invoice_List - Records Retrieved");
            // Marks only that the request went out. The parse below decides the final status.
            result.success = true;
          }
          catch (Exception ex)
          {
            result.success = false;
            result.errorMsg = ex.Message;
            Add2Log(enumLogLevel.Error, "Load_Invoice_List() - Exception : " + ex.Message);

            // After an exception with an iterator running, an itStop is sent so QuickBooks can
            // drop the iterator. Errors from the stop are swallowed, and iteratorActive is cleared
            // either way.
            if (qbc.iteratorActive && !String.IsNullOrEmpty(qbc.iteratorId))
              try
              {
                request.ClearRequests();
                IInvoiceQuery InvoiceQueryRq = request.AppendInvoiceQueryRq();
                InvoiceQueryRq.iterator.SetValue(ENiterator.itStop);
                InvoiceQueryRq.iteratorID.SetValue(qbc.iteratorId);
                Add2Log(enumLogLevel.Trace, "Load_Invoice_List() - Stopping Iterator");
                string strRequest = request.ToXMLString();
                qbc.SlimCDXMLDoRequests(strRequest);
              }
              catch { }
              finally
              {
                qbc.iteratorActive = false;
              }

            // Ends the loop and closes the connection. GenericObject stays null, so invoices from
            // earlier pages are not returned.
            qbc.iteratorDone = true;
            qbc.CloseConnection();
          }

          if (result.success)
          {
            cQBInvoice templateinvoice = new cQBInvoice();
            String parameter = "";
            // The template invoice only supplies the parser delegate. The parameter passed is just
            // "|".
            QBObjectResults response = Parse_XML_Response(qbc, ENResponseType.rtInvoiceQueryRs.ToString(), templateinvoice.InvoiceListXMLParser, parameter + "|");
            // The status fields are overwritten on every page, so the returned status reflects the
            // last page parsed.
            result.success = response.success;
            result.errorMsg = response.errorMsg;
            result.StatusCode = response.StatusCode;
            result.StatusMessage = response.StatusMessage;
            result.StatusSeverity = response.StatusSeverity;
            result.iteratorId = response.iteratorId;
            result.iteratorRemainingCount = response.iteratorRemainingCount;

            if (response.success)
            {
              Dictionary<string, cQBInvoice> pageInvoices = (Dictionary<string, cQBInvoice>)response.GenericObject;
              if (pageInvoices != null)
              {
                foreach (cQBInvoice item in pageInvoices.Values)
                  localInvoices.Add(item.TxnID, item);              
              }

              // The iterator ID is kept only from the first page's reply, and continuation
              // requests reuse it.
              if (qbc.iteratorFirst)
              {
                qbc.iteratorId = response.iteratorId;
              }

              // Stops when no iterator was started, as in the TxnID lookup, or when none remain.
              // For example, if the cap were 100 and there were 250 matches, the remaining counts
              // would be 150, 50, then 0, giving three pages.
              if (!qbc.iteratorActive || response.iteratorRemainingCount == 0)
              {
                qbc.iteratorDone = true;

                // This is the only place the gathered invoices are handed back.
                result.GenericObject = localInvoices;

                Add2Log(enumLogLevel.Trace, "Load_All_Open_Invoices() - Ending Session");
                qbc.CloseConnection();
              }
              else
                Add2Log(enumLogLevel.Trace, "Load_Invoice_List - Count Remaining: " + response.iteratorRemainingCount.ToString());
            }
            else
            {
              // A failed parse stops a running iterator the same way an exception does, then ends
              // the loop.
              if (qbc.iteratorActive && !String.IsNullOrEmpty(qbc.iteratorId))
              {
                try
                {
                  request.ClearRequests();
                  IInvoiceQuery InvoiceQueryRq = request.AppendInvoiceQueryRq();
                  InvoiceQueryRq.iterator.SetValue(ENiterator.itStop);
                  InvoiceQueryRq.iteratorID.SetValue(qbc.iteratorId);
                  Add2Log(enumLogLevel.Trace, "Load_Invoice_List() - Stopping Iterator");
                  string strRequest = request.ToXMLString();
                  qbc.SlimCDXMLDoRequests(strRequest);
                }
                catch { }
                finally
                {
                  qbc.iteratorActive = false;
                }
              }

              qbc.iteratorDone = true;
              qbc.CloseConnection();
            }
          }

          // After the first pass, later passes take the itContinue branch.
          qbc.iteratorFirst = false;
        }
      }
      else
      {
        // The connection status is copied and IsConnectionError is set, so callers can tell an
        // open failure apart from a query failure.
        result.success = con.success;
        result.errorMsg = con.errorMsg;
        result.StatusCode = con.StatusCode;
        result.StatusMessage = con.StatusMessage;
        result.StatusSeverity = con.StatusSeverity;
        result.IsConnectionError = true;

        if (String.IsNullOrEmpty(result.GetMessage()))
          result.errorMsg = "No invoice data returned";
        
        qbc.CloseConnection();
      }

      return result;
    }

    /// <summary>
    /// Clears Invoices first, so after any failure the collection is left empty. The early returns
    /// for customer lookup leave success unset and fill in only the message or status. Despite the
    /// name, paid invoices are loaded when IncludePaid is true.
    /// </summary>
    public QBResults Load_All_Open_Invoices(Boolean IncludeUnpaid, Boolean IncludePaid, String InvoiceNumber = "", String CustomerName = "",
      String DateType = "Transaction",int DateLength=0)
    {
      QBResults result = new QBResults();

      Invoices.Clear();

      List<string> CustomerIdList = null;

      if(!String.IsNullOrEmpty(CustomerName))
      {
        QBObjectResults customerquery = new QBObjectResults();
        // Load_EntityListFromXML is expected to return a list of customer ID strings in
        // GenericObject, and that list becomes the customer filter.
        customerquery = Load_EntityListFromXML(CustomerName);

        if (customerquery.success)
        {
          CustomerIdList = (List<string>)customerquery.GenericObject;
          // A name that matches no customer stops here instead of running an unfiltered query.
          if (CustomerIdList == null || CustomerIdList.Count == 0)
          {
            result.errorMsg = "No Matching Customers Found";
            return result;
          }
        }
        else
        {
          result.errorMsg = customerquery.errorMsg;
          result.StatusCode = customerquery.StatusCode;
          result.StatusMessage = customerquery.StatusMessage;
          result.StatusSeverity = customerquery.StatusSeverity;

          return result;
        }
      }

      Add2Log(enumLogLevel.Trace, "Load_All_Open_Invoices - Opening Connection");

      // An empty txnid forces the iterator path, and line items are not requested.
      QBObjectResults response = Load_Invoice_List_FromXML(IncludeUnpaid, IncludePaid,"", false, InvoiceNumber, CustomerIdList, DateType,DateLength);

      // A successful reply with no dictionary is treated as a failure below.
      if (response.success && response.GenericObject != null)
      {
        result.success = true;
        foreach (KeyValuePair<string, cQBInvoice> pair in ((Dictionary<string, cQBInvoice>)response.GenericObject))
          Invoices.Add(pair.Key, pair.Value);
      }
      else
      {
        result.success = response.success;

        result.errorMsg = response.errorMsg;
        result.StatusCode = response.StatusCode;
        result.StatusMessage = response.StatusMessage;
        result.StatusSeverity = response.StatusSeverity;
        result.IsConnectionError = response.IsConnectionError;

        // Fills in a message when no part of the copied status carries one.
        if (String.IsNullOrEmpty(result.GetMessage()))
          result.errorMsg = "No invoice returned";
      }

      return result;
    }

    /// <summary>
    /// Appends one new line to an existing invoice with quantity 1, the given amount and the
    /// non-taxable tax code. The invoice's TxnID, EditSequence and LineItems must reflect its
    /// current state in QuickBooks. QuickBooks rejects the change if the invoice was edited after
    /// EditSequence was read.
    /// </summary>
    public QBResults InvoiceAddItem(cQBInvoice invoice, string itemid, string description, Double amount)
    {
      LastErrorMessage = "";

      Add2Log(enumLogLevel.Trace, "InvoiceAddItem() - Opening Connection");
      QBConnection qbc = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
      QBResults result = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
      
      if (result.success)
      {
        // Runs on the same open connection. FindNonTaxableTaxCodeRef clears requestMsgSet
        // afterwards, so the InvoiceMod below is sent on its own.
        QBObjectResults response = FindNonTaxableTaxCodeRef(qbc);

        if (response.success)
        {
          string tax = (string)response.GenericObject;

          try
          {
            //Now add the line item
            IInvoiceMod invmod;
            invmod = qbc.requestMsgSet.AppendInvoiceModRq();

            invmod.TxnID.SetValue(invoice.TxnID);
            invmod.EditSequence.SetValue(invoice.EditSequence);

            //append all other entries

            foreach (cQBInvoiceLineItem line in invoice.LineItems)
            {
              // Each existing line is listed by TxnLineID alone. In an InvoiceMod, lines left out
              // of the list are removed, and lines listed without other fields keep their values.
              IORInvoiceLineMod orinvlmod = invmod.ORInvoiceLineModList.Append();
              orinvlmod.InvoiceLineMod.TxnLineID.SetValue(line.TxnLineId);
            }


            IORInvoiceLineMod neworlitem = invmod.ORInvoiceLineModList.Append();
            // A TxnLineID of "-1" tells QuickBooks to add this as a new line.
            neworlitem.InvoiceLineMod.TxnLineID.SetValue("-1");
            neworlitem.InvoiceLineMod.ItemRef.ListID.SetValue(itemid);
            neworlitem.InvoiceLineMod.Desc.SetValue(description);
            neworlitem.InvoiceLineMod.Quantity.SetValue(1);
            neworlitem.InvoiceLineMod.Amount.SetValue(amount);
            neworlitem.InvoiceLineMod.SalesTaxCodeRef.ListID.SetValue(tax);

            // and Submit the request
            qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);
            // The connection is closed right after sending. The reply is already held in
            // qbc.responseMsgSet and is read below.
            Add2Log(enumLogLevel.Trace, "InvoiceAddItem() - Ending Session");
            qbc.CloseConnection();

            // This only records that the request was sent. The status loop below decides the
            // outcome.
            result.success = true;
          }
          catch (Exception ex)
          {
            result.success = false;
            result.errorMsg = ex.Message;

            Add2Log(enumLogLevel.Error, "InvoiceAddItem() - Exception : " + ex.Message);
            qbc.CloseConnection();
          }

          if (result.success)
          {
            try
            {
              if (qbc.responseMsgSet == null) { result.errorMsg = "ResponseMsgSet is null"; return result; }
              IResponseList wsResponseList = qbc.responseMsgSet.ResponseList;
              if (wsResponseList == null) { result.errorMsg = "ResponseList is null"; return result; }

              // Each response is checked in turn, so a later response can override an earlier
              // one's outcome.
              for (int i = 0; i < wsResponseList.Count; i++)
              {
                IResponse wsResponse = wsResponseList.GetAt(i);

                if (wsResponse.StatusCode == 0)
                  Add2Log(enumLogLevel.Trace, "InvoiceAddItem() - responseList Response Code " + wsResponse.StatusCode.ToString());
                else
                  Add2Log(enumLogLevel.Trace, "InvoiceAddItem() - responseList Response Code " + wsResponse.StatusCode.ToString() +
                      ",Severity=" + wsResponse.StatusSeverity + ",Message=" + (wsResponse.StatusMessage == null ? "" : wsResponse.StatusMessage));

                // This branch takes status 0 and any non-error severity. For example, code 0 with
                // Detail present and type InvoiceModRs gives success. A warning with a code above
                // zero is logged, then falls to the inner else and sets success false with its
                // status copied.
                if (wsResponse.StatusCode == 0 || wsResponse.StatusSeverity.ToUpper() != "ERROR")
                {
                  if (wsResponse.StatusCode > 0)
                  {
                    Add2Log(enumLogLevel.Error, "InvoiceAddItem() - Status : " + wsResponse.StatusCode.ToString() +
                    ", Severity: " + wsResponse.StatusSeverity + ", Message: " + wsResponse.StatusMessage);
                  }

                  if (wsResponse.Detail != null && (wsResponse.StatusCode == 0 || wsResponse.StatusSeverity.ToUpper() == "INFO"))
                  {
                    if (wsResponse.Type.GetValue() == (int)ENResponseType.rtInvoiceModRs)
                    {
                      result.success = true;
                    }
                  }
                  else
                  {
                    if (!String.IsNullOrEmpty(wsResponse.StatusSeverity))
                    {
                      result.success = false;
                      result.StatusCode = wsResponse.StatusCode;
                      result.StatusMessage = wsResponse.StatusMessage;
                      result.StatusSeverity = wsResponse.StatusSeverity;
                    }
                  }
                }
                else
                {
                  // An error severity also sets success false, provided a severity string is
                  // present.
                  result.errorMsg = "StatusCode < 0";
                  if (!String.IsNullOrEmpty(wsResponse.StatusSeverity))
                  {
                    result.success = false;
                    result.StatusCode = wsResponse.StatusCode;
                    result.StatusMessage = wsResponse.StatusMessage;
                    result.StatusSeverity = wsResponse.StatusSeverity;
                  }
                }
              }
            }
            catch (Exception ex)
            {
              Add2Log(enumLogLevel.Error, "InvoiceAddItem() - Exception : " + ex.Message);
              result.success = false;
              result.errorMsg = ex.Message;
            }
          }
        }
        else
        {
          // A failed tax code lookup is reported with its status, and a default message is used if
          // none was given. The connection is still closed afterwards.
          result.success = response.success;
          result.errorMsg = response.errorMsg;
          result.StatusCode = response.StatusCode;
          result.StatusMessage = response.StatusMessage;
          result.StatusSeverity = response.StatusSeverity;
          result.IsConnectionError = response.IsConnectionError;

          if (String.IsNullOrEmpty(result.GetMessage()))
            result.errorMsg = "No Sales Tax Code data returned";

          qbc.CloseConnection();
        }
      }
      else
      {
        // The result from OpenConnection is kept, and only IsConnectionError is added to it.
        qbc.CloseConnection();
        result.IsConnectionError = true;
      }

      return result;
    }

    /// <summary>
    /// Sets the item, quantity 1, amount and non-taxable tax code on the line whose TxnLineId
    /// equals txnlineid. All other lines are listed by ID only, so they stay as they are. If no
    /// line matches, the request still goes out and leaves the invoice's lines unchanged.
    /// </summary>
    public QBResults InvoiceModifyItem(cQBInvoice invoice, string txnlineid, string itemid, Double amount)
    {
      LastErrorMessage = "";

      Add2Log(enumLogLevel.Trace, "InvoiceModifyItem() - Opening Connection");
      QBConnection qbc = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
      QBResults result = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
      
      if (result.success)
      {
        QBObjectResults response = FindNonTaxableTaxCodeRef(qbc);

        if (response.success)
        {
          try
          {
            string tax = (string)response.GenericObject;

            // Build an IInvoiceMod, linking to the line item via its TxnID
            IInvoiceMod invmod;
            invmod = qbc.requestMsgSet.AppendInvoiceModRq();

            invmod.TxnID.SetValue(invoice.TxnID);
            invmod.EditSequence.SetValue(invoice.EditSequence);

            foreach (cQBInvoiceLineItem line in invoice.LineItems)
            {
              IORInvoiceLineMod orinvlmod = invmod.ORInvoiceLineModList.Append();
              orinvlmod.InvoiceLineMod.TxnLineID.SetValue(line.TxnLineId);

              // The comparison is an exact, case-sensitive string match on TxnLineId.
              if (line.TxnLineId == txnlineid)
              {
                orinvlmod.InvoiceLineMod.ItemRef.ListID.SetValue(itemid);
                orinvlmod.InvoiceLineMod.Quantity.SetValue(1);
                orinvlmod.InvoiceLineMod.Amount.SetValue(amount);
                orinvlmod.InvoiceLineMod.SalesTaxCodeRef.ListID.SetValue(tax);
              }
            }

            qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet); 
            Add2Log(enumLogLevel.Trace, "InvoiceModifyItem() - Ending Session");
            qbc.CloseConnection();

            // This only records that the request was sent. The loop below sets the real outcome.
            result.success = true;
          }
          catch (Exception ex)
          {
            result.success = false;
            result.errorMsg = ex.Message;
            qbc.CloseConnection();
          }

          if (result.success)
          {
            try
            {
              if (qbc.responseMsgSet == null) { result.errorMsg = "ResponseMsgSet is null"; return result; }
              IResponseList wsResponseList = qbc.responseMsgSet.ResponseList;
              if (wsResponseList == null) { result.errorMsg = "ResponseList is null"; return result; }              

              for (int i = 0; i < wsResponseList.Count; i++)
              {
                IResponse wsResponse = wsResponseList.GetAt(i);

                if (wsResponse.StatusCode > 0)
                {
                  Add2Log(enumLogLevel.Error, "InvoiceModifyItem() - Status : " + wsResponse.StatusCode.ToString() +
                  ", Severity: " + wsResponse.StatusSeverity + ", Message: " + wsResponse.StatusMessage);
                }

                // Stricter than InvoiceAddItem: any response that is neither status 0 nor INFO
                // with Detail counts as failure, and warnings are included in that.
                if (wsResponse.Detail != null && (wsResponse.StatusCode == 0 || wsResponse.StatusSeverity.ToUpper() == "INFO"))
                {
                  if (wsResponse.Type.GetValue() == (int)ENResponseType.rtInvoiceModRs)
                  {
                    result.success = true;
                  }
                }
                else
                {
                  // The same message is used for every non-success status, and the real code and
                  // severity are copied below.
                  result.errorMsg = "StatusCode < 0 or StatusSeverity != INFO";
                  if (!String.IsNullOrEmpty(wsResponse.StatusSeverity))
                  {
                    result.success = false;
                    result.StatusCode = wsResponse.StatusCode;
                    result.StatusMessage = wsResponse.StatusMessage;
                    result.StatusSeverity = wsResponse.StatusSeverity;
                  }
                }
              }
            }
            catch (Exception ex)
            {
              Add2Log(enumLogLevel.Error, "InvoiceModifyItem() - Exception : " + ex.Message);
              result.success = false;
              result.errorMsg = ex.Message;
            }
          }
        }
        else
        {
          result.success = response.success;
          result.errorMsg = response.errorMsg;
          result.StatusCode = response.StatusCode;
          result.StatusMessage = response.StatusMessage;
          result.StatusSeverity = response.StatusSeverity;
          result.IsConnectionError = response.IsConnectionError;

          if (String.IsNullOrEmpty(result.GetMessage()))
            result.errorMsg = "No Sales Tax Code data returned";

          qbc.CloseConnection();
        }
      }
      else
      {
        qbc.CloseConnection();
        result.IsConnectionError = true;
      }

      return result;
    }

    /// <summary>
    /// Opens its own connection, looks up the code, and closes the connection. On an open failure
    /// the message names CompanyFileName, and the connection's own status is not copied.
    /// </summary>
    public QBObjectResults FindTheNonTaxableTaxCodeRef()
    {
      LastErrorMessage = "";
      QBObjectResults result = new QBObjectResults();

      Add2Log(enumLogLevel.Trace, "FindTheNonTaxableTaxCodeRef() - Opening Connection");
      QBConnection qbc = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

      QBResults con = qbc.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
      if (con.success)
      {
        result = FindNonTaxableTaxCodeRef(qbc);
        qbc.CloseConnection();
      }
      else
      {
        result.success = false;
        result.StatusMessage = result.errorMsg = "Unable to Connect to " + CompanyFileName;
        result.IsConnectionError = true;
      }

      return result;
    }

    /// <summary>
    /// Needs qbc to be open already and does not close it. On success, GenericObject holds the
    /// ListID string of a non-taxable sales tax code.
    /// </summary>
    private QBObjectResults FindNonTaxableTaxCodeRef(QBConnection qbc)
    {
      QBObjectResults result = new QBObjectResults();

      LastErrorMessage = "";

      Add2Log(enumLogLevel.Trace, "FindNonTaxableTaxCodeRef() - Opening Connection");

      try
      {
        // The query has no filter, so every sales tax code in the file is requested.
        qbc.requestMsgSet.AppendSalesTaxCodeQueryRq();

        Add2Log(enumLogLevel.Trace, "FindNonTaxableTaxCodeRef() - Performing Sales Tax Query");
        qbc.responseMsgSet = qbc.TaldeToDoRequests(qbc.requestMsgSet);

        Add2Log(enumLogLevel.Trace, "FindNonTaxableTaxCodeRef() - Ending Session");
        // Clears the query so the caller can append its own request to the same message set.
        qbc.requestMsgSet.ClearRequests();

        result.success = true;
      }
      catch (Exception ex)
      {
        result.success = false;
        result.errorMsg = ex.Message;

        Add2Log(enumLogLevel.Error, "FindNonTaxableTaxCodeRef() - Exception : " + ex.Message);
      }

      if (result.success)
      {
        // The parse result replaces the result entirely, including success.
        result = Parse_Response(qbc, ENResponseType.rtSalesTaxCodeQueryRs, NonTaxableSalesTaxCodesParser, "");
      }

      return result;
    }

    /// <summary>
    /// Picks the first code, in the order QuickBooks returned them, that is both active and
    /// non-taxable. For example, with [TAX active taxable, OLD inactive non-taxable, NON active
    /// non-taxable], NON is chosen. If none qualifies, success stays unset and GenericObject stays
    /// null, with no message.
    /// </summary>
    private QBObjectResults NonTaxableSalesTaxCodesParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
    {
      QBObjectResults result = new QBObjectResults();

      ISalesTaxCodeRetList stcl = (ISalesTaxCodeRetList)Detail;

      // A null cast result means the response detail was not a sales tax code list.
      if (stcl == null)
      {
        result.errorMsg = "No NonTaxable Sales Tax Code Returned";
        return result;
      }

      for (int i = 0; i < stcl.Count; i++)
      {
        ISalesTaxCodeRet stc = stcl.GetAt(i);

        string name = stc.Name.GetValue();
        bool isActive = stc.IsActive.GetValue();
        bool isTaxable = stc.IsTaxable.GetValue();

        if (isActive && !isTaxable)
        {
          result.GenericObject = stc.ListID.GetValue();
          result.success = true;
          break;
        }
      }

      return result;
    }
  }
}
