/*
 * Declares reading, saving and bulk enabling or disabling of license settings; every call but one
 * is asynchronous and takes a session id, and both status setters take the same session, account
 * and family arguments as GetLicenseSettingsAsync.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public interface ILicenseSettingsHelper
    {
        Task<List<LicenseSetting>> GetLicenseSettingsAsync(string sessionId, string cloudSessionId, string accountId, IEnumerable<string> permissionSetFamilies);
        Task<List<LicenseSetting>> GetSavedLicenseSettingsAsync(string sessionId);
        /// <summary>
        /// The only synchronous member and the only one taking no session id.
        /// </summary>
        bool IsPermissionSetEnabledWhenNoSavedConfiguration(IEnumerable<string> permissionSetFeatures);

        Task SaveLicenseSettingsAsync(IEnumerable<LicenseSetting> permissionSetSettings, string sessionId);

        Task SetStatusForAllPermissionSetsContainingFeatureAsync(string featureName, bool enabled, string sessionId, string cloudSessionId, string accountId, IEnumerable<string> permissionSetFamilies);
        Task SetStatusForPermissionSetsAsync(IEnumerable<string> permissionSetNames, bool enabled, string sessionId, string cloudSessionId, string accountId, IEnumerable<string> permissionSetFamilies);
    }
}
