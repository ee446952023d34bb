/*
 * Declares the namespace's shared callback signatures and fixed value sets: a parser delegate
 * turning a QuickBooks object into a QBObjectResults with a parameter and log callback, the log
 * callback itself, and enumerations.
 */
using TaldeTo;
using PelviRia;

using QBFC16Lib;

namespace VeldeDex
{
    public delegate QBObjectResults ClassParser(IQBBase Detail, string parameter, dlgAdd2Log Add2Log);

    public delegate void dlgAdd2Log(enumLogLevel requiredLogLevel, string msg, bool clean_up_old_logs = false);

    public enum ENumQBDataExtType {AMTTYPE, DATETIMETYPE, INTTYPE, PERCENTTYPE, PRICETYPE, QUANTYPE, STR1024TYPE, STR255TYPE};

    public enum ENumQBJobStatus { Awarded, Closed, InProgress, None, NotAwarded, Pending }
    public enum ENumQBPreferredDeliveryMethod { None, Email, Fax }
    public enum ENumQBSalesTaxCountry { Australia, Canada, UK, US}
    public enum enumQuickBooksResult { Success = 0 }
}
