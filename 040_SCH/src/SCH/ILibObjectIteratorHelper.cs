/*
 * Forwards the first and next calls of ILibObjectIterator. Each returns the iterator's bool and
 * fills argInfo through the out parameter. The helper keeps no position, so any iteration state
 * lives in the iterator object.
 */
namespace SCH
{
  public static class ILibObjectIteratorHelper
  {
    public static bool GetFirstLibObject(this ILibObjectIterator libobjectiteratorIntf, out ILibObjectReportInfo argInfo)
    {
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
    #pragma warning disable CS8603 // Possible null reference return.
      // argInfo is bound directly to the inner out parameter, and the suppressed warnings do not
      // stop a null receiver from throwing.
      return libobjectiteratorIntf.GetFirstLibObject(out argInfo);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    #pragma warning restore CS8603 // Possible null reference return.
    }

    public static bool GetNextLibObject(this ILibObjectIterator libobjectiteratorIntf, out ILibObjectReportInfo argInfo)
    {
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
    #pragma warning disable CS8603 // Possible null reference return.
      return libobjectiteratorIntf.GetNextLibObject(out argInfo);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    #pragma warning restore CS8603 // Possible null reference return.
    }
  } // of ILibObjectIteratorHelper

} // of namespace SCH
