// Local (per-machine) switches of the MCAD add-ins that the shared UI reads and the settings window writes
// (LocalSettingsUtils.*); no part held the class. Like 048's copy for the ECAD panel, the switches are the host
// application's configuration (appSettings); a switch that is written is saved there.
using System.Configuration;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class LocalSettingsUtils
    {
        /// <summary>Personal (free) accounts keep the earlier collaboration UI.</summary>
        public static bool LegacyPersonalUX => GetBool(nameof(LegacyPersonalUX));

        /// <summary>Work as in demo mode even when the server is not a demo one.</summary>
        public static bool ForceDemoMode => GetBool(nameof(ForceDemoMode));

        /// <summary>Hide the advanced revision history even where the licence allows it.</summary>
        public static bool DisableAdvancedHistory => GetBool(nameof(DisableAdvancedHistory));

        public static bool BuildRTP => GetBool(nameof(BuildRTP));

        public static bool SmartSketchUpdate
        {
            get => GetBool(nameof(SmartSketchUpdate));
            set => SetValue(nameof(SmartSketchUpdate), value.ToString());
        }

        private static bool GetBool(string name)
        {
            return bool.TryParse(ConfigurationManager.AppSettings[name], out bool value) && value;
        }

        private static void SetValue(string name, string value)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var settings = configuration.AppSettings.Settings;
            if (settings[name] == null)
                settings.Add(name, value);
            else
                settings[name].Value = value;
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
