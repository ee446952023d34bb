/*
 * Builds, sends and reads QuickBooks requests for received payments, sales receipts and deposits
 * through the QBFC library. Each public method opens its own QBConnection with the company
 * settings held on this object and appends one request. It submits the request with
 * TaldeToDoRequests, closes the connection, and then passes the response stored on the connection
 * to Parse_Response together with a private parser delegate that fills a QBObjectResults. When the
 * connection fails to open, the method copies the status fields of that attempt into the result
 * instead. The Make... helpers fill an existing deposit or journal-entry add request from
 * DepositEntityRecord rows, while MakeInvoiceOnlyDeposit builds and submits a deposit on a session
 * and request set supplied by the caller and reads the response itself.
 */
using QBFC16Lib;
using PelviRia;
using VeldeDex;
using System.Linq;
using System;
using System.Collections.Generic;
using RalriRex;
using TaldeTo;

namespace PelveTor
{
    public partial class cQBCompany
    {
        /// <summary>
        /// Looks up a single ReceivePayment by TxnID. On success, the payment is returned as a
        /// QBPaymentToDeposit in GenericObject, built by GetPaymentParser. A false success can come
        /// from three places: the connection failed to open (with status fields copied), the
        /// request threw (errorMsg holds the exception text), or Parse_Response and the parser
        /// reported a failure.
        /// </summary>
        public QBObjectResults VerifyPmtTxnExistsInQuickBooks(string pmtTxnId)
        {
            // Reset on every call, so a message from an earlier operation on this company object
            // does not carry over into this one.
            LastErrorMessage = "";
            Add2Log(enumLogLevel.DEBUG, "VerifyPmtTxnExistsInQuickBooks() - Opening Connection");
            // A new connection is made for each call; the only things shared between calls are the
            // company settings fields passed to OpenConnection below.
            QBConnection qbConn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

            QBObjectResults result = new QBObjectResults();

            // CompanyFileName, ProgramName, enConnection and enOpenMode all come from this object,
            // so they must be set before any method here is called.
            QBResults oQbResult = qbConn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (oQbResult.success)
            {
                try
                {
                    IReceivePaymentQueryRq rq = qbConn.requestMsgSet.AppendReceivePaymentQueryRq(); // Create the Receive PaymentRq
                    // Filters the query to this one transaction id, so QuickBooks returns only the
                    // payment with that TxnID.
                    rq.ORTxnQuery.TxnIDList.Add(pmtTxnId);
                    // The response is kept on qbConn because Parse_Response reads it from the
                    // connection object later, after the connection has been closed.
                    qbConn.responseMsgSet = qbConn.TaldeToDoRequests(qbConn.requestMsgSet);  // Submit responses to a session request
                    Add2Log(enumLogLevel.DEBUG, "VerifyPmtTxnExistsInQuickBooks() - Ending Session");
                    // Closing before parsing works because the parse step uses the response object
                    // already held in qbConn.responseMsgSet, not the live session.
                    qbConn.CloseConnection();
                    result.success = true;
                }
                catch (System.Exception ex)
                {
                    // An exception while appending or submitting ends up here; Parse_Response is
                    // then skipped, so the caller sees only the exception message.
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.WARNING, "VerifyPmtTxnExistsInQuickBooks() - Exception : " + ex.Message);
                    qbConn.CloseConnection();
                }
                if (result.success)
                {
                    // Parse_Response replaces result entirely, so from here on success and
                    // errorMsg reflect the parsed response and not the true set above.
                    result = Parse_Response(qbConn, ENResponseType.rtReceivePaymentQueryRs, GetPaymentParser, pmtTxnId);
                }
            }
            else
            {
                // Open failed: the status code, message, severity and connection-error flag are
                // passed through so callers can tell a connection problem from a QuickBooks status
                // error.
                result.success = oQbResult.success;
                result.errorMsg = oQbResult.errorMsg;

                result.StatusCode = oQbResult.StatusCode;
                result.StatusMessage = oQbResult.StatusMessage;
                result.StatusSeverity = oQbResult.StatusSeverity;
                result.IsConnectionError = oQbResult.IsConnectionError;
                // The fallback text is used only when GetMessage() yields nothing, so the failure
                // result always carries some message.
                if (string.IsNullOrEmpty(result.GetMessage()))
                    result.errorMsg = "No VerifyPmtTxnExistsInQuickBooks returned";
                // CloseConnection is called on this path too, even though OpenConnection did not
                // succeed.
                qbConn.CloseConnection();
            }
            return result;
        }

