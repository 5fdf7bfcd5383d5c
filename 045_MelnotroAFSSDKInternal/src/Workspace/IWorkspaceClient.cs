/*
 * Declares the asynchronous workspace operations a client exposes: creating, listing, looking up,
 * activating, deactivating, deleting and leaving workspaces, plus permission and status checks.
 * Most methods return the SOAP proxy's response types from WorkspaceServiceProxy directly. The two
 * listing methods return IWorkspaceDefinition lists instead, and AreAllSpacesSecureAsync returns a
 * plain bool. Three operations are overloaded, with one form taking explicit UserCredentials and
 * one without.
 */
using System.Threading.Tasks;
using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;

namespace Melnotro.AFSSDK.Internal.Workspace
{
    public interface IWorkspaceClient
    {
        /// <summary>
        /// Read-write, so callers can replace the session identifier on an existing client.
        /// </summary>
        string GlobalSessionID { get; set; }

        Task<CheckUserHasPermissionToCreateWorkspaceResponse> CheckUserHasPermissionToCreateWorkspaceAsync();
        Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(CreateFreeWorkspaceModel model);
        Task<CreateWorkspaceForUserResponse> CreateWorkspaceForUserAsync(UserCredentials credentials, CreateWorkspaceForUserModel model);
        /// <summary>
        /// Unlike most members, these two return lists of IWorkspaceDefinition rather than a proxy
        /// response, so an implementation must convert the service result; the account variant
        /// takes the account ID as a string.
        /// </summary>
        Task<System.Collections.Generic.List<IWorkspaceDefinition>> GetAccountWorkspacesAsync(string accountId);
        Task<System.Collections.Generic.List<IWorkspaceDefinition>> GetUserWorkspacesAsync();
        Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync();
        Task<GetWorkspaceLocationsWithPermissionCheckResponse> GetWorkspaceLocationsWithPermissionCheckAsync();
        Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(UserCredentials UserCredentials, int WorkspaceID);
        Task<GetWorkspacesByUserNameResponse> GetWorkspacesByUserNameAsync(UserCredentials UserCredentials, string username);
        Task<DeleteWorkspaceResponse> DeleteWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID);
        Task<DeactivateWorkspaceResponse> DeactivateWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID);
        Task<ActivateWorkspaceResponse> ActivateWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID);
        Task<RemoveOrLeaveUserWorkspaceResponse> RemoveOrLeaveUserWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID);
        Task<SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID, bool IsDefault);
        Task<IsAccountCreatingWorkspaceResponse> IsAccountCreatingWorkspaceAsync();
        Task<HasUserWorkspacesInOrganisationResponse> HasUserWorkspacesInOrganisationAsync();
        Task<HasUserOwnedWorkspaceResponse> HasUserOwnedWorkspaceAsync();
        Task<HasUserWorkspaceResponse> HasUserWorkspaceAsync();
        /// <summary>
        /// In this overload pair, the first form has no credentials parameter and the second takes
        /// them explicitly; both use the same request model and response type.
        /// </summary>
        Task<CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(CreateFreeWorkspaceModel model);
        Task<CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(UserCredentials UserCredentials, CreateFreeWorkspaceModel model);
        Task<GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(string creationToken);
        Task<GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(UserCredentials UserCredentials, string creationToken);
        Task<GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(string creationToken);
        Task<GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(UserCredentials UserCredentials, string creationToken);
        /// <summary>
        /// Takes a session ID as an argument, separate from the GlobalSessionID property.
        /// </summary>
        Task<CanRemoveUserFromWorkspacesResponse> CanRemoveUserFromWorkspacesAsync(string sessionId, string userId);
        /// <summary>
        /// Returns bool although the proxy's AreAllSpacesSecureAsync yields
        /// AreAllSpacesSecureResponse, so an implementation must extract the value.
        /// </summary>
        Task<bool> AreAllSpacesSecureAsync(string accountId);
    }
}
