/*
 * Returns a library's object iterator typed as ILibObjectIterator, or null when the result is of
 * another type.
 */
using SCH;

namespace SCH
{
    public static class ILibraryReportInfoHelper
    {

        public static ILibObjectIterator GetLibraryIterator(this ILibraryReportInfo libraryreportinfoIntf)
        {
            return libraryreportinfoIntf.Internal_GetLibraryIterator() as ILibObjectIterator;
        }// GetLibraryIterator()
    }
}
