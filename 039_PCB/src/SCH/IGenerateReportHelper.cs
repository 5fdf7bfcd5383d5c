/*
 * Widens the IGetLibraryReportInfo argument to object and forwards it, with the file name and
 * library type unchanged, to IGenerateReport.
 */
using DXP;
using SCH;
using System;

namespace SCH
{
    public static class IGenerateReportHelper
    {
        public static void GenerateComponentReportAdvanced(this IGenerateReport generatereportIntf, IGetLibraryReportInfo argGetLibInfo, System.String argFileName, System.String argLibType)
        {
            object getLibInfo = (object)(argGetLibInfo);
            generatereportIntf.GenerateComponentReportAdvanced(getLibInfo, argFileName, argLibType);
        }// GenerateComponentReportAdvanced()
    }
}
