// Stand-in: the QuickBooks SDK type libraries QBFC16Lib and QBXMLRP2Lib (the types and members the program uses
// that its own QBFC16Lib files do not declare). Declared from the callers; implemented by QBEngine.cs.
using System;

namespace QBFC16Lib
{
    /// <summary>
    /// Declares only enums and interfaces shaped like the QuickBooks QBFC16 and QBXMLRP2 SDK types,
    /// with no bodies and no behaviour. Calls follow one path: requests are appended to an
    /// IMsgSetRequest and filled through typed property wrappers with SetValue and GetValue.
    /// Results come back through IMsgSetResponse, then IResponseList, then IResponse, whose Detail
    /// holds the returned Ret or RetList object. Since nothing here runs, this file shows only the
    /// member shapes that callers compile against, not what the SDK does with them. ENResponseType
    /// has no explicit numbers, so its members take sequential values from zero in the order
    /// listed.
    /// </summary>
    public enum ENiterator
    {
        itStart = 0,
        itContinue = 1,
        itStop = 2,
    }

    public enum ENRqOnError
    {
        roeStop = 0,
        roeContinue = 1,
        roeRollback = 2,
    }

    public enum ENmetaData
    {
        mdNoMetaData = 0,
        mdMetaDataOnly = 1,
        mdMetaDataAndResponseData = 2,
    }

    public enum ENTxnType
    {
        ttARRefundCreditCard = 0,
        ttInvoice = 10,
        ttReceivePayment = 20,
        ttSalesReceipt = 25,
    }

    public enum ENSalesTaxCountry
    {
        stcAustralia = 0,
        stcCanada = 1,
        stcUK = 2,
        stcUS = 3,
    }

    public enum ENTransactionMode
    {
        tmCardNotPresent = 0,
        tmCardPresent = 1,
    }

    public enum ENResponseType
    {
        rtAccountAddRs,
        rtAccountQueryRs,
        rtCompanyQueryRs,
        rtCustomerQueryRs,
        rtDataExtAddRs,
        rtDataExtDefAddRs,
        rtDataExtDefQueryRs,
        rtDataExtModRs,
        rtDepositAddRs,
        rtDepositQueryRs,
        rtEntityQueryRs,
        rtInvoiceModRs,
        rtInvoiceQueryRs,
        rtItemOtherChargeAddRs,
        rtItemQueryRs,
        rtItemServiceAddRs,
        rtJournalEntryAddRs,
        rtPaymentMethodQueryRs,
        rtPreferencesQueryRs,
        rtReceivePaymentAddRs,
        rtReceivePaymentQueryRs,
        rtReceivePaymentToDepositQueryRs,
        rtSalesReceiptAddRs,
        rtSalesReceiptModRs,
        rtSalesReceiptQueryRs,
        rtSalesTaxCodeQueryRs,
        rtVendorQueryRs,
    }

    public interface IQBBase
    {
        IObjectType Type { get; }
    }

    public interface IBasicPropertyType
    {
    }

    public interface IQBStringType : IBasicPropertyType
    {
        void SetValue(string val);
        string GetValue();
    }

    public interface IQBIDType : IBasicPropertyType
    {
        void SetValue(string val);
        string GetValue();
    }

    public interface IQBGUIDType : IBasicPropertyType
    {
        void SetValue(string val);
        string GetValue();
    }

    public interface IQBPriceType : IBasicPropertyType
    {
        void SetValue(double val);
        double GetValue();
    }

    public interface IQBQuanType : IBasicPropertyType
    {
        void SetValue(double val);
        double GetValue();
    }

    public interface IQBPercentType : IBasicPropertyType
    {
        double GetValue();
    }

    public interface IQBIntType : IBasicPropertyType
    {
        void SetValue(int val);
        int GetValue();
    }

    public interface IQBDateType : IBasicPropertyType
    {
        void SetValue(DateTime val);
        DateTime GetValue();
    }

    public interface IQBENResponseTypeType
    {
        short GetValue();
    }

    public interface IQBENiteratorType : IBasicPropertyType
    {
        void SetValue(ENiterator val);
    }

    public interface IQBENActiveStatusType : IBasicPropertyType
    {
        void SetValue(ENActiveStatus val);
    }

