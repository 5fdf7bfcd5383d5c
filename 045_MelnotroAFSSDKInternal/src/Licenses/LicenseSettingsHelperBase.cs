/*
 * Keeps a per-license enabled flag for an account, stored as one JSON list in a settings service
 * and merged with the account's licenses from the license manager. Reads load the licenses, plus
 * an A365 entry when that subscription is active, and match each one to its saved flag by GUID. A
 * license with no saved flag gets a default, off when its permission set holds a
 * disabled-by-default feature from the subclass, and those defaults are saved. Writes reread the
 * saved list, replace the entries for the changed GUIDs and save the whole list back; each method
 * that calls the shared license manager client first sets its SessionId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Clients.Interfaces;
using Newtonsoft.Json;

namespace Melnotro.AFSSDK.Internal.Licenses
{
    public abstract class LicenseSettingsHelperBase : ILicenseSettingsHelper
    {
        /// <summary>
        /// All settings for a session live under this one key, so every save overwrites the whole
        /// list.
        /// </summary>
        private const string LicenseSettingsPropertyName = "LIC.LicenseSettings";
        
        private readonly ISettingsClient settingsClient;
        private readonly ILicenseManagerClient cloudLmClient;
        /// <summary>
        /// Case-insensitive in both subclasses; permission sets holding any of these features get
        /// false as their default.
        /// </summary>
        protected abstract HashSet<string> FeaturesInDisabledByDefaultFeatureSets { get; }


        public LicenseSettingsHelperBase(ISettingsClient settingsClient, ILicenseManagerClient cloudLmClient)
        {
            this.settingsClient = settingsClient;
            this.cloudLmClient = cloudLmClient;
        }

        public async Task SaveLicenseSettingsAsync(IEnumerable<LicenseSetting> permissionSetSettings, string sessionId)
        {
            // Deduplicates before writing, keeping the first entry per LicenseGuid, so the order
            // callers pass decides which entry wins.
            var licenseSettingsJson = 
                JsonConvert.SerializeObject(GetDistinctSettings(permissionSetSettings));
            await settingsClient.SetSettingAsync(sessionId, LicenseSettingsPropertyName, licenseSettingsJson);
        }

        public async Task<List<LicenseSetting>> GetSavedLicenseSettingsAsync(string sessionId)
        {
            var settingsJson = await settingsClient.GetSetting(sessionId, LicenseSettingsPropertyName);
            // A null or empty stored value means nothing was saved yet, and an empty list is
            // returned rather than null.
            if (string.IsNullOrEmpty(settingsJson))
            {
                return new List<LicenseSetting>();
            }
            // Deduplicated again on read, so a stored list with repeated GUIDs still yields one
            // entry per GUID, the first one kept.
            return GetDistinctSettings(JsonConvert.DeserializeObject<List<LicenseSetting>>(settingsJson));
        }

        /// <summary>
        /// Example: licenses A, B, C with saved [A=false] returns A=false plus defaults for B and
        /// C, then saves [A=false, B, C]; saved entries for licenses no longer on the account stay
        /// stored but are not returned.
        /// </summary>
        public async Task<List<LicenseSetting>> GetLicenseSettingsAsync(string sessionId, string cloudSessionId,
            string accountId, IEnumerable<string> permissionSetFamilies)
        {
            var licenses = await GetLicensesAsync(cloudSessionId, accountId, permissionSetFamilies);

            var savedSettings = await GetSavedLicenseSettingsAsync(sessionId);
            var savedSettingsByLicense = savedSettings.ToDictionary(s => s.LicenseGuid, s => s.Enabled);
            
            var settingsToReturn = new List<LicenseSetting>();
            var licensesWithDefaultSettings = new List<LicenseInfo>();
            foreach (var license in licenses)
            {
                // The saved flag wins, but the details come from the current license data, not
                // from the saved entry.
                if (savedSettingsByLicense.TryGetValue(license.Guid, out var settingEnabled))
                {
                    settingsToReturn.Add(ConvertToSetting(license, settingEnabled));
                }
                else
                {
                    licensesWithDefaultSettings.Add(license);
                }
            }

            // Defaults are fetched and saved only when some license has no saved entry, so a fully
            // configured account causes no write.
            if (licensesWithDefaultSettings.Any())
            {
                var defaultSettingsForNewPermissionSets =
                    (await GetDefaultSettingValuesAsync(licensesWithDefaultSettings, cloudSessionId)).ToList();
                settingsToReturn.AddRange(defaultSettingsForNewPermissionSets);
                
                // Saved entries come first, so after deduplication an existing flag is not
                // replaced by a default.
                var updatedSettings =
                    savedSettings.Concat(defaultSettingsForNewPermissionSets).ToList();
                await SaveLicenseSettingsAsync(updatedSettings, sessionId);
            }

            return settingsToReturn;
        }

        /// <summary>
        /// Returns false when any given feature name appears in the disabled-by-default set, and
        /// true otherwise, including for an empty list.
        /// </summary>
        public bool IsPermissionSetEnabledWhenNoSavedConfiguration(IEnumerable<string> permissionSetFeatures)
        {
            return !FeaturesInDisabledByDefaultFeatureSets.Intersect(permissionSetFeatures)
                .Any();
        }

        public async Task SetStatusForAllPermissionSetsContainingFeatureAsync(string featureName, bool enabled, string sessionId,
            string cloudSessionId, string accountId, IEnumerable<string> permissionSetFamilies)
        {
            var licenses = await GetLicensesAsync(cloudSessionId, accountId, permissionSetFamilies);
            // The lookup returns an empty sequence for a GUID with no licenses and groups several
            // licenses that share one permission set.
            var allLicensesByPermissionSetGuid = licenses.ToLookup(lic => lic.PermissionSetGuid);
            
            var uniquePermissionSetGuids =
                licenses.Select(lic => lic.PermissionSetGuid).Distinct();

            cloudLmClient.SessionId = cloudSessionId;
            // Only permission sets whose permission map names the feature, ignoring case, are
            // kept; licenses of other sets keep their saved flags.
            var permissionSetsContainingFeature = (await cloudLmClient.GetPermissionSetsAsync(uniquePermissionSetGuids))
                .WebResult.PermissionSets
                .Where(set => set.PermissionMap.Any(map =>
                    string.Equals(map.PermissionName, featureName, StringComparison.OrdinalIgnoreCase)))
                .ToList();

            // Nothing is read from or written to the settings store when no permission set holds
            // the feature.
            if (!permissionSetsContainingFeature.Any())
            {
                return;
            }

            // Every license of each matching set gets the requested flag, so one feature can
            // switch several licenses at once.
            var changedSettings =
                permissionSetsContainingFeature
                    .SelectMany(set => allLicensesByPermissionSetGuid[set.GUID])
                    .Select(lic => ConvertToSetting(lic, enabled));
                
            await UpdateLicenseSettingsAsync(changedSettings, sessionId);
        }

        public async Task SetStatusForPermissionSetsAsync(IEnumerable<string> permissionSetNames, bool enabled, string sessionId,
            string cloudSessionId, string accountId, IEnumerable<string> permissionSetFamilies)
        {
            var uniquePermissionSetNames = new HashSet<string>(permissionSetNames, StringComparer.OrdinalIgnoreCase);
            var licenses = await GetLicensesAsync(cloudSessionId, accountId, permissionSetFamilies);
            var changedSettings = licenses.Where(lic => uniquePermissionSetNames.Contains(lic.PermissionSetName))
                .Select(lic => ConvertToSetting(lic, enabled)).ToList();

            if (!changedSettings.Any())
            {
                return;
            }

            await UpdateLicenseSettingsAsync(changedSettings, sessionId);
        }

        private static List<LicenseSetting> GetDistinctSettings(IEnumerable<LicenseSetting> permissionSetSettings)
        {
            // Keeps the first setting per LicenseGuid in input order; for example [A=true,
            // A=false] becomes [A=true].
            return permissionSetSettings
                .GroupBy(setting => setting.LicenseGuid)
                .Select(group => group.First())
                .ToList();
        }

        private static LicenseSetting ConvertToSetting(LicenseInfo licenseInfo, bool enabled)
        {
            return new LicenseSetting
            {
                Enabled = enabled,
                LicenseGuid = licenseInfo.Guid,
                ActivationCode = licenseInfo.ActivationCode,
                EndDate = licenseInfo.EndDate,
                PermissionSetName = licenseInfo.PermissionSetName,
                RightToUpgradeExpiryDate = licenseInfo.RightToUpgradeExpiryDate,
                StartDate = licenseInfo.StartDate
            };
        }

        private static LicenseInfo ConvertToLicenseInfo(LicenseManagerService.LIC_License license)
        {
            return new LicenseInfo
            {
                Guid = license.GUID,
                ActivationCode = license.ActivationCode,
                EndDate = license.EndDate,
                PermissionSetGuid = license.PermissionSetGUID,
                PermissionSetName = license.PermissionSetName,
                RightToUpgradeExpiryDate = license.RightToUpgradeExpiryDate,
                StartDate = license.StartDate,
            };
        }

        /// <summary>
        /// Combines the account's licenses for the given families with the A365 entry, if any; both
        /// calls run in turn on the shared client after its SessionId is set.
        /// </summary>
        private async Task<List<LicenseInfo>> GetLicensesAsync(string cloudSessionId, string accountId,
            IEnumerable<string> permissionSetFamilies)
        {
            cloudLmClient.SessionId = cloudSessionId;
            var licensesResult =
                await cloudLmClient.GetLicensesForAccountAsync(accountId, permissionSetFamilies);
            var a365StandardLicense = await GetA365StandardLicenseAsync(cloudSessionId, accountId);

            return licensesResult.WebResult.Records
                .Select(ConvertToLicenseInfo)
                .Concat(a365StandardLicense)
                .ToList();
        }

        private async Task<IEnumerable<LicenseInfo>> GetA365StandardLicenseAsync(string cloudSessionId, string accountId)
        {
            cloudLmClient.SessionId = cloudSessionId;
            var subscriptionResult = await cloudLmClient.CheckActiveA365SubscriptionForAccountAsync(accountId);

            if (subscriptionResult.A365SubscriptionIsActive)
            {
                var a365sandardPermissionSetGuid = "52636AF9-E54B-2C56-4CC0-93C7B6BD5696";
                
                return (await cloudLmClient.GetPermissionSetsAsync(
                        new List<string>
                        {
                            a365sandardPermissionSetGuid
                        }))
                    .WebResult.PermissionSets
                    .Select(set => new LicenseInfo
                    {
                        Guid = set.GUID,
                        PermissionSetName = set.SetName,
                        PermissionSetGuid = set.GUID
                    });
            }

            // Without an active subscription nothing is added, and the result holds only the
            // account's licenses.
            return Enumerable.Empty<LicenseInfo>();
        }

        private async Task<IEnumerable<LicenseSetting>> GetDefaultSettingValuesAsync(List<LicenseInfo> licenseInfos, string cloudSessionId)
        {
            cloudLmClient.SessionId = cloudSessionId;
            
            var allLicenseGuids = licenseInfos.Select(lic => lic.Guid);
            
            // The remote call runs once at the await; the Where and Select below are evaluated
            // again in memory for each Contains in the loop.
            var disabledByDefaultPermissionSetGuids =
                (await cloudLmClient.GetLicensePermissionSetsAsync(allLicenseGuids)).WebResult.PermissionSets
                .Where(set => set.PermissionMap.Any(p => FeaturesInDisabledByDefaultFeatureSets.Contains(p.PermissionName)))
                .Select(set => set.GUID);

            var changedSettings = new List<LicenseSetting>();
            foreach (var licenseInfo in licenseInfos)
            {
                // Example: for permission sets X, which holds a listed feature, and Y, licenses on
                // X get false and licenses on Y get true; GUIDs are compared exactly.
                var isEnabled = !disabledByDefaultPermissionSetGuids.Contains(licenseInfo.PermissionSetGuid);
                changedSettings.Add(ConvertToSetting(licenseInfo, isEnabled));
            }

            return changedSettings;
        }

        /// <summary>
        /// Example: saved [A=true, B=true] and changed [B=false, C=false] save [A=true, B=false,
        /// C=false]; changed entries replace saved ones with the same GUID and new GUIDs are
        /// appended.
        /// </summary>
        private async Task UpdateLicenseSettingsAsync(IEnumerable<LicenseSetting> changedSettings, string sessionId)
        {
            var changedLicenseGuids =
                new HashSet<string>(changedSettings.Select(setting => setting.LicenseGuid)); 
            
            var settingsToSave = (await GetSavedLicenseSettingsAsync(sessionId))
                .Where(lic => !changedLicenseGuids.Contains(lic.LicenseGuid))
                .Concat(changedSettings);
            await SaveLicenseSettingsAsync(settingsToSave, sessionId);
        }
    }
}
