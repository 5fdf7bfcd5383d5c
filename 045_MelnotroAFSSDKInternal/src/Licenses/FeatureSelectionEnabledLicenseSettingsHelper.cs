/*
 * Helper variant chosen when the feature-selection feature is licensed; it adds a second name to
 * the disabled-by-default set, so new licenses whose permission sets hold either listed feature
 * are saved as disabled.
 */
using System;
using System.Collections.Generic;
using Melnotro.AFSSDK.Clients.Interfaces;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class FeatureSelectionEnabledLicenseSettingsHelper : LicenseSettingsHelperBase
    {
        protected override HashSet<string> FeaturesInDisabledByDefaultFeatureSets { get; } =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "Melnotro_Vault_Managed_Flows",
                "Melnotro_AFS_DoNotAutoAcquire"
            };


        public FeatureSelectionEnabledLicenseSettingsHelper(ISettingsClient settingsServiceClient, ILicenseManagerClient cloudLmClient) 
            : base(settingsServiceClient, cloudLmClient)
        {
        }
    }
}
