using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.IDSNodeServiceReference;

namespace Melnotro.AFSSDK.Internal.IDSNodeService
{
    /// <summary>
    /// IDS user management interface.
    /// </summary>
    public interface IIDSNodeClient
    {
        /// <summary>
        /// Gets an IDS user session with the required access rights to retrieve and manipulate users 
        /// and groups in a system node sync mode. IDS client wrapper also caches the session.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        string AcquireSystemUserSession(string contextKey);

        /// <summary>
        /// Gets an IDS user session with the required access rights to retrieve and manipulate users 
        /// and groups in a system node sync mode. IDS client wrapper also caches the session.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        Task<string> AcquireSystemUserSessionAsync(string contextKey);
        /// <summary>
        /// Takes an IDSUser rather than the IDSNodeUser used by CreateWorkspaceUser. It reports
        /// failure through its bool result instead of the void return of the other create call.
        /// </summary>
        bool TryCreateWorkspaceUser(string contextKey, IDSUser user);
        /// <summary>
        /// Asynchronous form of TryCreateWorkspaceUser with the same bool result.
        /// </summary>
        Task<bool> TryCreateWorkspaceUserAsync(string contextKey, IDSUser user);
        /// <summary>
        /// Gets all users in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        IReadOnlyCollection<IDSNodeUser> GetAllWorkspaceUsers(string contextKey);

        /// <summary>
        /// Gets all users in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        Task<IReadOnlyCollection<IDSNodeUser>> GetAllWorkspaceUsersAsync(string contextKey);

        /// <summary>
        /// Gets a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userName">The name of the user.</param>
        IDSNodeUser GetWorkspaceUser(string contextKey, string userName);

        /// <summary>
        /// Gets a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userName">The name of the user.</param>
        Task<IDSNodeUser> GetWorkspaceUserAsync(string contextKey, string userName);

        /// <summary>
        /// Creates a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="user">The user.</param>
        void CreateWorkspaceUser(string contextKey, IDSNodeUser user);

        /// <summary>
        /// Creates a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="user">The user.</param>
        Task CreateWorkspaceUserAsync(string contextKey, IDSNodeUser user);

        /// <summary>
        /// Deletes a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userName">The name of the user.</param>
        void DeleteWorkspaceUser(string contextKey, string userName);

        /// <summary>
        /// Deletes a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userName">The name of the user.</param>
        Task DeleteWorkspaceUserAsync(string contextKey, string userName);

        /// <summary>
        /// Deletes a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userId">The identifier of the user.</param>
        void DeleteWorkspaceUserById(string contextKey, string userId);

        /// <summary>
        /// Deletes a user in a workspace.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="userId">The identifier of the user.</param>
        Task DeleteWorkspaceUserByIdAsync(string contextKey, string userId);

        /// <summary>
        /// Updates a user in a workspace. The user put in the request replaces the user with the same identifier.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="user">The user.</param>
        void UpdateWorkspaceUser(string contextKey, IDSNodeUser user);

        /// <summary>
        /// Updates a user in a workspace. The user put in the request replaces the user with the same identifier.
        /// </summary>
        /// <param name="contextKey">Company context key.</param>
        /// <param name="user">The user.</param>
        Task UpdateWorkspaceUserAsync(string contextKey, IDSNodeUser user);

        /// <summary>
        /// Returns the group names the given user belongs to in the workspace identified by the
        /// context key.
        /// </summary>
        IReadOnlyCollection<string> GetWorkspaceUserGroups(string contextKey, string userName);
        /// <summary>
        /// Asynchronous form of GetWorkspaceUserGroups.
        /// </summary>
        Task<IReadOnlyCollection<string>> GetWorkspaceUserGroupsAsync(string contextKey, string userName);

        /// <summary>
        /// Enumerates all the groups in a workspace.
        /// </summary>
        IReadOnlyCollection<string> GetAllWorkspaceGroups(string contextKey);

        /// <summary>
        /// Enumerates all the groups in a workspace.
        /// </summary>
        Task<IReadOnlyCollection<string>> GetAllWorkspaceGroupsAsync(string contextKey);

        /// <summary>
        /// Gets a group in a workspace.
        /// </summary>
        string GetWorkspaceGroup(string contextKey, string groupName);

        /// <summary>
        /// Gets a group in a workspace.
        /// </summary>
        Task<string> GetWorkspaceGroupAsync(string contextKey, string groupName);

