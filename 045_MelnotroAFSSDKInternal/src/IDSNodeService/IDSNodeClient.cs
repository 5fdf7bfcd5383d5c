/*
 * Wraps the generated SOAP client for the node service behind synchronous and asynchronous methods
 * for users, groups, caches, system sessions and activity. The constructor normalizes the service
 * URL once and keeps the API key settings. Each method builds a fresh generated client through
 * IDSNodeServiceClient(), which picks the binding from the URL scheme and may attach the encrypted
 * key header. The method then makes its calls and disposes the client when it exits. Most methods
 * pass arguments straight through, but create-user and assign-role treat an existing user or
 * membership as a non-error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.IDSNodeService.CCVApiKeys;
using Melnotro.AFSSDK.Internal.IDSNodeServiceReference;
using Melnotro.Sdk.Ids.Contracts;

namespace Melnotro.AFSSDK.Internal.IDSNodeService
{
    public class IDSNodeClient : IIDSNodeClient
    {
        /// <summary>
        /// A URL ending in this query has it replaced by the node endpoint name; see
        /// FormatIdsNodeServiceUrl.
        /// </summary>
        private const string IdsSoapEndpoint = "?cls=soap";
        private const string IdsNodeEndpoint = "IDSNodeService.svc";
        private readonly EndpointAddress idsNodeServiceAddress;
        /// <summary>
        /// These key settings and the two flags are read only when each per-call client is built.
        /// </summary>
        private readonly string apiKey;
        private readonly string apiEncryptionKey;
        private readonly string apiEncryptionIV;
        private readonly bool useUTCForApiKey;
        private readonly bool skipAuthForLocalCalls;
        /// <summary>
        /// This is the header name under which the encrypted API key is sent.
        /// </summary>
        private const string XCCVAPIKEY = "X-CCV-API-KEY";

        public IDSNodeClient(string idsUrl, string apiKey, string apiEncryptionKey, string apiEncryptionIV, bool useUTCForApiKey = false, bool skipAuthForLocalCalls = false)
        {
            // The address is fixed for the object's lifetime. A null idsUrl throws from EndsWith
            // inside FormatIdsNodeServiceUrl.
            idsNodeServiceAddress = new EndpointAddress(FormatIdsNodeServiceUrl(idsUrl));
            this.apiKey = apiKey;
            this.apiEncryptionKey = apiEncryptionKey;
            this.apiEncryptionIV = apiEncryptionIV;
            this.useUTCForApiKey = useUTCForApiKey;
            this.skipAuthForLocalCalls = skipAuthForLocalCalls;
        }

        /// <summary>
        /// Makes the same service call as DeleteWorkspaceUserAsync.
        /// </summary>
        [Obsolete("Please use DeleteWorkspaceUserAsync instead.")]
        public async Task TryDeleteWorkspaceUserAsync(string contextKey, string userName)
        {
            // The using declaration disposes this per-call client when the method exits, after the
            // awaited call finishes or throws.
            using var service = IDSNodeServiceClient();
            await service.DeleteUserAsync(contextKey, userName).ConfigureAwait(false);
        }

        /// <summary>
        /// Makes the same call as GetAllWorkspaceUsersAsync but is typed as the raw array.
        /// </summary>
        [Obsolete("Please use GetAllWorkspaceUsersAsync instead.")]
        public async Task<IDSNodeUser[]> GetAllUsersAsync(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetAllUsersAsync(contextKey).ConfigureAwait(false);
        }

        [Obsolete("Please use GetWorkspaceUserAsync instead.")]
        public async Task<IDSNodeUser> GetUserAsync(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetUserAsync(contextKey, userName).ConfigureAwait(false);
        }
        
        public void DeleteWorkspaceUser(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            service.DeleteUser(contextKey, userName);
        }
        
        public void DeleteWorkspaceUserById(string contextKey, string userid)
        {
            using var service = IDSNodeServiceClient();
            service.DeleteUserById(contextKey, userid);
        }

        public DateTime GetLatestActivity(string userGuid)
        {
            using var service = IDSNodeServiceClient();
            return service.GetLatestActivity(userGuid);
        }

        /// <summary>
        /// Avoids redoing work. When GetGroup returns null or empty, the group is created and the
        /// user added to it. For an existing group, the user is added only if the group is missing
        /// from the user's groups, compared ignoring case. For example, if the user's groups
        /// contain Admins and groupName is admins, nothing is sent. Each step is a separate service
        /// call on one client.
        /// </summary>
        public void AssignUserWithRole(string contextKey, string userName, string groupName)
        {
            using var service = IDSNodeServiceClient();
            if (string.IsNullOrEmpty(service.GetGroup(contextKey, groupName)))
            {
                service.CreateGroup(contextKey, groupName);
                service.AddUserToGroup(contextKey, userName, groupName);
            }
            else if (!service.GetGroupsOfUser(contextKey, userName).Contains(groupName, StringComparer.InvariantCultureIgnoreCase))
            {
                service.AddUserToGroup(contextKey, userName, groupName);
            }
        }
        
        /// <summary>
        /// Flushes by one key; FlushLeasesCacheByKeys sends several keys in a single call.
        /// </summary>
        public void FlushLeasesCache(string key)
        {
            using var service = IDSNodeServiceClient();
            service.FlushLeasesCache(key);
        }

        public async Task FlushLeasesCacheAsync(string key)
        {
            using var service = IDSNodeServiceClient();
            await service.FlushLeasesCacheAsync(key).ConfigureAwait(false);
        }

        public void FlushLeasesCacheByKeys(string[] keys)
        {
            using var service = IDSNodeServiceClient();
            service.FlushLeasesCacheByKeys(keys);
        }

        public async Task FlushLeasesCacheByKeysAsync(string[] keys)
        {
            using var service = IDSNodeServiceClient();
            await service.FlushLeasesCacheByKeysAsync(keys).ConfigureAwait(false);
        }

        public void FlushSessionCache(string contextKey, string[] userGuids)
        {
            using var service = IDSNodeServiceClient();
            service.FlushSessionCache(contextKey, userGuids);
        }

        public async Task FlushSessionCacheAsync(string contextKey, string[] userGuids)
        {
            using var service = IDSNodeServiceClient();
            await service.FlushSessionCacheAsync(contextKey, userGuids).ConfigureAwait(false);
        }

        public void UpdateUserFromCloud(string contextKey, string globalUserId, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            service.UpdateUserFromCloud(contextKey, globalUserId, user);
        }

        public string AcquireSystemUserSession(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            // The key is wrapped in the generated request type, and only the SessionID of the
            // response is returned.
            return service.AcquireSystemSession(new AcquireSystemSessionRequest { ContextKey = contextKey }).SessionID;
        }

        public async Task<string> AcquireSystemUserSessionAsync(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return (await service.AcquireSystemSessionAsync(new AcquireSystemSessionRequest { ContextKey = contextKey }).ConfigureAwait(false)).SessionID;
        }

        /// <summary>
        /// Returns true after a successful create and false only when the name is reported as
        /// taken. Any other failure propagates to the caller.
        /// </summary>
        public bool TryCreateWorkspaceUser(string contextKey, IDSUser user)
        {
            using var service = IDSNodeServiceClient();
            try
            {
                // If this throws, the first catch takes a FaultException whose code name equals
                // Constants.Ids.UsernameAlreadyInUse. When that filter is false, the next clause
                // is still tried. It accepts any exception whose message contains already in use
                // plus the user name in any case, so a message naming Alice matches user name
                // alice.
                service.CreateUser(contextKey, ToNodeUser(user));
            }
            catch (FaultException ex) when (ex.Code?.Name == Constants.Ids.UsernameAlreadyInUse)
            {
                return false;
            }
            // this is a workaround to handle the difference in error handling of AC1 service model and future service models like AC2
            catch (Exception ex) when (ex.Message.Contains("already in use") && ex.Message.IndexOf(user.UserName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Async form of TryCreateWorkspaceUser, with the same two filters and the same results.
        /// </summary>
        public async Task<bool> TryCreateWorkspaceUserAsync(string contextKey, IDSUser user)
        {
            using var service = IDSNodeServiceClient();
            try
            {
                await service.CreateUserAsync(contextKey, ToNodeUser(user)).ConfigureAwait(false);
            }
            catch (FaultException ex) when (ex.Code?.Name == Constants.Ids.UsernameAlreadyInUse)
            {
                return false;
            }
            // this is a workaround to handle the difference in error handling of AC1 service model and future service models like AC2
            catch (Exception ex) when (ex.Message.Contains("already in use") && ex.Message.IndexOf(user.UserName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// The service returns an array, which converts to the read-only collection type by
        /// reference without a copy.
        /// </summary>
        public IReadOnlyCollection<IDSNodeUser> GetAllWorkspaceUsers(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return service.GetAllUsers(contextKey);
        }
        
        public async Task<IReadOnlyCollection<IDSNodeUser>> GetAllWorkspaceUsersAsync(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetAllUsersAsync(contextKey).ConfigureAwait(false);
        }
        
        public IDSNodeUser GetWorkspaceUser(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            return service.GetUser(contextKey, userName);
        }
        
        public async Task<IDSNodeUser> GetWorkspaceUserAsync(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetUserAsync(contextKey, userName).ConfigureAwait(false);
        }
        
        public void CreateWorkspaceUser(string contextKey, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            service.CreateUser(contextKey, user);
        }
        
        public async Task CreateWorkspaceUserAsync(string contextKey, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            await service.CreateUserAsync(contextKey, user).ConfigureAwait(false);
        }
        
        public async Task DeleteWorkspaceUserAsync(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            await service.DeleteUserAsync(contextKey, userName).ConfigureAwait(false);
        }

        public async Task DeleteWorkspaceUserByIdAsync(string contextKey, string userId)
        {
            using var service = IDSNodeServiceClient();
            await service.DeleteUserByIdAsync(contextKey, userId).ConfigureAwait(false);
        }

        public void UpdateWorkspaceUser(string contextKey, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            service.UpdateUser(contextKey, user);
        }
        
        public async Task UpdateWorkspaceUserAsync(string contextKey, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            await service.UpdateUserAsync(contextKey, user).ConfigureAwait(false);
        }

        public IReadOnlyCollection<string> GetWorkspaceUserGroups(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            return service.GetGroupsOfUser(contextKey, userName);
        }
        
        public async Task<IReadOnlyCollection<string>> GetWorkspaceUserGroupsAsync(string contextKey, string userName)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetGroupsOfUserAsync(contextKey, userName).ConfigureAwait(false);
        }

        public async Task<DateTime> GetLatestActivityAsync(string userGuid)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetLatestActivityAsync(userGuid).ConfigureAwait(false);
        }

        /// <summary>
        /// Async form of AssignUserWithRole with the same three outcomes. Each service call is
        /// awaited in turn on one client.
        /// </summary>
        public async Task AssignUserWithRoleAsync(string contextKey, string userName, string groupName)
        {
            using var service = IDSNodeServiceClient();
            if (string.IsNullOrEmpty(await service.GetGroupAsync(contextKey, groupName).ConfigureAwait(false)))
            {
                await service.CreateGroupAsync(contextKey, groupName).ConfigureAwait(false);
                await service.AddUserToGroupAsync(contextKey, userName, groupName).ConfigureAwait(false);
            }
            else if (!(await service.GetGroupsOfUserAsync(contextKey, userName).ConfigureAwait(false)).Contains(groupName, StringComparer.InvariantCultureIgnoreCase))
            {
                await service.AddUserToGroupAsync(contextKey, userName, groupName).ConfigureAwait(false);
            }
        }

        public void RemoveUserFromRole(string contextKey, string userName, string groupName)
        {
            using var service = IDSNodeServiceClient();
            service.RemoveUserFromGroup(contextKey, userName, groupName);
        }

        public async Task RemoveUserFromRoleAsync(string contextKey, string userName, string groupName)
        {
            using var service = IDSNodeServiceClient();
            await service.RemoveUserFromGroupAsync(contextKey, userName, groupName).ConfigureAwait(false);
        }

        public async Task UpdateUserFromCloudAsync(string contextKey, string globalUserId, IDSNodeUser user)
        {
            using var service = IDSNodeServiceClient();
            await service.UpdateUserFromCloudAsync(contextKey, globalUserId, user).ConfigureAwait(false);
        }

        public IReadOnlyCollection<string> GetAllWorkspaceGroups(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return service.GetAllGroups(contextKey);
        }

        public async Task<IReadOnlyCollection<string>> GetAllWorkspaceGroupsAsync(string contextKey)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetAllGroupsAsync(contextKey).ConfigureAwait(false);
        }

        public string GetWorkspaceGroup(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            return service.GetGroup(contextKey, groupName);
        }

        public async Task<string> GetWorkspaceGroupAsync(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetGroupAsync(contextKey, groupName).ConfigureAwait(false);
        }

        public void CreateWorkspaceGroup(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            service.CreateGroup(contextKey, groupName);
        }

        public async Task CreateWorkspaceGroupAsync(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            await service.CreateGroupAsync(contextKey, groupName).ConfigureAwait(false);
        }

        public void RenameWorkspaceGroup(string contextKey, string oldGroupName, string newGroupName)
        {
            using var service = IDSNodeServiceClient();
            service.RenameGroup(contextKey, oldGroupName, newGroupName);
        }

        public async Task RenameWorkspaceGroupAsync(string contextKey, string oldGroupName, string newGroupName)
        {
            using var service = IDSNodeServiceClient();
            await service.RenameGroupAsync(contextKey, oldGroupName, newGroupName).ConfigureAwait(false);
        }

        public void DeleteWorkspaceGroup(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            service.DeleteGroup(contextKey, groupName);
        }

        public async Task DeleteWorkspaceGroupAsync(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            await service.DeleteGroupAsync(contextKey, groupName).ConfigureAwait(false);
        }

        public IReadOnlyCollection<string> GetWorkspaceGroupUsers(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            return service.GetUsersOfGroup(contextKey, groupName);
        }

        public async Task<IReadOnlyCollection<string>> GetWorkspaceGroupUsersAsync(string contextKey, string groupName)
        {
            using var service = IDSNodeServiceClient();
            return await service.GetUsersOfGroupAsync(contextKey, groupName).ConfigureAwait(false);
        }

        /// <summary>
        /// Copies only the email and four name fields; every other IDSNodeUser property keeps its
        /// default.
        /// </summary>
        private static IDSNodeUser ToNodeUser(IDSUser user)
        {
            return new IDSNodeUser
            {
                Email = user.Email, 
                FirstName = user.FirstName, 
                FullName = user.FullName, 
                LastName = user.LastName, 
                UserName = user.UserName
            };
        }

        /// <summary>
        /// Always yields a URL ending in IDSNodeService.svc. For example, base/?cls=soap ends in
        /// the SOAP query, which is replaced to give base/IDSNodeService.svc. For base or base/,
        /// trailing slashes are trimmed and /IDSNodeService.svc is appended. A URL already ending
        /// in IDSNodeService.svc comes back unchanged.
        /// </summary>
        private static string FormatIdsNodeServiceUrl(string idsUrl)
        {
            if (idsUrl.EndsWith(IdsSoapEndpoint))
            {
                idsUrl = idsUrl.Replace(IdsSoapEndpoint, IdsNodeEndpoint);
            }
            
            if(!idsUrl.EndsWith(IdsNodeEndpoint))
            {
                idsUrl = idsUrl.TrimEnd('/') + "/" + IdsNodeEndpoint;
            }
            
            return idsUrl;
        }
        
        /// <summary>
        /// Builds a new generated client for each operation; no client is cached between calls.
        /// </summary>
        private IDSNodeServiceClient IDSNodeServiceClient()
        {
            HttpBindingBase binding;
            // Any scheme other than https, compared ignoring case, gets the plain HTTP binding.
            if (!idsNodeServiceAddress.Uri.Scheme.Equals(Uri.UriSchemeHttps,
                    StringComparison.OrdinalIgnoreCase))
            {
                binding = new BasicHttpBinding();
            }
            else
            {
                binding = new BasicHttpsBinding();
            }
            // This caps the size of any single reply; a larger reply fails with a quota error.
            binding.MaxReceivedMessageSize = 1073741824L;
            var client = new IDSNodeServiceClient(binding, idsNodeServiceAddress);
            // The key header is left off only when skipAuthForLocalCalls is set and the address is
            // loopback. With the flag off, or with a remote host, the header is attached. Since it
            // is encrypted here with a fresh timestamp, each operation sends a newly stamped key.
            if (!skipAuthForLocalCalls || !idsNodeServiceAddress.Uri.IsLoopback)
            {
                client.SetEncryptionHeader<IDSNodeServiceClient, IIDSNodeService>(
                    XCCVAPIKEY, apiKey, apiEncryptionKey, apiEncryptionIV, useUTCForApiKey);
            }

            return client;
        }
    }
}
