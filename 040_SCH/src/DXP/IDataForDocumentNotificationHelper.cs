/*
 * Gives IDataForDocumentNotification a typed GetServerDocument, null when the raw result isn't an
 * IServerDocument.
 */
namespace DXP;

public static class IDataForDocumentNotificationHelper
{
    public static IServerDocument GetServerDocument(this IDataForDocumentNotification datafordocumentnotificationIntf)
    {
        return datafordocumentnotificationIntf.Internal_GetServerDocument() as IServerDocument;
    }
} // IDataForDocumentNotificationHelper
