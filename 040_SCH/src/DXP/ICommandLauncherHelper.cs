/*
 * Extension methods that let callers pass a typed IServerDocumentView as the command context. Each
 * one upcasts the view to object and forwards every other argument unchanged to the launcher's own
 * method, including the ref ones.
 */
namespace DXP;

public static class ICommandLauncherHelper
{
    public static void LaunchCommand(this ICommandLauncher commandlauncherIntf, string argCommandName, ref string argParameters, IServerDocumentView argContext)
    {
        object i = argContext;
        commandlauncherIntf.LaunchCommand(argCommandName, ref argParameters, i);
    }
    public static void GetCommandState(this ICommandLauncher commandlauncherIntf, string argCommandName, ref string argParameters, IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
    {
        object i = argContext;
        // Because the flags and strings are ref parameters, whatever the launcher writes into them
        // lands in the caller's own variables.
        commandlauncherIntf.GetCommandState(argCommandName, ref argParameters, i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);
    }
}