        /// <summary>
        /// Creates a group in a workspace (i.e. a role).
        /// </summary>
        void CreateWorkspaceGroup(string contextKey, string groupName);

        /// <summary>
        /// Creates a group in a workspace - i.e. a role.
        /// </summary>
        Task CreateWorkspaceGroupAsync(string contextKey, string groupName);

        /// <summary>
        /// Renames a group in a workspace - i.e. a role.
        /// </summary>
        void RenameWorkspaceGroup(string contextKey, string oldGroupName, string newGroupName);

        /// <summary>
        /// Renames a group in a workspace - i.e. a role.
        /// </summary>
        Task RenameWorkspaceGroupAsync(string contextKey, string oldGroupName, string newGroupName);

        /// <summary>
        /// Deletes a group in a workspace - i.e. a role.
        /// </summary>
        void DeleteWorkspaceGroup(string contextKey, string groupName);

        /// <summary>
        /// Deletes a group in a workspace - i.e. a role.
        /// </summary>
        Task DeleteWorkspaceGroupAsync(string contextKey, string groupName);

        /// <summary>
        /// Gets all users in a group in a workspace - i.e. all users in a role.
        /// </summary>
        IReadOnlyCollection<string> GetWorkspaceGroupUsers(string contextKey, string groupName);

        /// <summary>
        /// Gets all users in a group in a workspace - i.e. all users in a role.
        /// </summary>
        Task<IReadOnlyCollection<string>> GetWorkspaceGroupUsersAsync(string contextKey, string groupName);
        /// <summary>
        /// Gets a user's latest activity from cache.
        /// </summary>
        DateTime GetLatestActivity(string userGuid);

        /// <summary>
        /// Gets a user's latest activity from cache.
        /// </summary>
        Task<DateTime> GetLatestActivityAsync(string userGuid);

        /// <summary>
        /// Adds the user to the named group, since roles are workspace groups in this interface.
        /// </summary>
        void AssignUserWithRole(string contextKey, string userName, string groupName);

        /// <summary>
        /// Asynchronous form of AssignUserWithRole.
        /// </summary>
        Task AssignUserWithRoleAsync(string contextKey, string userName, string groupName);

        /// <summary>
        /// Removes the user from the named group, the reverse of AssignUserWithRole.
        /// </summary>
        void RemoveUserFromRole(string contextKey, string userName, string groupName);

        /// <summary>
        /// Asynchronous form of RemoveUserFromRole.
        /// </summary>
        Task RemoveUserFromRoleAsync(string contextKey, string userName, string groupName);

        /// <summary>
        /// Flushes the attribute cache for a user. Used after manually changing user attributes in the IDS database.
        /// </summary>
        /// <param name="key">Company context key.</param>
        void FlushLeasesCache(string key);

        /// <summary>
        /// Asynchronous form of FlushLeasesCache for a single key.
        /// </summary>
        Task FlushLeasesCacheAsync(string key);

        /// <summary>
        /// Flushes the attribute cache for a user. Used after manually changing user attributes in the
        /// IDS database.
        /// </summary>
        void FlushLeasesCacheByKeys(string[] keys);

        /// <summary>
        /// Asynchronous form of FlushLeasesCacheByKeys, which flushes several keys in one call.
        /// </summary>
        Task FlushLeasesCacheByKeysAsync(string[] keys);

        /// <summary>
        /// Flushes the session cache for a user. Used after manually changing user attributes in the
        /// IDS database.
        /// </summary>
        void FlushSessionCache(string contextKey, string[] userGuids);
        /// <summary>
        /// Asynchronous form of FlushSessionCache for the given user GUIDs in one context.
        /// </summary>
        Task FlushSessionCacheAsync(string contextKey, string[] userGuids);

        /// <summary>
        /// Updates user attributes from cloud and proliferates user data.
        /// </summary>
        /// <param name="contextKey">Company context key</param>
        /// <param name="globalUserId">The GUID of the cloud user.</param>
        /// <param name="user">New user attributes.</param>
        void UpdateUserFromCloud(string contextKey, string globalUserId, IDSNodeUser user);

        /// <summary>
        /// Updates user attributes from cloud and proliferates user data.
        /// </summary>
        /// <param name="contextKey">Company context key</param>
        /// <param name="globalUserId">The GUID of the cloud user.</param>
        /// <param name="user">New user attributes.</param>
        Task UpdateUserFromCloudAsync(string contextKey, string globalUserId, IDSNodeUser user);
    }
}
