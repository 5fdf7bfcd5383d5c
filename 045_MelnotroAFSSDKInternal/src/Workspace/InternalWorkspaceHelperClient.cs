using AFSSDK.Extensions;
using Melnotro.AFSSDK.Internal.InternalWorkspaceHelper;
using Melnotro.AFSSDK.Internal.Workspace;
using System;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.Workspace
{

#if false // the fuller copy is Workspace/IInternalWorkspaceHelperClient.cs, which is built
    public interface IInternalWorkspaceHelperClient
    {
        public Task<UserWorkspaceInfo> GetWorkspaceByGUIDAsync(string workspaceGuid);
        public Task MapUserToWorkspaceAsync(string workspaceGuid, string userName, string firstName, string lastName);
        public Task<PaginationResultOfUsersOfString> GetWorkspaceUsersAsync(string workspaceGuid, bool includeOwner, int take, int skip);
        public Task AddUserToSubscriptionAsync(string workspaceGuid, string userName);
        public Task RemoveUserFromSubscriptionAsync(string workspaceGuid, string userName);
        public Task<bool> IsWorkspaceMember(string workspaceGuid, string userGuid);
        public Task<string[]> GetWorkspaceAdminIdsAsync(string workspaceGuid);
        public Task ChangeWorkspaceOwnerAsync(string workspaceGuid, string newOwnerUserName);
        public Task<SpaceInformationDetail> GetSpaceInformationDetailById(string workspaceGuid);
    }
#endif
}

namespace Melnotro.AFSSDK.Internal
{

    public class InternalWorkspaceHelperClient : IInternalWorkspaceHelperClient
    {

        public string GlobalSessionID { get; set; } = string.Empty;
        private readonly string serviceUrl;

        public InternalWorkspaceHelperClient(string serviceUrl)
        {
            if (string.IsNullOrEmpty(serviceUrl))
            {
                throw new ArgumentNullException("serviceUrl");
            }

            this.serviceUrl = serviceUrl;
        }

        public async Task<UserWorkspaceInfo> GetWorkspaceByGUIDAsync(string workspaceGuid)
        {

            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return (await CreateProxyClient().UsingAsync(client => client.GetWorkspaceByGUIDAsync(credentials, workspaceGuid))).GetWorkspaceByGUIDResult;
        }

        public Task MapUserToWorkspaceAsync(string workspaceGuid, string userName, string firstName, string lastName)
        {

            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return CreateProxyClient().UsingAsync(client => client.MapUserToWorkspaceAsync(credentials, workspaceGuid, userName, firstName, lastName));
        }

        public async Task<PaginationResultOfUsersOfString> GetWorkspaceUsersAsync(string workspaceGuid, bool includeOwner, int take, int skip)
        {

            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return (await CreateProxyClient().UsingAsync(client => client.GetWorkspaceUsersAsync(credentials, workspaceGuid, includeOwner, take, skip))).GetWorkspaceUsersResult;
        }

        public Task AddUserToSubscriptionAsync(string workspaceGuid, string userName)
        {
            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return CreateProxyClient().UsingAsync(client => client.AddUserToSubscriptionAsync(credentials, userName, workspaceGuid, false));
        }

        public Task RemoveUserFromSubscriptionAsync(string workspaceGuid, string userName)
        {
            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return CreateProxyClient().UsingAsync(client => client.RemoveUserFromSubscriptionAsync(credentials, userName, workspaceGuid));
        }

        public async Task<bool> IsWorkspaceMember(string workspaceGuid, string userGuid)
        {

            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };

            return (await CreateProxyClient().UsingAsync(client => client.IsWorkspaceMemberAsync(credentials, workspaceGuid, userGuid))).IsWorkspaceMemberResult;
        }

        public async Task<string[]> GetWorkspaceAdminIdsAsync(string workspaceGuid)
        {

            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };

            return (await CreateProxyClient().UsingAsync(client => client.GetWorkspaceAdminIdsAsync(credentials, workspaceGuid))).GetWorkspaceAdminIdsResult;
        }

        public Task ChangeWorkspaceOwnerAsync(string workspaceGuid, string newOwnerUserName)
        {
            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return CreateProxyClient().UsingAsync(client => client.ChangeWorkspaceOwnerAsync(credentials, workspaceGuid, newOwnerUserName));
        }

        public async Task<SpaceInformationDetail> GetSpaceInformationDetailById(string workspaceGuid)
        {
            var credentials = new UserCredentials()
            {
                password = GlobalSessionID
            };
            return (await CreateProxyClient().UsingAsync(client => client.GetSpaceInformationDetailByNodeIDAsync(credentials, workspaceGuid))).GetSpaceInformationDetailByNodeIDResult;
        }

        private WorkspaceHelperServiceSoapClient CreateProxyClient()
        {
            var client = ClientFactory.CreateClient<WorkspaceHelperServiceSoapClient>(serviceUrl);
            ClientUtils.SetDefaultBehaviors(client.Endpoint, "InternalWorkspaceHelperClient");
            return client;
        }
    }
}
