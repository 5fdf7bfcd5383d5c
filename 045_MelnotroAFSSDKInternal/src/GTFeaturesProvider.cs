/*
 * Fetches the list of features IDS allows for a tenant and keeps it in a process-wide cache for
 * ten minutes from when it was stored, so repeated calls for that tenant within the window make no
 * service call. On a miss, a per-tenant IdsSystemClient is taken from a second process-wide cache.
 * That client is built from the IDS URL with the tenant as contextKey and the system credentials,
 * and stays cached while it keeps being used within its sliding window. Both caches are static, so
 * all instances share them and key entries by tenant id alone.
 */
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Clients.SystemClients;
using Melnotro.AFSSDK.Internal.IDSService;
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Web;

namespace Melnotro.AFSSDK.Internal
{
    /// <summary>
    /// Reads the GT features allowed by IDS for a tenant and caches them per tenant for a limited time.
    /// </summary>
    public class GTFeaturesProvider
    {
        /// <summary>
        /// Default sliding lifetime for a cached system client, used when the constructor gets no
        /// expiration.
        /// </summary>
        private static readonly TimeSpan  SystemClientsCacheExpirationMinutes = TimeSpan.FromMinutes(60);
        private readonly TimeSpan cacheExpirationMinutes;
        private static readonly MemoryCache SystemClientsCache = new MemoryCache(new MemoryCacheOptions());
        private readonly string systemUserName;
        private readonly string systemUserPassword;
        private readonly string idsServiceUrl;
        /// <summary>
        /// Fixed lifetime of a cached feature list, counted from when it was stored no matter how
        /// often it is read.
        /// </summary>
        private static readonly TimeSpan  GTFeaturesCacheExpirationMinutes = TimeSpan.FromMinutes(10);
        private static readonly MemoryCache GTFeaturesCache = new MemoryCache(new MemoryCacheOptions());

        public GTFeaturesProvider(string idsServiceUrl, string systemUserName, string systemUserPassword, TimeSpan? systemClientsCacheExpiration = null)
        {
            // Only the credentials are checked here; idsServiceUrl is first parsed by UriBuilder
            // when a system client is built, so a bad URL throws then.
            if (string.IsNullOrEmpty(systemUserName))
            {
                throw new ArgumentException("systemUserName can not be null or empty", nameof(systemUserName));
            }
            if (string.IsNullOrEmpty(systemUserPassword))
            {
                throw new ArgumentException("systemUserPassword can not be null or empty", nameof(systemUserPassword));
            }

            this.idsServiceUrl = idsServiceUrl;
            this.systemUserName = systemUserName;
            this.systemUserPassword = systemUserPassword;
            cacheExpirationMinutes = systemClientsCacheExpiration ?? SystemClientsCacheExpirationMinutes;
        }

        private IdsSystemClient GetOrCreateSystemClient(string tenantId)
        {
            // The factory runs only on a cache miss, and the options set inside it apply to the
            // new entry. Because the expiration is sliding, each hit for a tenant restarts the
            // window, so a client that is used at least every cacheExpirationMinutes stays cached.
            return SystemClientsCache.GetOrCreate(tenantId, cacheEntry =>
            {
                cacheEntry.SetOptions(new MemoryCacheEntryOptions
                {
                    Size = 1,
                    SlidingExpiration = cacheExpirationMinutes
                });
                return new IdsSystemClient(this.idsServiceUrl, GetUrlWithContextKey(this.idsServiceUrl, tenantId), this.systemUserName, this.systemUserPassword);
            });
        }

        private static string GetUrlWithContextKey(string url, string tenantId)
        {
            UriBuilder idsUrlBuilder = new UriBuilder(url);
            NameValueCollection query = HttpUtility.ParseQueryString(idsUrlBuilder.Query);
            // Any query already on the URL is kept and contextKey is appended. The collection's
            // ToString URL-encodes values, so a base query a=1 with tenant t1 becomes
            // a=1&contextKey=t1.
            query.Add("contextKey", tenantId);
            idsUrlBuilder.Query = query.ToString();
            return idsUrlBuilder.ToString();
        }

        /// <summary>
        /// Gets a list of all features allowed by IDS.
        /// </summary>
        protected virtual async Task<IDSService._StringList> DoGetAllowedFeatures(string tenantId)
        {
            // A derived class can replace how features are fetched and still get the per-tenant
            // caching done in GetAllowedFeatures. The list returned is a new _StringList filled
            // from the client's result.
            var allowedFeatures = new IDSService._StringList();
            var features = await this.GetOrCreateSystemClient(tenantId).ExecuteFunctionAsync(client => client.GetAllowedFeaturesAsync(true)).ConfigureAwait(false);
            allowedFeatures.AddRange(features);
            return allowedFeatures;
        }

        public async Task<IDSService._StringList> GetAllowedFeatures(string tenantId)
        {
            // The cache keeps the awaited list, not the task. A hit hands the same _StringList
            // instance to every caller for ten minutes, so a caller that modifies it changes what
            // later callers see.
            return await GTFeaturesCache.GetOrCreateAsync(tenantId, cacheEntry =>
                {
                    cacheEntry.SetOptions(new MemoryCacheEntryOptions
                    {
                        Size = 1,
                        AbsoluteExpirationRelativeToNow = GTFeaturesCacheExpirationMinutes
                    });
                    return DoGetAllowedFeatures(tenantId);
                })
                .ConfigureAwait(false);
        }
    }

}
