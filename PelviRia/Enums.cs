using System;
using TaldeTo;
using static TaldeTo.Utility;

namespace PelviRia
{
    #region GLAccountEntries
    #region Enums

    /// <summary>
    /// Specifies the section on Deposit Entries UI for deposit entry location
    /// </summary>
    public enum DepositBatchGroupingLevels
    {
        /// <summary>
        /// No explicit values are given, so ByBatch is 0, ByDay is 1 and ByDateRange is 2;
        /// reordering the members changes the stored numbers.
        /// </summary>
        ByBatch,            // Group by batches        
        ByDay,              // Group by days       
        ByDateRange,        // Group by a date range       
    }

    /// <summary>
    ///  Specifies the type of deposit; based on checkbox values related to 'Separate check deposits' on the UI
    /// </summary>
    public enum DepositCardBrandSeparationLevel
    {
        /// <summary>
        /// -1 marks an unset value and sits outside the 0 to 2 range of real choices.
        /// </summary>
        Unknown = -1,
        AllBrandsOneDeposit = 0,        // All credit card types will be deposited in a single deposit
        SeparateAmexDeposit = 1,        // American Express is separate from all other brands
        SeparateDepositsPerBrand = 2    // Each credit card brand will have its own deposit
    }

    /// <summary>
    /// Specifies the section on Deposit Entries UI for deposit entry location
    /// </summary>
    public enum DepositChecksGroupingLevels
    {
        /// <summary>
        /// Numbered implicitly from 0, unlike JournalChecksTotalingLevels, where ByDay starts at 1.
        /// </summary>
        ByDay,              // Group by days
        ByDateRange,        // Group by a date range
    }

    /// <summary>
    /// Specifies line item generation levels.
    /// </summary>
    public enum DepositLineItemTotalingLevels
    {
        /// <summary>
        /// Members after PerTransaction count up from 0, so SingleNetDepositLine is 4; inserting a
        /// member shifts every value after it.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Creates one line item for each transaction record, negative amounts are shown as its own line item. 
        /// Memo field includes transaction details.
        /// </summary>
        PerTransaction = 0,
        /// <summary>
        /// Creates one total line item for each transaction type. 
        /// (There is also the option to create one line item for each transaction, see Refunds Entry section for details.)
        /// </summary>
        PerTransactionSalesRefundTotal,
        /// <summary>
        /// Creates one total line item for sales and a separate total line item for refunds.
        /// </summary>
        SalesTotalRefundPerTransaction,
        /// <summary>
        /// Creates one total line item for sales and a separate total line item for refunds.
        /// </summary>
        SalesTotalRefundTotal,
        /// <summary>
        /// Creates one net line item for the total amount of the deposit.
        ///  IMPORTANT: If this option is selected, all Credit card transaction settings must be set with this same option.  
        ///  The Single Net Deposit Line option will only work with Check Deposits or Journal transactions.
        /// </summary>
        SingleNetDepositLine
    }

    /// <summary>
    /// Specifies the section on Deposit Entries UI for deposit entry location
    /// </summary>
    public enum DepositRecordType
    {
        /// <summary>
        /// None is 0, so a default-initialized value reads as None and not as Deposit.
        /// </summary>
        None = 0,
        Deposit = 1,            // Deposit UI tab (Cash on Hand, Credit Card, Checks)
        JournalEntry = 2,       // Journal UI tab (Cash on Hand, Sales, Refunds)
        DEPOSIT = Deposit,
        INVOICE_ONLY = 3,
    }

    /// <summary>
    /// Specifies the line row type.
    /// </summary>
    public enum DepositRowType
    {
        /// <summary>
        /// Unknown is -1, so default(DepositRowType) is Invoice (0) and not Unknown.
        /// </summary>
        Unknown = -1,
        Invoice = 0,            // Main Invoice Row
        LineItem = 1,           // Invoice LineItem RowInvoice Total Row
        TotalLine = 2,          // Invoice Total Row
        SalesReceipt = 3,       // SalesReceipt Record
        CreditMemo = 4,         // CreditMemo Record
        TaxLineItem = 5,        // Tax Detail Qunatity Row
        TaxTotalLine = 6,       // Tax Detail Total Row
        CustomerPayment = 7,    // CustomerPayment Record
        ITEM = LineItem,
        SalesArea = 8,
        SalesWhole = 9,
        SalesTax = 10,
        SalesWholeTax = 11,
    }

