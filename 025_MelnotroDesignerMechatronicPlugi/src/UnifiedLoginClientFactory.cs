/*
 * Builds AuthenticationClient configurations for authorize, refresh and exchange calls and wraps
 * each new client in UnifiedLoginClient. Every Create call makes a fresh client, so no client is
 * shared between operations. The three configurations share the application id and auth service
 * URL and differ only in the extra endpoints and workspace they carry.
 */
using Melnotro.Identity.Authentication;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Creates Unified Login clients for the three operation shapes used by CoDesigner.
    internal sealed class UnifiedLoginClientFactory : IUnifiedLoginClientFactory
    {
        public IUnifiedLoginClient CreateAuthorizeClient(UnifiedLoginEndpoints endpoints, string applicationId)
            => CreateClient(CreateAuthorizeConfiguration(endpoints, applicationId));

        public IUnifiedLoginClient CreateRefreshClient(UnifiedLoginEndpoints endpoints, string applicationId)
            => CreateClient(CreateRefreshConfiguration(endpoints, applicationId));

        public IUnifiedLoginClient CreateExchangeClient(UnifiedLoginEndpoints endpoints, string workspaceId,
            string applicationId)
            => CreateClient(CreateExchangeConfiguration(endpoints, workspaceId, applicationId));

        internal AuthenticationClientConfiguration CreateAuthorizeConfiguration(UnifiedLoginEndpoints endpoints,
            string applicationId)
        {
            // Authorization is the only configuration that includes the action-wait URL, matching
            // the service's check that this URL is set before authorizing.
            return new AuthenticationClientConfiguration
            {
                ApplicationId = applicationId,
                AuthServiceUrl = endpoints.AuthServiceUrl,
                ActionWaitServiceUrl = endpoints.ActionWaitServiceUrl
            };
        }

        internal AuthenticationClientConfiguration CreateRefreshConfiguration(UnifiedLoginEndpoints endpoints,
            string applicationId)
        {
            // Refresh needs only the auth service URL; the action-wait and ITAR endpoints are left
            // unset.
            return new AuthenticationClientConfiguration
            {
                ApplicationId = applicationId,
                AuthServiceUrl = endpoints.AuthServiceUrl
            };
        }

        internal AuthenticationClientConfiguration CreateExchangeConfiguration(UnifiedLoginEndpoints endpoints,
            string workspaceId, string applicationId)
        {
            // The workspace id is lower-cased with invariant culture, so ids that differ only in
            // case give the same configuration. A null id would throw here, which the service
            // prevents by rejecting blank ids before any client is created.
            return new AuthenticationClientConfiguration
            {
                ApplicationId = applicationId,
                AuthServiceUrl = endpoints.AuthServiceUrl,
                ItarServiceUrl = endpoints.ItarServiceUrl,
                WorkspaceId = workspaceId.ToLowerInvariant()
            };
        }

        private static IUnifiedLoginClient CreateClient(AuthenticationClientConfiguration configuration)
        {
            return new UnifiedLoginClient(new AuthenticationClient(configuration));
        }
    }
}
