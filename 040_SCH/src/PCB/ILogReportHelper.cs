/*
 * Gets a log report's options and adds named sections to it, casting each returned object to its
 * interface so that a result of another type becomes null.
 */
namespace PCB
{
    public static class ILogReportHelper
    {

        public static ILogReportOption Get_Options(this ILogReport logreportIntf)
        {
            object retValue = logreportIntf.Internal_Get_Options();

            return (retValue as ILogReportOption);
        }
        public static ILogSection AddSection(this ILogReport logreportIntf, string argSectionName)
        {
            object retValue = logreportIntf.Internal_AddSection(argSectionName);

            return (retValue as ILogSection);
        }
    }
}
