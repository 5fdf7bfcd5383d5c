/*
 * Reads MCAD configuration values from the server's settings service and turns them into booleans,
 * strings and enums for the rest of the designer. Every public property goes through
 * GetStringSettingValue or GetBoolSettingValue to GetKeyValue, which uses the lazily built
 * DxpSettingsClient and the session id captured with it. The client and the unsupported-server
 * flag stay cached until Reset, which the login event triggers through the handler that the client
 * getter subscribes. Each property catches only FaultException, logs it and returns a fixed
 * default; other exceptions reach the caller.
 */
using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.ComponentModel.Composition;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(IServerSettingsService))]
    class ServerSettingsService : IServerSettingsService
    {
        #region Imports

        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private IHostingEnvironmentService hostingEnvironmentService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        #endregion Imports

        /// <summary>
        /// Set when the connection has no settings URL; from then on every lookup returns null
        /// without touching the connection service, until Reset clears it.
        /// </summary>
        bool serverUnsupportsSettings = false;

        /// <summary>
        /// Cached client; null before first use and after Reset, which makes the next access build
        /// a new one from the current connection.
        /// </summary>
        private SettingsClient dxpClinet;
        /// <summary>
        /// Session id taken from the connection when the client was built and sent with every
        /// GetSetting call; it is refreshed only when the client is rebuilt.
        /// </summary>
        private string sessionid;
        private void ServerConnectionService_OnLoggedInHandler(object sender, ServerConnectionDataEventArgs e)
        {
            // A new login may change the server or the session, so the cached client and flag are
            // dropped and rebuilt on next use.
            Reset();
        }
        /// <summary>
        /// Get or set the client for underlying service used to talk to content management service.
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
                    var connection = serverConnectionService.CheckConnectionStatus(false, false);
                    // Subscribed whenever the client is being built, so that a later login
                    // triggers Reset; Reset removes the handler again before the next build adds
                    // it anew.
                    serverConnectionService.OnLoggedInHandler += ServerConnectionService_OnLoggedInHandler;
                    // An empty settings URL marks the server as not supporting settings; the login
                    // subscription stays in place so a later login can re-check it.
                    if (string.IsNullOrEmpty(connection.SettingsServiceUrl))
                    {
                        serverUnsupportsSettings = true;
                        return null;
                    }
                    else
                    {
                        sessionid = connection.VaultSessionID;
                        dxpClinet = new SettingsClient(connection.SettingsServiceUrl);
                    }
                }

                return dxpClinet;
            }
        }

        /// <summary>
        /// Get a key value from server.
        /// </summary>
        private string GetKeyValue(string keyName)
        {
            string value = null;
            // Checked first so that a server already known to lack settings costs no connection
            // lookup.
            if (serverUnsupportsSettings )
            {
                return null;
            }
            // The getter may build the client here, and the lambda calls it again; if the server
            // lacks settings it returns null and value stays null.
            if (DxpSettingsClient != null )
            {
                // Blocks the caller until the server replies; errors from the call are rethrown
                // as they were raised.
                Task.Run(async () => value = await DxpSettingsClient.GetSetting(sessionid, keyName)).GetAwaiter().GetResult();
            }
            return value;
        }

        /// <summary>
        /// Get a boolean setting from server
        /// </summary>
        public bool GetBoolSettingValue(string keyName)
        {
            // Null (setting absent, unsupported server or no client) gives false; only a
            // case-insensitive "true" gives true, so "True" is true while "1" or "yes" are false.
            var value = GetKeyValue(keyName);
            if (value == null)
            {
                return false;
            }
            return value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Get a string setting from server
        /// </summary>
        public string GetStringSettingValue(string keyName)
        {
            return GetKeyValue(keyName);
        }

        /// <summary>
        /// Determine whether components recognition is enabled.
        /// </summary>
        public bool EnableComponentsRecognition
        {

            get
            {
                const string key = "EnableComponentsRecognition";
                try
                {
                    // The server key differs from the key constant, which only names the setting
                    // in the log message.
                    return GetBoolSettingValue("MCAD.EnableComponentsRecognition");
                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}. Components Recognition will be disabled.");
                }
                return false;

            }
        }

        /// <summary>
        /// Determine whether native MCAD entities are specified in PCB, in Library components, SPL Packages
        /// </summary>
        public bool UseNativeMCADModels
        {

            get
            {
                const string key = "UseNativeMCADModels";
                try
                {
                    // Reads the server key MCAD.EnableMCADModelsUsage; a missing value or a fault
                    // gives false.
                    return GetBoolSettingValue("MCAD.EnableMCADModelsUsage");
                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return false;

            }
        }


        public string CompanyComponentId
        {
            get
            {
                const string key = "CompanyComponentId";
                try
                {
                    // Host AD reads the ECAD id and any other host the MCAD one; both getters
                    // catch their own FaultException, log it and return null.
                    return hostingEnvironmentService.HostApp == HostingApplicationType.AD 
                        ? ECompanyComponentId 
                        : MCompanyComponentId;
                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return null;
            }
        }


        /// <summary>
        /// Obtain component full name in which MCAD model will be placed
        /// </summary>
        public string MCompanyComponentId
        {
            get
            {
                const string key = "MCompanyComponentId";
                try
                {
                    // A missing setting or an unsupported server returns null, the same as the
                    // fault case.
                    return GetStringSettingValue("MCAD.MCompanyComponentID");

                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return null;
            }
        }

        /// <summary>
        /// Obtain the ECAD company component id setting
        /// </summary>
        public string ECompanyComponentId
        {
            get
            {
                const string key = "ECompanyComponentId";
                try
                {
                    return
                        GetStringSettingValue("MCAD.ECompanyComponentID");

                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return null;
            }
        }

        /// <summary>
        /// Obtain MethtodName in which MCAD model will be placed
        /// </summary>
        public string DMSComponentName
        {
            get
            {
                const string key = "DMSComponentName";
                try
                {
                    return
                        GetStringSettingValue("MCAD.ECompParameterWithMCADModelName");

                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return null;
            }
        }

        /// <summary>
        /// Config CompanyComponentId or MethtodName as component recognition type.
        /// </summary>
        public ComponentRecognitionType ComponentRecognitionType
        {
            get
            {
                const string key = "ComponentRecognitionType";
                try
                {
                    // Matched ignoring case: "byname" gives MethodName and "BYCCID" gives
                    // CompanyComponentId.
                    var value = GetStringSettingValue("MCAD.MComponentRecognitionType");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Equals("ByName", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentRecognitionType.MethodName;
                        }
                        if (value.Equals("ByCCID", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentRecognitionType.CompanyComponentId;
                        }
                    }
                }
                catch (FaultException ex)
                {
                    errorHandlingService.LogWarning($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                // Empty, unrecognised or failed reads all default to CompanyComponentId.
                return ComponentRecognitionType.CompanyComponentId;
            }
        }

        /// <summary>
        /// Config the component model name taking precedence.
        /// </summary>
        public ComponentModelNamingType ComponentModelNamingType
        {
            get
            {
                try
                {
                    // Four values are recognised, ignoring case; anything else, including null,
                    // falls through to FootprintFirst.
                    var value = GetStringSettingValue("MCAD.EComponentModelNamingType");
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Equals("FootprintFirst", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentModelNamingType.FootprintFirst;
                        }

                        if (value.Equals("ComponentIdFirst", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentModelNamingType.ComponentIdFirst;
                        }

                        if (value.Equals("FootprintFirstCustomPropertyThen", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentModelNamingType.FootprintFirstCustomPropertyThen;
                        }

                        if (value.Equals("CustomPropertyFirstFootprintThen", StringComparison.OrdinalIgnoreCase))
                        {
                            return ComponentModelNamingType.CustomPropertyFirstFootprintThen;
                        }
                    }
                }
                catch (FaultException ex)
                {
                    // Unlike most properties here, a fault is logged as an error rather than a
                    // warning.
                    errorHandlingService.Logger.Error( $"Cannot obtain server setting ComponentModelNamingType due to {ex.Message}");
                }

                return ComponentModelNamingType.FootprintFirst; // return default when server failed to reply
            }
        }

        /// <summary>
        /// Get the parameter name that is to be used to specify the 3D model name.
        /// </summary>
        public string ComponentModelNamingCustomPropertyName
        {
            get
            {
                const string key = "ComponentModelNamingCustomPropertyName";
                try
                {
                    // Returns null when the setting is unset, the server is unsupported or a fault
                    // occurs.
                    return GetStringSettingValue("MCAD.EComponentModelNamingCustomPropertyName");
                }
                catch (FaultException ex)
                {
                    errorHandlingService.Logger.Error($"Cannot obtain server setting {key} due to {ex.Message}.");
                }
                return null;
            }
        }

        /// <summary>
        /// Clears the flag so that a server previously found without settings is re-checked, and
        /// removes the login handler so the next client build does not add a second one.
        /// </summary>
        public void Reset()
        {
            serverUnsupportsSettings = false;
            serverConnectionService.OnLoggedInHandler -= ServerConnectionService_OnLoggedInHandler;
            dxpClinet = null;
        }
    }
}
