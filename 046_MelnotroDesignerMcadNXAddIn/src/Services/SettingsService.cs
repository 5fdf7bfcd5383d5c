/*
 * Provides NX add-in settings. The component-height threshold is read and written through the
 * add-in's user settings. The copper and vias switches update both the shared design-change policy
 * and the saved settings. Server feature permissions can switch copper collaboration back off.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Interfaces;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    [Export(typeof(ISettingsService))]
    internal class SettingsService : ISettingsService
    {
        [Import]
        private IDesignChangesPolicy designChangesPolicy;

        public decimal MaxFreePadRecognizeSizeInCoord => throw new System.NotImplementedException();

        public bool RF20Model { get; set; }

        /// <summary>
        /// The setter changes Settings.Default in memory only. Unlike the collaboration switches,
        /// it does not call Save.
        /// </summary>
        public decimal IgnoreComponentsSmallerThanHeight
        {
            get
            {
                return Settings.Default.IgnoreComponentsSmallerThanHeight;
            }
            set
            {
                Settings.Default.IgnoreComponentsSmallerThanHeight = value;
            }
        }

        /// <summary>
        /// Bundles the arguments into an AddInConfiguration returned as object, so callers must
        /// cast it back.
        /// </summary>
        public object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode = false, IDesignData currentDesign = null)
        {
            var config = new AddInConfiguration()
            { 
                Project = project,
                LocalFilesTestMode = localFilesTestMode,
                CurrentDesign = currentDesign
            };

            return config;
        }

        /// <summary>
        /// Switches copper collaboration off and saves only when the server does not allow the
        /// advanced-geometry feature and the setting is currently on. It never switches the setting
        /// on.
        /// </summary>
        public void UpdateSettingsByAllowedFeatures(IServerConnectionService serverConnectionService)
        {
            if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry")
                && Settings.Default.EnableCopperCollaboration)
            {
                Settings.Default.EnableCopperCollaboration = false;
                Settings.Default.Save();
            }
        }

        public bool GetBooleanValue(string key, bool defaultValue = false)
        {
            return defaultValue;
        }

        public string GetStringValue(string key, string defaultValue = null)
        {
            if (key.Equals("SupportWS"))
            {
                return "";
            }
            throw new System.NotImplementedException();
        }

        public void SetBooleanValue(string key, bool value)
        {
            throw new System.NotImplementedException();
        }

        public void SetStringValue(string key, string value)
        {
            throw new System.NotImplementedException();
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.NX;
        }

        /// <summary>
        /// Enables detection in the shared policy first, then saves the flag so it persists in user
        /// settings.
        /// </summary>
        public void TurnOnCopperCollaboration()
        {
            designChangesPolicy.DetectCopperChanges = true;
            Settings.Default.EnableCopperCollaboration = true;
            Settings.Default.Save();
        }

        /// <summary>
        /// Same two steps for vias: policy first, then the saved flag.
        /// </summary>
        public void TurnOnViasCollaboration()
        {
            designChangesPolicy.DetectViasChanges = true;
            Settings.Default.EnableViasCollaboration = true;
            Settings.Default.Save();
        }
    }
}
