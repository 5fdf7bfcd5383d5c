using System;

namespace DXP
{
    // TDataForDocumentRequestHelper is a static class with all the methods with special marshalling 
    // in the IDataForDocumentRequest interface
    public static class IDataForDocumentRequestHelper
    {
        public static IServerDocument GetServerDocument(this IDataForDocumentRequest datafordocumentrequestIntf)
        {
            // Returns null when the request holds no document of that type.
            object Result = (Object)datafordocumentrequestIntf.Internal_GetServerDocument();
            return Result as IServerDocument;
        }

    }

}
