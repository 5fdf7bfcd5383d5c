// The add-in's local switches as the MEF services import them (ILocalSettings: 041's server connection and repository
// services, 059's panel, the design download's property generator). No part held the class; it reads the same
// application settings (appSettings of the host's configuration file) that LocalSettingsUtils reads, and writes the
// switches that can be changed at runtime there.
using System;
using System.ComponentModel.Composition;
using System.Configuration;
using Melnotro.Designer.Mechatronic.Interfaces;

namespace Melnotro.Designer.Mechatronic.Utils
{
    [Export(typeof(ILocalSettings))]
    public class LocalSettings : ILocalSettings
    {
        public int LoggingLevel => GetInt(nameof(LoggingLevel), 0);

        public bool DisableAdvancedHistory => LocalSettingsUtils.DisableAdvancedHistory;

        public bool SmartSketchUpdate
        {
            get => LocalSettingsUtils.SmartSketchUpdate;
            set => LocalSettingsUtils.SmartSketchUpdate = value;
        }

        public bool BuildRTP
        {
            get => LocalSettingsUtils.BuildRTP;
            set => LocalSettingsUtils.SetValue(nameof(BuildRTP), value.ToString());
        }

        public string PropertyGeneratorExpression => ConfigurationManager.AppSettings[nameof(PropertyGeneratorExpression)];

        public bool ForceDemoMode => LocalSettingsUtils.ForceDemoMode;

        /// <summary>Parallel model downloads; one per processor unless set.</summary>
        public int ParallelDownloads => Math.Max(1, GetInt(nameof(ParallelDownloads), Environment.ProcessorCount));

        public string EnvironmentOverride => ConfigurationManager.AppSettings[nameof(EnvironmentOverride)];

        public bool UseLocalCollaborationService => GetBool(nameof(UseLocalCollaborationService));

        public bool UseUnifiedLogin
        {
            get => GetBool(nameof(UseUnifiedLogin));
            set => LocalSettingsUtils.SetValue(nameof(UseUnifiedLogin), value.ToString());
        }

        private static bool GetBool(string name)
        {
            return bool.TryParse(ConfigurationManager.AppSettings[name], out bool value) && value;
        }

        private static int GetInt(string name, int defaultValue)
        {
            return int.TryParse(ConfigurationManager.AppSettings[name], out int value) ? value : defaultValue;
        }
    }
}
