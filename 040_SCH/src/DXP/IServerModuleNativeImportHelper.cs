/*
 * Calls the internal create member with a kind, a file name and a caller-chosen unique id, and
 * casts the result to IServerDocument, or null.
 */
namespace DXP;

public static class IServerModuleNativeImportHelper
{
    extension(IServerModuleNativeImport servermodulenativeimportIntf)
    {
        public IServerDocument? CreateDocumentWithId(string argKind, string argFileName, string argUniqueId)
        {
            return servermodulenativeimportIntf.Internal_CreateDocumentWithId(argKind, argFileName, argUniqueId) as IServerDocument;
        }
    }
}
