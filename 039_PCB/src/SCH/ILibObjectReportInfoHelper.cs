/*
 * Typed accessors on ILibObjectReportInfo: a table entry by index and an iterator over children,
 * each narrowed with as so a mismatched result is null. The returned iterator is walked with the
 * ILibObjectIteratorHelper methods.
 */
using SCH;
using System;

namespace SCH
{

    public static class ILibObjectReportInfoHelper
    {

        public static IReportTableInfo GetTableInfo(this ILibObjectReportInfo libobjectreportinfoIntf, System.Int32 argIndex)
        {
            return libobjectreportinfoIntf.Internal_GetTableInfo(argIndex) as IReportTableInfo;
        }// GetTableInfo()
        public static ILibObjectIterator GetChildrenIterator(this ILibObjectReportInfo libobjectreportinfoIntf)
        {
            return libobjectreportinfoIntf.Internal_GetChildrenIterator() as ILibObjectIterator;
        }// GetChildrenIterator()
    }
}
