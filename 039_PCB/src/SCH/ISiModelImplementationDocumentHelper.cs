/*
 * GetSiModelFile exposes the document's model file as a typed IImplementationFile, narrowing the
 * Internal_ result with as so that null or a mismatched object yields null.
 */
namespace SCH
{
    public static class ISiModelImplementationDocumentHelper
    {
        public static IImplementationFile GetSiModelFile(this ISiModelImplementationDocument simodelimplementationdocumentIntf)
        {
            object TempObj0 = simodelimplementationdocumentIntf.Internal_GetSiModelFile();
            return TempObj0 as IImplementationFile;
        }
    }
}
