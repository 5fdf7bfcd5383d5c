/*
 * Extension methods that let callers pass a typed document view as the context to an
 * ICommandLauncher, whose own methods take that context as a plain Object.
 */
using System;

namespace DXP
{
  public static class ICommandLauncherHelper
  {
    public static void LaunchCommand(this ICommandLauncher commandlauncherIntf, String argCommandName, ref String argParameters, IServerDocumentView argContext)
    {
      // Upcasting to Object always succeeds, so a null view is passed on as null, and
      // argParameters is forwarded by ref so any value the launcher writes reaches the caller.
      Object argContextObject = ((Object) argContext);
      commandlauncherIntf.LaunchCommand(argCommandName,ref argParameters,argContextObject);
    }

    public static void GetCommandState(this ICommandLauncher commandlauncherIntf, String argCommandName, ref String argParameters, IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref String argCaption, ref String argImageFile)
    {
      // All five state outputs and the parameter string are ref, so the caller sees whatever the
      // launcher assigns to them once the call returns.
      Object argContextObject = ((Object) argContext);
      commandlauncherIntf.GetCommandState(argCommandName,ref argParameters,argContextObject,ref argEnabled,ref argChecked,ref argVisible,ref argCaption,ref argImageFile);
    }
  }
}
