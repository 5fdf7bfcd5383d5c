/*
 * Narrows the iterator of an ILibraryReportInfo to ILibObjectIterator, giving null on a mismatch.
 * The iterator is then driven through the first and next wrappers in ILibObjectIteratorHelper.
 */
namespace SCH
{
  public static class ILibraryReportInfoHelper
  {
    public static ILibObjectIterator GetLibraryIterator(this ILibraryReportInfo libraryreportinfoIntf)
    {
      ILibObjectIterator _GetLibraryIterator;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetLibraryIterator = libraryreportinfoIntf.Internal_GetLibraryIterator() as ILibObjectIterator;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetLibraryIterator;
    }
  } // of ILibraryReportInfoHelper

} // of namespace SCH
