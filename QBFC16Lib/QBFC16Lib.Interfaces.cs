/*
 * Declares managed views of COM interfaces from the QBFC16Lib type library, so C# code can reach
 * COM objects through typed properties and methods. Each interface carries ComImport, a GUID and
 * TypeIdentifier, so the runtime treats it as equivalent to any other declaration with the same
 * GUID, and calls go straight to the underlying COM object. Composite types hand out child objects
 * through getters or Append, and callers set values on those children. List types are read through
 * Count and GetAt. Leaf value types convert to plain bool, double, DateTime or short.
 */
namespace QBFC16Lib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pairs Count with GetAt so a caller can walk the contained items without any managed
    /// collection being built.
    /// </summary>
    [ComImport, Guid("2F381052-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORItemRetList : IQBBase
    {
        /// <summary>
        /// The index goes straight to the COM method with no managed bounds check, and the returned
        /// interface pointer is wrapped as an IORItemRet.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IORItemRet GetAt(int index);
        /// <summary>
        /// DispId 5 sits on both the property and its getter, so both resolve to the same dispatch
        /// member.
        /// </summary>
        [DispId(5)]
        int Count { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("2F381162-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORJournalLineList : IQBBase
    {
        /// <summary>
        /// Append hands back the newly added entry as an IORJournalLine, and its debit or credit
        /// details are filled in through that returned object.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IORJournalLine Append();
    }

    /// <summary>
    /// Has the same members as IORListTxnWithMacro but a different GUID, so the runtime sees two
    /// unrelated types and one cannot be cast to the other.
    /// </summary>
    [ComImport, Guid("2F380417-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORListTxn : IQBBase
    {
        [DispId(6)]
        IQBENOtherDataExtTypeType OtherDataExtType { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// IORPrice, IORRate and IORRatePriceLevel each expose an IQBPriceType at DispId 4, but their
    /// distinct GUIDs keep them from being interchangeable.
    /// </summary>
    [ComImport, Guid("2F380153-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORPrice : IQBBase
    {
        [DispId(4)]
        IQBPriceType Price { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380123-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORRate : IQBBase
    {
        [DispId(4)]
        IQBPriceType Rate { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380152-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORSalesPurchase : IQBBase
    {
        /// <summary>
        /// Both alternatives live on the same object at DispIds 4 and 5, and each getter returns
        /// its own child interface.
        /// </summary>
        [DispId(4)]
        ISalesOrPurchase SalesOrPurchase { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        ISalesAndPurchase SalesAndPurchase { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380236-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORSalesReceiptLineAdd : IQBBase
    {
        [DispId(4)]
        ISalesReceiptLineAdd SalesReceiptLineAdd { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F381042-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORSalesReceiptLineAddList : IQBBase
    {
        /// <summary>
        /// Each appended entry is an IORSalesReceiptLineAdd, and its SalesReceiptLineAdd getter
        /// yields the object that holds that line's fields.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IORSalesReceiptLineAdd Append();
    }

    [ComImport, Guid("2F380215-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORTxnDateRangeFilter : IQBBase
    {
        [DispId(4)]
        ITxnDateFilter TxnDateFilter { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Follows the same Count plus GetAt walking pattern as IORItemRetList, with the same DispIds 4
    /// and 5.
    /// </summary>
    [ComImport, Guid("2F381126-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IPaymentMethodRetList : IQBBase
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPaymentMethodRet GetAt(int index);
        [DispId(5)]
        int Count { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("2F380129-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORVendorListQuery : IQBBase
    {
        /// <summary>
        /// ListIDList is an IBSTRList, a list of COM BSTR strings, offered next to the
        /// VendorListFilter at DispId 6.
        /// </summary>
        [DispId(4)]
        IBSTRList ListIDList { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        IVendorListFilter VendorListFilter { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380414-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORListTxnWithMacro : IQBBase
    {
        [DispId(6)]
        IQBENOtherDataExtTypeType OtherDataExtType { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380125-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORListQuery : IQBBase
    {
        /// <summary>
        /// Shares its DispIds with IORVendorListQuery, 4 for the ID list and 6 for the filter, but
        /// returns the general IListFilter.
        /// </summary>
        [DispId(4)]
        IBSTRList ListIDList { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        IListFilter ListFilter { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380105-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORNameFilter : IQBBase
    {
        [DispId(4)]
        INameFilter NameFilter { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380287-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IPaymentLine : IQBBase
    {
        /// <summary>
        /// The transaction and the line within it are each identified by an IQBIDType, so a payment
        /// line is located by both values together.
        /// </summary>
        [DispId(4)]
        IQBIDType PaymentTxnID { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IQBIDType PaymentTxnLineID { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380799-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IPreferencesRet : IQBBase
    {
        /// <summary>
        /// The three preference groups are read-only getters at DispIds 4, 11 and 12, each
        /// returning a separate child interface.
        /// </summary>
        [DispId(4)]
        IAccountingPreferences AccountingPreferences { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        ISalesAndCustomersPreferences SalesAndCustomersPreferences { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        ISalesTaxPreferences SalesTaxPreferences { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380220-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORRefNumberFilter : IQBBase
    {
        [DispId(4)]
        IRefNumberFilter RefNumberFilter { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380210-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORRatePriceLevel : IQBBase
    {
        [DispId(4)]
        IQBPriceType Rate { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380229-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORTxnQuery : IQBBase
    {
        /// <summary>
        /// Queries can target explicit transaction IDs through this string list, or use the
        /// TxnFilter object at DispId 7.
        /// </summary>
        [DispId(4)]
        IBSTRList TxnIDList { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        ITxnFilter TxnFilter { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("2F380285-CF63-429F-8D42-484276EEFBC5"), TypeIdentifier]
    public interface IORJournalLine : IQBBase
    {
        /// <summary>
        /// The debit and credit sides of a journal line are separate child objects at DispIds 4 and
        /// 5.
        /// </summary>
        [DispId(4)]
        IJournalDebitLine JournalDebitLine { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IJournalCreditLine JournalCreditLine { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Derives from IBasicPropertyType rather than IQBBase, and uses SetValue at DispId 5 and
    /// GetValue at DispId 6. IQBAmountType follows the same numbering, and IQBDateTimeType uses 6
    /// for its getter.
    /// </summary>
    [ComImport, Guid("4C462769-69E2-4F31-A9DA-1595D329D388"), TypeIdentifier]
    public interface IQBBoolType : IBasicPropertyType
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue(bool val);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetValue();
    }

    [ComImport, Guid("323815A9-7FAC-4ED3-9A76-F6B321C7C43B"), TypeIdentifier]
    public interface IQBAmountType : IBasicPropertyType
    {
        /// <summary>
        /// Amounts travel as double, so a sum such as 0.1 + 0.2 reads back as 0.30000000000000004.
        /// Round the value before comparing or displaying it.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue(double val);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue();
    }

    [ComImport, Guid("CB5D2531-F905-49DE-97C1-3887251E5978"), TypeIdentifier]
    public interface IQBBaseRefList : IQBBase
    {
        /// <summary>
        /// Returns generic IQBBaseRef entries, so callers read ListID and FullName without knowing
        /// which list the reference points into.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQBBaseRef GetAt(int index);
        [DispId(5)]
        int Count { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("7119CD49-3CD7-41FA-A542-424FCDA3CB6A"), TypeIdentifier]
    public interface IQBBaseRef : IQBBase
    {
        /// <summary>
        /// A reference exposes both an ID and a full name as separate typed objects, and each needs
        /// its own GetValue call to become a plain value.
        /// </summary>
        [DispId(4)]
        IQBIDType ListID { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        IQBStringType FullName { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("90CBC75C-EF95-454F-B4F2-67255B3FEE3C"), TypeIdentifier]
    public interface IQBDateTimeType : IBasicPropertyType
    {
        /// <summary>
        /// The COM date is marshaled to System.DateTime, and this interface declares a getter only,
        /// with no setter.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        System.DateTime GetValue();
    }

    /// <summary>
    /// The only interface here with no base interface. Its GetValue sits at DispId 1 and returns a
    /// 16-bit short.
    /// </summary>
    [ComImport, Guid("9FF23B33-918A-428D-AA3B-64D5FB9DCD52"), TypeIdentifier]
    public interface IObjectType
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        short GetValue();
    }
}
