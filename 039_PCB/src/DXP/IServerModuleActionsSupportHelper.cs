namespace DXP
{
    // TServerModuleActionsSupportHelper is a static class with all the methods with special marshalling 
    // in the IServerModuleActionsSupport interface
    public static class IServerModuleActionsSupportHelper
    {
        public static void SetServerDocumentView(this IServerModuleActionsSupport servermoduleactionssupportIntf, IServerDocumentView argValue)
        {
            // The parameter type is unqualified IServerDocumentView, which resolves to
            // DXP.IServerDocumentView inside this namespace.
            object LocalArgValue = (IServerDocumentView)argValue;
            servermoduleactionssupportIntf.SetServerDocumentView(LocalArgValue);

        }

    }

}
