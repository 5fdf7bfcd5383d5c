/*
 * Helper variant used when feature selection is not licensed; one feature is in its
 * disabled-by-default set, so only newly seen licenses whose permission sets hold that feature
 * start disabled.
 */
using System;
using System.Collections.Generic;
using Melnotro.AFSSDK.Clients.Interfaces;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class NoFeatureSelectionLicenseSettingsHelper : LicenseSettingsHelperBase
    {
        protected override HashSet<string> FeaturesInDisabledByDefaultFeatureSets { get; } =
            new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                "Melnotro_AFS_DoNotAutoAcquire"
            };

        public NoFeatureSelectionLicenseSettingsHelper(ISettingsClient settingsServiceClient, ILicenseManagerClient cloudLmClient) 
            : base(settingsServiceClient, cloudLmClient)
        {
        }
    }
}
