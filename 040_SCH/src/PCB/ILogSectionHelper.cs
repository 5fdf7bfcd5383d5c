/*
 * Walks and extends a log hierarchy: a section can reach its owning report, add named subsections,
 * and append text whose kind, a TLogTextType, is passed on as its underlying int value.
 */
namespace PCB
{
    public static class ILogSectionHelper
    {

        public static ILogReport Get_OwnerReport(this ILogSection logsectionIntf)
        {
            object retValue = logsectionIntf.Internal_Get_OwnerReport();

            return (retValue as ILogReport);
        }
        public static ILogSection AddSubSection(this ILogSection logsectionIntf, string argSectionName)
        {
            object retValue = logsectionIntf.Internal_AddSubSection(argSectionName);

            return (retValue as ILogSection);
        }
        public static void AddLogText(this ILogSection logsectionIntf, TLogTextType argTextType, string argText)
        {
            int argTextType_I = (int)argTextType;

            logsectionIntf.AddLogText(argTextType_I, argText);
        }
    }
}
