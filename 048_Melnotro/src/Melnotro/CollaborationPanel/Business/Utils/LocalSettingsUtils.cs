// Local (per-machine) switches of the collaboration UI that the panel reads as LocalSettingsUtils.*; no part
// held the class. The switches are read from the host application's configuration (appSettings).
using System.Configuration;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class LocalSettingsUtils
    {
        /// <summary>
        /// Personal (free) accounts keep the earlier collaboration UI: appSettings "LegacyPersonalUX" is "true".
        /// </summary>
        public static bool LegacyPersonalUX =>
            bool.TryParse(ConfigurationManager.AppSettings["LegacyPersonalUX"], out bool value) && value;
    }
}
