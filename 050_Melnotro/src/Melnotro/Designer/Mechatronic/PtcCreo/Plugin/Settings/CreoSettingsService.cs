/*
 * Keeps the Creo add-in's settings as appSettings entries in one per-user config file, read and
 * written through typed properties and generic get/set methods. Every typed accessor goes through
 * GetStringValue or SetStringValue, which map and open the file on each call, so nothing is cached
 * and each read sees the file as last saved. Booleans are stored as "1" or "0" and numbers in
 * invariant culture; a missing or unparsable entry yields the default the caller passes.
 * ApplicationSpecificDesignDataConfiguration collects several of these values into a
 * CreoDesignDataConfiguration, and the TurnOn methods also set the matching flag on the imported
 * design-changes policy.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings
{
    using System;
    using System.ComponentModel.Composition;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using Contracts;
    using Design;
    using NLog;

    /// <summary>
    /// MEF exports the class both under the interface and under its own type, so it can be imported
    /// as either.
    /// </summary>
    [Export(typeof(ISettingsService))]
    [Export(typeof(CreoSettingsService))]
    internal class CreoSettingsService : ISettingsService, IApplicationSpecific
    {
        /// <summary>
        /// Fallback parts library folder under the all-users Documents folder;
        /// PartsLibraryFolderPath returns it when the key is missing or empty, or when the file
        /// could not be read.
        /// </summary>
        private readonly string defaultPathPartsLibraryFolderPath =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
                "MelnotroCoDesignerPtcCreo downloads");

        /// <summary>
        /// Filled by MEF composition and null until then; only TurnOnCopperCollaboration and
        /// TurnOnViasCollaboration use it.
        /// </summary>
        [Import]
        private IDesignChangesPolicy designChangesPolicy;

        /// <summary>
        /// Reads always give true and assignments are discarded; nothing is stored in the config
        /// file.
        /// </summary>
        public bool RF20Model { get => true; set { } }

        public object ApplicationSpecificDesignDataConfiguration(
            ProjectData project,
            bool localFilesTestMode = false,
            IDesignData currentDesign = null)
        {
            // A missing copper or vias key reads as false here. The accuracy is the AbsoluteAccuracy
            // property's, true when its key is missing. The export flags are fixed values, not read from
            // the file.
            return new CreoDesignDataConfiguration
            {
                PartsLibraryFolderPath = PartsLibraryFolderPath,
                EnableCopperCollaboration = GetBooleanValue(SettingKeys.CreoEnableCopperCollaboration, false),
                EnableViasCollaboration = GetBooleanValue(SettingKeys.CreoEnableViasCollaboration, false),
                AbsoluteAccuracy = AbsoluteAccuracy,
                UseStepModels = false,
                ModelExportWireframe = false,
                ModelExportSurfaces = false,
                ModelExportSolid = true,
                ModelExportShells = true,
                Project = project,
                LocalFilesTestMode = localFilesTestMode
            };
        }

        /// <summary>
        /// Can only switch copper collaboration off: when the server denies the feature the stored
        /// flag is overwritten with false, otherwise the stored value is left as it is. Vias
        /// collaboration is not touched.
        /// </summary>
        public void UpdateSettingsByAllowedFeatures(IServerConnectionService serverConnectionService)
        {
            if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry"))
            {
                EnableCopperCollaboration = false;
            }
        }

        /// <summary>
        /// Maps the config path and opens it fresh on every call. Returns the stored text, or
        /// defaultValue when the key is absent or opening the file throws; a value stored as empty
        /// text comes back empty, not as the default.
        /// </summary>
        public string GetStringValue(string key, string defaultValue = null)
        {
            ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap()
            {
                ExeConfigFilename = GetConfigurationFileName()
            };

            try
            {
                var currentConfiguration = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
                KeyValueConfigurationElement configurationElement = currentConfiguration.AppSettings.Settings[key];
                return configurationElement == null ? defaultValue : configurationElement.Value;
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning and turned into the default instead of being
                // thrown to the caller.
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.Logger.Warn(ex, $"Failed to open '{configFileMap.ExeConfigFilename}', using default value for '{key}'");

                // for case there is an exception when trying to access the config file do not operate with the file
                if (File.Exists(configFileMap.ExeConfigFilename))
                {
                    // Renames the unreadable file by appending the 32 hex digits of a new GUID, so
                    // the next call at the original path no longer meets the same file; the old
                    // values remain only in the renamed copy.
                    File.Move(configFileMap.ExeConfigFilename, configFileMap.ExeConfigFilename + Guid.NewGuid().ToString("N"));
                }
            }

            // Only reached through the catch block, since the try block returns on success.
            return defaultValue;
        }

        /// <summary>
        /// Unlike GetStringValue, errors while opening or saving are not caught here and reach the
        /// caller. Each call opens, changes and saves the whole file for a single key.
        /// </summary>
        public void SetStringValue(string key, string value)
        {
            ExeConfigurationFileMap configFileMap =
                new ExeConfigurationFileMap
                {
                    ExeConfigFilename = GetConfigurationFileName()
                };
            var currentConfiguration = ConfigurationManager.OpenMappedExeConfiguration(
                configFileMap,
                ConfigurationUserLevel.None);

            // Adds a new entry for an unknown key, otherwise replaces the value of the existing
            // entry.
            if (currentConfiguration.AppSettings.Settings[key] == null)
            {
                currentConfiguration.AppSettings.Settings.Add(key, value);
            }
            else
            {
                currentConfiguration.AppSettings.Settings[key].Value = value;
            }

            // Nothing reaches the disk until this Save.
            currentConfiguration.Save();
        }

        public bool SupportsApplication(HostingApplicationType application) => application == HostingApplicationType.CreoPtc;

        /// <summary>
        /// Only the exact text "1" reads as true; "0", "true", "yes" or an empty value all read as
        /// false. The default is used only when the key is absent or the file could not be read.
        /// Example: default true with stored "true" gives false.
        /// </summary>
        public bool GetBooleanValue(string key, bool defaultValue = false)
        {
            string value = GetStringValue(key, null);

            return (value == null) ? defaultValue : value == "1";
        }

        public void SetBooleanValue(string key, bool value)
        {
            SetStringValue(key, value ? "1" : "0");
        }

        /// <summary>
        /// Parses with NumberStyles.Any in invariant culture, so "1,250.5" gives 1250.5; empty,
        /// missing or unparsable text such as "1.2.3" gives defaultValue.
        /// </summary>
        public decimal GetDecimalValue(string key, decimal defaultValue = 0M)
        {
            string value = GetStringValue(key, null);
            decimal result;

            if (string.IsNullOrEmpty(value) || !decimal.TryParse(
                    value,
                    NumberStyles.Any,
                    CultureInfo.InvariantCulture,
                    out result))
            {
                return defaultValue;
            }

            return result;
        }

        public void SetDecimalValue(string key, decimal value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Same scheme as GetDecimalValue for whole numbers: text with a nonzero fraction such as
        /// "12.5", or a value beyond int range such as "3000000000", fails to parse and yields
        /// defaultValue.
        /// </summary>
        public int GetIntegerValue(string key, int defaultValue = 0)
        {
            var value = GetStringValue(key, null);
            int result;

            if (string.IsNullOrEmpty(value) || !int.TryParse(value,
                    NumberStyles.Any,
                    CultureInfo.InvariantCulture,
                    out result))
            {
                return defaultValue;
            }

            return result;
        }

        public void SetIntegerValue(string key, int value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public string PartsLibraryFolderPath
        {
            get
            {
                // Passing the fallback covers a missing key or an unreadable file; the check below
                // also covers a key stored with an empty value, so the getter never returns null
                // or empty.
                string value = GetStringValue(SettingKeys.CreoPartsLibraryFolderPath, defaultPathPartsLibraryFolderPath);

                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }

                return defaultPathPartsLibraryFolderPath;
            }
            set => SetStringValue(SettingKeys.CreoPartsLibraryFolderPath, value);
        }

        public bool EnableCopperCollaboration
        {
            get => GetBooleanValue(SettingKeys.CreoEnableCopperCollaboration, false);
            set => SetBooleanValue(SettingKeys.CreoEnableCopperCollaboration, value);
        }

        public bool EnableViasCollaboration
        {
            get => GetBooleanValue(SettingKeys.CreoEnableViasCollaboration, false);
            set => SetBooleanValue(SettingKeys.CreoEnableViasCollaboration, value);
        }

        public string CustomCoordinateSystem
        {
            // A missing key reads as an empty string rather than null.
            get => GetStringValue(SettingKeys.CreoCustomCoordinateSystem, string.Empty);
            set => SetStringValue(SettingKeys.CreoCustomCoordinateSystem, value);
        }

        /// <summary>
        /// Defaults differ by setting: this one, AbsoluteAccuracy, ModelExportSolid and
        /// ModelExportShells read as true when their key is missing, and the other boolean settings
        /// read as false.
        /// </summary>
        public bool FixComponentsOnBoard
        {
            get => GetBooleanValue(SettingKeys.CreoFixComponentsOnBoard, true);
            set => SetBooleanValue(SettingKeys.CreoFixComponentsOnBoard, value);
        }

        public bool AbsoluteAccuracy
        {
            get => GetBooleanValue(SettingKeys.AbsoluteAccuracy, true);
            set => SetBooleanValue(SettingKeys.AbsoluteAccuracy, value);
        }

        public bool UseStepModels
        {
            get => GetBooleanValue(SettingKeys.CreoUseStepModels);
            set => SetBooleanValue(SettingKeys.CreoUseStepModels, value);
        }

        public bool ModelExportWireframe
        {
            get => GetBooleanValue(SettingKeys.CreoModelExportWireframe);
            set => SetBooleanValue(SettingKeys.CreoModelExportWireframe, value);
        }

        public bool ModelExportSurfaces
        {
            get => GetBooleanValue(SettingKeys.CreoModelExportSurfaces);
            set => SetBooleanValue(SettingKeys.CreoModelExportSurfaces, value);
        }

        public bool ModelExportSolid
        {
            get => GetBooleanValue(SettingKeys.CreoModelExportSolid, true);
            set => SetBooleanValue(SettingKeys.CreoModelExportSolid, value);
        }

        public bool ModelExportShells
        {
            get => GetBooleanValue(SettingKeys.CreoModelExportShells, true);
            set => SetBooleanValue(SettingKeys.CreoModelExportShells, value);
        }

        private string GetConfigurationFileName()
        {
            // Gives <LocalApplicationData>\Melnotro\Melnotro CoDesigner\Config\CreoAddin.config.
            const string ConfigFolderName = @"Melnotro\Melnotro CoDesigner\Config";
            const string ConfigFileName = "CreoAddin.config";
            string folder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ConfigFolderName);
            return Path.Combine(folder, ConfigFileName);
        }

        /// <summary>
        /// Sets the in-memory policy flag first and then persists the setting; the imported policy
        /// must already be composed, and if the save throws, the policy flag stays changed.
        /// </summary>
        public void TurnOnCopperCollaboration()
        {
            designChangesPolicy.DetectCopperChanges = true;
            EnableCopperCollaboration = true;
        }

        public void TurnOnViasCollaboration()
        {
            designChangesPolicy.DetectViasChanges = true;
            EnableViasCollaboration = true;
        }

        public string UpdateVersionToIgnore
        {
            // No default is passed, so a missing key reads as null.
            get => GetStringValue(SettingKeys.UpdateVersionToIgnore);
            set => SetStringValue(SettingKeys.UpdateVersionToIgnore, value);
        }

        public int HeightUnitType
        {
            // Missing or unparsable values read as 0.
            get => GetIntegerValue(SettingKeys.CreoHeightUnitType);
            set => SetIntegerValue(SettingKeys.CreoHeightUnitType, value);
        }

        public decimal IgnoreComponentsSmallerThanHeight
        {
            get => GetDecimalValue(SettingKeys.CreoIgnoreComponentsSmallerThanHeight);
            set => SetDecimalValue(SettingKeys.CreoIgnoreComponentsSmallerThanHeight, value);
        }

        /// <summary>
        /// The string values, not the constant names, are the appSettings keys in the file, so
        /// changing a value leaves settings saved under the old key unread.
        /// </summary>
        internal class SettingKeys
        {
            public const string CreoPartsLibraryFolderPath = "CreoPtcPartsLibraryFolderPath";
            public const string CreoEnableCopperCollaboration = "EnableCopperCollaboration";
            public const string CreoEnableViasCollaboration = "EnableViasCollaboration";
            public const string CreoFixComponentsOnBoard = "FixComponentsOnBoard";
            public const string CreoUseStepModels = "UseStepModels";
            public const string CreoModelExportWireframe = "ModelExportWireframe";
            public const string CreoModelExportSurfaces = "ModelExportSurfaces";
            public const string CreoModelExportSolid = "ModelExportSolid";
            public const string CreoModelExportShells = "ModelExportShells";
            public const string CreoCustomCoordinateSystem = "CreoCustomCoordinateSystem";
            public const string UpdateVersionToIgnore = "UpdateVersionToIgnore";
            
            public const string AbsoluteAccuracy = "AbsoluteAccuracy";

            public const string CreoIgnoreComponentsSmallerThanHeight = "IgnoreComponentsSmallerThanHeight";
            public const string CreoHeightUnitType = "HeightUnitType";
        }
    }
}
