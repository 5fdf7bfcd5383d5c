using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Settings.Caching
{
    /// <summary>
    /// Reads each server setting once, on first use, for one operation that needs it many times.
    /// A setting that cannot be read is logged and its default kept. A new login drops the cache.
    /// </summary>
    public class ServerSettingsLazyCache
    {
        private readonly IServerSettingsService serverSettingsService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly bool reportIssuesToUser;
        /// <summary>
        /// Keyed by the property name, one entry per setting, kept until the next login clears it.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ServerSettingsLazyCache(IServerSettingsService serverSettingsService,
                                       IServerConnectionService serverConnectionService,
                                       IErrorHandlingService errorHandlingService,
                                       bool reportIssuesToUser = true)
        {
            this.serverSettingsService = serverSettingsService;
            this.errorHandlingService = errorHandlingService;
            this.reportIssuesToUser = reportIssuesToUser;
            if (serverConnectionService != null)
            {
                // Clearing on login makes each setting be read again for the new session.
                serverConnectionService.OnLoggedInHandler += (sender, e) => values.Clear();
            }
        }

        public bool EnableComponentsRecognition => Get(nameof(EnableComponentsRecognition), s => s.EnableComponentsRecognition);
        public bool UseNativeMCADModels => Get(nameof(UseNativeMCADModels), s => s.UseNativeMCADModels);
        public string CompanyComponentId => Get(nameof(CompanyComponentId), s => s.CompanyComponentId);
        public string ECompanyComponentId => Get(nameof(ECompanyComponentId), s => s.ECompanyComponentId);
        public string DMSComponentName => Get(nameof(DMSComponentName), s => s.DMSComponentName);
        public ComponentRecognitionType ComponentRecognitionType => Get(nameof(ComponentRecognitionType), s => s.ComponentRecognitionType);
        public ComponentModelNamingType ComponentModelNamingType => Get(nameof(ComponentModelNamingType), s => s.ComponentModelNamingType);
        public string ComponentModelNamingCustomPropertyName => Get(nameof(ComponentModelNamingCustomPropertyName), s => s.ComponentModelNamingCustomPropertyName);

        private T Get<T>(string name, Func<IServerSettingsService, T> read)
        {
            object value;
            // A default cached after a failed read is returned too, so a failing setting is read
            // and reported only once per login.
            if (values.TryGetValue(name, out value))
            {
                // The cast holds only because each name is always stored with the one type its
                // property reads.
                return (T)value;
            }

            // On failure the result is default(T): false, null, or the enum value for 0.
            T result = default(T);
            try
            {
                result = read(serverSettingsService);
            }
            catch (Exception ex)
            {
                string message = string.Format("Cannot read server setting {0}: {1}", name, ex.Message);
                if (reportIssuesToUser)
                {
                    errorHandlingService?.LogWarning(message);
                }
                else
                {
                    errorHandlingService?.Logger?.Warn(message);
                }
            }

            // The value is stored even after a failure, so later reads return it without calling
            // the service.
            values[name] = result;
            return result;
        }
    }
}
