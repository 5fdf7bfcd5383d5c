/*
 * Specializes the base system client for workspace helper clients. Both constructors pass their
 * arguments to the base unchanged, and the shorter one supplies null custom behaviors.
 * CreateClient builds an InternalWorkspaceHelperClient for ServiceUrl carrying the given admin
 * session as its GlobalSessionID.
 */
using System.Collections.Generic;
using System.ServiceModel.Description;
using Melnotro.AFSSDK.Clients.SystemClients;
using Melnotro.Rest.Http;

namespace Melnotro.AFSSDK.Internal.Workspace
{
    public class InternalWorkspaceSystemClient : BaseSystemClient<InternalWorkspaceHelperClient>
    {
        public InternalWorkspaceSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword, bool securePassword) : this(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, null)
        {
        }

        public InternalWorkspaceSystemClient(string serviceUrl, string identityServiceUrl, string systemLogin, string systemPassword, bool securePassword, IEnumerable<IEndpointBehavior> idsCustomBehaviors) : base(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, idsCustomBehaviors)
        {
        }

        /// <summary>
        /// Each call yields a new helper client, with the session set before it is returned.
        /// </summary>
        protected override InternalWorkspaceHelperClient CreateClient(string idsAdminSession)
        {
            return new InternalWorkspaceHelperClient(ServiceUrl) { GlobalSessionID = idsAdminSession };
        }
    }
}
