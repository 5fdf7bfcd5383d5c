/*
 * Lets BaseSystemClient hand out IDSSAMLClient instances: the base class receives the service URL,
 * the identity service URL, system login credentials and optional endpoint behaviors.
 * CreateClient, the override the base class can call with an admin session string, builds a client
 * for ServiceUrl that holds that session, so each IDSSAMLClient call sends it as SessionID.
 */
using Melnotro.AFSSDK.Clients.SystemClients;
using Melnotro.AFSSDK.Internal.IDSSAMLService;
using Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;
using System.Collections.Generic;
using System.ServiceModel.Description;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService
{
    public class IdsSamlSystemClient : BaseSystemClient<IDSSAMLClient>, IIdsSamlSystemClient
    {
        /// <summary>
        /// Same as the full constructor, with null for the custom endpoint behaviors.
        /// </summary>
        public IdsSamlSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword, bool securePassword) : this(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, null)
        {
        }
        public IdsSamlSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword, bool securePassword, IEnumerable<IEndpointBehavior> idsCustomBehaviors) : base(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, idsCustomBehaviors)
        {
        }

        protected override IDSSAMLClient CreateClient(string idsAdminSession)
        {
            return new IDSSAMLClient(ServiceUrl) {SessionID = idsAdminSession};
        }
    }
}
