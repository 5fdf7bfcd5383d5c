/*
 * Typed wrappers over IGetLibraryReportInfo for library reports. Two lookups return
 * ILibraryReportInfo or ILibObjectReportInfo for the given paths and names. GetReportSettings
 * returns the ILibraryReportExternalSettings for a library type, and UseReportSettings hands such
 * settings back as a plain object. The ILibraryReportInfo result leads on to
 * ILibraryReportInfoHelper.GetLibraryIterator and from there to the iterator helpers.
 */
namespace SCH
{
  public static class IGetLibraryReportInfoHelper
  {
    public static ILibraryReportInfo GetLibraryReportInfo(this IGetLibraryReportInfo getlibraryreportinfoIntf, string argFilePath, string argLibType)
    {
      ILibraryReportInfo _GetLibraryReportInfo;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetLibraryReportInfo = getlibraryreportinfoIntf.Internal_GetLibraryReportInfo(argFilePath, argLibType) as ILibraryReportInfo;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetLibraryReportInfo;
    }

    /// <summary>
    /// All four strings are forwarded unchanged, and a result that is not an ILibObjectReportInfo
    /// becomes null.
    /// </summary>
    public static ILibObjectReportInfo GetModelReportInfo(this IGetLibraryReportInfo getlibraryreportinfoIntf, string argCompFilePath, string argCompLibRef, string argModelFilePath, string argModelName)
    {
      ILibObjectReportInfo _GetModelReportInfo;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetModelReportInfo = getlibraryreportinfoIntf.Internal_GetModelReportInfo(argCompFilePath, argCompLibRef, argModelFilePath, argModelName) as ILibObjectReportInfo;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetModelReportInfo;
    }

    public static ILibraryReportExternalSettings GetReportSettings(this IGetLibraryReportInfo getlibraryreportinfoIntf, string argLibType)
    {
      ILibraryReportExternalSettings _GetReportSettings;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetReportSettings = getlibraryreportinfoIntf.Internal_GetReportSettings(argLibType) as ILibraryReportExternalSettings;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetReportSettings;
    }

    /// <summary>
    /// Settings from GetReportSettings can be passed back here. Nothing in this helper checks which
    /// object or library type they came from.
    /// </summary>
    public static void UseReportSettings(this IGetLibraryReportInfo getlibraryreportinfoIntf, ILibraryReportExternalSettings argSettings)
    {
      object _argSettings = (object) argSettings;
      getlibraryreportinfoIntf.UseReportSettings(_argSettings);
    }
  } // of IGetLibraryReportInfoHelper

} // of namespace SCH
