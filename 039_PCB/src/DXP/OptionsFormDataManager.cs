/*
 * Base for moving options settings to and from storage. Each dispatch method forwards its
 * arguments to a protected virtual hook that does nothing here, so a subclass overrides only the
 * hooks it needs. Settings file lists arrive as untyped objects and are passed on as IStrings.
 * Service queries also succeed for "OptionsFormDataManager".
 */
using System.Linq;
using System.Runtime.InteropServices;

using Melnotro;
using System.ComponentModel;

namespace DXP
{
    public class OptionsFormDataManager : SupportService, IOptionsFormDataManager
    {
        //IOptionsFormDataManager
        [DispId(664)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SaveSettingsToFiles(object settingsFiles)
        {
            // An argument that does not implement IStrings reaches the hook as null, so overrides
            // must handle null.
            SaveSettingsToFilesImpl(settingsFiles as IStrings);
        }

        [DispId(665)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadSettingsFromFiles(object settingsFiles, string documentsInstallPath)
        {
            // The same cast applies as when saving; documentsInstallPath is passed through
            // unchanged.
            LoadSettingsFromFilesImpl(settingsFiles as IStrings, documentsInstallPath);
        }

        [DispId(667)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadSettingsFromPreR10DXPPrefs(string registryPath, string extractedPath)
        {
            LoadSettingsFromPreR10DXPPrefsImpl(registryPath, extractedPath);
        }

        [DispId(666)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LoadSettingsFromPreviousVersion(int previousVersionIndex)
        {
            // The index is passed through unchanged, and only an override gives it meaning.
            LoadSettingsFromPreviousVersionImpl(previousVersionIndex);
        }

        //Implementation

        //Called to save settings to the provided settings files
        protected virtual void SaveSettingsToFilesImpl(IStrings settingsFiles)
        {
        }

        //Called to load settings from the provided settings files
        protected virtual void LoadSettingsFromFilesImpl(IStrings settingsFiles, string documentsInstallPath)
        {
        }

        //Called to load settings from the preR10.0 DXPPrefs.INI
        protected virtual void LoadSettingsFromPreR10DXPPrefsImpl(string registryPath, string extractedPath)
        {
        }

        //Called to load settings from the previous version specified
        protected virtual void LoadSettingsFromPreviousVersionImpl(int previousVersionIndex)
        {
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "OptionsFormDataManager");
        }
    }
}