        /// <summary>
        /// Finds the deposit-pending payment entry whose TxnID equals pmtTxnId, mainly to learn its
        /// TxnLineID. The query itself carries no filter, so QuickBooks returns its whole list of
        /// received payments awaiting deposit; the matching is done afterwards in
        /// GetPaymentToDepositParser.
        /// </summary>
        public QBObjectResults GetPmtTxnLineId(string pmtTxnId)
        {
            LastErrorMessage = "";
            Add2Log(enumLogLevel.DEBUG, "GetPmtTxnLineId() - Opening Connection");
            QBConnection qbConn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

            QBObjectResults result = new QBObjectResults();

            QBResults oQbResult = qbConn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (oQbResult.success)
            {
                try
                {
                    // No filters are set on rq, so the response size grows with the number of
                    // undeposited payments in the company file.
                    IReceivePaymentToDepositQueryRq rq = qbConn.requestMsgSet.AppendReceivePaymentToDepositQueryRq();
                    qbConn.responseMsgSet = qbConn.TaldeToDoRequests(qbConn.requestMsgSet);  // Submit responses to a session request
                    Add2Log(enumLogLevel.DEBUG, "GetPmtTxnLineId() - Ending Session");
                    qbConn.CloseConnection();
                    result.success = true;
                }
                catch (System.Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.WARNING, "GetPmtTxnLineId() - Exception : " + ex.Message);
                    qbConn.CloseConnection();
                }
                if (result.success)
                {
                    // pmtTxnId is handed to Parse_Response together with
                    // GetPaymentToDepositParser, which matches each entry's TxnID against its
                    // parameter argument.
                    result = Parse_Response(qbConn, ENResponseType.rtReceivePaymentToDepositQueryRs, GetPaymentToDepositParser, pmtTxnId);
                }
            }
            else
            {
                result.success = oQbResult.success;
                result.errorMsg = oQbResult.errorMsg;

                result.StatusCode = oQbResult.StatusCode;
                result.StatusMessage = oQbResult.StatusMessage;
                result.StatusSeverity = oQbResult.StatusSeverity;
                result.IsConnectionError = oQbResult.IsConnectionError;
                if (string.IsNullOrEmpty(result.GetMessage()))
                    result.errorMsg = "No GetPmtTxnLineId returned";
                qbConn.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Parser for a ReceivePaymentToDeposit query. It scans the returned list for the entry
        /// whose TxnID equals parameter, ignoring case, and copies that entry into a
        /// QBPaymentToDeposit stored in GenericObject. success is set to true only when a match is
        /// found.
        /// </summary>
        private QBObjectResults GetPaymentToDepositParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults results = new QBObjectResults();
            // Casting null gives null, so a missing Detail lands in the check below. A Detail of
            // any other runtime type would raise InvalidCastException at this cast.
            IReceivePaymentToDepositRetList retlist = (IReceivePaymentToDepositRetList)Detail;
            if (retlist == null)
            {
                results.errorMsg = "No ReceivePaymentToDeposit Data Returned";
                return results;
            }
            QBPaymentToDeposit dep = null;
            // Linear scan that stops at the first match, so duplicate TxnIDs resolve to the
            // earliest entry in the list.
            for (int i = 0; i < retlist.Count; i++)
            {
                IReceivePaymentToDepositRet ret = retlist.GetAt(i);
                // Case-insensitive comparison. For example, with entries "12-A" and "34-B" and
                // parameter "34-b", the first compare is non-zero and the second returns 0, so the
                // second entry is taken.
                if (string.Compare(ret.TxnID.GetValue(), parameter, true) == 0)
                {
                    IReceivePaymentToDepositRet gateret = ret;
                    dep = new QBPaymentToDeposit();
                    dep.Amount = gateret.Amount.GetValue();
                    dep.Date = gateret.TxnDate.GetValue();
                    dep.TxnId = gateret.TxnID.GetValue();
                    // An absent TxnLineID becomes an empty string rather than null, so later
                    // string tests on TxnLineId do not see null from this parser.
                    dep.TxnLineId = gateret.TxnLineID == null ? "" : gateret.TxnLineID.GetValue();
                    // TxnType and Type are stored as the names of their QBFC enum values, produced
                    // by ToString on the enum.
                    dep.TxnType = gateret.TxnType.GetValue().ToString();
                    dep.Type = gateret.Type.GetValue().ToString();
                    results.success = true;
                    break;
                }
            }

            // When nothing matched, GenericObject is null and success keeps the value it was given
            // when the result was constructed.
            results.GenericObject = dep;
            // The log shows "TxnId:TxnLineId" for a match, or "Null" when there was none.
            Add2Log.Invoke(enumLogLevel.DEBUG, "GetPaymentToDepositParser() - Returning " + (dep==null ? "Null" : dep.TxnId + ":" + dep.TxnLineId));
            return results;
        }

        /// <summary>
        /// Parser for a ReceivePayment query. It converts the first entry of the returned list into
        /// a QBPaymentToDeposit and stores it in GenericObject. TxnLineId is not set here, and the
        /// payment's TotalAmount becomes Amount.
        /// </summary>
        private QBObjectResults GetPaymentParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults results = new QBObjectResults();
            IReceivePaymentRetList retlist = (IReceivePaymentRetList)Detail;
            if (retlist == null)
            {
                results.errorMsg = "No ReceivePayment Data Returned";
                return results;
            }
            QBPaymentToDeposit txn = null;
            // The unconditional break at the end of the body means the loop runs at most once. An
            // empty list skips it, leaving txn null and success not set to true by this method.
            for (int i = 0; i < retlist.Count; i++)
            {
                IReceivePaymentRet ret = retlist.GetAt(i);
                txn = new QBPaymentToDeposit();
                txn.Amount = ret.TotalAmount.GetValue();
                txn.Date = ret.TxnDate.GetValue();
                txn.TxnId = ret.TxnID.GetValue();
                txn.Type = ret.Type.GetValue().ToString();
                if (ret.DepositToAccountRef != null)
                {
                    // We have a deposit to account
                    if (ret.DepositToAccountRef.ListID != null)
                    {
                        string accountListId = ret.DepositToAccountRef.ListID.GetValue();
                    }
                    if (ret.DepositToAccountRef.FullName != null)
                    {
                        string accountFullName = ret.DepositToAccountRef.FullName.GetValue();
                    }
                }
                // Any returned entry counts as success; its TxnID is not compared against
                // parameter, because the request was already filtered by TxnID.
                results.success = true;
                break;
            }