    public interface IQBENMatchCriterionType : IBasicPropertyType
    {
        void SetValue(ENMatchCriterion val);
    }

    public interface IQBENPaidStatusType : IBasicPropertyType
    {
        void SetValue(ENPaidStatus val);
    }

    public interface IQBENmetaDataType : IBasicPropertyType
    {
        void SetValue(ENmetaData val);
    }

    public interface IQBENDataExtTypeType : IBasicPropertyType
    {
        void SetValue(ENDataExtType val);
        ENDataExtType GetValue();
    }

    public interface IQBENOtherDataExtTypeType : IBasicPropertyType
    {
        void SetValue(ENOtherDataExtType val);
    }

    public interface IQBENAccountTypeType : IBasicPropertyType
    {
        void SetValue(ENAccountType val);
        ENAccountType GetValue();
    }

    public interface IQBENPaymentMethodTypeType : IBasicPropertyType
    {
        ENPaymentMethodType GetValue();
    }

    public interface IQBENTxnTypeType : IBasicPropertyType
    {
        ENTxnType GetValue();
    }

    public interface IQBENLinkTypeType : IBasicPropertyType
    {
        ENLinkType GetValue();
    }

    public interface IQBENSalesTaxCountryType : IBasicPropertyType
    {
        ENSalesTaxCountry GetValue();
    }

    public interface IQBENTransactionModeType : IBasicPropertyType
    {
        ENTransactionMode GetValue();
    }

    public interface IQBENCreditCardTxnTypeType : IBasicPropertyType
    {
        ENCreditCardTxnType GetValue();
    }

    public interface IQBENAVSStreetType : IBasicPropertyType
    {
        ENAVSStreet GetValue();
    }

    public interface IQBENAVSZipType : IBasicPropertyType
    {
        ENAVSZip GetValue();
    }

    public interface IQBENCardSecurityCodeMatchType : IBasicPropertyType
    {
        ENCardSecurityCodeMatch GetValue();
    }

    public interface IQBENPaymentStatusType : IBasicPropertyType
    {
        ENPaymentStatus GetValue();
    }

    public interface IBSTRList : IQBBase
    {
        int Add(string val);
    }

    public interface IENAssignToObjectList : IQBBase
    {
        void Add(ENAssignToObject val);
    }

    public interface IQBAuthPreferences
    {
        void PutAuthFlags(int flags);
    }

    public interface IRqMsgSetAttributes
    {
        ENRqOnError OnError { set; }
    }


    public interface IMsgSetRequest
    {
        IRqMsgSetAttributes Attributes { get; }
        void ClearRequests();
        string ToXMLString();
        IAccountAdd AppendAccountAddRq();
        IAccountQuery AppendAccountQueryRq();
        ICompanyQuery AppendCompanyQueryRq();
        ICustomerQuery AppendCustomerQueryRq();
        IDataExtAdd AppendDataExtAddRq();
        IDataExtDefAdd AppendDataExtDefAddRq();
        IDataExtDefQuery AppendDataExtDefQueryRq();
        IDataExtMod AppendDataExtModRq();
        IDepositAdd AppendDepositAddRq();
        IEntityQuery AppendEntityQueryRq();
        IInvoiceMod AppendInvoiceModRq();
        IInvoiceQuery AppendInvoiceQueryRq();
        IItemOtherChargeAdd AppendItemOtherChargeAddRq();
        IItemQuery AppendItemQueryRq();
        IItemServiceAdd AppendItemServiceAddRq();
        IJournalEntryAdd AppendJournalEntryAddRq();
        IPaymentMethodQuery AppendPaymentMethodQueryRq();
        IPreferencesQuery AppendPreferencesQueryRq();
        IReceivePaymentAdd AppendReceivePaymentAddRq();
        IReceivePaymentQueryRq AppendReceivePaymentQueryRq();
        IReceivePaymentToDepositQueryRq AppendReceivePaymentToDepositQueryRq();
        ISalesReceiptAdd AppendSalesReceiptAddRq();
        ISalesReceiptMod AppendSalesReceiptModRq();
        ISalesReceiptQuery AppendSalesReceiptQueryRq();
        ISalesTaxCodeQuery AppendSalesTaxCodeQueryRq();
        IVendorQuery AppendVendorQueryRq();
    }

