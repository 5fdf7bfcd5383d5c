/*
 * Gives an importer controller typed calls: a created importer file comes back as IImporterFile,
 * and destroying an object passes it through an object-typed reference.
 */
namespace PCB
{
    public static class IImporterControllerHelper
    {

        public static IImporterFile CreateImporterFile(this IImporterController importercontrollerIntf, string argFilePath)
        {
            object retValue = importercontrollerIntf.Internal_CreateImporterFile(argFilePath);

            return (retValue as IImporterFile);
        }
        public static void DestroyObject(this IImporterController importercontrollerIntf, ref IImporterObject argObject)
        {
            object argObject_Ignored = argObject;

            importercontrollerIntf.DestroyObject(ref argObject_Ignored);

            // Whatever the callee leaves in the reference is written back; anything that is not an
            // IImporterObject becomes null.
            argObject = (argObject_Ignored as IImporterObject);
        }
    }
}
