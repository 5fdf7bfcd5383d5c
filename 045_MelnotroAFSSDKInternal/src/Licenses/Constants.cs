/*
 * Groups fixed string keys as compile-time constants: license feature names, one permission set
 * identifier and one settings key.
 */
namespace Melnotro.AFSSDK.Internal.Licenses
{
    /// <summary>
    /// Internal, so the public nested classes are still reachable only from inside this assembly.
    /// </summary>
    internal static class Constants
    {
        public static class LicenseFeatures
        {
            public const string FeatureSelection = "Melnotro_AFS_FeaturesSelection";
            public const string DoNotAutoAcquire = "Melnotro_AFS_DoNotAutoAcquire";
            public const string ManagedFlows = "Melnotro_Vault_Managed_Flows";
        }

        public static class PermissionSets
        {
            public const string A365STDPermissionSetId = "52636AF9-E54B-2C56-4CC0-93C7B6BD5696";
        }

        public static class Settings
        {
            public const string EnabledLicenseSettings = "LIC.LicenseSettings";
        }
    }
}
