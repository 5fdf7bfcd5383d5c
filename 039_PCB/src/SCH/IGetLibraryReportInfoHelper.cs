/*
 * Typed wrappers over IGetLibraryReportInfo: three getters call Internal_ members and narrow with
 * as, returning null on a null or mismatched result, while UseReportSettings widens its settings
 * to object. GetReportSettings returns the same ILibraryReportExternalSettings type that
 * UseReportSettings accepts, so settings read for one library type can be handed back as they are.
 */
using SCH;
using System;

namespace SCH
{

    public static class IGetLibraryReportInfoHelper
    {
        public static ILibraryReportInfo GetLibraryReportInfo(this IGetLibraryReportInfo getlibraryreportinfoIntf, System.String argFilePath, System.String argLibType)
        {
            return getlibraryreportinfoIntf.Internal_GetLibraryReportInfo(argFilePath, argLibType) as ILibraryReportInfo;
        }// GetLibraryReportInfo()
        /// <summary>
        /// All four path and name strings pass through as given; none is checked for null or empty
        /// here.
        /// </summary>
        public static ILibObjectReportInfo GetModelReportInfo(this IGetLibraryReportInfo getlibraryreportinfoIntf, System.String argCompFilePath, System.String argCompLibRef, System.String argModelFilePath, System.String argModelName)
        {
            return getlibraryreportinfoIntf.Internal_GetModelReportInfo(argCompFilePath, argCompLibRef, argModelFilePath, argModelName) as ILibObjectReportInfo;
        }// GetModelReportInfo()
        public static ILibraryReportExternalSettings GetReportSettings(this IGetLibraryReportInfo getlibraryreportinfoIntf, System.String argLibType)
        {
            return getlibraryreportinfoIntf.Internal_GetReportSettings(argLibType) as ILibraryReportExternalSettings;
        }// GetReportSettings()
        public static void UseReportSettings(this IGetLibraryReportInfo getlibraryreportinfoIntf, ILibraryReportExternalSettings argSettings)
        {
            object settings = (object)(argSettings);
            getlibraryreportinfoIntf.UseReportSettings(settings);
        }// UseReportSettings()
    }
}
