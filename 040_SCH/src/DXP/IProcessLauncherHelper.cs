/*
 * PostMessage, SendMessage and GetCommandState forward a process name, a ref parameter string and
 * a view context to IProcessLauncher, widening only the context to object. The parameter string is
 * passed by ref, so whatever the launcher writes into it replaces the caller's string.
 */
namespace DXP;

public static class IProcessLauncherHelper
{
    public static void PostMessage(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, IServerDocumentView argContext)
    {
        object COMArgContext = argContext;
        processlauncherIntf.PostMessage(argProcess, ref argParameters, COMArgContext);
        return;
    }

    public static void SendMessage(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, IServerDocumentView argContext)
    {
        object COMArgContext = argContext;
        processlauncherIntf.SendMessage(argProcess, ref argParameters, COMArgContext);
        return;
    }

    public static void GetCommandState(this IProcessLauncher processlauncherIntf, string argProcess, ref string argParameters, IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
    {
        // The five state values go in as the caller's current values and come back as the launcher
        // leaves them.
        object COMArgContext = argContext;
        processlauncherIntf.GetCommandState(argProcess, ref argParameters, COMArgContext, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);
        return;
    }
} // IProcessLauncherHelper
