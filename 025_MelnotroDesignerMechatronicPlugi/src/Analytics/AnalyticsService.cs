/*
 * Exposes analytics as a MEF export of IAnalyticsService, gated by a registry flag and backed by
 * AnalyticsMonitor. IsEnabled reads the flag from the current user's key and falls back to the
 * machine-wide WOW6432Node key. Setting the flag writes the user value and calls Start. Start
 * replaces any existing monitor and, when analytics is enabled, initializes a new one with the
 * installation ID and the settable properties. Those properties are read only when Start runs, so
 * they should be set before it, and tracking calls do nothing while no monitor exists.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Analytics
{
    [Export(typeof(IAnalyticsService))]
    public class AnalyticsService : IAnalyticsService
    {
        private const string ConfigRoot = @"Software\Melnotro\CoDesigner";
        private const string Config32Root = @"Software\WOW6432Node\Melnotro\CoDesigner";
        private const string AnalyticsEnabled = "AnalyticsEnabled";
        private const string InstallationPrefix = "Installation_";

        private const string MCADAddinsProductId = "ANALYTICS_PRODUCT_ID_PLACEHOLDER";
        private const string OnValue = "1";
        private const string OffValue = "0";

        private AnalyticsMonitor monitor;

        #region IAnalyticsService

        public string ProductName { get; set; }

        public string ProductVersion { get; set; }

        public bool IsEnabled
        {
            get
            {
                // A missing key or an empty user value defers to the machine value. Only the exact
                // string "1" enables analytics.
                using (RegistryKey mainKey = Registry.CurrentUser.OpenSubKey(ConfigRoot))
                {
                    var value = (string)mainKey?.GetValue(AnalyticsEnabled, string.Empty);
                    if (string.IsNullOrEmpty(value))
                    {
                        using (RegistryKey machineKey = Registry.LocalMachine.OpenSubKey(Config32Root))
                        {
                            value = (string)machineKey?.GetValue(AnalyticsEnabled, string.Empty);
                        }
                    }
                    return value == OnValue;
                }
            }
            set
            {
                // Writes only when the effective state changes, and the user value then overrides
                // the machine one. For example, disabling while the user value is empty and the
                // machine value is "1" stores "0". The following Start creates a monitor when
                // enabled, or only stops the current one when disabled.
                if (IsEnabled != value)
                {
                    var mainKey = Registry.CurrentUser.OpenSubKey(ConfigRoot, true) ??
                                  Registry.CurrentUser.CreateSubKey(ConfigRoot);

                    if (mainKey != null)
                    {
                        mainKey.SetValue(AnalyticsEnabled, value ? OnValue : OffValue);
                        mainKey.Dispose();
                        Start();
                    }
                }
            }
        }

        private string installationID;
        public string InstallationID
        {
            get
            {
                // Cached after the first read. The value name joins the prefix with the host
                // executable's full path, so each executable keeps its own ID. When no ID is
                // stored, a new 32-hex-digit GUID is generated. If the user key is absent, that
                // GUID is not persisted and lasts only for this instance.
                if (installationID != null)
                    return installationID;

                var twoDollarIdKey = InstallationPrefix + Process.GetCurrentProcess().MainModule.FileName;
                using (var key = Registry.CurrentUser.OpenSubKey(ConfigRoot, true))
                {
                    if (key != null)
                    {
                        installationID = key.GetValue(twoDollarIdKey) as string;
                    }

                    if (installationID == null)
                    {
                        installationID = Guid.NewGuid().ToString("N");
                        key?.SetValue(twoDollarIdKey, installationID);
                    }
                }

                return installationID;
            }
        }

        public string MCADType { get; set; }

        public string MCADVersion { get; set; }

        public bool? IsOnPermServer { get; set; }

        public bool? IsMelnotroUser { get; set; }

        public string PdmName { get; set; }

        public string Organisation { get; set; }

        public string UserId { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        public void Start()
        {
            // Stopping first keeps at most one native monitor alive.
            if (monitor != null)
            {
                Stop();
            }

            if (!IsEnabled)
            {
                return;
            }

            // Nullable flags map true to "1", and both false and null to "0".
            var properties = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("MCAD_Type", MCADType),
                new Tuple<string, string>("MCAD_Version", MCADVersion),
                new Tuple<string, string>("MCAD_CoDesigner_Version", ProductVersion),
                new Tuple<string, string>("MCAD_IsOnPermServer", IsOnPermServer == true ? OnValue : OffValue),
                new Tuple<string, string>("MCAD_IsMelnotroUser", IsMelnotroUser == true ? OnValue : OffValue),
                new Tuple<string, string>("MCAD_PdmName", PdmName),
                new Tuple<string, string>("MCAD_Organization", Organisation),
                new Tuple<string, string>("UserId", UserId)
            };

            monitor = new AnalyticsMonitor(MCADAddinsProductId, ProductVersion);
            monitor.Initialize(InstallationID, properties);
        }

        public void Stop()
        {
            monitor?.Dispose();
            monitor = null;
        }

        public void TrackEvent(string eventId)
        {
            monitor?.Track(eventId);
        }

        public void TrackValue(string valueId, long value)
        {
            monitor?.TrackValue(valueId, value);
        }

        #endregion
    }
}
