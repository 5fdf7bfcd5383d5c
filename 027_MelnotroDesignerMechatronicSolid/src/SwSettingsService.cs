using System;
using System.ComponentModel.Composition;
using System.Globalization;
using Melnotro.Designer.Mechatronic.ApplicationSpecific;
using Melnotro.Designer.Mechatronic.Contracts;
using Microsoft.Win32;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The add-in's settings (ISwSettingsService, which no part implemented; SwSettingsForm edits them): kept per user
    /// in the registry under HKEY_CURRENT_USER\Software\Melnotro\Mechatronic\SolidWorks, one value per setting, named by
    /// 022's SwSettingKeys where it names the setting.
    /// Unset settings read as: components not fixed on the board (electrical components not fixed), components' holes
    /// made and moved with them, no parts library folder (the board's folder is used), copper and vias collaboration off.
    /// </summary>
    [Export(typeof(ISwSettingsService))]
    [Export(typeof(ISettingsService))]
    internal class SwSettingsService : ISwSettingsService
    {
        internal const string RegistryPath = @"Software\Melnotro\Mechatronic\SolidWorks";

        public event SettingsChangedHandler SettingChanged;

        public bool FixComponentsOnBoard
        {
            get => GetBooleanValue(nameof(FixComponentsOnBoard));
            set => SetBooleanValue(nameof(FixComponentsOnBoard), value);
        }

        public SwElectricalComponentFixing ElectricalComponentBehavior
        {
            get => Enum.TryParse(GetStringValue(nameof(ElectricalComponentBehavior)), out SwElectricalComponentFixing value) ? value : SwElectricalComponentFixing.Off;
            set => SetStringValue(nameof(ElectricalComponentBehavior), value.ToString());
        }

        public bool CreateComponentsHoles
        {
            get => GetBooleanValue(nameof(CreateComponentsHoles), true);
            set => SetBooleanValue(nameof(CreateComponentsHoles), value);
        }

        public bool MoveHolesWithComponent
        {
            get => GetBooleanValue(SwSettingKeys.SwMoveHolesWithComponent, true);
            set => SetBooleanValue(SwSettingKeys.SwMoveHolesWithComponent, value);
        }

        public string PartsLibraryFolderPath
        {
            get => GetStringValue(SwSettingKeys.SwPartsLibraryFolderPath, "");
            set => SetStringValue(SwSettingKeys.SwPartsLibraryFolderPath, value ?? "");
        }

        public bool EnableCopperCollaboration
        {
            get => GetBooleanValue(SwSettingKeys.SwEnableCopperCollaboration);
            set => SetBooleanValue(SwSettingKeys.SwEnableCopperCollaboration, value);
        }

        public bool EnableViasCollaboration
        {
            get => GetBooleanValue(SwSettingKeys.SwEnableViasCollaboration);
            set => SetBooleanValue(SwSettingKeys.SwEnableViasCollaboration, value);
        }

        /// <summary>Components lower than this (board units) are left out of a push.</summary>
        public decimal IgnoreComponentsSmallerThanHeight
        {
            get => decimal.TryParse(GetStringValue(SwSettingKeys.SwIgnoreComponentsSmallerThanHeight), NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0m;
            set => SetStringValue(SwSettingKeys.SwIgnoreComponentsSmallerThanHeight, value.ToString(CultureInfo.InvariantCulture));
        }

        public string GetStringValue(string key, string defaultValue = null)
        {
            using (var registryKey = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                return registryKey?.GetValue(key) as string ?? defaultValue;
            }
        }

        public void SetStringValue(string key, string value)
        {
            using (var registryKey = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                registryKey.SetValue(key, value ?? "");
            }
            SettingChanged?.Invoke(key);
        }

        public bool GetBooleanValue(string key, bool defaultValue = false)
        {
            return bool.TryParse(GetStringValue(key), out var value) ? value : defaultValue;
        }

        public void SetBooleanValue(string key, bool value)
        {
            SetStringValue(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void TurnOnCopperCollaboration()
        {
            EnableCopperCollaboration = true;
        }

        public void TurnOnViasCollaboration()
        {
            EnableViasCollaboration = true;
        }

        /// <summary>
        /// What the change detection looks at follows the settings: components' holes only when the add-in makes them,
        /// copper and vias only when their collaboration is on.
        /// </summary>
        public void ApplyOnDCP(IDesignChangesPolicy dcp)
        {
            dcp.SkipComponentsHoles = !CreateComponentsHoles;
            dcp.DetectCopperChanges = EnableCopperCollaboration;
            dcp.DetectViasChanges = EnableViasCollaboration;
        }

        /// <summary>The configuration a pull or push of the project works with (SwDesigndataConfiguration).</summary>
        public object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode = false, IDesignData currentDesign = null)
        {
            return new SwDesigndataConfiguration
            {
                Project = project,
                PartsLibraryFolderPath = PartsLibraryFolderPath,
                LocalFilesTestMode = localFilesTestMode,
                CurrentDesign = currentDesign as SwBoardDesignData
            };
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Solidworks;
        }
    }
}
