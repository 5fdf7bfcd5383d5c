/*
 * Reads server-side settings by key through a settings client created on first use, and caches
 * each answer for the life of the service. A missing key is cached as null as well. If the
 * connection reports no settings URL, the service marks the server as unsupported, and every later
 * lookup returns null. Boolean settings default to false.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(IServerSettingsService))]
    class ServerSettingsService : IServerSettingsService
    {
        [Import] IServerConnectionService serverConnectionService;
        [Import] IHostingEnvironmentService hostingEnvironmentService;

        /// <summary>
        /// Once set it is never reset, so the server is not asked again.
        /// </summary>
        bool serverUnsupportsSettings = false;
        SettingsClient dxpClinet;
        Dictionary<String, String> localCache;

        /// <summary>
        /// Reading this property has side effects. The first read creates the client from the
        /// current connection and ensures the cache exists, which GetKeyValue relies on before its
        /// Add.
        /// </summary>
        private SettingsClient DxpSettingsClient
        {
            get 
            {
                if (serverUnsupportsSettings)
                {
                    return null;
                }
                if (dxpClinet == null)
                {
                    var connection = serverConnectionService.CheckConnectionStatus(false);
                    if (string.IsNullOrEmpty(connection.SettingsServiceUrl))
                    {
                        serverUnsupportsSettings = true;
                    }
                    else
                    {
                        dxpClinet = new SettingsClient(connection.SettingsServiceUrl, connection.VaultSessionID);
                    }
                }
                if (localCache == null)
                {
                    localCache = new Dictionary<string, string>();
                }
                return dxpClinet; 
            }
        }
        
        private string GetKeyValue(string keyName)
        {
            if (serverUnsupportsSettings)
            {
                return null;
            }

            // A cached null counts as a hit too, so a key the server lacks is requested only once.
            if (localCache != null && localCache.ContainsKey(keyName))
            {
                return localCache[keyName];
            }

            // This first read may itself mark the server unsupported and return null, and then the
            // lookup returns null.
            if (DxpSettingsClient != null)
            {
                String keyValue;

                string value = null;
                // Requests just one key. If the reply lacks it, the value stays null and is cached
                // that way.
                if (DxpSettingsClient.GetSettings(new string[] { keyName }).TryGetValue(keyName, out keyValue))
                {
                    value = keyValue;
                }

                localCache.Add(keyName, value);
                return value;
            }
            return null;
        }

        public bool GetBoolSettingValue(string keyName)
        {
            string keyValue = GetKeyValue(keyName);
            if (keyValue == null)
            {
                return false;
            }
            // Only case-insensitive "true" counts: "TRUE" gives true, while "1" or "yes" gives
            // false.
            return keyValue.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public string GetStringSettingValue(string keyName)
        {
            return GetKeyValue(keyName);
        }

        public bool EnableComponentsRecognition
        {
            get
            {
                return GetBoolSettingValue("MCAD.EnableComponentsRecognition");
            }
        }

        public string CompanyComponentId
        {
            get
            {
                // Electrical hosts read the E-prefixed key, and every other host reads the
                // M-prefixed key.
                var settingName = hostingEnvironmentService.HostApp == HostingApplicationType.Electrical ? "MCAD.ECompanyComponentID" : "MCAD.MCompanyComponentID";
                return GetStringSettingValue(settingName);
            }
        }
    }
}
