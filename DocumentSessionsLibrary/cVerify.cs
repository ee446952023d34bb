/*
 * Validates accounting settings and deposit references by asking caller-supplied delegates whether
 * each referenced record exists, then gathering the answers into result objects. A caller
 * constructs Verify with the three service URLs, which the property setters normalize, and then
 * calls a verify method with a realm id and the callbacks it needs. VerifyGLAccountSettings checks
 * account and item ids either all at once or one group per step number. VerifyDepositPaymentLinks
 * walks every document reference of every deposit, rewrites each problem reference's message, type
 * and source in place, and adds it to the result list. Each verify method builds a fresh result
 * per call and keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using PelviRia;

namespace DocumentSessionsLibrary
{
    /// <summary>
    /// Checks settings and deposit references against the accounting company through
    /// caller-supplied existence callbacks. The URL and proxy members are only stored, never used
    /// by these checks.
    /// </summary>
    public class Verify
    {
        #region Public Properties
        public bool _Debug = false;
        public bool debug
        {
            get { return _Debug; }
            set { _Debug = value; }
        }

        public static string default_transURL = "https://trans.slimcd.com";
        public static string default_statsURL = "https://stats.slimcd.com";
        public static string default_qbServicesURL = "https://stats.slimcd.com";
        
        public static string default_test_transURL = "http://test.slimcd.com";
        public static string default_test_statsURL = "http://test.slimcd.com";
        public static string default_test_qbServicesURL = "http://test.slimcd.com";
        /// <summary>
        /// The getter falls back to default_transURL when blank. The setter also stores the default
        /// for blank input, and throws on null input.
        /// </summary>
        public string transURL
        {
            get
            {
                // Trim throws if _transURL is null. The setter never stores null, but the public
                // field can be assigned directly.
                if (_transURL.Trim().Length > 0)
                    return _transURL;
                return default_transURL;
            }
            set
            {
                string rtn = value.Trim().Length == 0 ? default_transURL : value;
                if (_transURL != rtn)
                {
                    _transURL = rtn;
                }
            }
        }

        /// <summary>
        /// Same blank-to-default rule as transURL.
        /// </summary>
        public string statsURL
        {
            get
            {
                // The getter throws on a null _statsURL, the same as transURL.
                if (_statsURL.Trim().Length > 0)
                    return _statsURL;
                return default_statsURL;
            }
            set
            {
                // A null value throws at Trim, so passing null to the constructor fails here.
                string rtn = value.Trim().Length == 0 ? default_statsURL : value;
                if (_statsURL != rtn)
                {
                    _statsURL = rtn;
                }
            }
        }

        /// <summary>
        /// Same blank-to-default rule as transURL.
        /// </summary>
        public string qbServicesURL
        {
            get
            {
                if (_qbServicesURL.Trim().Length > 0)
                    return _qbServicesURL;
                return default_qbServicesURL;
            }
            set
            {
                string rtn = value.Trim().Length == 0 ? default_qbServicesURL : value;
                if (_qbServicesURL != rtn)
                {
                    _qbServicesURL = rtn;
                }
            }
        }

        /// <summary>
        /// Setting these public fields directly bypasses the setter's rule. The getters still turn
        /// a blank value into the default, but a null value makes them throw.
        /// </summary>
        public string _transURL = "https://trans.slimcd.com";
        public string _statsURL = "https://stats.slimcd.com";
        public string _qbServicesURL = "https://stats.slimcd.com";

        System.Net.IWebProxy _Proxy;
        bool _usePreconfigProxy = false;
        public System.Net.IWebProxy Proxy
        {
            get { return _Proxy; }
            set { _Proxy = value; }
        }
        public bool UsePreconfigProxy
        {
            get { return _usePreconfigProxy; }
            set { _usePreconfigProxy = value; }
        }

        #endregion

        /// <summary>
        /// Each argument goes through its property setter, so a blank argument becomes the live
        /// default and a null argument throws NullReferenceException. The test defaults are never
        /// chosen by this constructor.
        /// </summary>
        public Verify(string TransURL, string StatsURL, string QBServicesURL)
        {
            transURL = TransURL;
            statsURL = StatsURL;
            qbServicesURL = QBServicesURL;
        }

        /// <summary>
        /// The value a payment or sales-receipt lookup callback returns. Only ExistsReadyToDeposit
        /// lets a reference stay linked.
        /// </summary>
        public enum QuickBooksPaymentRecordStatus
        {
            /// <summary>
            /// NotFound is zero, so it is also the value of default(QuickBooksPaymentRecordStatus).
            /// </summary>
            NotFound = 0,
            ExistsAsDeposited = 1,
            ExistsReadyToDeposit = 2,
        }

        /// <summary>
        /// The verify methods treat a false return from these bool callbacks as "does not exist or
        /// cannot be verified" and record the object as failed.
        /// </summary>
        public delegate bool VendorExistsCallback(string realmId, string vendorId);
        public delegate bool AccountExistsCallback(string realmId, string accountId);
        public delegate bool ItemExistsCallback(string realmId, string itemId);
        public delegate bool DocumentExistsCallback(string realmId, DocumentReference docref);
        public delegate bool PaymentMethodExistsCallback(string realmId, string paymentMethodId);
        public delegate QuickBooksPaymentRecordStatus PaymentExistsCallback(string realmId, DocumentReference docref);
        public delegate QuickBooksPaymentRecordStatus SalesReceiptExistsCallback(string realmId, DocumentReference docref);

        /// <summary>
        /// verify that the payment methods used in the deposit are mapped
        /// </summary>
        /// <param name="realmId"></param>
        /// <param name="PaymentsList">key=paymentmethodid, value=what's it used for</param>
        /// <param name="paymentsMethodCallback"></param>
        /// <returns></returns>
        public MethodResultDictionaryList VerifyPaymentMethods(string realmId, Dictionary<string, string> PaymentsList, PaymentMethodExistsCallback paymentsMethodCallback)
        {
            // success starts true and only ever turns false. For an empty PaymentsList it stays
            // true and nothing is added. A null PaymentsList throws at the foreach.
            MethodResultDictionaryList rtn = new MethodResultDictionaryList();
            rtn.success = true;
            foreach (var pm in PaymentsList)
            {
                // The callback runs once per entry, in dictionary enumeration order. A null
                // callback throws on the first entry, but not when PaymentsList is empty. For
                // example, the entry {"5", "Visa"} with a false answer adds key "5" with "Payment
                // Method for Visa is invalid".
                if (!paymentsMethodCallback(realmId, pm.Key))
                {
                    string result = "Payment Method for " + pm.Value + " is invalid";
                    // The keys come from a Dictionary, so each key is unique and Add gets no
                    // repeated key from this loop.
                    rtn.objectList.Add(pm.Key, result);
                    rtn.errorMsg = "Invalid Payment Methods detected";
                    rtn.success = false;
                }
            }
            return rtn;
        }

        /// <summary>
        /// verify that all of the assets and liabilities referenced exist
        /// </summary>
        /// <param name="realmId"></param>
        /// <param name="settings"></param>
        /// <param name="AccountExists"></param>
        /// <param name="ItemExists"></param>
        /// <param name="step">use this as a counter iterator</param>
        /// <returns></returns>
        public MethodVerifyGLAccountsResult VerifyGLAccountSettings(string realmId, GLAccountSettings settings,
                                                                    AccountExistsCallback AccountExists,
                                                                    ItemExistsCallback ItemExists,
                                                                    VendorExistsCallback VendorExists = null,
                                                                    int step = 0)
        {
            // _verified and _msg are shared by every step. Each branch assigns both before
            // SetObjectVerification, so no outcome carries over from one step to the next.
            MethodVerifyGLAccountsResult _res = new MethodVerifyGLAccountsResult();
            bool _verified = false;
            string _msg = "";
            // step 0 runs every group. Values 1 to 7 run only their own group. Any other value,
            // such as 8 or -1, runs no group and returns the result with success still true.
            _res.success = true;

            if (settings == null)
            {
                _res.success = false;
                _res.errorMsg = "The Account Settings have not been created yet. Please edit/save the settings.";
                return _res;
            }

            // The deposit account is always required, because this step has no flag that skips it.
            if (step == 0 || step == 1)
            {
                // settings.Accounts and each account object it holds must be non-null, or this
                // throws. The blank test comes first, so AccountExists is never called with a
                // blank id here.
                if (string.IsNullOrWhiteSpace(settings.Accounts.UndepositedFunds.id))
                {
                    _verified = false;
                    _msg = "Deposit Account must be specified";
                }
                else if (!AccountExists(realmId, settings.Accounts.UndepositedFunds.id))
                {
                    _verified = false;
                    _msg = "Deposit Account " + settings.Accounts.UndepositedFunds.fullname + " does not exist or cannot be verified";
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }

                // The outcome is recorded even on failure, with the id as given, which may be
                // blank.
                _res.SetObjectVerification(_res.UndepositedFunds, _verified, settings.Accounts.UndepositedFunds.id, _msg);
            }

            // Step 2 covers two objects: the sales revenue account and the refund account.
            if (step == 0 || step == 2)
            {
                if (string.IsNullOrWhiteSpace(settings.Accounts.SalesRevenue.id))
                {
                    _verified = false;
                    _msg = "Sales Revenue Account must be specified";
                }
                else if (!AccountExists(realmId, settings.Accounts.SalesRevenue.id))
                {
                    _verified = false;
                    _msg = "Sales Revenue Account " + settings.Accounts.SalesRevenue.fullname + " does not exist or cannot be verified";
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.SalesRevenue, _verified, settings.Accounts.SalesRevenue.id, _msg);

                // The refund account skips the blank-id test the other accounts get, so an empty
                // id goes straight to AccountExists. When split-out credits are off, it is marked
                // verified whatever its id.
                if (settings.IsSplitOutCredits)
                {
                    if (!AccountExists(realmId, settings.Accounts.RefundSalesExpense.id))
                    {
                        _verified = false;
                        _msg = "Refund Sales Account " + settings.Accounts.RefundSalesExpense.fullname + " does not exist or cannot be verified";
                    }
                    else
                    {
                        _verified = true;
                        _msg = "";
                    }
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                // The refund account is recorded in both cases, so RefundSalesExpense must be
                // non-null even when split-out credits are off.
                _res.SetObjectVerification(_res.RefundSalesExpense, _verified, settings.Accounts.RefundSalesExpense.id, _msg);

            }

            if (step == 0 || step == 3)
            {
                // The optional accounts (sales tax, tips, surcharge, convenience fee) all follow
                // this pattern. When the flag is off, the account is marked verified with an empty
                // message whatever its id holds, so an unset id passes.
                if (settings.IsSeparateSalesTax)
                {
                    if (string.IsNullOrWhiteSpace(settings.Accounts.SalesTax.id))
                    {
                        _verified = false;
                        _msg = "Sales Tax Account must be specified";
                    }
                    else if (!AccountExists(realmId, settings.Accounts.SalesTax.id))
                    {
                        _verified = false;
                        _msg = "Sales Tax Account " + settings.Accounts.SalesTax.fullname + " does not exist or cannot be verified";
                    }
                    else
                    {
                        _verified = true;
                        _msg = "";

                        // The sales tax agency is checked only for the "QBD" domain and only once
                        // the tax account itself has passed. Without a VendorExists callback, the
                        // agency is marked verified. An id of "0" counts as unset.
                        if (settings.Domain == "QBD")
                        {
                            // The agency result has its own flag and message, so an agency failure
                            // does not change the SalesTax outcome recorded below.
                            bool vendorVerified = false;
                            string vendorMsg = "";
                            if (VendorExists != null)
                            {
                                if (string.IsNullOrWhiteSpace(settings.SalesTaxVendor.id) || settings.SalesTaxVendor.id == "0")
                                {
                                    vendorVerified = false;
                                    vendorMsg = "Sales Tax Agency must be specified";
                                }
                                else if (VendorExists != null && !VendorExists(realmId, settings.SalesTaxVendor.id))
                                {
                                    vendorVerified = false;
                                    vendorMsg = "Sales Tax Agency " + settings.SalesTaxVendor.fullname + " does not exist or cannot be verified";
                                }
                                else
                                {
                                    vendorVerified = true;
                                    vendorMsg = "";
                                }
                            }
                            else
                            {
                                vendorVerified = true;
                                vendorMsg = "";
                            }

                            // This is the only place SalesTaxVendor is recorded. When the domain
                            // is not "QBD", or the tax account fails, the result's SalesTaxVendor
                            // entry is left untouched.
                            _res.SetObjectVerification(_res.SalesTaxVendor, vendorVerified, settings.SalesTaxVendor.id, vendorMsg);
                        }
                    }
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }

                // The sales tax account is recorded after the agency, and it reflects only the
                // account check.
                _res.SetObjectVerification(_res.SalesTax, _verified, settings.Accounts.SalesTax.id, _msg);
            }

            if (step == 0 || step == 4)
            {
                // The tips account follows the same optional-flag rule as sales tax, with no extra
                // agency check.
                if (settings.IsSeparateTip)
                {
                    if (string.IsNullOrWhiteSpace(settings.Accounts.Tip.id))
                    {
                        _verified = false;
                        _msg = "Tips Account must be specified";
                    }
                    else if (!AccountExists(realmId, settings.Accounts.Tip.id))
                    {
                        _verified = false;
                        _msg = "Tips Account " + settings.Accounts.Tip.fullname + " does not exist or cannot be verified";
                    }
                    else
                    {
                        _verified = true;
                        _msg = "";
                    }
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.Tip, _verified, settings.Accounts.Tip.id, _msg);

            }

            if (step == 0 || step == 5)
            {
                // The surcharge account is validated only when surcharges are split out. This is
                // separate from the surcharge item, which step 7 always requires.
                if (settings.IsSeparateSurcharge)
                {
                    if (string.IsNullOrWhiteSpace(settings.Accounts.Surcharge.id))
                    {
                        _verified = false;
                        _msg = "Surcharge Account must be specified";
                    }
                    else if (!AccountExists(realmId, settings.Accounts.Surcharge.id))
                    {
                        _verified = false;
                        _msg = "Surcharge Account " + settings.Accounts.Surcharge.fullname + " does not exist or cannot be verified";
                    }
                    else
                    {
                        _verified = true;
                        _msg = "";
                    }
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.Surcharge, _verified, settings.Accounts.Surcharge.id, _msg);

            }
            
            if (step == 0 || step == 6)
            {
                // The same optional rule applies to the convenience fee account, independent of
                // the convenience fee item in step 7.
                if (settings.IsSeparateConvenienceFee)
                {
                    if (string.IsNullOrWhiteSpace(settings.Accounts.ConvenienceFee.id))
                    {
                        _verified = false;
                        _msg = "Convenience Fee Account must be specified";
                    }
                    else if (!AccountExists(realmId, settings.Accounts.ConvenienceFee.id))
                    {
                        _verified = false;
                        _msg = "Convenience Fee Account " + settings.Accounts.ConvenienceFee.fullname + " does not exist or cannot be verified";
                    }
                    else
                    {
                        _verified = true;
                        _msg = "";
                    }

                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.ConvenienceFee, _verified, settings.Accounts.ConvenienceFee.id, _msg);

            }

            // Both fee items are always required, even when surcharges and convenience fees are
            // not split out.
            if (step == 0 || step == 7)
            {
                // ItemExists is called only when the item id is non-blank. A null ItemExists
                // throws at that call but not for a blank id.
                if (string.IsNullOrWhiteSpace(settings.qbSurchargeItemId))
                {
                    _verified = false;
                    _msg = "Surcharge item cannot be empty";
                }
                else if (!ItemExists(realmId, settings.qbSurchargeItemId))
                {
                    _verified = false;
                    _msg = "Surcharge item does not exist or cannot be verified";
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.qbSurchargeItemId, _verified, settings.qbSurchargeItemId, _msg);

                // The convenience item is checked whatever the surcharge item's outcome was, so
                // both items are always recorded in step 7.
                if (string.IsNullOrWhiteSpace(settings.qbConvenienceItemId))
                {
                    _verified = false;
                    _msg = "Convenience Fee item cannot be empty";
                }
                else if (!ItemExists(realmId, settings.qbConvenienceItemId))
                {
                    _verified = false;
                    _msg = "Convenience Fee item does not exist or cannot be verified";
                }
                else
                {
                    _verified = true;
                    _msg = "";
                }
                _res.SetObjectVerification(_res.qbConvenienceItemId, _verified, settings.qbConvenienceItemId, _msg);

            }

            // errorMsg is replaced with this general text only when the result reports failure
            // after all the steps that ran.
            if (!_res.success)
                _res.errorMsg = "Invalid Account Settings Detetcted";
            return _res;
        }

        /// <summary>
        /// Verify that the doucments, payment method, etc referenced in a SlimCD Deposit Journal are valid
        /// and can be sent in as a linked payment deposit.
        /// </summary>
        /// <param name="realmId"></param>
        /// <param name="deposits"></param>
        /// <param name="VerifyDocumentExists"></param>
        /// <param name="VerifyPmtTxnExists"></param>
        /// <param name="VerifySalesReceiptExists"></param>
        /// <returns></returns>
        public MethodVerifyDepositResult VerifyDepositPaymentLinks(string realmId, List<DepositRecord> deposits, DocumentExistsCallback VerifyDocumentExists, PaymentExistsCallback VerifyPmtTxnExists, SalesReceiptExistsCallback VerifySalesReceiptExists)
        {
            // success starts true. Every reference that gets a warning or an error is added to
            // VerifyList once, because each path that adds it then continues or reaches the end of
            // the loop. A reference that passes every check is never added. A null deposits list,
            // or a null DocumentReferences list, throws at its foreach.
            MethodVerifyDepositResult _res = new MethodVerifyDepositResult();
            _res.success = true;
            foreach (var dep in deposits)
            {
                foreach (DocumentReference dr in dep.DocumentReferences)
                {
                    // A reference already marked with a non-Actual type is only reported as a
                    // warning and gets no further checks. The three known types get a message, and
                    // any other type keeps its old message.
                    if (dr.ErrorType != DocumentReferenceErrorType.Actual)
                    {
                        // Warnings also set success to false, so a caller must compare
                        // warningCount with errorCount to tell a warnings-only run from one with
                        // errors. errorMsg is not touched on this path.
                        _res.success = false; //not really failure but will not be used in a linked txn

                        _res.warningCount++;
                        string custinfo;
                        if (string.IsNullOrWhiteSpace(dr.CustomerName))
                            custinfo = "";
                        else
                            custinfo = " for " + dr.CustomerName;

                        switch (dr.ErrorType)
                        {
                            case DocumentReferenceErrorType.MissingDocUseLineItem:
                                {
                                    // documentType gives its enum name. For example, an invoice
                                    // numbered 1001 with a blank CustomerName reads "Invoice 1001
                                    // is marked as missing document and will be converted to a
                                    // line item."
                                    dr.ErrorMsg = dr.documentType.ToString() + " " + dr.InvoiceNumber + custinfo + " is marked as missing document and will be converted to a line item.";
                                    break;
                                }
                            case DocumentReferenceErrorType.MissingPmtUseLineItem:
                                {
                                    dr.ErrorMsg = "PaymentId " + dr.PaymentId + custinfo + " is marked as missing payment and will be converted to a line item.";
                                    break;
                                }
                            case DocumentReferenceErrorType.Detached:
                                {
                                    dr.ErrorMsg = dr.documentType.ToString() + " " + dr.InvoiceNumber + custinfo + " will be converted to a line item.";
                                    break;
                                }
                        }

                        _res.VerifyList.Add(dr);
                        continue;
                    }

                    // PaymentId is checked before the detached status. A detached reference with a
                    // blank PaymentId is therefore counted as an error, not as a warning.
                    if (string.IsNullOrWhiteSpace(dr.PaymentId))
                    {
                        _res.success = false;
                        // errorCount is increased before it is formatted, so the message always
                        // shows the running total. After the third error it reads "3 Errors
                        // Detected".
                        _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                        dr.ErrorMsg = "PaymentId is blank, cannot be used in a LINKED transaction";
                        // Because ErrorType is no longer Actual, verifying the same reference
                        // object again sends it down the warning branch. No case there matches
                        // DocNotUsable, so it keeps this message.
                        dr.ErrorType = DocumentReferenceErrorType.DocNotUsable;
                        dr.Source = DocumentReferenceSource.Original;

                        _res.VerifyList.Add(dr);
                        continue;
                    }

                    // A detached document is reset to Actual and ManualEntry, which turns it into
                    // a warning and a line item rather than an error.
                    if (dr.documentRecordStatus == DocumentRecordStatus.Detached)
                    {
                        _res.success = false;
                        _res.warningCount++;
                        dr.ErrorMsg = "DocumentId " + dr.DocumentId + " is Detached and will be converted to a line item.";
                        dr.ErrorType = DocumentReferenceErrorType.Actual;
                        dr.Source = DocumentReferenceSource.ManualEntry;
                        _res.VerifyList.Add(dr);
                        continue;
                    }

                    // A break inside the switch leaves only the switch. _failed carries the
                    // outcome out so that the continue below skips the sales receipt check.
                    bool _failed = false;
                    // The payment lookup runs first. Document existence is asked only when the
                    // payment is missing, to decide which message and type the reference gets.
                    var pmtTxnStatus = VerifyPmtTxnExists(realmId, dr);
                    // A returned value outside the three named members matches no case. _failed
                    // then stays false, and the reference goes on to the sales receipt check as if
                    // the payment were ready to deposit.
                    switch (pmtTxnStatus)
                    {
                        case QuickBooksPaymentRecordStatus.NotFound:
                            {
                                bool found;
                                switch (dr.documentType)
                                {
                                    // A sales receipt has no separate document to check, so the
                                    // missing payment is treated as a missing payment rather than
                                    // a missing document.
                                    case DocumentType.SalesReceipt:
                                        found = true;
                                        break;
                                    default:
                                        // VerifyDocumentExists is called only here, so a null
                                        // document callback throws only when the payment for a
                                        // non-sales-receipt reference is missing.
                                        found = VerifyDocumentExists(realmId, dr);
                                        break;
                                }
                                if (!found)
                                {
                                    //not found
                                    _res.success = false;
                                    _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                                    dr.ErrorMsg = "DocumentId " + dr.DocumentId + " is missing and cannot be used in a LINKED transaction";
                                    // The reference type shows whether the document or only the
                                    // payment was missing, and this same type is used if the
                                    // reference is verified again.
                                    dr.ErrorType = DocumentReferenceErrorType.MissingDocUseLineItem;
                                    dr.Source = DocumentReferenceSource.Original;

                                    _res.VerifyList.Add(dr);
                                    _failed = true;
                                    break;
                                }
                                else
                                {
                                    //warn and change to line item
                                    _res.success = false;
                                    _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                                    dr.ErrorMsg = "PaymentId " + dr.PaymentId + " is missing and cannot be used in a LINKED transaction";
                                    dr.ErrorType = DocumentReferenceErrorType.MissingPmtUseLineItem;
                                    dr.Source = DocumentReferenceSource.Original;

                                    _res.VerifyList.Add(dr);
                                    _failed = true;
                                    break;
                                }
                            }
                        case QuickBooksPaymentRecordStatus.ExistsAsDeposited:
                            {
                                //not okay, already in somebody elses deposit
                                _res.success = false;
                                _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                                dr.ErrorMsg = "PaymentId " + dr.PaymentId + " has already been deposited";
                                // This reference is counted as an error, not a warning, even
                                // though the payment exists.
                                dr.ErrorType = DocumentReferenceErrorType.PaymentHasAlreadyBeenDeposited;
                                dr.Source = DocumentReferenceSource.Original;

                                _res.VerifyList.Add(dr);
                                _failed = true;
                                break;
                            }
                        case QuickBooksPaymentRecordStatus.ExistsReadyToDeposit:
                            {
                                break;
                            }
                    }

                    if (_failed)
                        continue;

                    //if it's not sales paid in CASH and is a sales receipt, make sure the sales receipts payment has not already been deposited
                    if ((dr.documentType == DocumentType.SalesReceipt) || (dr.documentType == DocumentType.Invoice && dr.paymentAppliedTo == PaymentAppliedTo.Prepayment))
                    {
                        // IsNullOrEmpty lets a whitespace-only SalesReceiptId through to the
                        // callback. An empty id skips the check, and the reference then counts as
                        // usable and is not added to VerifyList.
                        if (!string.IsNullOrEmpty(dr.SalesReceiptId))
                        {
                            // The sales receipt callback is optional, unlike VerifyPmtTxnExists,
                            // which is invoked for every Actual reference with a PaymentId. When
                            // it is null, the reference passes without this check.
                            if (VerifySalesReceiptExists != null)
                            {
                                var res = VerifySalesReceiptExists(realmId, dr);
                                switch (res)
                                {
                                    case QuickBooksPaymentRecordStatus.NotFound:
                                        {
                                            //not found
                                            _res.success = false;
                                            _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                                            dr.ErrorMsg = "SalesReceiptId " + dr.SalesReceiptId + " is missing and cannot be used in a LINKED transaction";
                                            // This type is not one of the cases the warning branch
                                            // formats, so on a later run the reference keeps this
                                            // message.
                                            dr.ErrorType = DocumentReferenceErrorType.MissingSalesReceiptUseLineItem;
                                            dr.Source = DocumentReferenceSource.Original;

                                            _res.VerifyList.Add(dr);
                                            break;
                                        }
                                    case QuickBooksPaymentRecordStatus.ExistsAsDeposited:
                                        {
                                            //already deposited
                                            _res.success = false;
                                            _res.errorMsg = (++_res.errorCount).ToString() + " Errors Detected";

                                            dr.ErrorMsg = "SalesReceiptId " + dr.SalesReceiptId + " has already been deposited";
                                            dr.ErrorType = DocumentReferenceErrorType.PaymentHasAlreadyBeenDeposited;
                                            dr.Source = DocumentReferenceSource.Original;

                                            _res.VerifyList.Add(dr);
                                            break;
                                        }
                                    case QuickBooksPaymentRecordStatus.ExistsReadyToDeposit:
                                        {
                                            break;
                                        }
                                }
                            }
                        }
                    }


                }
            }
            // The result holds only references that drew a warning or an error, and each one has
            // already been changed in the caller's deposit list.
            return _res;
        }


        /// <summary>
        /// Returns an empty result for a null request, otherwise the request's own Verify outcome.
        /// </summary>
        public cAPVerifyResult VerifyAddPaySourceRequest(BuildPaySourceRequest req)
        {
            cAPVerifyResult _res = new cAPVerifyResult();
            if (req != null)
                _res.Add(req.Verify());

            return _res;
        }
    }

    /// <summary>
    /// The values are implicit: CreditCard is 0 and Check is 1.
    /// </summary>
    public enum eAPCreditcardOrCheck
    {
        CreditCard,
        Check
    }
}
