/*
 * Settings for CloudOrchestratorClient that pin ApiVersion to "unversioned". OverrideApiVersion
 * copies the URL, timeout and proxy into a fresh instance, so a later change to ApiVersion never
 * reaches the client.
 */
using Melnotro.AFSSDK.Clients.RestClient;

namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService
{
    public class CloudOrchestratorClientSettings : RestHttpClientSettings
    {
        public CloudOrchestratorClientSettings(string url)
        {
            ServiceUrl = url;
            ApiVersion = "unversioned";
        }

        internal CloudOrchestratorClientSettings OverrideApiVersion()
        {
            return new CloudOrchestratorClientSettings(ServiceUrl)
                {ApiVersion = "unversioned", DefaultRequestTimeout = DefaultRequestTimeout, ProxyOverride = ProxyOverride};
        }
    }
}
