/*
 * Validates a session identifier and returns an IDS login result, choosing between two back ends.
 * Identifiers that parse as a GT token are checked against the token REST service and mapped into
 * an IDS_LoginResult carrying the user and account ids, empty groups and parameters, and
 * optionally tenant features from a GTFeaturesProvider. Anything else goes to the IDS client. A
 * session cache, scoped by tenant and keyed by token name plus requested objects, can hold token
 * results until the expiration the service reports. Which constructor is used decides whether
 * system features are fetched.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Clients.Interfaces;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.IDSService;
using Melnotro.AFSSDK.Internal.SharingService;
using Melnotro.AFSSDK.OutboundTrafficControl;
using Melnotro.AFSSDK.SessionManagement.Caching;
using Ids = Melnotro.AFSSDK.Internal.IDSService;

namespace Melnotro.AFSSDK.Internal
{
    public class ClientSessionValidator
    {
        private readonly IIDSClient idsClient;
        private readonly TokenRestClient tokenClient;
        private readonly GTFeaturesProvider globalTokenFeaturesProvider;
        private readonly ISessionCache sessionCache;
        private readonly bool includeSystemFeatures;

        /// <summary>
        /// Runs the shorter constructor first for URL checks and client setup, then turns on system
        /// features. The system user name, password and optional cache expiration only feed the
        /// features provider.
        /// </summary>
        public ClientSessionValidator(
            string idsServiceUrl,
            string tokenServiceUrl,
            string systemUserName,
            string systemUserPassword,
            OutboundTrafficControlConfiguration outboundTrafficControlConfiguration,
            TimeSpan? systemClientsCacheExpiration = null,
            ISessionCache sessionCache = null
            )
            : this(idsServiceUrl, tokenServiceUrl, outboundTrafficControlConfiguration, sessionCache)
        {
            includeSystemFeatures = true;
            globalTokenFeaturesProvider = new GTFeaturesProvider(idsServiceUrl, systemUserName, systemUserPassword, systemClientsCacheExpiration);
        }

        public ClientSessionValidator(
            string idsServiceUrl,
            string tokenServiceUrl,
            OutboundTrafficControlConfiguration outboundTrafficControlConfiguration,
            ISessionCache sessionCache = null)
        {
            // Both URLs must be non-empty; a null or empty value throws ArgumentException before
            // any client is built.
            if (string.IsNullOrEmpty(idsServiceUrl))
                throw new ArgumentException("IDS service URL can not be null or empty", nameof(idsServiceUrl));
            if (string.IsNullOrEmpty(tokenServiceUrl))
                throw new ArgumentException("Token service URL can not be null or empty", nameof(tokenServiceUrl));

            // With no cache passed in, the validator falls back to
            // SessionCacheManagerAdapter.Instance.
            this.sessionCache = sessionCache ?? SessionCacheManagerAdapter.Instance;

            idsClient = new IDSClient(idsServiceUrl);
            tokenClient = new TokenRestClient(tokenServiceUrl, outboundTrafficControlConfiguration);
            includeSystemFeatures = false;
        }

        public Task<IDSLoginResult> ValidateSessionAsync(string sessionId, string[] idOfObjects, bool useLocalCache = true)
        {
            // Token-shaped identifiers take the token path with local caching switched off, so the
            // useLocalCache argument only affects the IDS path below.
            if (GTToken.TryParse(sessionId, out var token))
            {
                return TokenValidationAsync(idOfObjects, token, false);
            }

            return idsClient.ValidateSessionAsync(sessionId, useLocalCache);
        }

        private async Task<IDSLoginResult> TokenValidationAsync(string[] idOfObjects, GTToken token, bool useLocalCache)
        {
            var key = GetKey(token, idOfObjects);

            if (useLocalCache)
            {
                // A hit for this tenant and key returns the stored result without calling the
                // token service.
                if (sessionCache.TryGetValidSession(token.TenantId, key, out var cachedLoginResult))
                    return cachedLoginResult;
            }

            (var idsLoginResult, var expiration) = await DoTokenValidationAsync(idOfObjects, token).ConfigureAwait(false);
            if (useLocalCache)
            {
                // Stores the result until the expiration the token service returned, converted to
                // UTC.
                sessionCache.AddValidSession(token.TenantId, key, idsLoginResult, expiration.ToUniversalTime());
            }
            return idsLoginResult;
        }

        private async Task<(IDSLoginResult, DateTime)> DoTokenValidationAsync(string[] idOfObjects, GTToken token)
        {
            // The request pairs the token name with the requested object ids, and the token is
            // also wrapped as a LocalSessionId for the call.
            var giLoginRequest = new global::SharingService.Contracts.Token.ValidationToken
            {
                Token = token.Name,
                IdOfObjects = idOfObjects,
            };
            var validationToken = await tokenClient.ValidateTokenAsync(new LocalSessionId(token), giLoginRequest).ConfigureAwait(false);
            // Only the user and account ids come from the token service, and the token name is
            // used as the session id. Groups and parameters are empty record arrays. Features are
            // fetched for the tenant only when the system-credential constructor set
            // includeSystemFeatures; otherwise they are empty.
            var loginResult = new IDS_LoginResult
            {
                SessionId = token.Name,
                User = new IDS_User
                {
                    UserId = validationToken.UserGuid,
                    AccountId = validationToken.AccountId,

                    Groups = new IDS_Assets
                    {
                        Records = []
                    },

                    Parameters = new IDS_Parameters
                    {
                        Records = []
                    }
                },

                AllowedFeatures = includeSystemFeatures
                    ? await globalTokenFeaturesProvider.GetAllowedFeatures(token.TenantId).ConfigureAwait(false)
                    : []
            };
            // The expiration travels with the wrapped result so the caller can set the cache
            // lifetime.
            return (new IDSLoginResult(loginResult), validationToken.Expiration);
        }

        /// <summary>
        /// The key is the token name followed by a bracketed suffix. The suffix is empty for no
        /// objects and the id itself for one. Otherwise it is the count plus an MD5 of the ids
        /// sorted and joined with a pipe. For ids b and a, the suffix is 2_ plus the hash of a|b,
        /// so the same set in any order maps to one key. A null array throws.
        /// </summary>
        private static string GetKey(GTToken token, string[] idsOfObjects)
        {
            var suffix = idsOfObjects.Length == 0 ? string.Empty :
                idsOfObjects.Length == 1 ? idsOfObjects[0] :
                $"{idsOfObjects.Length}_{GetMd5(string.Join("|", idsOfObjects.OrderBy(x => x)))}";
            return $"{token.Name}[{suffix}]";
        }

        private static string GetMd5(string input) => Utils.GetMd5HashCrossPlatform(input);
    }
}
