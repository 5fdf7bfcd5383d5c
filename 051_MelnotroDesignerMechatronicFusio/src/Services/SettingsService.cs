/*
 * Fusion-side settings service, exported through MEF and claimed by the Fusion host alone.
 * IgnoreComponentsSmallerThanHeight is read from and written to the add-in's application settings.
 * RF20Model lives only in memory for this instance. Lookups by key return the caller's default,
 * with one key treated specially, and the collaboration and feature-update methods do nothing.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    [Export(typeof(ISettingsService))]
    internal class SettingsService : ISettingsService, IApplicationSpecific
    {
        public bool RF20Model { get; set; }

        public decimal MaxFreePadRecognizeSizeInCoord => throw new System.NotImplementedException();

        public decimal IgnoreComponentsSmallerThanHeight
        {
            get
            {
                // Values pass through Settings.Default, so the setting is shared by every user of
                // those application settings.
                return Settings.Default.IgnoreComponentsSmallerThanHeight;
            }
            set
            {
                Settings.Default.IgnoreComponentsSmallerThanHeight = value;
            }
        }

        public object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode = false, IDesignData currentDesign = null)
        {
            return null;
        }

        public bool GetBooleanValue(string key, bool defaultValue = false)
        {
            // Every key gives back the caller's default, so the default chosen at each call site
            // decides the behaviour.
            return defaultValue;
        }

        public string GetStringValue(string key, string defaultValue = null)
        {
            // The key is compared with ordinal, case-sensitive equality. "SupportWS" returns an
            // empty string whatever default is passed, and a null key throws
            // NullReferenceException.
            if (key.Equals("SupportWS"))
            {
                return string.Empty;
            }

            return defaultValue;
        }

        public void SetBooleanValue(string key, bool value)
        {
            throw new System.NotImplementedException();
        }

        public void SetStringValue(string key, string value)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Only the Fusion host is supported.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return (applicationId == HostingApplicationType.Fusion);
        }

        public void TurnOnCopperCollaboration()
        {
        }

        public void TurnOnViasCollaboration()
        {
        }

        public void UpdateSettingsByAllowedFeatures(IServerConnectionService serverConnectionService)
        {
        }
    }
}
