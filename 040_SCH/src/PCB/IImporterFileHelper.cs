/*
 * Lets an importer file be analyzed and imported with typed handler, log section and project
 * arguments, which are passed on as plain objects; the output directory path goes through
 * unchanged.
 */
namespace PCB
{
    public static class IImporterFileHelper
    {

        public static void Analyze(this IImporterFile importerfileIntf, IHandler_Status argHandler)
        {
            // An object-typed argument keeps this call from binding back to this helper, which
            // needs an IHandler_Status.
            object argHandler_Ignored = argHandler;

            importerfileIntf.Analyze(argHandler_Ignored);
        }
        public static void Import(this IImporterFile importerfileIntf, IHandler_Status argHandler, ILogSection argLogSection, string argOutputDirPath, EDP.IProject argProject)
        {
            object argHandler_Ignored = argHandler;
            object argLogSection_Ignored = argLogSection;
            object argProject_Ignored = argProject;

            importerfileIntf.Import(argHandler_Ignored, argLogSection_Ignored, argOutputDirPath, argProject_Ignored);
        }
    }
}
