/*
 * Exports and imports the PCB drawing preferences as two files in one folder, and migrates
 * settings from an earlier installed version. Saving writes the primitive defaults document
 * through the serialization service and the component display preferences to an INI file through
 * an options writer. Loading picks files by their name alone and sends each to the matching
 * reader, which pushes the values back into the services. Migration reads an old draft file from
 * the earlier application data folder and copies selected old registry values into the current
 * server options. The services arrive as MEF imports filled in the constructor.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;
using DXP;

namespace Melnotro.Designer.PcbDrawing
{

    /// <summary>
    /// Supplies the three hooks of the options form data manager: save to files, load from files
    /// and load from a previous version.
    /// </summary>
    public class PreferencesPrimiviteDefaultsFormDataManager : OptionsFormDataManager
    {
        // The file names.
        private const String FileNamePrimitiveDefaults = "PcbDrawing_Primitives.xml";
        /// <summary>
        /// Loading matches files only by these names, case-insensitively, so renaming either one
        /// stops earlier exports from being recognised.
        /// </summary>
        private const String FileNameRegistryDefaults = "PcbDrawing_General.ini";

        // The section/value names.
        private const String SectionNameSerializer = "DataSerialization";
        private const String SectionNameComponentDisplay = "ComponentDisplay";
        /// <summary>
        /// Holds the serializer format number; saving always writes 1, and loading passes the
        /// stored number on to the hatching pattern deserializer.
        /// </summary>
        private const String ValueNameVersion = "Version";


        #region member-fields

        /// <summary>
        /// Passed in rather than imported, and used here only to fill the import fields below.
        /// </summary>
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// This and the two import fields below stay null until the constructor's
        /// SatisfyImportsOnce call fills them.
        /// </summary>
        [ Import] IDataSerializationService dataSerializationService;

        [ Import] IPrimitiveDefaultsService primitiveDefaultsService;

        [ Import] IPreferencesService preferencesService;
        #endregion


        public PreferencesPrimiviteDefaultsFormDataManager(
         IComponentCompositionService componentCompositionService
         )
        {
            this.componentCompositionService = componentCompositionService;
            // Must run before any save or load, since every one of those methods uses the imported
            // services.
            this.componentCompositionService.SatisfyImportsOnce(this);
            
        }



        protected override void SaveSettingsToFilesImpl(IStrings settingsFiles)
        {
            var clientApi = IClientHelper.GetClientAPI(GlobalVars.Client);
            // Both settings files are written into the client's export preferences folder.
            var folder = clientApi.SpecialFolder_ExportPreferences();

            // Save the draft settings.
            String filePath = SaveDraftSettings(folder);
            // Only paths found on disk after writing go into the list handed back to the caller.
            if (File.Exists(filePath))
            {
                settingsFiles.Add(filePath);
            }
            // Save the registry settings.
            filePath = SaveRegistrySettings(folder);
            if (File.Exists(filePath))
            {
                settingsFiles.Add(filePath);
            }
        }

        // Saves the draftsman defaults to file. The folder name is the folder to which the file is written too.
        private String SaveDraftSettings(string folder)
        {
            // Set the file path.
            String filePath = Path.Combine(folder, FileNamePrimitiveDefaults);

            // Get the document containing the draft defaults.
           DrawingDocument documentDraft = primitiveDefaultsService.GetDraftDocument();

            // Write the draft defaults to file.
            using (FileStream stream = File.Create(filePath))
            {
                // File.Create truncates any earlier file, so each export replaces the previous
                // one, and the using block closes the stream before the path is returned.
                dataSerializationService.SaveDocument(documentDraft, stream, false);
            }
            return filePath;
        }

        // Saves the drafting preferences to file. The folder name is the folder to which the file is written too.
        private String SaveRegistrySettings(string folder)
        {
            // Set the file path.
            String filePath = Path.Combine(folder, FileNameRegistryDefaults);

            // The writer targets the INI file at filePath through the client's options manager.
            var optionsWriter = IOptionsManagerHelper.GetOptionsWriter_ForIniFile(IClientHelper.GetOptionsManager(GlobalVars.Client), filePath);

            // The same format number 1 is passed to the hatching pattern serializer below, and
            // loading reads it back.
            optionsWriter.WriteInteger(SectionNameSerializer, ValueNameVersion, 1);

            optionsWriter.WriteBoolean(SectionNameComponentDisplay, "ComponentDisplaySettings.ShowComponent", preferencesService.ComponentDisplayShowComponent);
            // Colors are stored as their text form, for example opaque red as "#FFFF0000", which
            // ColorConverter.ConvertFromString parses back on load.
            optionsWriter.WriteString(SectionNameComponentDisplay, "ComponentDisplaySettings.Color", preferencesService.ComponentDisplayColor.ToString());
            // Enum values are stored as integers and cast back on load, so renumbering the enum
            // members changes the meaning of existing files.
            optionsWriter.WriteInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.DesignatorLocation", (int)preferencesService.ComponentDisplayDesignatorLocation);
            optionsWriter.WriteInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.GeometrySource", (int)preferencesService.ComponentDisplayGeometrySource);
            optionsWriter.WriteString(SectionNameComponentDisplay, "ComponentDisplaySettings.HatchingPattern", PreferencesStringSerializer.SerializeObject(preferencesService.ComponentDisplayHatchingPattern, 1));
            optionsWriter.WriteInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.ReferenceMarkerDisplayMode", (int)preferencesService.ComponentDisplayReferenceMarkerDisplayMode);
            optionsWriter.WriteBoolean(SectionNameComponentDisplay, "ComponentDisplaySettings.ShowDesignator", preferencesService.ComponentDisplayShowDesignator);
            optionsWriter.WriteString(SectionNameComponentDisplay, "ComponentDisplaySettings.DesignatorColor", preferencesService.ComponentDisplayDesignatorColor.ToString());

            // Flushed before the path goes back to the caller, which then checks whether the file
            // exists.
            optionsWriter.Flush();

            return filePath;
        }

        protected override void LoadSettingsFromFilesImpl(IStrings settingsFiles, String documentsInstallPath)
        {
            // Listed files missing from disk are skipped, and so are names that match neither
            // file. A name that appears twice is loaded twice, and the later load wins.
            foreach (var file in settingsFiles.GetEnumerator().Where(f => File.Exists(f)))
            {

                // Process the draft defaults.
                if (String.Equals(Path.GetFileName(file), FileNamePrimitiveDefaults, StringComparison.OrdinalIgnoreCase))
                {
                    // The two file names differ, so at most one of these branches runs for a given
                    // file.
                    LoadDraftSettings(file);
                }
                // Process the registry settings.
                if (String.Equals(Path.GetFileName(file), FileNameRegistryDefaults, StringComparison.OrdinalIgnoreCase))
                {
                    LoadRegistrySettings(file);
                }
            }
        }

        // Loads the draftsman defaults from an old settings file.
        private void LoadDraftSettings(String filePath)
        {
            // Load the document from file.
            DrawingDocument documentDraft;
            using (FileStream stream = File.OpenRead(filePath))
            {
                // The document is fully read and the stream closed before the defaults service
                // imports it and then saves it as the current primitive defaults.
                documentDraft = dataSerializationService.LoadDocument(stream);
            }

            // Import the draft defaults.
            primitiveDefaultsService.ImportFromDraftDocument(documentDraft);

            // Save the imported settings (current draft document).
            primitiveDefaultsService.SavePrimitiveDefaults();
        }
        // Loads the preferences from an old settings files.
        private void LoadRegistrySettings(String filePath)
        {
            // Reads from the given INI file rather than from the live options store.
            var optionsReader = IOptionsManagerHelper.GetOptionsReader_FromIniFile(IClientHelper.GetOptionsManager(GlobalVars.Client), filePath);

            // Load the settings.
            int versionSerialize = optionsReader.ReadInteger(SectionNameSerializer, ValueNameVersion, 1);
            // Each read falls back to the service's default, so a key missing from the file resets
            // that preference to its default instead of keeping its current value.
            preferencesService.ComponentDisplayShowComponent = optionsReader.ReadBoolean(SectionNameComponentDisplay, "ComponentDisplaySettings.ShowComponent", preferencesService.ComponentDisplayShowComponentDefault);
            // ConvertFromString throws on text it can't parse, which stops the assignments that
            // follow.
            preferencesService.ComponentDisplayColor = (Color)ColorConverter.ConvertFromString(optionsReader.ReadString(SectionNameComponentDisplay, "ComponentDisplaySettings.Color", preferencesService.ComponentDisplayColorDefault.ToString()));
            // The stored integer is cast straight to the enum, so a number outside the defined
            // members is kept as it is.
            preferencesService.ComponentDisplayDesignatorLocation = (DesignatorLocation)optionsReader.ReadInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.DesignatorLocation", (int) preferencesService.ComponentDisplayDesignatorLocationDefault) ;
            preferencesService.ComponentDisplayGeometrySource = (ComponentGeometrySource)optionsReader.ReadInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.GeometrySource", (int)preferencesService.ComponentDisplayGeometrySourceDefault);
            // When the key is missing, the default pattern is serialized to text and then
            // deserialized, so both paths go through the same deserializer.
            preferencesService.ComponentDisplayHatchingPattern = (FillStyle)PreferencesStringSerializer.DeSerializeObject(optionsReader.ReadString(SectionNameComponentDisplay, "ComponentDisplaySettings.HatchingPattern", PreferencesStringSerializer.SerializeObject(preferencesService.ComponentDisplayHatchingPatternDefault, versionSerialize)), typeof(FillStyle), versionSerialize);
            preferencesService.ComponentDisplayReferenceMarkerDisplayMode = (ReferenceMarkerDisplayMode)optionsReader.ReadInteger(SectionNameComponentDisplay, "ComponentDisplaySettings.ReferenceMarkerDisplayMode", (int)preferencesService.ComponentDisplayReferenceMarkerDisplayModeDefault);
            preferencesService.ComponentDisplayShowDesignator = optionsReader.ReadBoolean(SectionNameComponentDisplay, "ComponentDisplaySettings.ShowDesignator", preferencesService.ComponentDisplayShowDesignatorDefault);
            preferencesService.ComponentDisplayDesignatorColor = (Color)ColorConverter.ConvertFromString(optionsReader.ReadString(SectionNameComponentDisplay, "ComponentDisplaySettings.DesignatorColor", preferencesService.ComponentDisplayDesignatorColorDefault.ToString()));
        }

        /// <summary>
        /// The old draft file is migrated first, then the old registry values, and each step is
        /// skipped on its own if its source is absent.
        /// </summary>
        protected override void LoadSettingsFromPreviousVersionImpl(int previousVersionIndex)
        {
            // Load the previous draftsman defaults and the previous preferences.
            LoadSettingsFromPreviousVersionFromFile(previousVersionIndex);
            LoadSettingsFromPreviousVersionFromRegistry(previousVersionIndex);
        }

        private void LoadSettingsFromPreviousVersionFromFile(int previousVersionIndex)
        {
            // An empty path means there are no settings for that version index, and nothing is
            // loaded.
            var folderPath = PreviousSettingsHelper.GetPrevSettings_ApplicationDataPath(previousVersionIndex);
            if (!string.IsNullOrEmpty(folderPath))
            {
                // The variable now holds a file path. The old draft file goes through the same
                // reader used for imported files, so it is saved as the current defaults.
                folderPath = Path.Combine(folderPath, "Draftsman.PCBDwf");
                if (File.Exists(folderPath))
                {
                    // Load the settings from the previous version.
                    LoadDraftSettings(folderPath);
                }
            }
        }

        private void LoadSettingsFromPreviousVersionFromRegistry(int previousVersionIndex)
        {
            // An empty result means that version has no preferences key, and the registry step
            // does nothing.
            var regPath = PreviousSettingsHelper.GetPrevSettings_PrefKeyRegRelPath(previousVersionIndex);
            if (!string.IsNullOrEmpty(regPath))
            {
                // Builds "<relative path>\PcbDrawing\PcbDrawing", the old server key followed by
                // its section.
                regPath = Path.Combine(regPath, OldRegistryKeys.ServerV1, OldRegistryKeys.SectionV1);
                var regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath);
                // A missing key gives null through the null-conditional, so the type test below
                // fails and the whole migration is skipped.
                var vVersion = regKey?.GetValue(OldRegistryKeys.VersionV1);
                if (vVersion is int)
                {
                    // Only layout version 1 or later is migrated; a lower number copies nothing.
                    if ((int)vVersion >= 1)
                    {
                        // Load the settings from the previous version.
                        IOptionsWriter optionsWriter = Utils.ServerOptionsWriter(OldRegistryKeys.ServerV1);
                        
                        var vComponentDisplaySettingsColor = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsColorV1);
                        // Each value is copied only when stored with the expected type: a DWORD
                        // reads back as int and a string value as string. Any other type is
                        // skipped.
                        if (vComponentDisplaySettingsColor is int)
                        {
                            optionsWriter.WriteInteger(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsColorV1, (int)vComponentDisplaySettingsColor);
                        }   
                        
                        var vComponentDisplaySettingsDesignatorLocation = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsDesignatorLocationV1);
                        if (vComponentDisplaySettingsDesignatorLocation is int)
                        {
                            optionsWriter.WriteInteger(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsDesignatorLocationV1, (int)vComponentDisplaySettingsDesignatorLocation);
                        }
                        
                        var vComponentDisplaySettingsGeometrySource = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsGeometrySourceV1);
                        if (vComponentDisplaySettingsGeometrySource is int)
                        {
                            optionsWriter.WriteInteger(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsGeometrySourceV1, (int)vComponentDisplaySettingsGeometrySource);
                        }
                        
                        var vComponentDisplaySettingsHatchingPattern = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsHatchingPatternV1);
                        if (vComponentDisplaySettingsHatchingPattern is string)
                        {
                            optionsWriter.WriteString(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsHatchingPatternV1, (string)(vComponentDisplaySettingsHatchingPattern));
                        }
                        
                        var vComponentDisplaySettingsReferenceMarkerDisplayMode = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsReferenceMarkerDisplayModeV1);
                        if (vComponentDisplaySettingsReferenceMarkerDisplayMode is int)
                        {
                            optionsWriter.WriteInteger(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsReferenceMarkerDisplayModeV1, (int)vComponentDisplaySettingsReferenceMarkerDisplayMode);
                        }
                        
                        var vComponentDisplaySettingsShowDesignator = regKey.GetValue(OldRegistryKeys.ComponentDisplaySettingsShowDesignatorV1);
                        // This value is copied as text, with no conversion to a boolean.
                        if (vComponentDisplaySettingsShowDesignator is string)
                        {
                            optionsWriter.WriteString(OldRegistryKeys.SectionV1, OldRegistryKeys.ComponentDisplaySettingsShowDesignatorV1, (string)(vComponentDisplaySettingsShowDesignator));
                        }    
                    }
                }
            }
        }
    }
}
