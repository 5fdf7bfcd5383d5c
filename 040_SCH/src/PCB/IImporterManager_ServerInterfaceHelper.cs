/*
 * Looks up importer controllers on the importer manager by index, controller name, document file
 * path or document kind. Each lookup calls the manager's Internal_ member, which returns a plain
 * object, and casts it with as, so a missing controller or an object of another type comes back as
 * null rather than throwing.
 */
namespace PCB
{
    public static class IImporterManager_ServerInterfaceHelper
    {

        public static IImporterController Get_Controller(this IImporterManager_ServerInterface importermanager_serverinterfaceIntf, int argIndex)
        {
            // argIndex goes through unchecked; its valid range is left to the manager.
            object retValue = importermanager_serverinterfaceIntf.Internal_Get_Controller(argIndex);

            return (retValue as IImporterController);
        }
        public static IImporterController GetControllerByName(this IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argControllerName)
        {
            object retValue = importermanager_serverinterfaceIntf.Internal_GetControllerByName(argControllerName);
            return (retValue as IImporterController);
        }
        public static IImporterController GetControllerForDoc(this IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argFilePath)
        {
            object retValue = importermanager_serverinterfaceIntf.Internal_GetControllerForDoc(argFilePath);

            return (retValue as IImporterController);
        }
        public static IImporterController GetControllerByDocKind(this IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argDocKind)
        {
            object retValue = importermanager_serverinterfaceIntf.Internal_GetControllerByDocKind(argDocKind);

            return (retValue as IImporterController);
        }
    }
}
