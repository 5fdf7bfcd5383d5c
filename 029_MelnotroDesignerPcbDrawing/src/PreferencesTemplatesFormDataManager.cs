/*
 * Exports, imports and migrates a single preference, the document templates location held by the
 * imported preferences service. Saving writes that value to an INI file in the export preferences
 * folder and reports the file. Loading scans the given file list for that file name and reads the
 * value back. Migration copies the value from a previous version's registry key into the server
 * options. The constructor must satisfy the imports before any of these run.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DXP;
using Microsoft.Win32;

namespace Melnotro.Designer.PcbDrawing
{
    public class PreferencesTemplatesFormDataManager : OptionsFormDataManager
    {
        private const string FileNameTemplates = "PcbDrawing_Templates.ini";
        private const string SectionNameTemplates = "Templates";
        private const string ValueNameTemplates = "Location";
        IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Stays null until SatisfyImportsOnce fills it in the constructor.
        /// </summary>
        [Import]
        private IPreferencesService preferencesService = null;

        public PreferencesTemplatesFormDataManager(IComponentCompositionService componentCompositionService)
        {
            this.componentCompositionService = componentCompositionService;
            // Without this call, preferencesService stays null and every save or load throws
            // NullReferenceException.
            this.componentCompositionService.SatisfyImportsOnce(this);
        }

        protected override void SaveSettingsToFilesImpl(IStrings settingsFiles)
        {
            string s = Path.Combine(IClientHelper.GetClientAPI(GlobalVars.Client).SpecialFolder_ExportPreferences(), FileNameTemplates);
            IOptionsWriter writer = IOptionsManagerHelper.GetOptionsWriter_ForIniFile(IClientHelper.GetOptionsManager(GlobalVars.Client), s);
            SaveSettings(writer);
            // The path is reported only if the file exists after writing, so a write that produced
            // nothing adds no entry.
            if (File.Exists(s))
                settingsFiles.Add(s);
        }

        private void SaveSettings(IOptionsWriter writer)
        {
            writer.WriteString(SectionNameTemplates, ValueNameTemplates, preferencesService.DocumentTemplatesLocation);
        }

        protected override void LoadSettingsFromFilesImpl(IStrings settingsFiles, string documentsInstallPath)
        {
            // The name match ignores case, and every matching file is read in list order, so the
            // last match sets the final value.
            foreach (string s in settingsFiles.GetEnumerator())
            {
                if (string.Equals(Path.GetFileName(s), FileNameTemplates, StringComparison.OrdinalIgnoreCase))
                {
                    IOptionsReader optionsReader = IOptionsManagerHelper.GetOptionsReader_FromIniFile(IClientHelper.GetOptionsManager(GlobalVars.Client), s);
                    LoadSettings(optionsReader);
                }
            }
        }

        private void LoadSettings(IOptionsReader reader)
        {
            // The current location is the default, so a file without the key leaves the value
            // unchanged.
            preferencesService.DocumentTemplatesLocation = reader.ReadString(SectionNameTemplates, ValueNameTemplates, preferencesService.DocumentTemplatesLocation);
        }



        protected override void LoadSettingsFromPreviousVersionImpl(int previousVersionIndex)
        {
            string regRelPath = PreviousSettingsHelper.GetPrevSettings_PrefKeyRegRelPath(previousVersionIndex);
            // A null or empty path means nothing is migrated.
            if (!string.IsNullOrEmpty(regRelPath))
            {
                // Two segments are appended, so a path "X" becomes "X\PcbDrawing\PcbDrawing".
                regRelPath = Path.Combine(regRelPath, "PcbDrawing", "PcbDrawing");
                RegistryKey key = Registry.CurrentUser.OpenSubKey(regRelPath);
                object version = key?.GetValue("Version");
                // A missing key makes version null, which fails the int test; a stored Version of
                // 0 or a non-integer value also skips migration.
                if ((version is int) && ((int) version >= 1))
                {
                    IOptionsWriter writer = Utils.ServerOptionsWriter("PcbDrawing");
                    object val = key.GetValue("DocumentTemplatesLocation");
                    // Only string values are copied; a value of any other type is ignored.
                    if (val is string)
                    {
                        writer.WriteString("PcbDrawing", "DocumentTemplatesLocation", (string) val);
                    }
                }
            }
        }
    }
}