    public interface IMsgSetResponse
    {
        IResponseList ResponseList { get; }
        string ToXMLString();
    }

    public interface IResponseList
    {
        int Count { get; }
        IResponse GetAt(int index);
    }

    public interface IResponse
    {
        int StatusCode { get; }
        string StatusSeverity { get; }
        string StatusMessage { get; }
        IQBENResponseTypeType Type { get; }
        IQBBase Detail { get; }
        string iteratorID { get; }
        int iteratorRemainingCount { get; }
    }

    public interface INameFilter : IQBBase
    {
        IQBENMatchCriterionType MatchCriterion { get; }
        IQBStringType Name { get; }
    }

    public interface ICustomerListFilter : IQBBase
    {
        IQBIntType MaxReturned { get; }
        IQBENActiveStatusType ActiveStatus { get; }
        IORNameFilter ORNameFilter { get; }
    }

    public interface IORCustomerListQuery : IQBBase
    {
        IBSTRList ListIDList { get; }
        ICustomerListFilter CustomerListFilter { get; }
    }

    public interface ICustomerQuery : IQBBase
    {
        IORCustomerListQuery ORCustomerListQuery { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
        IBSTRList IncludeRetElementList { get; }
    }

    public interface IListFilter : IQBBase
    {
        IQBIntType MaxReturned { get; }
        IQBENActiveStatusType ActiveStatus { get; }
        IORNameFilter ORNameFilter { get; }
    }

    public interface IEntityQuery : IQBBase
    {
        IORListQuery ORListQuery { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
        IBSTRList IncludeRetElementList { get; }
    }

    public interface IItemQuery : IQBBase
    {
        IORListQuery ORListQuery { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
        IBSTRList IncludeRetElementList { get; }
    }

    public interface IOREntityFilter : IQBBase
    {
        IBSTRList ListIDList { get; }
    }

    public interface IEntityFilter : IQBBase
    {
        IOREntityFilter OREntityFilter { get; }
    }

    public interface IRefNumberFilter : IQBBase
    {
        IQBStringType RefNumber { get; }
        IQBENMatchCriterionType MatchCriterion { get; }
    }

    public interface ITxnDateFilter : IQBBase
    {
        IQBDateType FromTxnDate { get; }
        IQBDateType ToTxnDate { get; }
    }

    public interface ITxnDateRangeFilter : IQBBase
    {
        IORTxnDateRangeFilter ORTxnDateRangeFilter { get; }
    }

    public interface IORDateRangeFilter : IQBBase
    {
        ITxnDateRangeFilter TxnDateRangeFilter { get; }
    }

    public interface IInvoiceFilter : IQBBase
    {
        IQBIntType MaxReturned { get; }
        IEntityFilter EntityFilter { get; }
        IORRefNumberFilter ORRefNumberFilter { get; }
        IQBENPaidStatusType PaidStatus { get; }
        IORDateRangeFilter ORDateRangeFilter { get; }
    }

    public interface IORInvoiceQuery : IQBBase
    {
        IBSTRList TxnIDList { get; }
        IInvoiceFilter InvoiceFilter { get; }
    }

    public interface IInvoiceQuery : IQBBase
    {
        IORInvoiceQuery ORInvoiceQuery { get; }
        IQBBoolType IncludeLineItems { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
        IBSTRList IncludeRetElementList { get; }
    }

    public interface ITxnFilter : IQBBase
    {
        IQBIntType MaxReturned { get; }
    }

    public interface ISalesReceiptQuery : IQBBase
    {
        IORTxnQuery ORTxnQuery { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
    }

    public interface IReceivePaymentQueryRq : IQBBase
    {
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface IReceivePaymentToDepositQueryRq : IQBBase
    {
    }

    public interface IVendorListFilter : IQBBase
    {
        IQBIntType MaxReturned { get; }
    }

    public interface IVendorQuery : IQBBase
    {
        IORVendorListQuery ORVendorListQuery { get; }
        IQBENiteratorType iterator { get; }
        IQBStringType iteratorID { get; }
    }

    public interface IORAccountListQuery : IQBBase
    {
        IBSTRList ListIDList { get; }
    }

    public interface IAccountQuery : IQBBase
    {
        IQBENmetaDataType metaData { get; }
        IORAccountListQuery ORAccountListQuery { get; }
    }

