/*
 * Lets callers hand a typed IGetLibraryReportInfo to
 * IGenerateReport.GenerateComponentReportAdvanced. The manager receives it as a plain object,
 * together with the file name and library type strings unchanged.
 */
namespace SCH
{
  public static class IGenerateReportHelper
  {
    public static void GenerateComponentReportAdvanced(this IGenerateReport generatereportIntf, IGetLibraryReportInfo argGetLibInfo, string argFileName, string argLibType)
    {
      object _argGetLibInfo = (object) argGetLibInfo;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      generatereportIntf.GenerateComponentReportAdvanced(_argGetLibInfo, argFileName, argLibType);
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
    }
  } // of IGenerateReportHelper

} // of namespace SCH
