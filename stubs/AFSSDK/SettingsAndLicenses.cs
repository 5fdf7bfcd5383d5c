// Stand-ins for the SDK's settings-service client (GET settings/<name> reads a value, 404 = none; POST
// settings/<name> writes one) and the cloud licence-manager client. The licence stand-in always refuses:
// an account holds no licences, no permission sets are known and no subscription is active.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Clients.Interfaces;
using Melnotro.AFSSDK.LicenseManagerService;
using Newtonsoft.Json.Linq;

namespace Melnotro.AFSSDK.LicenseManagerService
{
    public class LIC_License
    {
        public string GUID { get; set; }
        public string ActivationCode { get; set; }
        public string PermissionSetGUID { get; set; }
        public string PermissionSetName { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? RightToUpgradeExpiryDate { get; set; }
    }

    public class LIC_PermissionSetMap
    {
        public string PermissionName { get; set; }
    }

    public class LIC_PermissionSet
    {
        public string GUID { get; set; }
        public string SetName { get; set; }
        public LIC_PermissionSetMap[] PermissionMap { get; set; }
    }

    public class LicenseRecords
    {
        public LIC_License[] Records { get; set; }
    }

    public class PermissionSetRecords
    {
        public LIC_PermissionSet[] PermissionSets { get; set; }
    }

    public class LicenseManagerResponse<T>
    {
        public T WebResult { get; set; }
    }

    public class A365SubscriptionCheck
    {
        public bool A365SubscriptionIsActive { get; set; }
    }
}

namespace Melnotro.AFSSDK.Clients.Interfaces
{
    public interface ISettingsClient
    {
        Task<string> GetSetting(string sessionId, string name);
        Task SetSettingAsync(string sessionId, string name, string value);
    }

    public interface ILicenseManagerClient
    {
        string SessionId { get; set; }
        Task<LicenseManagerResponse<LicenseRecords>> GetLicensesForAccountAsync(string accountId, IEnumerable<string> permissionSetFamilies);
        Task<LicenseManagerResponse<PermissionSetRecords>> GetPermissionSetsAsync(IEnumerable<string> permissionSetGuids);
        Task<LicenseManagerResponse<PermissionSetRecords>> GetLicensePermissionSetsAsync(IEnumerable<string> licenseGuids);
        Task<A365SubscriptionCheck> CheckActiveA365SubscriptionForAccountAsync(string accountId);
    }
}

namespace Melnotro.AFSSDK.Clients
{
    /// <summary>
    /// Settings-service client: GET settings/&lt;name&gt; reads a value as text (404: no such setting, null),
    /// POST settings/&lt;name&gt; with the value as a JSON string writes it.
    /// </summary>
    public class SettingsClient : ISettingsClient
    {
        private readonly string serviceUrl;

        public SettingsClient(string serviceUrl)
        {
            this.serviceUrl = serviceUrl;
        }

        public async Task<string> GetSetting(string sessionId, string name)
        {
            using (var client = CreateHttpClient(sessionId))
            using (var response = await client.GetAsync("settings/" + Uri.EscapeDataString(name)).ConfigureAwait(false))
            {
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    return null;
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new System.Net.Http.HttpRequestException($"Reading setting {name} failed with {(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                return text;
            }
        }

        public async Task SetSettingAsync(string sessionId, string name, string value)
        {
            using (var client = CreateHttpClient(sessionId))
            using (var content = new System.Net.Http.StringContent(new JValue(value).ToString(Newtonsoft.Json.Formatting.None), System.Text.Encoding.UTF8, "application/json"))
            using (var response = await client.PostAsync("settings/" + Uri.EscapeDataString(name), content).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                    throw new System.Net.Http.HttpRequestException($"Saving setting {name} failed with {(int)response.StatusCode} {response.ReasonPhrase}");
            }
        }

        private System.Net.Http.HttpClient CreateHttpClient(string sessionId)
        {
            var client = new System.Net.Http.HttpClient { BaseAddress = new Uri(serviceUrl.TrimEnd('/') + "/") };
            if (!string.IsNullOrEmpty(sessionId))
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("AFSSessionID", sessionId);
            return client;
        }
    }

    /// <summary>Licence-manager stand-in: refuses, the account has no licence and no active subscription.</summary>
    public class LicenseManagerClientSdk : ILicenseManagerClient
    {
        public LicenseManagerClientSdk(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }
        public string SessionId { get; set; }

        public Task<LicenseManagerResponse<LicenseRecords>> GetLicensesForAccountAsync(string accountId, IEnumerable<string> permissionSetFamilies) =>
            Task.FromResult(new LicenseManagerResponse<LicenseRecords> { WebResult = new LicenseRecords { Records = Array.Empty<LIC_License>() } });

        public Task<LicenseManagerResponse<PermissionSetRecords>> GetPermissionSetsAsync(IEnumerable<string> permissionSetGuids) => NoSets();

        public Task<LicenseManagerResponse<PermissionSetRecords>> GetLicensePermissionSetsAsync(IEnumerable<string> licenseGuids) => NoSets();

        public Task<A365SubscriptionCheck> CheckActiveA365SubscriptionForAccountAsync(string accountId) =>
            Task.FromResult(new A365SubscriptionCheck { A365SubscriptionIsActive = false });

        private static Task<LicenseManagerResponse<PermissionSetRecords>> NoSets() =>
            Task.FromResult(new LicenseManagerResponse<PermissionSetRecords> { WebResult = new PermissionSetRecords { PermissionSets = Array.Empty<LIC_PermissionSet>() } });
    }
}