    public interface ICompanyQuery : IQBBase
    {
        IBSTRList OwnerIDList { get; }
    }

    public interface IORDataExtDefQuery : IQBBase
    {
        IBSTRList OwnerIDList { get; }
    }

    public interface IDataExtDefQuery : IQBBase
    {
        IORDataExtDefQuery ORDataExtDefQuery { get; }
    }

    public interface ISalesTaxCodeQuery : IQBBase
    {
    }

    public interface IPaymentMethodQuery : IQBBase
    {
    }

    public interface IPreferencesQuery : IQBBase
    {
    }

    public interface IInvoiceLineMod : IQBBase
    {
        IQBIDType TxnLineID { get; }
        IQBBaseRef ItemRef { get; }
        IQBStringType Desc { get; }
        IQBQuanType Quantity { get; }
        IQBAmountType Amount { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IORInvoiceLineMod : IQBBase
    {
        IInvoiceLineMod InvoiceLineMod { get; }
    }

    public interface IORInvoiceLineModList : IQBBase
    {
        IORInvoiceLineMod Append();
    }

    public interface IInvoiceMod : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBStringType EditSequence { get; }
        IORInvoiceLineModList ORInvoiceLineModList { get; }
    }

    public interface ISalesReceiptLineAdd : IQBBase
    {
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IORRatePriceLevel ORRatePriceLevel { get; }
        IQBAmountType Amount { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface ISalesReceiptAdd : IQBBase
    {
        IQBDateType TxnDate { get; }
        IQBStringType RefNumber { get; }
        IQBStringType Memo { get; }
        IQBStringType CheckNumber { get; }
        IQBBoolType IsPending { get; }
        IQBBaseRef CustomerRef { get; }
        IQBBoolType IsToBePrinted { get; }
        IQBBoolType IsToBeEmailed { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBBaseRef ItemSalesTaxRef { get; }
        IQBBaseRef DepositToAccountRef { get; }
        IQBStringType Other { get; }
        IORSalesReceiptLineAddList ORSalesReceiptLineAddList { get; }
    }

    public interface ISalesReceiptMod : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBStringType EditSequence { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBStringType Memo { get; }
    }

    public interface IAppliedToTxnAdd : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBAmountType PaymentAmount { get; }
    }

    public interface IAppliedToTxnAddList : IQBBase
    {
        IAppliedToTxnAdd Append();
    }

    public interface IORApplyPayment : IQBBase
    {
        IAppliedToTxnAddList AppliedToTxnAddList { get; }
        IQBBoolType IsAutoApply { get; }
    }

    public interface IReceivePaymentAdd : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBDateType TxnDate { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType TotalAmount { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBStringType Memo { get; }
        IORApplyPayment ORApplyPayment { get; }
    }

    public interface IDepositInfo : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBStringType Memo { get; }
        IQBAmountType Amount { get; }
        IQBStringType CheckNumber { get; }
        IQBBaseRef EntityRef { get; }
    }

    public interface IORDepositLineAdd : IQBBase
    {
        IPaymentLine PaymentLine { get; }
        IDepositInfo DepositInfo { get; }
    }

    public interface IDepositLineAdd : IQBBase
    {
        IORDepositLineAdd ORDepositLineAdd { get; }
    }

    public interface IDepositLineAddList : IQBBase
    {
        IDepositLineAdd Append();
    }

    public interface IDepositAdd : IQBBase
    {
        IQBDateType TxnDate { get; }
        IQBBaseRef DepositToAccountRef { get; }
        IQBStringType Memo { get; }
        IDepositLineAddList DepositLineAddList { get; }
    }

    public interface IJournalDebitLine : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
        IQBStringType Memo { get; }
        IQBBaseRef EntityRef { get; }
    }

    public interface IJournalCreditLine : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
        IQBStringType Memo { get; }
        IQBBaseRef EntityRef { get; }
    }

    public interface IJournalEntryAdd : IQBBase
    {
        IQBDateType TxnDate { get; }
        IORJournalLineList ORJournalLineList { get; }
    }

    public interface IDataExtDefAdd : IQBBase
    {
        IQBGUIDType OwnerID { get; }
        IQBStringType DataExtName { get; }
        IQBENDataExtTypeType DataExtType { get; }
        IBSTRList IncludeRetElementList { get; }
        IENAssignToObjectList AssignToObjectList { get; }
    }

