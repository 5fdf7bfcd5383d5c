/*
 * Builds one settings client and one license manager client from the two URLs and passes those
 * same instances to every helper it creates, so helpers share their state, including the license
 * manager client's SessionId. The helper type depends on whether feature selection is licensed.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.AFSSDK.Clients;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class LicenseSettingsHelperFactory : ILicenseSettingsHelperFactory
    {
        private readonly Clients.Interfaces.ISettingsClient settingsClient;
        private readonly Clients.Interfaces.ILicenseManagerClient cloudLmClient;

        public LicenseSettingsHelperFactory(string settingsServiceUrl, string cloudLmServiceUrl)
        {
            settingsClient = new SettingsClient(settingsServiceUrl);
            cloudLmClient = new LicenseManagerClientSdk(cloudLmServiceUrl);
        }

        public ILicenseSettingsHelper CreateLicenseSettingsHelper(IEnumerable<string> allLicenseFeatures)
        {
            // This overload only looks for the feature-selection name, then defers to the flag
            // overload.
            var featureSelectionLicenseEnabled = allLicenseFeatures.Contains("Melnotro_AFS_FeaturesSelection");
            return CreateLicenseSettingsHelper(featureSelectionLicenseEnabled);
        }

        public ILicenseSettingsHelper CreateLicenseSettingsHelper(bool featureSelectionEnabled)
        {
            return featureSelectionEnabled
                    ? (ILicenseSettingsHelper) new FeatureSelectionEnabledLicenseSettingsHelper(settingsClient, cloudLmClient)
                    : new NoFeatureSelectionLicenseSettingsHelper(settingsClient, cloudLmClient);
        }
    }
}
