/*
 * Exposed through MEF as the ISettingsService for the Inventor add-in, it maps several settings
 * onto the application's Settings.Default store. Copper and vias collaboration are switched on by
 * updating both the stored setting and the imported IDesignChangesPolicy and then saving. Copper
 * collaboration is switched off again when the server does not allow the advanced geometry
 * feature.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    [Export(typeof(ISettingsService))]
    class SettingsService : ISettingsService
    {
        [Import]
        private IDesignChangesPolicy designChangesPolicy;

        public bool RF20Model { get; set; }

        /// <summary>
        /// Reads and writes Settings.Default directly; the setter does not call Save, so
        /// persistence depends on a later save.
        /// </summary>
        public Decimal IgnoreComponentsSmallerThanHeight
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
        /// Bundles the arguments into an AddInConfiguration without validating them; the return
        /// type is object, so callers must cast.
        /// </summary>
        public object ApplicationSpecificDesignDataConfiguration(ProjectData project, bool localFilesTestMode, IDesignData currentDesign)
        {
            return new AddInConfiguration
            {
                Project = project,
                LocalFilesTestMode = localFilesTestMode,
                CurrentDesign = currentDesign,
            };
        }

        public void UpdateSettingsByAllowedFeatures(IServerConnectionService serverConnectionService)
        {
            // Saves only when copper collaboration was on and the feature is not allowed, so an
            // allowed feature or an already-off setting causes no write.
            if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry") &&
                Settings.Default.EnableCopperCollaboration)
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
            switch (key)
            {
                case "SupportWS":
                    return string.Empty;
            }

            throw new NotImplementedException();
		}

        public void SetBooleanValue(string key, bool value)
        {
            throw new NotImplementedException();
        }

        public void SetStringValue(string key, string value)
        {
            throw new NotImplementedException();
        }

        public decimal MaxFreePadRecognizeSizeInCoord { get { throw new NotImplementedException(); } }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.InventorAddIn;
        }

        /// <summary>
        /// The setting and the policy flag are both set before Save, so the policy reflects the
        /// change even if saving fails.
        /// </summary>
        public void TurnOnCopperCollaboration()
        {
            Settings.Default.EnableCopperCollaboration = true;
            designChangesPolicy.DetectCopperChanges = true;
            Settings.Default.Save();
        }

        public void TurnOnViasCollaboration()
        {
            Settings.Default.EnableViasCollaboration = true;
            designChangesPolicy.DetectViasChanges = true;
            Settings.Default.Save();
        }
    }
}