    public interface IDataExtAdd : IQBBase
    {
        IQBGUIDType OwnerID { get; }
        IQBStringType DataExtName { get; }
        IORListTxnWithMacro ORListTxnWithMacro { get; }
        IQBStringType DataExtValue { get; }
    }

    public interface IDataExtMod : IQBBase
    {
        IQBGUIDType OwnerID { get; }
        IQBStringType DataExtName { get; }
        IORListTxn ORListTxn { get; }
        IQBStringType DataExtValue { get; }
    }

    public interface ISalesOrPurchase : IQBBase
    {
        IQBStringType Desc { get; }
        IORPrice ORPrice { get; }
        IQBBaseRef AccountRef { get; }
    }

    public interface ISalesAndPurchase : IQBBase
    {
        IQBStringType SalesDesc { get; }
        IQBStringType PurchaseDesc { get; }
    }

    public interface IItemServiceAdd : IQBBase
    {
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }

    public interface IItemOtherChargeAdd : IQBBase
    {
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }

    public interface IAccountAdd : IQBBase
    {
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBENAccountTypeType AccountType { get; }
        IQBStringType AccountNumber { get; }
        IQBStringType Desc { get; }
        IQBAmountType OpenBalance { get; }
        IQBDateType OpenBalanceDate { get; }
    }

    public interface IAddress : IQBBase
    {
        IQBStringType Addr1 { get; }
        IQBStringType Addr2 { get; }
        IQBStringType Addr3 { get; }
        IQBStringType Addr4 { get; }
        IQBStringType Addr5 { get; }
        IQBStringType City { get; }
        IQBStringType State { get; }
        IQBStringType PostalCode { get; }
        IQBStringType Country { get; }
        IQBStringType Note { get; }
    }

    public interface IAddressBlock : IQBBase
    {
        IQBStringType Addr1 { get; }
        IQBStringType Addr2 { get; }
        IQBStringType Addr3 { get; }
        IQBStringType Addr4 { get; }
        IQBStringType Addr5 { get; }
    }

    public interface IAccountantCopy : IQBBase
    {
        IQBBoolType AccountantCopyExists { get; }
        IQBDateType DividingDate { get; }
    }

    public interface IDataExtRet : IQBBase
    {
        IQBGUIDType OwnerID { get; }
        IQBStringType DataExtName { get; }
        IQBENDataExtTypeType DataExtType { get; }
        IQBStringType DataExtValue { get; }
    }

    public interface IDataExtRetList : IQBBase
    {
        int Count { get; }
        IDataExtRet GetAt(int index);
    }

    public interface ICompanyRet : IQBBase
    {
        IQBBoolType IsSampleCompany { get; }
        IQBStringType CompanyName { get; }
        IQBStringType LegalCompanyName { get; }
        IAccountantCopy AccountantCopy { get; }
        IAddress Address { get; }
        IAddress LegalAddress { get; }
        IAddress CompanyAddressForCustomer { get; }
        IQBStringType Phone { get; }
        IQBStringType Fax { get; }
        IQBStringType Email { get; }
        IQBStringType CompanyWebSite { get; }
        IDataExtRetList DataExtRetList { get; }
    }

    public interface ICreditCardInfo : IQBBase
    {
        IQBIntType ExpirationMonth { get; }
        IQBIntType ExpirationYear { get; }
        IQBStringType NameOnCard { get; }
        IQBStringType CreditCardAddress { get; }
        IQBStringType CreditCardPostalCode { get; }
    }

    public interface ICustomerRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IQBStringType CompanyName { get; }
        IQBBaseRef ParentRef { get; }
        IQBStringType Salutation { get; }
        IQBStringType FirstName { get; }
        IQBStringType MiddleName { get; }
        IQBStringType LastName { get; }
        IAddress BillAddress { get; }
        IAddress ShipAddress { get; }
        IQBStringType Phone { get; }
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType Contact { get; }
        IQBStringType AltContact { get; }
        IQBAmountType Balance { get; }
        IQBAmountType TotalBalance { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
        IQBBaseRef ItemSalesTaxRef { get; }
        IQBStringType AccountNumber { get; }
        IQBBaseRef PreferredPaymentMethodRef { get; }
        ICreditCardInfo CreditCardInfo { get; }
    }

