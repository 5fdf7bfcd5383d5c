/*
 * Declares the host-specific settings service: flags for component fixing, hole creation, hole
 * movement and copper collaboration, plus a parts library path. It also applies settings to a
 * design changes policy and raises SettingChanged with the key of the setting that changed.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Three levels of fixing electrical components: none, updated components only, or all
    /// components.
    /// </summary>
    public enum SwElectricalComponentFixing
    {
        Off,
        Updated,
        All
    }

    public delegate void SettingsChangedHandler(string settingKey);

    public interface ISwSettingsService : ISettingsService, IApplicationSpecific
    {
        bool FixComponentsOnBoard { get; set; }

        SwElectricalComponentFixing ElectricalComponentBehavior { get; set; }

        bool CreateComponentsHoles { get; set; }

        bool MoveHolesWithComponent { get; set; }

        string PartsLibraryFolderPath { get; set; }

        bool EnableCopperCollaboration { get; set; }

        void ApplyOnDCP(IDesignChangesPolicy dcp);

        event SettingsChangedHandler SettingChanged;
    }
}
