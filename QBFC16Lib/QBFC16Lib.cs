/*
 * Declares COM enumerations, each tagged with TypeIdentifier so the runtime treats it as
 * equivalent to the type of the same name in the shared type library. Every member has an explicit
 * integer value. Those values, not the names, cross the COM boundary, so a renumbered member would
 * pass a different value to the library. Reordering members changes nothing as long as each number
 * stays fixed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.InteropServices.ComTypes;
namespace QBFC16Lib {
    #region Enum QBFC16Lib.ENAccountType 

    /// <summary>
    /// The first argument is the type library's identifier and the second is the full type name;
    /// both must match the library exactly for type equivalence to hold.
    /// </summary>
    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENAccountType")]
    public enum ENAccountType {
        /// <summary>
        /// A default or zero-initialized ENAccountType field reads as atAccountsPayable, since that
        /// member has the value 0.
        /// </summary>
        atAccountsPayable = 0,
        atAccountsReceivable = 1,
        atBank = 2,
        atCostOfGoodsSold = 3,
        atCreditCard = 4,
        atEquity = 5,
        atExpense = 6,
        atFixedAsset = 7,
        atIncome = 8,
        atLongTermLiability = 9,
        atNonPosting = 10,
        atOtherAsset = 11,
        atOtherCurrentAsset = 12,
        atOtherCurrentLiability = 13,
        atOtherExpense = 14,
        atOtherIncome = 15,
    }
    #endregion
    #region Enum QBFC16Lib.ENAssignToObject 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENAssignToObject")]
    public enum ENAssignToObject {
        atoAccount = 0,
        atoARRefundCreditCard = 1,
        atoBill = 2,
        atoBillPaymentCheck = 3,
        atoBillPaymentCreditCard = 4,
        atoBuildAssembly = 5,
        atoCharge = 6,
        atoCheck = 7,
        atoCompany = 8,
        atoCreditCardCharge = 9,
        atoCreditCardCredit = 10,
        atoCreditMemo = 11,
        atoCustomer = 12,
        atoDeposit = 13,
        atoEmployee = 14,
        atoEstimate = 15,
        atoInventoryAdjustment = 16,
        atoInvoice = 17,
        atoItem = 18,
        atoItemReceipt = 19,
        atoJournalEntry = 20,
        atoOtherName = 21,
        atoPurchaseOrder = 22,
        atoReceivePayment = 23,
        atoSalesOrder = 24,
        atoSalesReceipt = 25,
        atoSalesTaxPaymentCheck = 26,
        atoVendor = 27,
        atoVendorCredit = 28,
    }
    #endregion
    #region Enum QBFC16Lib.ENCreditCardTxnType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENCreditCardTxnType")]
    public enum ENCreditCardTxnType {
        /// <summary>
        /// Values run from 0 to 4 without gaps, so a cast such as (ENCreditCardTxnType)3 yields
        /// ccttRefund.
        /// </summary>
        ccttAuthorization = 0,
        ccttCapture = 1,
        ccttCharge = 2,
        ccttRefund = 3,
        ccttVoiceAuthorization = 4,
    }
    #endregion
    #region Enum QBFC16Lib.ENDataExtType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENDataExtType")]
    public enum ENDataExtType {
        detAMTTYPE = 0,
        detDATETIMETYPE = 1,
        detINTTYPE = 2,
        detPERCENTTYPE = 3,
        detPRICETYPE = 4,
        detQUANTYPE = 5,
        detSTR1024TYPE = 6,
        detSTR255TYPE = 7,
    }
    #endregion
    #region Enum QBFC16Lib.ENConnectionType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENConnectionType")]
    public enum ENConnectionType {
        /// <summary>
        /// ctUnknown is 0, so an unassigned connection type falls to it rather than to a real
        /// connection kind.
        /// </summary>
        ctUnknown = 0,
        ctLocalQBD = 1,
        ctRemoteQBD = 2,
        ctLocalQBDLaunchUI = 3,
        ctRemoteQBOE = 4,
    }
    #endregion
    #region Enum QBFC16Lib.ENOpenMode 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENOpenMode")]
    public enum ENOpenMode {
        omSingleUser = 0,
        omMultiUser = 1,
        omDontCare = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENLinkType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENLinkType")]
    public enum ENLinkType {
        ltAMTTYPE = 0,
        ltQUANTYPE = 1,
    }
    #endregion
    #region Enum QBFC16Lib.ENOtherDataExtType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENOtherDataExtType")]
    public enum ENOtherDataExtType {
        /// <summary>
        /// With a single member, every default value of this enum is odetCompany; any other integer
        /// cast to it is still accepted but names no member.
        /// </summary>
        odetCompany = 0,
    }
    #endregion
    #region Enum QBFC16Lib.ENPaidStatus 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENPaidStatus")]
    public enum ENPaidStatus {
        psAll = 0,
        psPaidOnly = 1,
        psNotPaidOnly = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENPaymentMethodType 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENPaymentMethodType")]
    public enum ENPaymentMethodType {
        /// <summary>
        /// Numbers follow alphabetical order rather than grouping cards and cash, so pmtCash is 1
        /// and pmtVisa is 10.
        /// </summary>
        pmtAmericanExpress = 0,
        pmtCash = 1,
        pmtCheck = 2,
        pmtDebitCard = 3,
        pmtDiscover = 4,
        pmtECheck = 5,
        pmtGiftCard = 6,
        pmtMasterCard = 7,
        pmtOther = 8,
        pmtOtherCreditCard = 9,
        pmtVisa = 10,
    }
    #endregion
    #region Enum QBFC16Lib.ENPaymentStatus 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENPaymentStatus")]
    public enum ENPaymentStatus {
        /// <summary>
        /// pssUnknown is 0, so a status that was never set reads as unknown rather than completed.
        /// </summary>
        pssUnknown = 0,
        pssCompleted = 1,
    }
    #endregion
    #region Enum QBFC16Lib.ENAVSStreet 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENAVSStreet")]
    public enum ENAVSStreet {
        /// <summary>
        /// ENAVSStreet, ENAVSZip and ENCardSecurityCodeMatch share the layout pass 0, fail 1, not
        /// available 2, but they are distinct types, so moving a value between them needs an
        /// explicit cast.
        /// </summary>
        avssPass = 0,
        avssFail = 1,
        avssNotAvailable = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENAVSZip 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENAVSZip")]
    public enum ENAVSZip {
        avszPass = 0,
        avszFail = 1,
        avszNotAvailable = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENCardSecurityCodeMatch 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENCardSecurityCodeMatch")]
    public enum ENCardSecurityCodeMatch {
        cscmPass = 0,
        cscmFail = 1,
        cscmNotAvailable = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENActiveStatus 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENActiveStatus")]
    public enum ENActiveStatus {
        /// <summary>
        /// The default 0 is asActiveOnly, so a filter left unset excludes inactive records instead
        /// of returning all of them, which needs asAll, value 2.
        /// </summary>
        asActiveOnly = 0,
        asInactiveOnly = 1,
        asAll = 2,
    }
    #endregion
    #region Enum QBFC16Lib.ENMatchCriterion 

    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENMatchCriterion")]
    public enum ENMatchCriterion {
        /// <summary>
        /// mcStartsWith is 0 and therefore the default when no criterion is chosen.
        /// </summary>
        mcStartsWith = 0,
        mcContains = 1,
        mcEndsWith = 2,
    }
    #endregion
}