    public interface ICustomerRetList : IQBBase
    {
        int Count { get; }
        ICustomerRet GetAt(int index);
    }

    public interface IInvoiceLineRet : IQBBase
    {
        IQBIDType TxnLineID { get; }
        IQBBaseRef ItemRef { get; }
        IQBStringType Desc { get; }
        IQBQuanType Quantity { get; }
        IQBStringType UnitOfMeasure { get; }
        IORRate ORRate { get; }
        IQBBaseRef ClassRef { get; }
        IQBAmountType Amount { get; }
        IQBDateType ServiceDate { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IORInvoiceLineRet : IQBBase
    {
        IInvoiceLineRet InvoiceLineRet { get; }
    }

    public interface IORInvoiceLineRetList : IQBBase
    {
        int Count { get; }
        IORInvoiceLineRet GetAt(int index);
    }

    public interface IInvoiceRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType RefNumber { get; }
        IQBBaseRef CustomerRef { get; }
        IQBDateType TxnDate { get; }
        IAddress BillAddress { get; }
        IAddressBlock BillAddressBlock { get; }
        IAddress ShipAddress { get; }
        IAddressBlock ShipAddressBlock { get; }
        IQBBoolType IsPending { get; }
        IQBBoolType IsFinanceCharge { get; }
        IQBStringType PONumber { get; }
        IQBBaseRef TermsRef { get; }
        IQBDateType DueDate { get; }
        IQBBaseRef SalesRepRef { get; }
        IQBAmountType Subtotal { get; }
        IQBBaseRef ItemSalesTaxRef { get; }
        IQBAmountType SalesTaxTotal { get; }
        IQBAmountType AppliedAmount { get; }
        IQBAmountType BalanceRemaining { get; }
        IQBStringType Memo { get; }
        IQBBoolType IsPaid { get; }
        IQBBaseRef CustomerSalesTaxCodeRef { get; }
        IORInvoiceLineRetList ORInvoiceLineRetList { get; }
    }

    public interface IInvoiceRetList : IQBBase
    {
        int Count { get; }
        IInvoiceRet GetAt(int index);
    }

    public interface ICreditCardTxnInputInfo : IQBBase
    {
        IQBStringType CreditCardNumber { get; }
        IQBIntType ExpirationMonth { get; }
        IQBIntType ExpirationYear { get; }
        IQBStringType NameOnCard { get; }
        IQBStringType CreditCardAddress { get; }
        IQBStringType CreditCardPostalCode { get; }
        IQBStringType CommercialCardCode { get; }
        IQBENTransactionModeType TransactionMode { get; }
        IQBENCreditCardTxnTypeType CreditCardTxnType { get; }
    }

    public interface ICreditCardTxnResultInfo : IQBBase
    {
        IQBIntType ResultCode { get; }
        IQBStringType ResultMessage { get; }
        IQBStringType CreditCardTransID { get; }
        IQBStringType MerchantAccountNumber { get; }
        IQBStringType AuthorizationCode { get; }
        IQBENAVSStreetType AVSStreet { get; }
        IQBENAVSZipType AVSZip { get; }
        IQBENCardSecurityCodeMatchType CardSecurityCodeMatch { get; }
        IQBStringType ReconBatchID { get; }
        IQBIntType PaymentGroupingCode { get; }
        IQBENPaymentStatusType PaymentStatus { get; }
        IQBDateTimeType TxnAuthorizationTime { get; }
        IQBIntType TxnAuthorizationStamp { get; }
        IQBStringType ClientTransID { get; }
    }

    public interface ICreditCardTxnInfo : IQBBase
    {
        ICreditCardTxnInputInfo CreditCardTxnInputInfo { get; }
        ICreditCardTxnResultInfo CreditCardTxnResultInfo { get; }
    }

