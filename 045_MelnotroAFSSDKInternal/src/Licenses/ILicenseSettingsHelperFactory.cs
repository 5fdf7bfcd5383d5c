using System.Collections.Generic;
namespace Melnotro.AFSSDK.Internal.Licenses
{
    /// <summary>
    /// Used for creating an instance of an <see cref="ILicenseSettingsHelper"/>
    /// </summary>
    public interface ILicenseSettingsHelperFactory
    {
        /// <summary>
        /// Creates an instance of an <see cref="ILicenseSettingsHelper"/>
        /// with a list of license features
        /// </summary>
        /// <param name="allLicenseFeatures">The license features to manage.</param>
        ILicenseSettingsHelper CreateLicenseSettingsHelper(IEnumerable<string> allLicenseFeatures);

        /// <summary>
        /// Creates an instance of an <see cref="ILicenseSettingsHelper"/>
        /// without a list of license features
        /// </summary>
        ILicenseSettingsHelper CreateLicenseSettingsHelper(bool featureSelectionEnabled);
    }
}
