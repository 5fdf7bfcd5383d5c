using System;

namespace DXP
{
    // TDataForDocumentNotificationHelper is a static class with all the methods with special marshalling 
    // in the IDataForDocumentNotification interface
    public static class IDataForDocumentNotificationHelper
    {
        public static IServerDocument GetServerDocument(this IDataForDocumentNotification datafordocumentnotificationIntf)
        {
            // Returns null when the notification carries no document.
            object Result = (Object)datafordocumentnotificationIntf.Internal_GetServerDocument();
            return Result as IServerDocument;
        }

    }

}
