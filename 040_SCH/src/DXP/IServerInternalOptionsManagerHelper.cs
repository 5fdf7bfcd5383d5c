/*
 * Saves or loads server options using a list of settings files, widening the IStrings list to
 * object before forwarding; loading also passes a documents install path.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IServerInternalOptionsManagerHelper
{
    public static void SaveSettingsToFiles(this IServerInternalOptionsManager serverinternaloptionsmanagerIntf, IStrings argSettingsFiles)
    {
        object
            inArgSettingsFiles = argSettingsFiles;
        serverinternaloptionsmanagerIntf.SaveSettingsToFiles(inArgSettingsFiles);
    }

    /// <summary>
    /// Unlike IOptionsFormDataManagerExt.LoadSettingsFromFilesByMode, this load takes no import
    /// mode.
    /// </summary>
    public static void LoadSettingsFromFiles(this IServerInternalOptionsManager serverinternaloptionsmanagerIntf, IStrings argSettingsFiles, string argDocumentsInstallPath)
    {
        object
            inArgSettingsFiles = argSettingsFiles;
        serverinternaloptionsmanagerIntf.LoadSettingsFromFiles(inArgSettingsFiles, argDocumentsInstallPath);
    }
}
}
