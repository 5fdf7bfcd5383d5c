/*
 * Does nothing, in place of a service-backed license settings helper: reads return new empty
 * lists, writes complete at once without storing anything, and permission sets always count as
 * enabled when nothing is saved, so callers can use it with no service behind it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public class EmptyLicenseSettingsHelper : ILicenseSettingsHelper
    {
        public Task<List<LicenseSetting>> GetLicenseSettingsAsync(string sessionId, string cloudSessionId, 
            string accountId, IEnumerable<string> permissionSetFamilies)
        {
            return Task.FromResult(new List<LicenseSetting>());
        }

        public Task<List<LicenseSetting>> GetSavedLicenseSettingsAsync(string sessionId)
        {
            return Task.FromResult(new List<LicenseSetting>());
        }

        /// <summary>
        /// Returns true for any input, including an empty list, whereas the service-backed helpers
        /// return false when a disabled-by-default feature is present.
        /// </summary>
        public bool IsPermissionSetEnabledWhenNoSavedConfiguration(IEnumerable<string> permissionSetFeatures)
        {
            return true;
        }

        public Task SaveLicenseSettingsAsync(IEnumerable<LicenseSetting> permissionSetSettings, string sessionId)
        {
            return Task.CompletedTask;
        }

        public Task SetStatusForAllPermissionSetsContainingFeatureAsync(
            string featureName,
            bool enabled,
            string sessionId,
            string cloudSessionId,
            string accountId,
            IEnumerable<string> permissionSetFamilies)
        {
            return Task.CompletedTask;
        }

        public Task SetStatusForPermissionSetsAsync(IEnumerable<string> permissionSetNames, bool enabled, string sessionId, string cloudSessionId, 
            string accountId, IEnumerable<string> permissionSetFamilies)
        {
            return Task.CompletedTask;
        }
    }
}