    /// <summary>
    /// Specifies the status of the deposit that is intended to be created.
    /// </summary>
    public enum DepositStatus
    {
        /// <summary>
        /// Values rise with progress, going from None to Generated to Deposited.
        /// </summary>
        None = 0,
        Generated = 1,      // Queued - data generated in TaldeTo (generated)
        Deposited = 2,      // Deposit Entry in QuickBooks (deposited)
    }

    /// <summary>
    /// Values are explicit and keyed to help topics, so existing numbers must stay fixed; new
    /// topics go at the end.
    /// </summary>
    public enum DialogOptionsHelp
    {
        None = 0,
        InitialCompanyFileSetup = 1,                // This occurs when setting a new company file to the local machine.  This will identify the QuickBooks file on the local machine and open this option.
        SalesGLAccount = 2,                         // This specifies the setting for a Sales GL Account.
        CreditCardDepositEntry = 3,                 // This identifies a CreditCard Deposit Entry.
        CreditCardBatchSeparation = 4,              // This identifies a CreditCard Batch Separation Division and how deposits will be categorized.
        ChecksDepositEntry = 5,                     // This specifies the Check Deposit Entry regarding how it will show on the QuickBooks deposit entry.
        DepositGLAccount = 6,                       // This specifies the Deposit GL Account
        SalesLineItemGeneration = 7,                // This specifies the Sales Line Item Generation setting.
        RefundsGLAccount = 8,                       // This specifies the Refunds GL Account setting.
        SalesTaxGLAccount = 9,                      // This specifies the Sales Tax GL Account setting.
        SalesTaxLineItemGeneration = 10,            // This specifies the Sales Tax Line Item Generation setting.
        SeparateSalesTax = 11,                      // This specifies if Sales Taxes are to be a separate line item row on the QuickBooks deposit entry.
        SeparateTips = 12,                          // This specifies if Tips are to be a separate line item row on the QuickBooks deposit entry.
        TipGLAccount = 13,                          // This specifies the Tip GL Account setting.
        SeparateSurcharge = 14,                     // This specififes if Surcharges are to be a separate line item row on the QuickBooks deposit entry.
        SurchargeLineItemGeneration = 15,           // This specifies the Sales Line Item Generation option for Surcharges.
        ConvenienceFeeLineItemGeneration = 16,      // This specifies the Sales Line Item Generation option for Convenience Fees.
        ConvenienceFeeItem = 17,                    // This specifies the Convenience Fee GL Account setting.
        SurchargeItem = 18,                         // This specifies the Surcharge GL Account setting.
        ConvenienceFeeGLAccount = 19,               // This specifies the Convenience Fee GL Account setting.
        SeparateConvenienceFee = 20,                // This specifies if the Surcharges are to be a separate line item row on the QuickBooks deposit entry.
        SurchargeGLAccount = 21,                    // This specifies the Surcharge GL Account setting.
        TipLineItemGeneration = 22,                 // This specifies the Tip Line Item Generation option.
        TaxAgency = 23,                             // This specifies the Tax Line Item Generation option.
        ReferenceNumber = 24,                       // This specifies the Cash Line Item Generation option to write the Invoice or Sales Receipt reference number to be in the Reference Number cell of the QuickBooks deposit entry.
        QuickBooks_AutoApplyToOpenInvoices = 25,    // This specifies if Credit Card transactions are to auto apply to the invoices.
        AmountEditable = 26,                        // This specifies if the QuickBooks customer payment amount is editable.
        InvoicesSelectable = 27,                    // This specifies if the QuickBooks customer payment invoices are selectable.
        AutoApplyToInvoices = 28,                   // This specifies if the QuickBooks customer payment are to be auto-applied to the invoices or not.
        /// <summary>
        /// Entries from 29 onward have no note; their meaning is given only by their names.
        /// </summary>
        SeparateRefunds = 29,
        InitialCompanyFileSetupWizard = 30,
        InitialCompanyFileSetupWizard2 = 31,
        WizardComplete = 32,
        Aitem_Amount_Editable = 33,
        Aitem_Reference_Number = 34,
        Aitem_Customer_Payment_Auto_Apply = 35,
        AutoApply = 36,
        UserSelectableInvoices = 37,
    }

