/*
 * Declares a workspace client over the InternalWorkspaceHelper types, keyed by workspace GUID for
 * membership, ownership, user listing and lookups, with a settable GlobalSessionID as its only
 * session input.
 */
using System.Threading.Tasks;
using Melnotro.AFSSDK.Internal.InternalWorkspaceHelper;

namespace Melnotro.AFSSDK.Internal.Workspace
{
    public interface IInternalWorkspaceHelperClient
    {
        /// <summary>
        /// The only settable member; none of the methods takes a session argument of its own.
        /// </summary>
        string GlobalSessionID { get; set; }
        Task AddUserToSubscriptionAsync(string workspaceGuid, string userName);
        Task ChangeWorkspaceOwnerAsync(string workspaceGuid, string newOwnerUserName);
        Task<SpaceInformationDetail> GetSpaceInformationDetailById(string workspaceGuid);
        Task<UserWorkspaceInfo> GetWorkspaceByGUIDAsync(string workspaceGuid);
        /// <summary>
        /// Take comes before skip here, and swapping two ints still compiles.
        /// </summary>
        Task<PaginationResultOfUsersOfString> GetWorkspaceUsersAsync(string workspaceGuid, bool includeOwner, int take, int skip);
        Task MapUserToWorkspaceAsync(string workspaceGuid, string userName, string firstName, string lastName);
        Task RemoveUserFromSubscriptionAsync(string workspaceGuid, string userName);
        Task<bool> IsWorkspaceMember(string workspaceGuid, string userGuid);
        Task<string[]> GetWorkspaceAdminIdsAsync(string workspaceGuid);
    }
}
