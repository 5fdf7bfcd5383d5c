/*
 * Wraps the generated SOAP workspace service client so callers pass no credentials. Each wrapper
 * builds a UserCredentials from GlobalSessionID and forwards to the base client's overload of the
 * same name. GlobalSessionID must be set before calling; while it is empty, most wrappers return
 * an empty list or a newly constructed response without contacting the service. Workspace records
 * come back as WorkspaceDefinition objects. Two methods differ: one takes the session id as an
 * argument, and one forwards even when no session is set.
 */
using Melnotro.AFSSDK.Internal.Workspace;
using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal
{
    public class WorkspaceClient : WorkspaceHelperServiceSoapClient, IWorkspaceClient
    {
        public const string SnapshotPurposeBackup = "backup";
        public const string SnapshotPurposeDataCleanup = "dataCleanup";

        /// <summary>
        /// The binding is chosen from the URL itself, then default endpoint behaviours are applied
        /// under the name given here.
        /// </summary>
        public WorkspaceClient(string serviceUrl) : base(WcfUtils.CreateBindingByUrl(serviceUrl), new System.ServiceModel.EndpointAddress(serviceUrl))
        {
            ClientUtils.SetDefaultBehaviors(Endpoint, "WorkspaceClient");
        }

        /// <summary>
        /// Starts empty; this value is sent as the credential password on every call built through
        /// CreateCredentials.
        /// </summary>
        public string GlobalSessionID { get; set; } = string.Empty;

        public async Task<List<IWorkspaceDefinition>> GetAccountWorkspacesAsync(string accountId)
        {
            List<IWorkspaceDefinition> afsWorkspaceDetails = [];
            // Without a session, the empty list is returned and the service is not called, so an
            // empty result does not prove the account has no workspaces.
            if (string.IsNullOrEmpty(GlobalSessionID))
                return afsWorkspaceDetails;

            // Calls the base client's credential overload with zero for both numeric arguments,
            // then converts each returned record into a WorkspaceDefinition.
            var result = await GetAccountWorkspacesAsync(CreateCredentials(), 0, 0, accountId);
            var workspaces = result.GetAccountWorkspacesResult.Select(workspace => new WorkspaceDefinition(workspace));
            afsWorkspaceDetails.AddRange(workspaces);
            return afsWorkspaceDetails;
        }

        public async Task<List<IWorkspaceDefinition>> GetUserWorkspacesAsync()
        {
            List<IWorkspaceDefinition> afsWorkspaceDetails = [];
            if (string.IsNullOrEmpty(GlobalSessionID))
                return afsWorkspaceDetails;

            var response = await GetUserWorkspacesAsync(CreateCredentials());
            // Each record is copied into a WorkspaceDefinition, keeping the order the service
            // returned.
            foreach (var workspace in response.GetUserWorkspacesResult)
            {
                afsWorkspaceDetails.Add(new WorkspaceDefinition(workspace));
            }
            return afsWorkspaceDetails;
        }

        public async Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(CreateFreeWorkspaceModel model)
        {
            // With no session, a blank response is returned instead of calling the service; the
            // same guard repeats in each wrapper down to GetWorkspaceByCreationTokenAsync.
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new CreateFreeWorkspaceResponse();

            return await CreateFreeWorkspaceAsync(CreateCredentials(), model);
        }

        public async Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new GetWorkspaceLocationsResponse();

            return await GetWorkspaceLocationsAsync(CreateCredentials());
        }

        public async Task<GetWorkspaceLocationsWithPermissionCheckResponse> GetWorkspaceLocationsWithPermissionCheckAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new GetWorkspaceLocationsWithPermissionCheckResponse();

            return await GetWorkspaceLocationsWithPermissionCheckAsync(CreateCredentials());
        }

        public async Task<CheckUserHasPermissionToCreateWorkspaceResponse> CheckUserHasPermissionToCreateWorkspaceAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new CheckUserHasPermissionToCreateWorkspaceResponse();

            return await CheckUserHasPermissionToCreateWorkspaceAsync(CreateCredentials());
        }

        public Task<GetSpaceSubscriptionStatusResponse> GetSpaceSubscriptionStatusAsync(int ccvSpaceSubscriptionId)
        {
            // These wrappers return the base client's task directly instead of awaiting it, and
            // wrap the blank response in a completed task for the no-session case.
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new GetSpaceSubscriptionStatusResponse());

            return GetSpaceSubscriptionStatusAsync(CreateCredentials(), ccvSpaceSubscriptionId);
        }

        public Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(int ccvSpaceSubscriptionId)
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new GetWorkspaceByIDResponse());

            return GetWorkspaceByIDAsync(CreateCredentials(), ccvSpaceSubscriptionId);
        }

        public Task<IsAccountCreatingWorkspaceResponse> IsAccountCreatingWorkspaceAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new IsAccountCreatingWorkspaceResponse());

            return IsAccountCreatingWorkspaceAsync(CreateCredentials());
        }

        public Task<HasUserWorkspacesInOrganisationResponse> HasUserWorkspacesInOrganisationAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new HasUserWorkspacesInOrganisationResponse());

            return HasUserWorkspacesInOrganisationAsync(CreateCredentials());
        }

        public Task<HasUserOwnedWorkspaceResponse> HasUserOwnedWorkspaceAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new HasUserOwnedWorkspaceResponse());

            return HasUserOwnedWorkspaceAsync(CreateCredentials());
        }

        public Task<HasUserWorkspaceResponse> HasUserWorkspaceAsync()
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return Task.FromResult(new HasUserWorkspaceResponse());

            return HasUserWorkspaceAsync(CreateCredentials());
        }

        /// <summary>
        /// Forwards to the service operation whose name carries the retry; no retrying happens in
        /// this class.
        /// </summary>
        public async Task<CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(CreateFreeWorkspaceModel model)
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new CreateFreeWorkspaceWithRetryResponse();

            return await CreateFreeWorkspaceWithRetryAsync(CreateCredentials(), model);
        }

        public async Task<GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(string creationToken)
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new GetWorkspaceCreationStatusResponse();

            return await GetWorkspaceCreationStatusAsync(CreateCredentials(), creationToken);
        }

        public async Task<GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(string creationToken)
        {
            if (string.IsNullOrEmpty(GlobalSessionID))
                return new GetWorkspaceByCreationTokenResponse();

            return await GetWorkspaceByCreationTokenAsync(CreateCredentials(), creationToken);
        }

        /// <summary>
        /// Uses the session id passed in rather than GlobalSessionID, so it works before a global
        /// session is set. Null arguments throw ArgumentNullException, but empty strings pass
        /// through.
        /// </summary>
        public async Task<CanRemoveUserFromWorkspacesResponse> CanRemoveUserFromWorkspacesAsync(string sessionId, string userId)
        {
            if (sessionId == null)
                throw new ArgumentNullException(nameof(sessionId));
            if (userId == null)
                throw new ArgumentNullException(nameof(userId));

            // Puts the session id in the password field as CreateCredentials does, but leaves
            // userid unset instead of empty.
            var request = new CanRemoveUserFromWorkspacesRequest(new UserCredentials() { password = sessionId }, userId);
            return await CanRemoveUserFromWorkspacesAsync(request);
        }

        /// <summary>
        /// Has no session guard: with an empty GlobalSessionID the service is still called with an
        /// empty password. Only the boolean result is unwrapped from the response.
        /// </summary>
        public async Task<bool> AreAllSpacesSecureAsync(string accountId)
        {
            var response = await AreAllSpacesSecureAsync(CreateCredentials(), accountId);
            return response.AreAllSpacesSecureResult;
        }

        /// <summary>
        /// A new credentials object is built on every call, so later changes to GlobalSessionID
        /// take effect on the next request.
        /// </summary>
        private UserCredentials CreateCredentials()
        {
            return new UserCredentials()
            {
                userid = string.Empty,
                password = this.GlobalSessionID
            };
        }
    }
}