    /// <summary>
    /// Specifies the status of the invoice or sales receipt document referenced.
    /// </summary>
    public enum DocumentReferenceErrorType
    {
        /// <summary>
        /// None (0) means no reference error; each other value names one specific failure.
        /// </summary>
        None = 0,
        Blank = 1,                  // The reference number is not provided
        MissingPayment = 2,         // No payment was found for the reference number provided
        MissingDocument = 3,        // The corresponding invoice or sales receipt document for this reference was not found in the currently selected company file.
        IncorrectCompanyFile = 4,   // The payment was found in a different company file.
        AlreadyDeposited = 5,       // This payment has already been deposited
        MissingSalesReceipt = 6,    // No sales receipt was found for the reference number provided
        Actual = 7,
        Detached = 8,
        DocNotUsable = 9,
        MissingDocUseLineItem = 10,
        MissingPmtUseLineItem = 11,
        MissingSalesReceiptUseLineItem = 12,
        PaymentHasAlreadyBeenDeposited = AlreadyDeposited,
    }

    /// <summary>
    /// Specifies the status of the invoice or sales receipt document referenced.
    /// </summary>
    public enum DocumentReferenceSource
    {
        /// <summary>
        /// Unknown is 0, so an unset value is Unknown by default.
        /// </summary>
        Unknown = 0,
        Deposit = 1,
        QuickBooks = 2,
        Original = 3,
        ManualEntry = 4,
    }

    /// <summary>
    /// Specifies the status of the invoice or sales receipt document referenced.
    /// </summary>
    public enum DocumentRecordStatus
    {
        None = 0,
        Detached = 1,               // The document has been detached from TaldeTo
        Paid = 2,                   // The document has been paid
        Deposited = 3,              // The document has been paid and deposited
        MissingPayment = 4,         // A payment for this document was not found
        MissingDocument = 5,        // The document was not found
        Sent = 6,                   // The document has been sent
        Cancelled = 7,              // The document has been cancelled
        Voided = 8,                 // The document has been voided
        Refunded = 9,               // The document has been refunded
        MissingCreditMemo = 10,
        Created = 11,
        Active = 12,
        SessionReady = 13,
        SessionSent = Sent,
        SessionCreateFailed = 14,
        TransactionDeclined = 15,
        TransactionError = 16,
        FailedValidation = 17,
        PaymentSuccessfulAndAppliedinQuickBooks = 19,
        DepositPrepared = 20,
        DepositVerified = 21,
    }

    /// <summary>
    /// Specifies the document type of the document referenced.
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// All is -1, outside the range of real document types, and Unknown is 0, so a default
        /// value is Unknown.
        /// </summary>
        All = -1,
        Unknown = 0,
        Other = 1,
        Invoice = 2,
        SalesReceipt = 3,
        CreditMemo = 4,
        ReceivePayment = 5,
        JournalRecord = 6,

