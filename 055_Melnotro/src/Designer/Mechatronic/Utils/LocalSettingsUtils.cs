// Local (per-machine) switches of the collaboration UIs: the MCAD add-ins' shared UI (059) reads them and its settings
// window writes them, the ECAD collaboration panel (048) reads LegacyPersonalUX (LocalSettingsUtils.*); no part held
// the class, so it is built once here, where both find it. The switches are the host application's configuration
// (appSettings); a switch that is written is saved there.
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

        /// <summary>The Teamcenter template the NX add-in (046) makes board assemblies from; empty for the default.</summary>
        public static string NXTeamCenterAssemblyTemplate => ConfigurationManager.AppSettings[nameof(NXTeamCenterAssemblyTemplate)] ?? string.Empty;

        /// <summary>The Teamcenter template the NX add-in makes component and board parts from; empty for the default.</summary>
        public static string NXTeamCenterModelTemplate => ConfigurationManager.AppSettings[nameof(NXTeamCenterModelTemplate)] ?? string.Empty;

        /// <summary>The NX add-in imports its local templates into Teamcenter at once, without trying Teamcenter's first.</summary>
        public static bool IsImportLocalTemplateToTeamCenter => GetBool(nameof(IsImportLocalTemplateToTeamCenter));

        /// <summary>The Creo add-in's (050) own templates for parts, sheet-metal parts and assemblies; empty for Creo's configured one.</summary>
        public static string CreoModelTemplate => ConfigurationManager.AppSettings[nameof(CreoModelTemplate)] ?? string.Empty;

        public static string CreoSheetmetalTemplate => ConfigurationManager.AppSettings[nameof(CreoSheetmetalTemplate)] ?? string.Empty;

        public static string CreoAssemblyTemplate => ConfigurationManager.AppSettings[nameof(CreoAssemblyTemplate)] ?? string.Empty;

        private static bool GetBool(string name)
        {
            return bool.TryParse(ConfigurationManager.AppSettings[name], out bool value) && value;
        }

        internal static void SetValue(string name, string value)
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
