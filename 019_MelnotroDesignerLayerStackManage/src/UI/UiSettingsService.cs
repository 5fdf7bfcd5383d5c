/*
 * Stores and reads UI settings as registry values in a LayerStackManager subkey under the host's
 * data key in HKEY_CURRENT_USER. When the host supplies no data key, reads return null and writes
 * do nothing.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Microsoft.Win32;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IUiSettingsService))]
    internal class UiSettingsService : IUiSettingsService
    {
        #region Imports

        [Import]
        private IShellService shellService;

        #endregion

        private string RegistryKey
        {
            get
            {
                var dataRegistryKey = shellService.HostingConfiguration.DataRegistryKey;
                if (dataRegistryKey == null)
                {
                    // A null here tells GetValue and SetValue that there is nowhere to store
                    // settings.
                    return null;
                }
                return @"HKEY_CURRENT_USER\" + dataRegistryKey + @"\" + subkeyName;
            }
        }

        public object GetValue(string key)
        {
            var registryKey = this.RegistryKey;
            if (registryKey == null)
            {
                return null;
            }
            // Registry.GetValue returns the null default when the value is missing and null when
            // the key does not exist.
            return Registry.GetValue(registryKey, key, null);
        }

        public void SetValue(string key, object value)
        {
            var registryKey = this.RegistryKey;
            if (registryKey == null)
            {
                return;
            }
            // Registry.SetValue creates the subkey if it does not exist yet.
            Registry.SetValue(registryKey, key, value);
        }

        private string subkeyName = "LayerStackManager";
    }
}