        AccountsReceivable = ReceivePayment,
        CustomerPayment = ReceivePayment,
        Customer_Payment = ReceivePayment,
    }

    /// <summary>
    /// Specifies the section on Journal Entries UI for journal entry location.
    /// </summary>
    public enum JournalChecksTotalingLevels
    {
        /// <summary>
        /// Creates one line item for each day's transactions. This will group all transactions for the selected date range by day.
        /// </summary>
        ByDay = 1,
        /// <summary>
        /// Creates one line item for the entire date range from the Start Date and End Date fields.
        /// </summary>
        ByDateRange,
        /// <summary>
        /// Creates one line item for each transaction, positive & negative. This is equivalent to outputting the full report.
        /// </summary>
        ByTransaction,
    }

    /// <summary>
    /// Specifies the section on Journal Entries UI for journal entry location.
    /// </summary>
    public enum JournalTotalingLevels
    {
        /// <summary>
        /// Explicit values 0 to 3 run from the coarsest grouping to one entry per transaction,
        /// except that ByBatch comes before ByDay.
        /// </summary>
        ByBatch = 0,            // Create one journal entry for each batch/cutoff. This creates unique journal entry entries for each batch per day during the date range.
        ByDay = 1,              // Create one journal entry for each day. This creates unique journal entry entries for each day during the date range.
        ByDateRange = 2,        // Create one journal entry for the Date Range. This creates one journal entry for the entire report date range.
        ByTransaction = 3,      // Create one journal entry for every transaction.  This creates unique journel entries for each transaction during the date range.
    }

    /// <summary>
    /// Unknown is 0 and the later members count up, so Document is 1 and Customer is 2.
    /// </summary>
    public enum PaymentAppliedTo
    {
        Unknown = 0,
        /// <summary>
        /// Payment was applied to a document in the currently selected company file.
        /// </summary>
        Document,   
        /// <summary>
        /// Payment is applied as an open balance for the customer in the currently selected company file.
        /// </summary>
        Customer,   
        Prepayment,
    }

    /// <summary>
    /// Specifies the status of the payment made for the associated reference number in the currently selected company file.
    /// </summary>
    public enum PaymentStatus
    {
        /// <summary>
        /// This status indicates that a payment has not yet been made for this reference number.
        /// </summary>
        Unpaid = 0,         
        /// <summary>
        /// This status indicates that the payment has been made in Slim/DC Pay.
        /// </summary>
        PaidBySession,      
        /// <summary>
        /// This status indicates that the payment has been made inside of QuickBooks.
        /// </summary>
        PaidInQuickBooks,   
        /// <summary>
        /// This status indicates that the payment has been made on your POS Device.
        /// </summary>
        PaidByVPOS,         
        /// <summary>
        /// This status indicates that the payment has been made on your website.
        /// </summary>
        PaidByPaySource,    
        NotPaid = Unpaid,
        Paid = PaidBySession,
        DoNotRedirectWasPaid,
    }

    /// <summary>
    /// Payment Type
    /// </summary>
    public enum PaymentType
    {
        /// <summary>
        /// Unknown is 0, so a default-initialized PaymentType is Unknown; CreditCard through Other
        /// are 1 to 4.
        /// </summary>
        Unknown = 0,
        CreditCard,
        Check,
        Crypto,
        Other,
    }

    public enum PostbackStatus
    {
        /// <summary>
        /// None (0) means no attempt was made, while PostNotNeeded (3) means the post was skipped
        /// because no URL was available.
        /// </summary>
        None = 0,           // No postback attempt has been made
        PostSuccessful = 1, // Successful postback
        PostError = 2,      // Error in pastback
        PostNotNeeded = 3,  // Post back not attempted; no URL available
    }

    /// <summary>
    /// Document send type.
    /// </summary>
    public enum SentType
    {
        /// <summary>
        /// Document/Invoice has not been sent. A document that has not been sent will always show in any batch that encompasses its reference number/paidDateTime dates.
        /// </summary>
        NotSent = 0,
        /// <summary>
        /// Document/Invoice was sent by SMS; these will always appear in Card Processing batches. The SMS Number is included in the returned payment data for these types of payments.
        /// </summary>
        SentByText,
        /// <summary>
        /// Document/Invoice was sent via email; these will always appear in Card Processing batches. The SMS Email is included in the returned payment data for these types of payments.
        /// </summary>
        SentBySession,
        /// <summary>
        /// Document/Invoice was sent by POS; these will always appear in Card Processing batches. The SMS Number is included in the returned payment data for these types of payments.
        /// </summary>
        SentByClient,
    }

    /// <summary>
    /// Specifies the Session ID status.
    /// </summary>
    public enum SessionIdStatus
    {
        /// <summary>
        /// Explicit values are used, so these numbers can be stored or exchanged without depending
        /// on member order.
        /// </summary>
        None = 0,
        Created = 1,
        Sent = 2,
        Cancelled = 3,
        Declined = 4,
        Paid = 5,
        Voided = 6,
        Refunded = 7,
        Expired = 8,
        Open = 9,
        Received = 10,
        Closed = 11,
        PendingClose = 12,
        Initialized = 13,
        Undefined = 14,
        SessionNONE = None,
        SessionCreated = Created,
        SessionSent = Sent,
        SessionCreateFailed = 15,
        SessionCancelError = 16,
    }

    /// <summary>
    /// Specifies the level of detail of a log entry.
    /// </summary>
    public enum enumLogLevel
    {
        /// <summary>
        /// Levels are spaced by 5, from 5 to 20; AddLogRecordRequest.logLevel carries these numbers
        /// as a plain int.
        /// </summary>
        None = 0,
        Minimum = 5,
        Standard = 10,
        Detailed = 15,
        Maximum = 20,
        ERROR = Minimum, ERROR11 = Minimum, Error = Minimum, error = Minimum, Fatality = Minimum, SevError = Minimum, SoftError = Minimum, WARNING = Minimum, ELL_Minimal = Minimum,
        Information = Standard, info = Standard, SevInfo = Standard, Visual = Standard,
        DETAIL = Detailed, SevDetail = Detailed, ELL_Detailed = Detailed, DEBUG = Detailed, Debug = Detailed, debug = Detailed, afDEBUG = Detailed, Trace = Detailed, TraceLevel = Detailed,
        VERBOSE = Maximum, verbose = Maximum, ELL_Verbose = Maximum, HighVerbosity = Maximum, DEBUG_ALL = Maximum, DEBUG_LOWEST_LEVEL = Maximum, LowLevelDebug = Maximum, DataDump = Maximum, extracodedebug = Maximum,
    }

    #endregion Enums
    #endregion GLAccountEntries

}
