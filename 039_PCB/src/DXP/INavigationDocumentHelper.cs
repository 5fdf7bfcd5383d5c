using System;

namespace DXP
{
    // TNavigationDocumentHelper is a static class with all the methods with special marshalling 
    // in the INavigationDocument interface
    public static class INavigationDocumentHelper
    {

        // TNavigationDocumentHelper - INavigationDocument methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static IExternalForm GetDocumentScene(this INavigationDocument navigationdocumentIntf)
        {
            // Converts to IExternalForm, and anything else becomes null.
            object Result = (Object)navigationdocumentIntf.Internal_GetDocumentScene();
            return Result as IExternalForm;
        }

    }

}
