/*
 * Both overloads ignore the feature list and the flag and hand out a new no-op helper, so feature
 * selection has no effect here.
 */
using System.Collections.Generic;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class EmptyLicenseSettingsHelperFactory : ILicenseSettingsHelperFactory
    {
        public ILicenseSettingsHelper CreateLicenseSettingsHelper(IEnumerable<string> allLicenseFeatures)
        {
            return new EmptyLicenseSettingsHelper();
        }

        public ILicenseSettingsHelper CreateLicenseSettingsHelper(bool featureSelectionEnabled)
        {
            return new EmptyLicenseSettingsHelper();
        }
    }
}