            results.GenericObject = txn;
            Add2Log.Invoke(enumLogLevel.DEBUG, "GetPaymentParser() - Returning " + (txn == null ? "Null" : txn.TxnId));
            return results;
        }

        /// <summary>
        /// Visits every element of a ReceivePaymentRet, including nested references, credit-card
        /// data, applied-to transactions with their linked transactions, and data extensions. Each
        /// value is read with the cast that matches its QBFC type. Optional elements are tested for
        /// null first, but some elements inside a present parent are read directly, so the parent
        /// is expected to contain them.
        /// </summary>
        private void WalkReceivePaymentRet(IReceivePaymentRet ReceivePaymentRet)
        {
            // A null payment returns at once, before any element is touched.
            if (ReceivePaymentRet == null)
            {
                return;
            }

            //Go through all the elements of ReceivePaymentRet
            //Get value of TxnID
            if (ReceivePaymentRet.TxnID != null)
            {
                // TxnID is cast to string, TimeCreated and TimeModified to DateTime, TxnNumber to
                // int and amounts to double, matching the value types returned by GetValue for
                // these QBFC elements.
                var type = ((string)ReceivePaymentRet.TxnID.GetValue());
            }

            //Get value of TimeCreated
            if (ReceivePaymentRet.TimeCreated != null)
            {
                var type = ((DateTime)ReceivePaymentRet.TimeCreated.GetValue());
            }

            //Get value of TimeModified
            if (ReceivePaymentRet.TimeModified != null)
            {
                var type = ((DateTime)ReceivePaymentRet.TimeModified.GetValue());
            }

            //Get value of EditSequence
            if (ReceivePaymentRet.EditSequence != null)
            {
                var type = ((string)ReceivePaymentRet.EditSequence.GetValue());
            }

            //Get value of TxnNumber
            if (ReceivePaymentRet.TxnNumber != null)
            {
                var type = ((int)ReceivePaymentRet.TxnNumber.GetValue());
            }

            //Get value of CustomerRef
            if (ReceivePaymentRet.CustomerRef != null)
            {
                // Reference elements such as CustomerRef can carry ListID, FullName or both, so
                // each part is checked separately.
                if (ReceivePaymentRet.CustomerRef.ListID != null)
                {
                    var type = ((string)ReceivePaymentRet.CustomerRef.ListID.GetValue());
                }
                if (ReceivePaymentRet.CustomerRef.FullName != null)
                {
                    var type = ((string)ReceivePaymentRet.CustomerRef.FullName.GetValue());
                }
            }

            //Get value of ARAccountRef
            if (ReceivePaymentRet.ARAccountRef != null)
            {
                if (ReceivePaymentRet.ARAccountRef.ListID != null)
                {
                    var type = ((string)ReceivePaymentRet.ARAccountRef.ListID.GetValue());
                }
                if (ReceivePaymentRet.ARAccountRef.FullName != null)
                {
                    var type = ((string)ReceivePaymentRet.ARAccountRef.FullName.GetValue());
                }
            }

            //Get value of TxnDate
            if (ReceivePaymentRet.TxnDate != null)
            {
                var type = ((DateTime)ReceivePaymentRet.TxnDate.GetValue());
            }

            //Get value of RefNumber
            if (ReceivePaymentRet.RefNumber != null)
            {
                var type = ((string)ReceivePaymentRet.RefNumber.GetValue());
            }

            //Get value of TotalAmount
            if (ReceivePaymentRet.TotalAmount != null)
            {
                var type = ((double)ReceivePaymentRet.TotalAmount.GetValue());
            }

            //Get value of CurrencyRef
            if (ReceivePaymentRet.CurrencyRef != null)
            {
                if (ReceivePaymentRet.CurrencyRef.ListID != null)
                {
                    var type = ((string)ReceivePaymentRet.CurrencyRef.ListID.GetValue());
                }
                if (ReceivePaymentRet.CurrencyRef.FullName != null)
                {
                    var type = ((string)ReceivePaymentRet.CurrencyRef.FullName.GetValue());
                }
            }

            //Get value of TotalAmountInHomeCurrency
            if (ReceivePaymentRet.TotalAmountInHomeCurrency != null)
            {
                var type = ((double)ReceivePaymentRet.TotalAmountInHomeCurrency.GetValue());
            }


            //Get value of PaymentMethodRef
            if (ReceivePaymentRet.PaymentMethodRef != null)
            {
                if (ReceivePaymentRet.PaymentMethodRef.ListID != null)
                {
                    var type = ((string)ReceivePaymentRet.PaymentMethodRef.ListID.GetValue());
                }
                if (ReceivePaymentRet.PaymentMethodRef.FullName != null)
                {
                    var type = ((string)ReceivePaymentRet.PaymentMethodRef.FullName.GetValue());
                }
            }

            //Get value of Memo
            if (ReceivePaymentRet.Memo != null)
            {
                var type = ((string)ReceivePaymentRet.Memo.GetValue());
            }
            //Get value of DepositToAccountRef
            if (ReceivePaymentRet.DepositToAccountRef != null)
            {
                if (ReceivePaymentRet.DepositToAccountRef.ListID != null)
                {
                    var type = ((string)ReceivePaymentRet.DepositToAccountRef.ListID.GetValue());
                }
                if (ReceivePaymentRet.DepositToAccountRef.FullName != null)
                {
                    var type = ((string)ReceivePaymentRet.DepositToAccountRef.FullName.GetValue());
                }
            }

            //Get value of CreditCardTxnInfo
            if (ReceivePaymentRet.CreditCardTxnInfo != null)
            {
                //Get value of CreditCardTxnInputInfo
                //Get value of CreditCardNumber
                var temptype = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardNumber.GetValue());


                //Get value of ExpirationMonth
                var type1 = ((int)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationMonth.GetValue());

                //Get value of ExpirationYear
                var type2 = ((int)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.ExpirationYear.GetValue());

                //Get value of NameOnCard
                var type3 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.NameOnCard.GetValue());
                // CreditCardTxnInputInfo and its card number, expiry month, expiry year and name
                // are read above without null checks once CreditCardTxnInfo is present. Only the
                // optional address, postal code, commercial code, mode and type are tested first.
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress != null)
                {
                    //Get value of CreditCardAddress
                    var type = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardAddress.GetValue());
                }

                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode != null)
                {
                    //Get value of CreditCardPostalCode
                    var type = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardPostalCode.GetValue());
                }

                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode != null)
                {
                    //Get value of CommercialCardCode
                    var type = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CommercialCardCode.GetValue());
                }

                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.TransactionMode != null)
                {
                    //Get value of TransactionMode
                    var type = ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.TransactionMode.GetValue();
                }

                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardTxnType != null)
                {
                    //Get value of CreditCardTxnType
                    var type = ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnInputInfo.CreditCardTxnType.GetValue();
                }

                //Get value of CreditCardTxnResultInfo
                //Get value of ResultCode
                var cctype = ((int)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ResultCode.GetValue());

                //Get value of ResultMessage
                var cctype1 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ResultMessage.GetValue());

                //Get value of CreditCardTransID
                var cctype2 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.CreditCardTransID.GetValue());

                //Get value of MerchantAccountNumber
                var cctype3 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.MerchantAccountNumber.GetValue());

                //Get value of AuthorizationCode
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AuthorizationCode != null)
                {
                    var cctype9 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AuthorizationCode.GetValue());
                }

                //Get value of AVSStreet
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AVSStreet != null)
                {
                    var cctype5 = ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AVSStreet.GetValue();
                }

                //Get value of AVSZip
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AVSZip != null)
                {
                    var cctype6 = ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.AVSZip.GetValue();
                }

                //Get value of CardSecurityCodeMatch
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.CardSecurityCodeMatch != null)
                {
                    var cctype7 = ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.CardSecurityCodeMatch.GetValue();
                }

                //Get value of ReconBatchID
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ReconBatchID != null)
                {
                    var cctype8 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ReconBatchID.GetValue());
                }

                //Get value of PaymentGroupingCode
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.PaymentGroupingCode != null)
                {
                    var cctype10 = ((int)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.PaymentGroupingCode.GetValue());
                }

                //Get value of PaymentStatus
                var cctype11 = ((ENPaymentStatus)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.PaymentStatus.GetValue());

                //Get value of TxnAuthorizationTime
                var cctype12 = ((DateTime)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.TxnAuthorizationTime.GetValue());

                //Get value of TxnAuthorizationStamp
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.TxnAuthorizationStamp != null)
                {
                    // TxnAuthorizationStamp is cast to int, like PaymentGroupingCode above.
                    var cctype13 = ((int)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.TxnAuthorizationStamp.GetValue());
                }

                //Get value of ClientTransID
                if (ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ClientTransID != null)
                {
                    var cctype14 = ((string)ReceivePaymentRet.CreditCardTxnInfo.CreditCardTxnResultInfo.ClientTransID.GetValue());
                }
            }

            //Get value of UnusedPayment
            if (ReceivePaymentRet.UnusedPayment != null)
            {
                var type = ((double)ReceivePaymentRet.UnusedPayment.GetValue());
            }

            //Get value of UnusedCredits
            if (ReceivePaymentRet.UnusedCredits != null)
            {
                var type = ((double)ReceivePaymentRet.UnusedCredits.GetValue());
            }

            //Get value of ExternalGUID
            if (ReceivePaymentRet.ExternalGUID != null)
            {
                var type = ((string)ReceivePaymentRet.ExternalGUID.GetValue());
            }

            //Get value of AppliedToTxnRetList
            if (ReceivePaymentRet.AppliedToTxnRetList != null)
            {
                // Each applied-to entry must carry TxnID and TxnType, because both are read
                // without checks; the other fields of the entry are optional.
                for (int z = 0; z < ReceivePaymentRet.AppliedToTxnRetList.Count; z++)
                {
                    IAppliedToTxnRet appliedToTxnRtype = ReceivePaymentRet.AppliedToTxnRetList.GetAt(z);

                    //Get value of TxnID
                    var type = ((string)appliedToTxnRtype.TxnID.GetValue());

                    //Get value of TxnType
                    var type1 = ((ENTxnType)appliedToTxnRtype.TxnType.GetValue());

                    //Get value of TxnDate
                    if (appliedToTxnRtype.TxnDate != null)
                    {
                        var type2 = ((DateTime)appliedToTxnRtype.TxnDate.GetValue());
                    }

                    //Get value of RefNumber
                    if (appliedToTxnRtype.RefNumber != null)
                    {
                        var type3 = ((string)appliedToTxnRtype.RefNumber.GetValue());
                    }

                    //Get value of BalanceRemaining
                    if (appliedToTxnRtype.BalanceRemaining != null)
                    {
                        var type4 = ((double)appliedToTxnRtype.BalanceRemaining.GetValue());
                    }

                    //Get value of Amount
                    if (appliedToTxnRtype.Amount != null)
                    {
                        var type5 = ((double)appliedToTxnRtype.Amount.GetValue());
                    }

                    //Get value of DiscountAmount
                    if (appliedToTxnRtype.DiscountAmount != null)
                    {
                        var type6 = ((double)appliedToTxnRtype.DiscountAmount.GetValue());
                    }

                    //Get value of DiscountAccountRef
                    if (appliedToTxnRtype.DiscountAccountRef != null)
                    {
                        if (appliedToTxnRtype.DiscountAccountRef.ListID != null)
                        {
                            var type7 = ((string)appliedToTxnRtype.DiscountAccountRef.ListID.GetValue());
                        }
                        if (appliedToTxnRtype.DiscountAccountRef.FullName != null)
                        {
                            var type8 = ((string)appliedToTxnRtype.DiscountAccountRef.FullName.GetValue());
                        }
                    }

                    //Get value of DiscountClassRef
                    if (appliedToTxnRtype.DiscountClassRef != null)
                    {
                        if (appliedToTxnRtype.DiscountClassRef.ListID != null)
                        {
                            var type11 = ((string)appliedToTxnRtype.DiscountClassRef.ListID.GetValue());
                        }
                        if (appliedToTxnRtype.DiscountClassRef.FullName != null)
                        {
                            var type12 = ((string)appliedToTxnRtype.DiscountClassRef.FullName.GetValue());
                        }
                    }

                    //Get value of LinkedTxnList
                    if (appliedToTxnRtype.LinkedTxnList != null)
                    {
                        // Inner loop over the transactions linked to one applied-to entry. TxnID,
                        // TxnType, TxnDate and Amount are read unconditionally, while RefNumber
                        // and LinkType are optional.
                        for (int h = 0; h < appliedToTxnRtype.LinkedTxnList.Count; h++)
                        {
                            ILinkedTxn linkedTxnRtype = appliedToTxnRtype.LinkedTxnList.GetAt(h);

                            //Get value of TxnID
                            var type15 = ((string)linkedTxnRtype.TxnID.GetValue());

                            //Get value of TxnType
                            var type16 = ((ENTxnType)linkedTxnRtype.TxnType.GetValue());

                            //Get value of TxnDate
                            var type17 = ((DateTime)linkedTxnRtype.TxnDate.GetValue());

                            //Get value of RefNumber
                            if (linkedTxnRtype.RefNumber != null)
                            {
                                var type18 = ((string)linkedTxnRtype.RefNumber.GetValue());
                            }

                            //Get value of LinkType
                            if (linkedTxnRtype.LinkType != null)
                            {
                                var type19 = ((ENLinkType)linkedTxnRtype.LinkType.GetValue());
                            }

                            //Get value of Amount
                            var type20 = ((double)linkedTxnRtype.Amount.GetValue());
                        }
                    }
                }
            }

            //Get value of DataExtRetList
            if (ReceivePaymentRet.DataExtRetList != null)
            {
                // Data extensions: OwnerID is optional, while DataExtName, DataExtType and
                // DataExtValue are read without checks.
                for (int j = 0; j < ReceivePaymentRet.DataExtRetList.Count; j++)
                {
                    IDataExtRet dataExtRetRtype = ReceivePaymentRet.DataExtRetList.GetAt(j);

                    //Get value of OwnerID
                    if (dataExtRetRtype.OwnerID != null)
                    {
                        var type21 = ((string)dataExtRetRtype.OwnerID.GetValue());
                    }

                    //Get value of DataExtName
                    var type22 = ((string)dataExtRetRtype.DataExtName.GetValue());

                    //Get value of DataExtType
                    var type23 = ((ENDataExtType)dataExtRetRtype.DataExtType.GetValue());

                    //Get value of DataExtValue
                    var type24 = ((string)dataExtRetRtype.DataExtValue.GetValue());
                }
            }
        }

        /// <summary>
        /// Sends a SalesReceiptMod that sets the payment method, by ListID, and the memo on an
        /// existing sales receipt. EditSequence must be the receipt's current edit sequence in
        /// QuickBooks, or QuickBooks rejects the modification. On success, the result holds no
        /// object; only success and the messages are meaningful.
        /// </summary>
        public QBObjectResults Apply_A_Payment_To_A_SalesReceipt(
            string txnID,
            string EditSequence,
            string paymethID,
            string Memo)
        {
            // The log line records the payment method ListID and memo being written, not the
            // receipt TxnID.
            Add2Log(enumLogLevel.DEBUG, "Apply_A_Payment_To_A_SalesReceipt() - Data : " + paymethID + " : " + Memo);
            QBConnection qbConn = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);

            QBObjectResults result = new QBObjectResults();

            QBResults oQbResult = qbConn.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (oQbResult.success)
            {
                try
                {
                    Add2Log(enumLogLevel.DEBUG, "Apply_A_Payment_To_A_SalesReceipt() - Performing SalesReceipt Modification");
                    // Only TxnID, EditSequence, PaymentMethodRef and Memo are set, so the other
                    // fields of the receipt are not included in the modification request.
                    ISalesReceiptMod SalesreceiptModRq = qbConn.requestMsgSet.AppendSalesReceiptModRq();
                    SalesreceiptModRq.TxnID.SetValue(txnID);
                    SalesreceiptModRq.EditSequence.SetValue(EditSequence);
                    SalesreceiptModRq.PaymentMethodRef.ListID.SetValue(paymethID);
                    SalesreceiptModRq.Memo.SetValue(Memo);
                    // As in the query methods, the response is stored on qbConn so it can be
                    // parsed after the connection is closed.
                    qbConn.responseMsgSet = qbConn.TaldeToDoRequests(qbConn.requestMsgSet);  // Submit responses to a session request
                    qbConn.CloseConnection();
                    result.success = true;
                }
                catch (System.Exception ex)
                {
                    result.success = false;
                    result.errorMsg = ex.Message;
                    Add2Log(enumLogLevel.WARNING, "Apply_A_Payment_To_A_SalesReceipt() - Exception : " + ex.Message);
                    qbConn.CloseConnection();
                }
                if (result.success)
                {
                    // The parser ignores its parameter, so an empty string is passed.
                    result = Parse_Response(qbConn, ENResponseType.rtSalesReceiptModRs, ApplyAPaymentToASalesReceiptParser, "");
                }
            }
            else
            {
                result.success = oQbResult.success;
                result.errorMsg = oQbResult.errorMsg;

                result.StatusCode = oQbResult.StatusCode;
                result.StatusMessage = oQbResult.StatusMessage;
                result.StatusSeverity = oQbResult.StatusSeverity;
                result.IsConnectionError = oQbResult.IsConnectionError;
                // Fallback text used only when the failed open attempt supplied no message of its
                // own.
                if (string.IsNullOrEmpty(result.GetMessage()))
                    result.errorMsg = "No Add Other Charge Item data returned";
                qbConn.CloseConnection();
            }
            return result;
        }


        /// <summary>
        /// Treats any non-null SalesReceiptRet in the response Detail as success; no fields of the
        /// modified receipt are inspected or returned.
        /// </summary>
        private QBObjectResults ApplyAPaymentToASalesReceiptParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log)
        {
            QBObjectResults results = new QBObjectResults();

            ISalesReceiptRet ret = (ISalesReceiptRet)Detail;
            if (ret == null)
            {
                results.errorMsg = "SalesReceiptRet is null";
                return results;
            }

            Add2Log.Invoke(enumLogLevel.DEBUG, "Apply_A_Payment_To_A_SalesReceipt() - Success");
            results.success = true;
            return results;
        }


        /// <summary>
        /// Appends one or more deposit lines to DepositAddRq for each record. SalesArea and
        /// SalesWhole rows deposit existing payments by transaction id, and every other row type
        /// becomes a free-standing DepositInfo line against an account. A null or empty list adds
        /// nothing, and the request is not sent here.
        /// </summary>
        private void MakeDepositAreaRecords(IDepositAdd DepositAddRq, List<DepositEntityRecord> depositrecords, string salesTaxVendorListId)
        {
            if (depositrecords != null && depositrecords.Count > 0)
            {
                foreach (DepositEntityRecord deprecord in depositrecords)
                {
                    // Payment-line path: the line refers to an existing transaction instead of
                    // stating an account and amount.
                    if (deprecord.rowtype == DepositRowType.SalesArea || deprecord.rowtype == DepositRowType.SalesWhole)
                    {
                        IDepositLineAdd DepositLineAdd = DepositAddRq.DepositLineAddList.Append();
                        DepositLineAdd.ORDepositLineAdd.PaymentLine.PaymentTxnID.SetValue(deprecord.linkedTx.id);
                        // The line id is set only when it is non-blank; without it, the
                        // PaymentLine refers to the payment transaction as a whole.
                        if (!string.IsNullOrWhiteSpace(deprecord.linkedTx.lineid))
                            DepositLineAdd.ORDepositLineAdd.PaymentLine.PaymentTxnLineID.SetValue(deprecord.linkedTx.lineid);
                        // A non-blank salesreceiptid adds a second payment line without a line id.
                        // For example, a row with id "A", lineid "L" and salesreceiptid "S"
                        // produces a line for A/L and another for S.
                        if (!string.IsNullOrWhiteSpace(deprecord.linkedTx.salesreceiptid))
                        {
                            IDepositLineAdd SalesReceiptLineAdd = DepositAddRq.DepositLineAddList.Append();
                            SalesReceiptLineAdd.ORDepositLineAdd.PaymentLine.PaymentTxnID.SetValue(deprecord.linkedTx.salesreceiptid);
                        }
                    }
                    else
                    {
                        // Account-line path for every other row type: account by both FullName and
                        // ListID, description as memo, and the amount passed through SafeMoney.
                        IDepositLineAdd DepositLineAdd = DepositAddRq.DepositLineAddList.Append();
                        DepositLineAdd.ORDepositLineAdd.DepositInfo.AccountRef.FullName.SetValue(deprecord.LineItem.Account.fullname);
                        DepositLineAdd.ORDepositLineAdd.DepositInfo.AccountRef.ListID.SetValue(deprecord.LineItem.Account.id);
                        DepositLineAdd.ORDepositLineAdd.DepositInfo.Memo.SetValue(deprecord.Description);
                        DepositLineAdd.ORDepositLineAdd.DepositInfo.Amount.SetValue(SafeMoney(deprecord.Amount));
                        // A gateid of 0 means no check number is set. Any other value is written
                        // as its decimal string, so 1234 becomes "1234".
                        if (deprecord.gateid != 0)
                            DepositLineAdd.ORDepositLineAdd.DepositInfo.CheckNumber.SetValue(deprecord.gateid.ToString());
                        if (deprecord.rowtype == DepositRowType.SalesTax || deprecord.rowtype == DepositRowType.SalesWholeTax)
                        {
                            // The sales-tax vendor is attached only to SalesTax and SalesWholeTax
                            // rows, and only when its ListID is neither empty nor "0".
                            if (!string.IsNullOrEmpty(salesTaxVendorListId) && salesTaxVendorListId != "0")
                            {
                                DepositLineAdd.ORDepositLineAdd.DepositInfo.EntityRef.ListID.SetValue(salesTaxVendorListId);
                            }
                        }
                    }
                }
            }
        }
        
            /// <summary>
            /// Appends journal lines to JournalEntryAddRq for every record except SalesArea rows.
            /// This means SalesWhole rows, which become payment lines in MakeDepositAreaRecords, do
            /// get journal lines here. A null or empty list adds nothing.
            /// </summary>
            private void MakeJournalEntryAreaRecords(IJournalEntryAdd JournalEntryAddRq, List<DepositEntityRecord> depositrecords, string salesTaxVendorListId)
        {
            if (depositrecords != null && depositrecords.Count > 0)
            {
                foreach (DepositEntityRecord deprecord in depositrecords)
                {
                    if (deprecord.rowtype != DepositRowType.SalesArea)
                    {
                        IORJournalLine JournalEntryAddLineLineAdds = JournalEntryAddRq.ORJournalLineList.Append();
                        // Only the exact string "C" makes a credit line; any other indicator,
                        // including "c", "D" or null, falls through to a debit line.
                        if (deprecord.LineItem.DebitCreditIndicator == "C")
                        {
                            JournalEntryAddLineLineAdds.JournalCreditLine.AccountRef.ListID.SetValue(deprecord.LineItem.Account.id);
                            JournalEntryAddLineLineAdds.JournalCreditLine.AccountRef.FullName.SetValue(deprecord.LineItem.Account.fullname);
                            // AccountingAmount is written as it is, without the SafeMoney step
                            // that MakeDepositAreaRecords applies to deposit amounts.
                            JournalEntryAddLineLineAdds.JournalCreditLine.Amount.SetValue(deprecord.LineItem.AccountingAmount);
                            JournalEntryAddLineLineAdds.JournalCreditLine.Memo.SetValue(deprecord.Description);
                            // The same vendor rule as deposits: tax rows get the sales-tax vendor
                            // as EntityRef when its ListID is non-empty and not "0".
                            if ((deprecord.rowtype == DepositRowType.SalesTax || deprecord.rowtype == DepositRowType.SalesWholeTax) &&
                                (!string.IsNullOrEmpty(salesTaxVendorListId) && salesTaxVendorListId != "0"))
                            {
                                JournalEntryAddLineLineAdds.JournalCreditLine.EntityRef.ListID.SetValue(salesTaxVendorListId);
                            }
                        }
                        else
                        {
                            JournalEntryAddLineLineAdds.JournalDebitLine.AccountRef.ListID.SetValue(deprecord.LineItem.Account.id);
                            JournalEntryAddLineLineAdds.JournalDebitLine.AccountRef.FullName.SetValue(deprecord.LineItem.Account.fullname);
                            JournalEntryAddLineLineAdds.JournalDebitLine.Amount.SetValue(deprecord.LineItem.AccountingAmount);
                            JournalEntryAddLineLineAdds.JournalDebitLine.Memo.SetValue(deprecord.Description);
                            // The debit side applies the identical tax-row and vendor-id test,
                            // written as two nested ifs.
                            if ((deprecord.rowtype == DepositRowType.SalesTax || deprecord.rowtype == DepositRowType.SalesWholeTax))
                            {
                                if (!string.IsNullOrEmpty(salesTaxVendorListId) && salesTaxVendorListId != "0")
                                {
                                    JournalEntryAddLineLineAdds.JournalDebitLine.EntityRef.ListID.SetValue(salesTaxVendorListId);
                                }
                            }
                        }
                    }
                }
            }
        }
       

        /// <summary>
        /// This should be used when there are receipts and There are no credits/adjustments
        /// </summary>
        /// <param name="sessionManager"></param>
        /// <param name="deposit"></param>
        /// <returns></returns>
        private DepositPostingResult MakeInvoiceOnlyDeposit(QBSessionManager sessionManager, IMsgSetRequest requestMsgSet, DepositRecord deposit, double invoiceAmounts)
        {
            // The result is built around the caller's DepositRecord. Amount is taken from the
            // invoiceAmounts argument rather than summed from the lines added below.
            DepositPostingResult result = new DepositPostingResult(deposit);
            result.Amount = invoiceAmounts;
            result.Description = "Deposit for Invoices from " + deposit.Description;
            // Clears the caller's request set first, so requests left from earlier work are not
            // sent along with this deposit.
            requestMsgSet.ClearRequests();
            IDepositAdd depositAddRq = requestMsgSet.AppendDepositAddRq();

            // Date, deposit-to account (both FullName and ListID) and memo come from the
            // DepositRecord; the memo is the generated description above.
            depositAddRq.TxnDate.SetValue(deposit.Date);
            depositAddRq.DepositToAccountRef.FullName.SetValue(deposit.DepositToAccountRef.fullname);
            depositAddRq.DepositToAccountRef.ListID.SetValue(deposit.DepositToAccountRef.id);
            depositAddRq.Memo.SetValue(result.Description);
            // Only SalesArea and SalesWhole rows from deposit.SalesArea become lines, each a
            // payment line by transaction id with an optional line id. Unlike
            // MakeDepositAreaRecords, no extra line is added for salesreceiptid.
            foreach (DepositEntityRecord receipt in deposit.SalesArea)
            {
                if (receipt.rowtype == DepositRowType.SalesArea || receipt.rowtype == DepositRowType.SalesWhole)
                {
                    IDepositLineAdd DepositLineAdd = depositAddRq.DepositLineAddList.Append();
                    DepositLineAdd.ORDepositLineAdd.PaymentLine.PaymentTxnID.SetValue(receipt.linkedTx.id);
                    if (!string.IsNullOrWhiteSpace(receipt.linkedTx.lineid))
                        DepositLineAdd.ORDepositLineAdd.PaymentLine.PaymentTxnLineID.SetValue(receipt.linkedTx.lineid);
                }
            }

            IMsgSetResponse responseMsgSet = null;
            try
            {
                // Submitted directly on the supplied session manager; the session must already be
                // open, and this method neither opens nor closes it.
                responseMsgSet = sessionManager.DoRequests(requestMsgSet);
            }
            catch (System.Exception ex)
            {
                // On an exception, the message is kept in errorMsg and the null response leads to
                // the failure branch at the end.
                responseMsgSet = null;
                result.errorMsg = ex.Message;
                Add2Log(enumLogLevel.WARNING, "Apply_Deposits(2) - Exception : " + ex.Message);
            }

            #region ParseResponse
            if (responseMsgSet != null)
            {
                IResponseList responseList = responseMsgSet.ResponseList;
                if (responseList != null)
                {
                    // all is the number of responses; success later requires every one of them to
                    // be counted.
                    int all = responseList.Count;
                    int count = 0;
                    for (int i = 0; i < responseList.Count; i++)
                    {
                        IResponse response = responseList.GetAt(i);
                        // Non-success status codes go to the else branch. Success responses of a
                        // type other than DepositAddRs, or with a null Detail, are logged but not
                        // counted.
                        if (response.StatusCode == (int)enumQuickBooksResult.Success)
                        {
                            Add2Log(enumLogLevel.DEBUG, "Make DepositOnly Invoices Only Returned " + response.StatusCode + " " + response.StatusMessage);
                            if (response.Type.GetValue() == (int)ENResponseType.rtDepositAddRs)
                            {
                                if (response.Detail == null)
                                {
                                    Add2Log(enumLogLevel.DEBUG, "Make DepositOnly  - null Detail");
                                }
                                else
                                {
                                    var ret = (IDepositRet)response.Detail;
                                    // The new deposit's TxnID is recorded. DepositDate comes from
                                    // TimeCreated, the creation timestamp, not from the TxnDate
                                    // that was set on the request.
                                    result.DepositId = ret.TxnID.GetValue();
                                    result.DepositDate = ret.TimeCreated.GetValue();
                                    count++;
                                }
                            }
                        }
                        else
                        {
                            // Each failing response overwrites errorMsg, so with several failures
                            // the last one is reported. Status fields are copied only when a
                            // severity string is present.
                            result.errorMsg = "StatusCode " + response.StatusCode + " is Not Zero";
                            if (!string.IsNullOrEmpty(response.StatusSeverity))
                            {
                                result.StatusCode = response.StatusCode;
                                result.StatusMessage = response.StatusMessage;
                                result.StatusSeverity = response.StatusSeverity;
                            }
                        }
                    }
                    // For example, one response that succeeds with a Detail gives count 1 and all
                    // 1, so success is true. An empty response list gives 0 == 0, which is also
                    // true.
                    result.success = (count == all);
                }
                else
                {
                    result.errorMsg = "ResponseList is null";
                    result.success = false;
                }
            }
            else
            {
                // An exception message stored earlier is kept; the fallback applies only when
                // errorMsg equals the empty string.
                if (result.errorMsg == "")
                    result.errorMsg = "ResponseMsgSet is null";
                result.success = false;
            }
            #endregion
            // Cleared again so the shared request set is empty for the caller's next use, whatever
            // the outcome.
            requestMsgSet.ClearRequests();
            return result;
        }
    }
}
