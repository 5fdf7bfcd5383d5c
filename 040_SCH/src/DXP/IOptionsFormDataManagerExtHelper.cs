/*
 * Loads settings from files in a given mode, converting the file list to object and the
 * TOptionsRecImportMode value to its int before forwarding.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IOptionsFormDataManagerExtHelper
{
    public static void LoadSettingsFromFilesByMode(this IOptionsFormDataManagerExt optionsformdatamanagerextIntf, IStrings argSettingsFiles, string argDocumentsInstallPath, TOptionsRecImportMode argImportMode)
    {
        object
            inArgSettingsFiles = argSettingsFiles;
        int
            inArgImportMode = (int)(argImportMode);
        optionsformdatamanagerextIntf.LoadSettingsFromFilesByMode(inArgSettingsFiles, argDocumentsInstallPath, inArgImportMode);
    }
}
}