    public interface ISalesReceiptRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBIntType TxnNumber { get; }
        IQBStringType RefNumber { get; }
        IQBBaseRef CustomerRef { get; }
        IQBBaseRef ClassRef { get; }
        IQBDateType TxnDate { get; }
        IAddress BillAddress { get; }
        IAddressBlock BillAddressBlock { get; }
        IAddress ShipAddress { get; }
        IAddressBlock ShipAddressBlock { get; }
        IQBBoolType IsPending { get; }
        IQBStringType CheckNumber { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBDateType DueDate { get; }
        IQBBaseRef SalesRepRef { get; }
        IQBDateType ShipDate { get; }
        IQBBaseRef ShipMethodRef { get; }
        IQBStringType FOB { get; }
        IQBAmountType Subtotal { get; }
        IQBBaseRef ItemSalesTaxRef { get; }
        IQBPercentType SalesTaxPercentage { get; }
        IQBAmountType SalesTaxTotal { get; }
        IQBAmountType TotalAmount { get; }
        IQBStringType Memo { get; }
        IQBBoolType IsToBePrinted { get; }
        IQBBoolType IsToBeEmailed { get; }
        IQBBaseRef CustomerSalesTaxCodeRef { get; }
        ICreditCardTxnInfo CreditCardTxnInfo { get; }
        IQBStringType Other { get; }
        IQBGUIDType ExternalGUID { get; }
    }

    public interface ISalesReceiptRetList : IQBBase
    {
        int Count { get; }
        ISalesReceiptRet GetAt(int index);
    }

    public interface IItemServiceRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }

    public interface IItemNonInventoryRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }

    public interface IItemOtherChargeRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IORSalesPurchase ORSalesPurchase { get; }
    }

    public interface IItemInventoryRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IQBStringType SalesDesc { get; }
        IQBStringType PurchaseDesc { get; }
    }

    public interface IItemDiscountRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IQBStringType ItemDesc { get; }
    }

    public interface IItemPaymentRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBStringType ItemDesc { get; }
    }

    public interface IItemSalesTaxRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBStringType ItemDesc { get; }
        IQBBaseRef TaxVendorRef { get; }
    }

    public interface IItemSalesTaxGroupRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBStringType ItemDesc { get; }
        IQBBaseRefList ItemSalesTaxRefList { get; }
    }

    public interface IItemGroupLine : IQBBase
    {
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IQBStringType UnitOfMeasure { get; }
    }

    public interface IItemGroupLineList : IQBBase
    {
        int Count { get; }
        IItemGroupLine GetAt(int index);
    }

