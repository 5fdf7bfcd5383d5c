namespace DXP
{
    // TOptionsFormDataManagerHelper is a static class with all the methods with special marshalling 
    // in the IOptionsFormDataManager interface
    public static class IOptionsFormDataManagerHelper
    {

        // TOptionsFormDataManagerHelper - IOptionsFormDataManager methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void SaveSettingsToFiles(this IOptionsFormDataManager optionsformdatamanagerIntf, DXP.IStrings argSettingsFiles)
        {
            // The string list is passed as object, and whether the host reads or fills it is
            // decided on the host side.
            object LocalArgSettingsFiles = (DXP.IStrings)argSettingsFiles;
            optionsformdatamanagerIntf.SaveSettingsToFiles(LocalArgSettingsFiles);

        }

        /// <summary>
        /// The install path is passed as a plain string, and only the file list needs the object
        /// cast.
        /// </summary>
        public static void LoadSettingsFromFiles(this IOptionsFormDataManager optionsformdatamanagerIntf, DXP.IStrings argSettingsFiles, string argDocumentsInstallPath)
        {
            object LocalArgSettingsFiles = (DXP.IStrings)argSettingsFiles;
            optionsformdatamanagerIntf.LoadSettingsFromFiles(LocalArgSettingsFiles, argDocumentsInstallPath);

        }

    }

}
