/*
 * Reads vendor and sales tax code lists from the QuickBooks company file through QBFC, records
 * received payments against invoices, and queries payments waiting for deposit. Each public method
 * opens its own QBConnection, builds a request set, sends it with TaldeToDoRequests, closes the
 * connection, and then hands the stored response to Parse_Response together with one of the
 * private parser methods here. Each parser turns a QBFC return object into a QBObjectResults, with
 * the parsed data in GenericObject. Vendor loading pages through the data with a QBFC iterator
 * whose state (first, active, done, id) lives on the connection object. Load_All_Vendors keeps its
 * result in the shared Vendors dictionary, and the sales tax parser fills the shared SalesTaxCodes
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldeDex;
using PelviRia;
using System.Globalization;
using QBFC16Lib;
using RalriRex;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Parser delegate for a SalesTaxCodeQuery response. It adds every returned code straight
        /// into the shared SalesTaxCodes dictionary rather than returning a new collection, so
        /// GenericObject stays null. The parameter argument is not read. If the cast gives null,
        /// success stays false and only errorMsg is set.
        /// </summary>
        private QBObjectResults LoadAllSalesTaxCodesParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults retval = new QBObjectResults();
            QBFC16Lib.ISalesTaxCodeRetList list = (QBFC16Lib.ISalesTaxCodeRetList)Detail;
            if (list == null)
            {
                retval.errorMsg = "No All Sales Tax Codes Data Returned";
                return retval;
            }
            // Entries that come back null from GetAt are skipped without any error. The count in
            // the final log line is the size of the whole SalesTaxCodes dictionary, not just the
            // entries added by this call.
            for (int i = 0; i < list.Count; i++)
            {
                Add2Log(PelviRia.enumLogLevel.Debug, "Load_All_SalesTaxCodes() - SalesTaxCode " + (i + 1).ToString() + " of " + list.Count.ToString(), false);
                QBFC16Lib.ISalesTaxCodeRet SalesTaxCodeRet = list.GetAt(i);
                if (SalesTaxCodeRet != null)
                {
                    cQBSalesTaxCode item = new cQBSalesTaxCode();
                    // ListID, times, EditSequence, Name and IsTaxable are read without null
                    // checks. Only IsActive and Desc are guarded, so they keep the cQBSalesTaxCode
                    // defaults when QuickBooks leaves them out.
                    item.ListId = SalesTaxCodeRet.ListID.GetValue();
                    item.Created = SalesTaxCodeRet.TimeCreated.GetValue();
                    item.Modified = SalesTaxCodeRet.TimeModified.GetValue();
                    item.EditSequence = SalesTaxCodeRet.EditSequence.GetValue();
                    item.Name = SalesTaxCodeRet.Name.GetValue();
                    if (SalesTaxCodeRet.IsActive != null)
                        item.IsActive = SalesTaxCodeRet.IsActive.GetValue();
                    item.IsTaxable = SalesTaxCodeRet.IsTaxable.GetValue();
                    if (SalesTaxCodeRet.Desc != null)
                        item.Description = SalesTaxCodeRet.Desc.GetValue();
                    Add2Log(PelviRia.enumLogLevel.Debug, "Load_All_SalesTaxCodes() - SalesTaxCode = " + item.Name, false);
                    // Dictionary.Add throws on a duplicate key, so SalesTaxCodes must not already
                    // hold this ListId when the parser runs.
                    SalesTaxCodes.Add(item.ListId, item);
                }
            }
            retval.success = true;
            Add2Log(PelviRia.enumLogLevel.Information, "Load_All_SalesTaxCodes() - Returning " + SalesTaxCodes.Count.ToString() + " Sales Tax Code(s)", false);
            return retval;
        }


        /// <summary>
        /// Returns true only when the vendor id is found among active tax-agency vendors.
        /// ActiveSalesTaxVendors is true here, so the parser keeps a vendor only if it is active
        /// and its vendor type full name is exactly "Tax agency". The realmId argument is not used
        /// in the lookup.
        /// </summary>
        public bool QBTaxVendorExists(string realmId, string vendorId)
        {
            // A blank id or the literal "0" is treated as no vendor, and the method returns false
            // without opening a connection.
            if (string.IsNullOrWhiteSpace(vendorId) || vendorId == "0")
                return false;
            QBObjectResults results = LoadAllVendors("QBTaxVendorExists", vendorId, true);
            // GenericObject can be null even when success is true. This happens when the vendor
            // exists but fails the tax-agency filter, or when the loop ended through an error
            // branch that never assigned output. Both cases return false.
            if (results.success && results.GenericObject != null && ((Dictionary<string, cQBVendor>)results.GenericObject).ContainsKey(vendorId))
                return true;
            return false;
        }

        /// <summary>
        /// Reloads the shared Vendors dictionary with every vendor, paging through the iterator.
        /// Vendors is cleared first, so after any failure it is left empty rather than holding the
        /// previous load.
        /// </summary>
        public QBObjectResults Load_All_Vendors()
        {
            Vendors.Clear();
            QBObjectResults retval = LoadAllVendors("Load_All_Vendors");
            if (retval.success && retval.GenericObject != null)
            {
                // The dictionary built by LoadAllVendors replaces the Vendors reference; its
                // contents are not copied into the old instance.
                Vendors = (Dictionary<string, cQBVendor>)retval.GenericObject;
                // A successful query that returns no vendors is reported as a failure with the
                // message "Empty Vendor List".
                if (Vendors.Count == 0)
                {
                    retval.success = false;
                    retval.errorMsg = "Empty Vendor List";
                }
            }
            return retval;
        }
        /// <summary>
        /// Queries one vendor by ListID. On success it swaps GenericObject from the dictionary to
        /// the single cQBVendor, so callers must cast the result to cQBVendor, not to a dictionary.
        /// </summary>
        public QBObjectResults Load_A_Vendor(string VendorId)
        {
            QBObjectResults retval = LoadAllVendors("Load_A_Vendors", VendorId);
            if (retval.success && retval.GenericObject != null)
            {
                Dictionary<string, cQBVendor> dict = (Dictionary<string, cQBVendor>)retval.GenericObject;
                // When the id is missing from the reply, the result becomes success = false with a
                // "not found" message. This can happen because the ListID query returned nothing.
                if (dict.ContainsKey(VendorId))
                {
                    cQBVendor vendor = dict[VendorId];
                    retval.GenericObject = vendor;
                }
                else
                {
                    retval.success = false;
                    retval.errorMsg = VendorId + " not found. (Empty Vendor List)";
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns a dictionary of active vendors whose type is "Tax agency". ActiveSalesTaxVendors
        /// = true reaches the parser as the string "True". Nothing is stored in Vendors.
        /// </summary>
        public QBObjectResults Load_All_TaxAgencies()
        {
            return LoadAllVendors("Load_All_TaxAgencies", "", true);
        }

        /// <summary>
        /// Runs the VendorQuery loop and collects every page into one dictionary keyed by ListId.
        /// With a ListId it sends a single ListIDList query. Otherwise the first pass starts an
        /// iterator limited to VENDOR_MAXRETURNED records, and later passes continue it by
        /// iteratorId until QuickBooks reports 0 remaining. The merged dictionary is set as
        /// GenericObject only on the normal finishing path. Status, errorMsg and iterator fields
        /// come from the last parsed page. calledfrom is used only in a log message.
        /// </summary>
        public QBObjectResults LoadAllVendors(string calledfrom, string ListId="", bool ActiveSalesTaxVendors = false)
        {
            // Collects vendors across all iterator pages. Each page's subset is merged in by
            // ListId, and Dictionary.Add throws if a ListId repeats between pages.
            Dictionary<string, cQBVendor> output = new Dictionary<string, cQBVendor>();
            Add2Log(PelviRia.enumLogLevel.Information, "Load_All_Vendors() - Opening Connection", false);
            QBConnection conn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults retval = new QBObjectResults();
            var results = conn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);

            if (results.success)
            {
                // Each pass sends exactly one request. The loop stops only when iteratorDone is
                // set, by the finishing branch, by a parse failure or by an exception.
                while (!conn.iteratorDone)
                {
                    LastErrorMessage = "";
                    try
                    {
                        // The request set on the connection is reused for every page, so earlier
                        // requests must be cleared or they would be sent again.
                        conn.requestMsgSet.ClearRequests();

                        IVendorQuery VendorQueryRq = conn.requestMsgSet.AppendVendorQueryRq();


                        // The single-record branch never sets iteratorActive. The check after
                        // parsing therefore ends the loop after the first reply, unless the
                        // connection starts with iteratorActive already set.
                        if (!String.IsNullOrWhiteSpace(ListId))
                        {
                            // get a single
                            VendorQueryRq.ORVendorListQuery.ListIDList.Add(ListId);
                            Add2Log(PelviRia.enumLogLevel.Information, "Performing Items Query for " + ListId, false);
                        }
                        else if (conn.iteratorFirst)
                        {
                            Add2Log(PelviRia.enumLogLevel.Information, calledfrom + " - Performing Items Query", false);
                            conn.iteratorActive = true;

                            VendorQueryRq.ORVendorListQuery.VendorListFilter.MaxReturned.SetValue(VENDOR_MAXRETURNED);
                            VendorQueryRq.iterator.SetValue(ENiterator.itStart);
                            Add2Log(PelviRia.enumLogLevel.Information, "Load_Vendor_List - Starting Iterator, Max= " + VENDOR_MAXRETURNED.ToString(), false);
                        }
                        else if (conn.iteratorActive)
                        {
                            VendorQueryRq.iterator.SetValue(ENiterator.itContinue);
                            VendorQueryRq.iteratorID.SetValue(conn.iteratorId);
                            Add2Log(PelviRia.enumLogLevel.Information, "Load_Vendor_List - Continuing Iterator: " + conn.iteratorId, false);
                        }

                        // The reply is stored on the connection, and Parse_Response later receives
                        // conn to read it.
                        conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);

                        Add2Log(PelviRia.enumLogLevel.Information, "Load_Vendor_List - Records Retrieved", false);

                        retval.success = true;
                    }
                    catch (Exception ex)
                    {
                        retval.success = false;
                        retval.errorMsg = ex.Message;
                        Add2Log(PelviRia.enumLogLevel.Trace, "Load_All_Vendors() - Exception : " + ex.Message, false);
                        // An open iterator is explicitly stopped (itStop) before giving up. Errors
                        // from the stop request are swallowed so they cannot replace the original
                        // exception message. The iteratorId is saved only after the first page
                        // parses, so a failure on that first request skips the stop.
                        if (conn.iteratorActive && !String.IsNullOrEmpty(conn.iteratorId))
                        {
                            try
                            {
                                conn.requestMsgSet.ClearRequests();
                                IVendorQuery VendorQueryRq = conn.requestMsgSet.AppendVendorQueryRq();
                                VendorQueryRq.iterator.SetValue(ENiterator.itStop);
                                VendorQueryRq.iteratorID.SetValue(conn.iteratorId);
                                Add2Log(PelviRia.enumLogLevel.Trace, "Load_Vendor_List() - Stopping Iterator", false);
                                conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);
                            }
                            catch { }
                            finally
                            {
                                conn.iteratorActive = false;
                            }
                        }
                        // Marking done and closing here makes the while loop exit. retval.success
                        // is false, so the parse step below is skipped.
                        conn.iteratorDone = true;
                        conn.CloseConnection();
                    }
                    if (retval.success)
                    {
                        // The bool filter is passed as its string form ("True" or "False"),
                        // because the parser delegate only takes a string parameter.
                        QBObjectResults parse_results = Parse_Response(conn, ENResponseType.rtVendorQueryRs, LoadAllVendorsParser, ActiveSalesTaxVendors.ToString());
                        // Each page overwrites the status and iterator fields, so after the loop
                        // they describe only the last page processed.
                        retval.success = parse_results.success;
                        retval.errorMsg = parse_results.errorMsg;
                        retval.StatusCode = parse_results.StatusCode;
                        retval.StatusMessage = parse_results.StatusMessage;
                        retval.StatusSeverity = parse_results.StatusSeverity;
                        retval.iteratorId = parse_results.iteratorId;
                        retval.iteratorRemainingCount = parse_results.iteratorRemainingCount;
                        if (parse_results.success)
                        {
                            Dictionary<string, cQBVendor> mysubset = (Dictionary<string, cQBVendor>)parse_results.GenericObject;
                            // The parser leaves GenericObject null when no vendor on the page
                            // passed its filter, so an empty page simply adds nothing.
                            if (mysubset != null)
                            {
                                foreach (cQBVendor vendor in mysubset.Values)
                                    output.Add(vendor.ListId, vendor);
                            }
                            // The iterator id is captured only from the first reply. Later replies
                            // reuse it through the itContinue branch.
                            if (conn.iteratorFirst)
                                conn.iteratorId = parse_results.iteratorId;
                            // The loop finishes when no iterator is in use (single ListId query)
                            // or when QuickBooks reports zero records remaining. Only this path
                            // assigns the merged output to GenericObject.
                            if (!conn.iteratorActive || parse_results.iteratorRemainingCount == 0)
                            {
                                conn.iteratorDone = true;
                                retval.GenericObject = output;
                                Add2Log(PelviRia.enumLogLevel.Information, "Load_All_Vendors() - Ending Session", false);
                                conn.CloseConnection();
                            }
                            else
                            {
                                Add2Log(PelviRia.enumLogLevel.Information, "Load_Vendor_List - Count Remaining: " + parse_results.iteratorRemainingCount.ToString(), false);
                            }
                        }
                        else
                        {
                            // A parse failure also stops the open iterator and ends the loop.
                            // GenericObject is left unset, so callers see success = false and no
                            // dictionary.
                            if (conn.iteratorActive && !String.IsNullOrEmpty(conn.iteratorId))
                            {
                                try
                                {
                                    conn.requestMsgSet.ClearRequests();
                                    IVendorQuery VendorQueryRq = conn.requestMsgSet.AppendVendorQueryRq();
                                    VendorQueryRq.iterator.SetValue(ENiterator.itStop);
                                    VendorQueryRq.iteratorID.SetValue(conn.iteratorId);
                                    Add2Log(PelviRia.enumLogLevel.Information, "Load_Vendor_List() - Stopping Iterator", false);
                                    conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);
                                }
                                catch { }
                                finally
                                {
                                    conn.iteratorActive = false;
                                }
                            }
                            conn.iteratorDone = true;
                            conn.CloseConnection();
                        }
                    }
                    // Cleared after every pass so the itStart branch runs only once. Later passes
                    // use itContinue, or end if the loop is already done.
                    conn.iteratorFirst = false;
                }
            }
            else
            {
                // The connection did not open, so its status and connection-error flag are copied
                // through unchanged.
                retval.success = results.success;
                retval.errorMsg = results.errorMsg;
                retval.StatusCode = results.StatusCode;
                retval.StatusMessage = results.StatusMessage;
                retval.StatusSeverity = results.StatusSeverity;
                retval.IsConnectionError = results.IsConnectionError;

                // A default message is filled in only when the open failure carried no text of its
                // own.
                if (String.IsNullOrEmpty(retval.GetMessage()))
                {
                    retval.errorMsg = "No All Vendors data returned";
                }

                conn.CloseConnection();
            }
            return retval;
        }

        /// <summary>
        /// Parser delegate for a VendorQuery response page. The parameter is the bool.ToString()
        /// form of the tax-agency filter. A blank value or "False" means keep every vendor, and any
        /// other value keeps only active vendors with vendor type full name "Tax agency". It
        /// returns a new dictionary for the page in GenericObject, or null when nothing was kept.
        /// </summary>
        private QBObjectResults LoadAllVendorsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            Dictionary<string, cQBVendor> collection = null;
            bool HaveParam = false;
            if (String.IsNullOrWhiteSpace(parameter) || parameter == false.ToString())
                HaveParam = false;
            else
                HaveParam = true;

            QBObjectResults retVal = new QBObjectResults();
            QBFC16Lib.IVendorRetList list = (QBFC16Lib.IVendorRetList)Detail;
            // A null list leaves success false, so LoadAllVendors treats it as a parse failure and
            // stops the iterator.
            if (list == null)
            {
                retVal.errorMsg = "No All Vendors Data Returned";
                return retVal;
            }

            for (int i = 0; i < list.Count; i++)
            {
                Add2Log(PelviRia.enumLogLevel.Debug, "Load_All_Vendors() " + (i + 1).ToString() + " of " + list.Count.ToString(), false);

                QBFC16Lib.IVendorRet VendorRet = list.GetAt(i);

                if (VendorRet != null)
                {
                    cQBVendor item = new cQBVendor();
                    // ListID, EditSequence and Name are read without null checks. The optional
                    // fields default to false, "" or 0 when QuickBooks omits them.
                    item.ListId = VendorRet.ListID.GetValue();
                    item.EditSequence = VendorRet.EditSequence.GetValue();
                    item.Name = VendorRet.Name.GetValue();

                    item.IsTaxAgency = VendorRet.IsTaxAgency != null ? VendorRet.IsTaxAgency.GetValue() : false;
                    item.IsSalesTaxAgency = VendorRet.IsSalesTaxAgency != null ? VendorRet.IsSalesTaxAgency.GetValue() : false;
                    item.CompanyName = VendorRet.CompanyName != null ? VendorRet.CompanyName.GetValue() : "" ;

                    item.AccountNumber = VendorRet.AccountNumber != null ? VendorRet.AccountNumber.GetValue() : "";

                    item.VendorType.id = VendorRet.VendorTypeRef != null && VendorRet.VendorTypeRef.ListID != null ? VendorRet.VendorTypeRef.ListID.GetValue() : "";
                    item.VendorType.fullname = VendorRet.VendorTypeRef != null && VendorRet.VendorTypeRef.FullName != null ? VendorRet.VendorTypeRef.FullName.GetValue() : "";

                    item.VendorTaxIdent = VendorRet.VendorTaxIdent != null ? VendorRet.VendorTaxIdent.GetValue() : "";

                    item.Balance = VendorRet.Balance != null ? VendorRet.Balance.GetValue() : 0;

                    item.SalesTaxCodeRef.id = VendorRet.SalesTaxCodeRef != null && VendorRet.SalesTaxCodeRef.ListID != null? VendorRet.SalesTaxCodeRef.ListID.GetValue() : "";
                    item.SalesTaxCodeRef.fullname = VendorRet.SalesTaxCodeRef != null && VendorRet.SalesTaxCodeRef.FullName != null ? VendorRet.SalesTaxCodeRef.FullName.GetValue() : "";

                    // SalesTaxCountry is an enum in QBFC, so its name is stored as a string.
                    item.SalesTaxCountry = VendorRet.SalesTaxCountry != null ? VendorRet.SalesTaxCountry.GetValue().ToString() : "";
                    item.SalesTaxReturnRef.id = VendorRet.SalesTaxReturnRef != null && VendorRet.SalesTaxReturnRef.ListID != null ? VendorRet.SalesTaxReturnRef.ListID.GetValue() : "";
                    item.SalesTaxReturnRef.fullname = VendorRet.SalesTaxReturnRef != null && VendorRet.SalesTaxReturnRef.FullName != null ? VendorRet.SalesTaxReturnRef.FullName.GetValue() : "";
                    item.TaxRegistrationNumber = VendorRet.TaxRegistrationNumber != null ? VendorRet.TaxRegistrationNumber.GetValue() : "";
                    // IsActive keeps the cQBVendor default when absent. That default decides
                    // whether the vendor passes the active-only filter.
                    if (VendorRet.IsActive != null)
                        item.IsActive = VendorRet.IsActive.GetValue();

                    Add2Log(PelviRia.enumLogLevel.Debug, "Load_All_Vendors()" + item.Name, false);

                    // The vendor type comparison is an exact, case-sensitive string match on the
                    // full name.
                    if (!HaveParam || (HaveParam && item.IsActive && item.VendorType.fullname == "Tax agency"))
                    {
                        // The dictionary is created lazily on the first kept vendor, so a page
                        // where every vendor is filtered out returns success with a null
                        // GenericObject.
                        if (collection == null)
                        {
                            collection = new Dictionary<string, cQBVendor>();
                            retVal.GenericObject = collection;
                        }

                        collection.Add(item.ListId, item);
                    }

                }
            }
            retVal.success = true;
            Add2Log(PelviRia.enumLogLevel.Information, "Load_All_Vendors() - Returning " + (collection != null ? collection.Count : 0).ToString() + " Vendor(s)", false);

            return retVal;
        }

        /// <summary>
        /// Adds one ReceivePayment for the customer for paidAmount and decides how it is applied.
        /// If txnID is given, the payment goes to that one invoice. Otherwise, linked documents are
        /// split in order. If nothing was applied either way, IsAutoApply is set to
        /// CustomerAutoApply. On success, GenericObject holds the new payment's TxnID string from
        /// ApplyAPaymentToAnInvoiceParser.
        /// </summary>
        public QBObjectResults Apply_A_Payment_To_An_Invoice(string txnID, string customerID, DateTime txnDate, string refNumber, double paidAmount, string paymethID, string memo, bool CustomerAutoApply = false, List<LinkedDocument> linkedDocuments = null, bool AmountProvided = false)
        {
            LastErrorMessage = "";
            Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - Opening Connection", false);
            QBConnection conn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults retVal = new QBObjectResults();
            var results = conn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (results.success)
            {
                try
                {
                    var ReceivePaymentAddRq = conn.requestMsgSet.AppendReceivePaymentAddRq();

                    if (!String.IsNullOrEmpty(customerID))
                    {
                        ReceivePaymentAddRq.CustomerRef.ListID.SetValue(customerID);
                        Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - By ListID : " + customerID, false);
                    }
                    else
                    {
                        // With no customer ListID, the full name is set to an empty string and the
                        // request is still sent.
                        ReceivePaymentAddRq.CustomerRef.FullName.SetValue("");
                        Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - By Customer Name : ERROR", false);
                    }

                    Add2Log(PelviRia.enumLogLevel.Information, " - txnDate = " + txnDate.ToShortDateString() + " " + txnDate.ToShortTimeString(), false);
                    ReceivePaymentAddRq.TxnDate.SetValue(txnDate);

                    Add2Log(PelviRia.enumLogLevel.Information, " - refNumber = " + refNumber, false);
                    ReceivePaymentAddRq.RefNumber.SetValue(refNumber);

                    Add2Log(PelviRia.enumLogLevel.Information, " - paidAmount (before repair) = " + paidAmount.ToString(), false);
                    // Rounds the amount to two decimals through an invariant-culture string so
                    // TotalAmount and every applied amount use the same cents value. For example,
                    // 10.006 formats as "10.01" and parses back to 10.01.
                    paidAmount = Double.Parse(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00;0.00-;0.00}", paidAmount), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    Add2Log(PelviRia.enumLogLevel.Information, " - paidAmount (after repair) = " + paidAmount.ToString(), false);
                    ReceivePaymentAddRq.TotalAmount.SetValue(paidAmount);

                    Add2Log(PelviRia.enumLogLevel.Information, " - paymethID = " + paymethID, false);
                    // The payment method reference is added only when an id is given; otherwise
                    // the request has no PaymentMethodRef.
                    if (!String.IsNullOrEmpty(paymethID))
                    {
                        ReceivePaymentAddRq.PaymentMethodRef.ListID.SetValue(paymethID);
                    }
                    Add2Log(PelviRia.enumLogLevel.Information, " - Memo = " + memo, false);
                    ReceivePaymentAddRq.Memo.SetValue(memo);

                    Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - Data : " + txnDate.ToShortDateString() + " : " + refNumber + " : " + paidAmount.ToString("0.00") + " : " + paymethID + " : " + memo, false);

                    Add2Log(PelviRia.enumLogLevel.Information, " - txnID = " + txnID, false);
                    bool foundOneToApplyTo = false;
                    // A single invoice id takes priority, and linkedDocuments is ignored when
                    // txnID is set. Each invoice is loaded to read its BalanceRemaining before
                    // anything is applied to it.
                    if (!String.IsNullOrWhiteSpace(txnID))
                    {
                        cQBInvoice invObj = Load_An_Invoice(txnID, false);
                        if (invObj.BalanceRemaining > 0)
                        {
                            foundOneToApplyTo = true;
                            IAppliedToTxnAdd AppliedToTxnAdd = ReceivePaymentAddRq.ORApplyPayment.AppliedToTxnAddList.Append();
                            AppliedToTxnAdd.TxnID.SetValue(txnID);
                            // The applied amount is the smaller of the balance and the payment.
                            // For example, a balance of 80 with a payment of 100 applies 80 to the
                            // invoice, while TotalAmount stays 100.
                            if (invObj.BalanceRemaining >= paidAmount)
                            {
                                AppliedToTxnAdd.PaymentAmount.SetValue(paidAmount);
                                Add2Log(PelviRia.enumLogLevel.Information, " - linked document - paidAmount = " + paidAmount.ToString(), false);
                            }
                            else
                            {
                                AppliedToTxnAdd.PaymentAmount.SetValue(invObj.BalanceRemaining);
                                Add2Log(PelviRia.enumLogLevel.Information, " - linked document - Applied BalanceRemaining of " + invObj.BalanceRemaining.ToString() + " from paidAmount = " + paidAmount.ToString(), false);
                            }
                        }
                        else
                        {
                            Add2Log(PelviRia.enumLogLevel.Information, " - linked document - Skipped for 0 balance. paidAmount = " + paidAmount.ToString(), false);
                        }
                        Add2Log(PelviRia.enumLogLevel.Information, " - paidAmount = " + paidAmount.ToString(), false);
                    }
                    else if (linkedDocuments != null && linkedDocuments.Count > 0)
                    {
                        // The split runs when no explicit amount was provided, or when auto-apply
                        // is on. With AmountProvided true and CustomerAutoApply false, no
                        // documents are applied, and IsAutoApply below is set to false.
                        if (!AmountProvided || (CustomerAutoApply && AmountProvided))
                        {
                            // split
                            decimal remainingTotal = (decimal)paidAmount;
                            foreach (LinkedDocument linkDoc in linkedDocuments)
                            {
                                cQBInvoice invObj = Load_An_Invoice(linkDoc.QBDocumentId, false);
                                if (invObj.BalanceRemaining > 0)
                                {
                                    double amountToPay = 0;
                                    // Each document gets the smaller of its requested amount and
                                    // its invoice balance, capped by what is left of the payment.
                                    // For example, with a payment of 100 and documents A (60
                                    // asked, 60 due), B (50 asked, 30 due) and C (40 asked, 40
                                    // due), A takes 60, leaving 40. B takes 30, leaving 10. C is
                                    // capped at 10, leaving 0.
                                    if (invObj.BalanceRemaining >= linkDoc.amount)
                                    {
                                        amountToPay = linkDoc.amount;
                                    }
                                    else
                                    {
                                        amountToPay = invObj.BalanceRemaining;
                                    }
                                    if (remainingTotal > 0 && (decimal)amountToPay > remainingTotal)
                                    {
                                        amountToPay = (double)remainingTotal;
                                    }
                                    // Once remainingTotal reaches 0, every later document is
                                    // skipped, even if it has a balance.
                                    if (remainingTotal > 0 && remainingTotal >= (decimal)amountToPay)
                                    {
                                        foundOneToApplyTo = true;
                                        IAppliedToTxnAdd AppliedToTxnAdd = ReceivePaymentAddRq.ORApplyPayment.AppliedToTxnAddList.Append();
                                        AppliedToTxnAdd.TxnID.SetValue(linkDoc.QBDocumentId);

                                        if (invObj.BalanceRemaining >= linkDoc.amount)
                                        {
                                            Add2Log(PelviRia.enumLogLevel.Debug, " - linked document - amountToPay = " + amountToPay.ToString() + " of " + linkDoc.amount.ToString(), false);
                                        }
                                        else
                                        {
                                            Add2Log(PelviRia.enumLogLevel.Debug, " - linked document - amountToPay = " + amountToPay.ToString() + " of BalanceRemaining of " + invObj.BalanceRemaining.ToString() + " from paidAmount = " + linkDoc.amount.ToString(), false);
                                        }
                                        AppliedToTxnAdd.PaymentAmount.SetValue(amountToPay);
                                        remainingTotal -= (decimal)amountToPay;
                                    }
                                    else
                                    {
                                        Add2Log(PelviRia.enumLogLevel.Debug, " - linked document - Skipped amountToPay of " + amountToPay.ToString() + " for savedAmount < " + linkDoc.amount.ToString(), false);
                                    }
                                }
                                else
                                {
                                    Add2Log(PelviRia.enumLogLevel.Debug, " - linked document - Skipped for 0 balance. paidAmount = " + linkDoc.amount.ToString(), false);
                                }
                            }
                        }
                    }
                    // Auto-apply is set only when no explicit application was added.
                    if (!foundOneToApplyTo)
                    {
                        ReceivePaymentAddRq.ORApplyPayment.IsAutoApply.SetValue(CustomerAutoApply);
                    }

                    // The AddRq is sent once, after all application lines are built. Any exception
                    // from building or sending is caught below and becomes success = false with
                    // the exception message.
                    conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);

                    Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - Ending Session", false);
                    conn.CloseConnection();
                    retVal.success = true;
                }
                catch (Exception ex)
                {
                    retVal.success = false;
                    retVal.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - Exception : " + ex.Message, false);
                    conn.CloseConnection();
                }

                if (retVal.success)
                {
                    // Parse_Response runs only after a successful send, and its result replaces
                    // retVal entirely, including success and errorMsg.
                    retVal = Parse_Response(conn, ENResponseType.rtReceivePaymentAddRs, ApplyAPaymentToAnInvoiceParser, "");
                }

            }
            else
            {
                // The connection did not open. Status, message and the connection-error flag from
                // the open attempt are returned as they are, and no invoice is loaded.
                retVal.success = results.success;
                retVal.errorMsg = results.errorMsg;
                retVal.StatusCode = results.StatusCode;
                retVal.StatusMessage = results.StatusMessage;
                retVal.StatusSeverity = results.StatusSeverity;
                retVal.IsConnectionError = results.IsConnectionError;

                if (String.IsNullOrEmpty(retVal.GetMessage()))
                {
                    retVal.errorMsg = "No Apply A Payment To An Invoice data returned";
                }
                conn.CloseConnection();
            }
            return retVal;
        }

        /// <summary>
        /// Parser delegate for ReceivePaymentAdd. It returns the new payment's TxnID string as
        /// GenericObject. The parameter argument is not read, and a null return object leaves
        /// success false with an error message.
        /// </summary>
        private QBObjectResults ApplyAPaymentToAnInvoiceParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults retVal = new QBObjectResults();
            QBFC16Lib.IReceivePaymentRet PaymentRet = (QBFC16Lib.IReceivePaymentRet)Detail;
            if (PaymentRet == null)
            {
                retVal.errorMsg = "ReceivePaymentRet is null";
                return retVal;
            }
            Add2Log(PelviRia.enumLogLevel.Information, "Apply_A_Payment_To_An_Invoice() - Success", false);

            retVal.GenericObject = PaymentRet.TxnID.GetValue();
            retVal.success = true;
            Add2Log(PelviRia.enumLogLevel.Information, "ApplyAPaymentToAnInvoice() - Returning " + PaymentRet.TxnID.GetValue(), false);

            return retVal;

        }

        /// <summary>
        /// Sends a ReceivePaymentToDepositQuery with no filters set on the request. pmtTxnId is
        /// used only as the parameter handed to GetPaymentToDepositParser, which interprets the
        /// reply. On exception, or when the connection fails to open, the result carries success =
        /// false and the error text.
        /// </summary>
        public QBObjectResults VerifyPmtTxnReadyForDeposit(string pmtTxnId)
        {
            LastErrorMessage = "";
            Add2Log(PelviRia.enumLogLevel.Information, "VerifyPmtTxnReadyForDeposit() - Opening Connection", false);
            QBConnection conn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBObjectResults retVal = new QBObjectResults();
            var results = conn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (results.success)
            {
                try
                {
                    conn.requestMsgSet.AppendReceivePaymentToDepositQueryRq();

                    conn.responseMsgSet = conn.TaldeToDoRequests(conn.requestMsgSet);

                    Add2Log(PelviRia.enumLogLevel.Information, "VerifyPmtTxnReadyForDeposit() - Ending Session", false);
                    conn.CloseConnection();
                    retVal.success = true;
                }
                catch (Exception ex)
                {
                    retVal.success = false;
                    retVal.errorMsg = ex.Message;
                    Add2Log(PelviRia.enumLogLevel.Trace, "VerifyPmtTxnReadyForDeposit() - Exception : " + ex.Message, false);
                    conn.CloseConnection();
                }

                if (retVal.success)
                {
                    // Parsing happens only after a successful send, and the parser's result
                    // replaces retVal, including its success flag.
                    retVal = Parse_Response(conn, ENResponseType.rtReceivePaymentToDepositQueryRs, GetPaymentToDepositParser, pmtTxnId);
                }

            }
            else
            {
                retVal.success = results.success;
                retVal.errorMsg = results.errorMsg;
                retVal.StatusCode = results.StatusCode;
                retVal.StatusMessage = results.StatusMessage;
                retVal.StatusSeverity = results.StatusSeverity;
                retVal.IsConnectionError = results.IsConnectionError;

                // A default message is filled in only when the failed open produced no message
                // text.
                if (String.IsNullOrEmpty(retVal.GetMessage()))
                {
                    retVal.errorMsg = "No VerifyPmtTxnReadyForDeposit returned";
                }
                conn.CloseConnection();
            }
            return retVal;
        }
    }
}
