namespace DXP
{
    // TProcessLauncherHelper is a static class with all the methods with special marshalling 
    // in the IProcessLauncher interface
    public static class IProcessLauncherHelper
    {

        // TProcessLauncherHelper - IProcessLauncher methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void PostMessage(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, DXP.IServerDocumentView argContext)
        {
            // argParameters is a ref, so the host may rewrite the parameter string and the caller
            // sees the new text.
            object LocalArgContext = (DXP.IServerDocumentView)argContext;
            processlauncherIntf.PostMessage(argProcess, ref argParameters, LocalArgContext);

        }

        public static void SendMessage(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, DXP.IServerDocumentView argContext)
        {
            object LocalArgContext = (DXP.IServerDocumentView)argContext;
            processlauncherIntf.SendMessage(argProcess, ref argParameters, LocalArgContext);

        }

        /// <summary>
        /// All five state flags and strings are ref, so their input values reach the host and the
        /// host's values replace them.
        /// </summary>
        public static void GetCommandState(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, DXP.IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
        {
            object LocalArgContext = (DXP.IServerDocumentView)argContext;
            processlauncherIntf.GetCommandState(argProcess, ref argParameters, LocalArgContext, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);

        }

    }

}
