/*
 * Returns the document's simulation model file as IImplementationFile, or null when the returned
 * object does not implement that interface.
 */
using DXP;

namespace SCH
{
    public static class ISimModelImplementationDocumentHelper
    {
        public static IImplementationFile GetSimModelFile(this ISimModelImplementationDocument simmodelimplementationdocumentIntf)
        {
            return simmodelimplementationdocumentIntf.Internal_GetSimModelFile() as IImplementationFile;
        }

    }
}
