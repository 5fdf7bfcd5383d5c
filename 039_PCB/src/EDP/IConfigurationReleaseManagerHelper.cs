/*
 * Wraps Internal_DM_CurrentConfiguration on IConfigurationReleaseManager so callers get an
 * IVaultConfiguration, or null when the returned object is of another type.
 */
namespace EDP
{
    public static class IConfigurationReleaseManagerHelper
    {
        public static IVaultConfiguration DM_CurrentConfiguration(this IConfigurationReleaseManager configurationreleasemanagerIntf)
        {
            var __wrappedRetVal = configurationreleasemanagerIntf.Internal_DM_CurrentConfiguration();
            return __wrappedRetVal as IVaultConfiguration;
        }
    }
}
