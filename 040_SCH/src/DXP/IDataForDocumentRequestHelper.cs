/*
 * Typed GetServerDocument for document request data, narrowing the raw result with as so a
 * mismatch gives null.
 */
namespace DXP;

public static class IDataForDocumentRequestHelper
{
    public static IServerDocument GetServerDocument(this IDataForDocumentRequest datafordocumentrequestIntf)
    {
        return datafordocumentrequestIntf.Internal_GetServerDocument() as IServerDocument;
    }
} // IDataForDocumentRequestHelper
