/*
 * Wraps two report-info calls that return untyped objects and casts them to a table info and a
 * library-object iterator; either result is null when the cast fails.
 */
using DXP;

namespace SCH;

public static class ILibObjectReportInfoHelper
{
    public static IReportTableInfo GetTableInfo(this ILibObjectReportInfo libobjectreportinfoIntf, int argIndex)
    {
        return libobjectreportinfoIntf.Internal_GetTableInfo(argIndex) as IReportTableInfo;
    }

    public static ILibObjectIterator GetChildrenIterator(this ILibObjectReportInfo libobjectreportinfoIntf)
    {
        return libobjectreportinfoIntf.Internal_GetChildrenIterator() as ILibObjectIterator;
    }
}