    public interface IItemGroupRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBStringType ItemDesc { get; }
        IItemGroupLineList ItemGroupLineList { get; }
    }

    public interface IORItemRet : IQBBase
    {
        IItemServiceRet ItemServiceRet { get; }
        IItemNonInventoryRet ItemNonInventoryRet { get; }
        IItemOtherChargeRet ItemOtherChargeRet { get; }
        IItemInventoryRet ItemInventoryRet { get; }
        IItemDiscountRet ItemDiscountRet { get; }
        IItemPaymentRet ItemPaymentRet { get; }
        IItemSalesTaxRet ItemSalesTaxRet { get; }
        IItemSalesTaxGroupRet ItemSalesTaxGroupRet { get; }
        IItemGroupRet ItemGroupRet { get; }
    }

    public interface ISalesTaxCodeRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBBoolType IsTaxable { get; }
        IQBStringType Desc { get; }
    }

    public interface ISalesTaxCodeRetList : IQBBase
    {
        int Count { get; }
        ISalesTaxCodeRet GetAt(int index);
    }

    public interface IPaymentMethodRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsActive { get; }
        IQBENPaymentMethodTypeType PaymentMethodType { get; }
    }

    public interface IVendorRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Name { get; }
        IQBBoolType IsTaxAgency { get; }
        IQBBoolType IsSalesTaxAgency { get; }
        IQBStringType CompanyName { get; }
        IQBStringType AccountNumber { get; }
        IQBBaseRef VendorTypeRef { get; }
        IQBStringType VendorTaxIdent { get; }
        IQBAmountType Balance { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
        IQBENSalesTaxCountryType SalesTaxCountry { get; }
        IQBBaseRef SalesTaxReturnRef { get; }
        IQBStringType TaxRegistrationNumber { get; }
        IQBBoolType IsActive { get; }
    }

    public interface IVendorRetList : IQBBase
    {
        int Count { get; }
        IVendorRet GetAt(int index);
    }

    public interface ILinkedTxn : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBENTxnTypeType TxnType { get; }
        IQBDateType TxnDate { get; }
        IQBStringType RefNumber { get; }
        IQBENLinkTypeType LinkType { get; }
        IQBAmountType Amount { get; }
    }

    public interface ILinkedTxnList : IQBBase
    {
        int Count { get; }
        ILinkedTxn GetAt(int index);
    }

    public interface IAppliedToTxnRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBENTxnTypeType TxnType { get; }
        IQBDateType TxnDate { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType BalanceRemaining { get; }
        IQBAmountType Amount { get; }
        IQBAmountType DiscountAmount { get; }
        IQBBaseRef DiscountAccountRef { get; }
        IQBBaseRef DiscountClassRef { get; }
        ILinkedTxnList LinkedTxnList { get; }
    }

    public interface IAppliedToTxnRetList : IQBBase
    {
        int Count { get; }
        IAppliedToTxnRet GetAt(int index);
    }

    public interface IReceivePaymentRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBDateTimeType TimeCreated { get; }
        IQBDateTimeType TimeModified { get; }
        IQBStringType EditSequence { get; }
        IQBIntType TxnNumber { get; }
        IQBBaseRef CustomerRef { get; }
        IQBBaseRef ARAccountRef { get; }
        IQBDateType TxnDate { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType TotalAmount { get; }
        IQBBaseRef CurrencyRef { get; }
        IQBAmountType TotalAmountInHomeCurrency { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBStringType Memo { get; }
        IQBBaseRef DepositToAccountRef { get; }
        ICreditCardTxnInfo CreditCardTxnInfo { get; }
        IQBAmountType UnusedPayment { get; }
        IQBAmountType UnusedCredits { get; }
        IQBGUIDType ExternalGUID { get; }
        IAppliedToTxnRetList AppliedToTxnRetList { get; }
        IDataExtRetList DataExtRetList { get; }
    }

    public interface IReceivePaymentRetList : IQBBase
    {
        int Count { get; }
        IReceivePaymentRet GetAt(int index);
    }

    public interface IReceivePaymentToDepositRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBIDType TxnLineID { get; }
        IQBENTxnTypeType TxnType { get; }
        IQBDateType TxnDate { get; }
        IQBAmountType Amount { get; }
    }

    public interface IReceivePaymentToDepositRetList : IQBBase
    {
        int Count { get; }
        IReceivePaymentToDepositRet GetAt(int index);
    }

    public interface IDepositRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBDateTimeType TimeCreated { get; }
    }

    public interface IJournalEntryRet : IQBBase
    {
        IQBIDType TxnID { get; }
        IQBDateTimeType TimeCreated { get; }
    }

    public interface IDataExtDefRet : IQBBase
    {
        IQBGUIDType OwnerID { get; }
        IQBIntType DataExtID { get; }
        IQBStringType DataExtName { get; }
        IQBENDataExtTypeType DataExtType { get; }
        IQBBoolType DataExtListRequire { get; }
        IQBBoolType DataExtTxnRequire { get; }
        IQBStringType DataExtFormatString { get; }
    }

    public interface IDataExtDefRetList : IQBBase
    {
        int Count { get; }
        IDataExtDefRet GetAt(int index);
    }

    public interface IAccountRet : IQBBase
    {
        IQBIDType ListID { get; }
        IQBStringType Name { get; }
        IQBStringType FullName { get; }
        IQBBoolType IsActive { get; }
        IQBENAccountTypeType AccountType { get; }
    }

    public interface IAccountRetList : IQBBase
    {
        int Count { get; }
        IAccountRet GetAt(int index);
    }

    public interface IAccountingPreferences : IQBBase
    {
        IQBBoolType IsUsingAccountNumbers { get; }
    }

    public interface ISalesAndCustomersPreferences : IQBBase
    {
        IQBBoolType IsAutoApplyingPayments { get; }
    }

    public interface ISalesTaxPreferences : IQBBase
    {
    }
}
namespace QBXMLRP2Lib
{
    public enum QBXMLRPConnectionType
    {
        unknown = 0,
        localQBD = 1,
        remoteQBD = 2,
        localQBDLaunchUI = 3,
        remoteQBOE = 4,
    }

    public enum QBFileMode
    {
        qbFileOpenSingleUser = 0,
        qbFileOpenMultiUser = 1,
        qbFileOpenDoNotCare = 2,
    }

    public interface IAuthPreferences
    {
        void PutAuthFlags(int flags);
    }

}
