/*
 * Wraps the settings-file save and load calls of IOptionsFormDataManager, widening the IStrings
 * list of files to object. Loading also forwards an install path string unchanged.
 */
namespace DXP;

public static class IOptionsFormDataManagerHelper
{
    public static void SaveSettingsToFiles(this IOptionsFormDataManager optionsformdatamanagerIntf, IStrings argSettingsFiles)
    {
        object COMArgSettingsFiles = argSettingsFiles;
        optionsformdatamanagerIntf.SaveSettingsToFiles(COMArgSettingsFiles);
        return;
    }

    public static void LoadSettingsFromFiles(this IOptionsFormDataManager optionsformdatamanagerIntf, IStrings argSettingsFiles, string argDocumentsInstallPath)
    {
        object COMArgSettingsFiles = argSettingsFiles;
        optionsformdatamanagerIntf.LoadSettingsFromFiles(COMArgSettingsFiles, argDocumentsInstallPath);
        return;
    }
} // IOptionsFormDataManagerHelper
