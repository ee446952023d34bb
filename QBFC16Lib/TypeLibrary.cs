/*
 * Mirrors a COM type library's integer enums; TypeIdentifier marks each as equivalent to the
 * library type of the same name, so member values must keep the library's numbering.
 */
using System.Runtime.InteropServices;


namespace QBFC16Lib 
{
    /// <summary>
    /// The scope GUID and full name here must match the library's for type equivalence to hold.
    /// </summary>
    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENConnectionType")]
    public enum ENConnectionType : int
    {
        ctUnknown = 0,
        ctLocalQBD = 1,
        ctRemoteQBD = 2,
        ctLocalQBDLaunchUI = 3,
        ctRemoteQBOE = 4
    }


    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENOpenMode")]
    public enum ENOpenMode : int
    {
        omSingleUser = 0,
        omMultiUser = 1,
        omDontCare = 2
    }


    [TypeIdentifier("1d05360b-2536-4277-83fd-bdf639e20f9e", "QBFC16Lib.ENPaymentMethodType")]
    public enum ENPaymentMethodType : int
    {
        pmtAmericanExpress  = 0,
        pmtCash = 1,
        pmtCheck = 2,
        pmtDebitCard = 3,
        pmtDiscover = 4,
        pmtECheck = 5,
        pmtGiftCard = 6,
        pmtMasterCard = 7,
        pmtOther = 8,
        pmtOtherCreditCard = 9,
        pmtVisa = 10
    }
}
