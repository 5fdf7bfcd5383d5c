/*
 * Supplies WorkspaceClient instances that act under a system login: the constructors pass the
 * URLs, the system credentials and optional identity endpoint behaviors to the base class, which
 * supplies an admin session id to CreateClient, and each client is built for ServiceUrl with that
 * id as its GlobalSessionID.
 */
using System.Collections.Generic;
using System.ServiceModel.Description;
using Melnotro.AFSSDK.Clients.SystemClients;

namespace Melnotro.AFSSDK.Internal.Workspace
{
    public class WorkspaceSystemClient : BaseSystemClient<WorkspaceClient>
    {
        /// <summary>
        /// Same as the full constructor, with no custom identity endpoint behaviors.
        /// </summary>
        public WorkspaceSystemClient(
            string serviceUrl,
            string identityServiceUrl,
            string systemLogin,
            string systemPassword,
            bool securePassword)
            : this(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, null)
        {
        }

        public WorkspaceSystemClient(
            string serviceUrl,
            string identityServiceUrl,
            string systemLogin,
            string systemPassword,
            bool securePassword,
            IEnumerable<IEndpointBehavior> idsCustomBehaviors)
            : base(serviceUrl, identityServiceUrl, systemLogin, systemPassword, securePassword, idsCustomBehaviors)
        {
        }

        protected override WorkspaceClient CreateClient(string idsAdminSession) =>
            new WorkspaceClient(ServiceUrl)
            {
                GlobalSessionID = idsAdminSession
            };
    }
}
