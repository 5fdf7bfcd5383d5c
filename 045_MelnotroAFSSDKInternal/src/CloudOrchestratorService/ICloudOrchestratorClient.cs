using Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService
{
    public interface ICloudOrchestratorClient
    {
        /// <summary>
        /// Starts an evaluation for the AD license.
        /// Can only be used if these are true
        /// - the user is an admin in the org.
        /// - the user is admin in a space.
        /// - the user has no subscription for AD yet.
        /// </summary>
        /// <param name="request">The user id, the workspace id and the product line id are requried.</param>
        /// <returns>Success informs the requesting user, that the eval has been requested, not completed. The eval will not be available at first. Only when the coordinator responds, the 
        /// user will actually receive the eval license. </returns>
        Task<ActivateAdEvalUserResponse> ActivateADEvalUser(string sessionId, ActivateAdEvalUserRequest request);

        /// <summary>
        /// Same session-token-first convention as the other activation calls. A successful response
        /// only means the request was accepted, as with ActivateADEvalUser.
        /// </summary>
        Task<ActivateBomEvalUserResponse> ActivateBomEvalUser(string sessionId, ActivateBomEvalUserRequest request);

        /// <summary>
        /// Takes the caller's session token first, like every method on this client.
        /// </summary>
        Task<ActivateProEvalResponse> ActivateProEval(string sessionId, ActivateProEvalRequest request);

        /// <summary>
        /// Pairs with CheckNonAdEcadEvalUser, which reports whether this activation is allowed
        /// before it is attempted.
        /// </summary>
        Task<ActivateNonAdEcadEvalUserResponse> ActivateNonAdEcadEvalUser(string sessionId, ActivateNonAdEcadEvalUserRequest request);

        /// <summary>
        /// Method checks if we can activate eval.
        /// </summary>
        /// <param name="sessionId">An accessToken of current user.</param>
        /// <param name="userId">An id of user who requests evaluation.</param>
        /// <returns>Eval activation result.</returns>
        Task<CheckBomEvalResponse> CheckBomEvalUser(string sessionId, string userId);

        /// <summary>
        /// Method checks if we can activate eval NonAdEcad.
        /// </summary>
        /// <param name="sessionId">An accessToken of current user.</param>
        /// <param name="userId">An id of user who requests evaluation.</param>
        /// <returns>Eval activation result.</returns>
        Task<CheckNonAdEcadEvalResponse> CheckNonAdEcadEvalUser(string sessionId, string userId);

        /// <summary>
        /// Gets the Bom license info.
        /// </summary>
        Task<BomLicenseInfoResponse> GetBomLicenseInfo(string sessionId, string workspaceId);

		/// <summary>
		/// Unlike GetBomLicenseInfo this takes no workspace id, so the answer is scoped by the
		/// session's user alone.
		/// </summary>
		Task<BomLicenseInfoResponse> GetBomLicenseInfoForUser(string sessionId);

		/// <summary>
		/// Gets the banner to be shown in global settings based on the current state of the user.
		/// </summary>
		/// <param name="sessionId">User token</param>
		/// <returns>A banner to be shown in global settings (activate, join or try)</returns>
        Task<UserWorkspaceBannerResponse> GetWorkspaceUserBanner(string sessionId);

        /// <summary>
        /// Returns one UserWorkspaceState value. The banner from GetWorkspaceUserBanner is a
        /// separate call, so the two results can come from different moments.
        /// </summary>
        Task<UserWorkspaceStateResponse> GetWorkspaceUserState(string sessionId);

        /// <summary>
        /// Takes only the session token, so the workspace to join is not chosen by the caller here.
        /// </summary>
        Task<JoinWorkspaceResponse> JoinWorkspace(string sessionId);

        /// <summary>
        /// Starts an evaluation for the SiliconExpert license.
        /// Can only be used if these are true
        /// - the user is an admin in the org.
        /// - the user is admin in a space.
        /// - the user has no subscription for SiliconExpert yet.
        /// </summary>
        /// <param name="request">The user id, the workspace id and the product line id are required.</param>
        /// <returns>Success informs the requesting user, that the eval has been requested, not completed. The eval will not be available at first. Only when the coordinator responds, the 
        /// user will actually receive the eval license. </returns>
        Task<ActivateSiliconExpertEvalUserResponse> ActivateSiliconExpertEvalUser(string sessionId, ActivateSiliconExpertEvalUserRequest request);

        /// <summary>
        /// Starts an evaluation for ECAD Import and EDA technologies (formerly known as Z2 Data) service.
        /// Can only be used if these are true
        /// - the user is an admin in the org.
        /// - the user is admin in a space.
        /// - the user has no subscription for Z2 Data yet.
        /// </summary>
        /// <param name="request">The user id, the workspace id and the product line id are required.</param>
        /// <returns>Success informs the requesting user, that the eval has been requested, not completed. The eval will not be available at first. Only when the coordinator responds, the 
        /// user will actually receive the eval license. </returns>
        Task<ActivateZ2DataEvalUserResponse> ActivateZ2DataEvalUser(string sessionId, ActivateZ2DataEvalUserRequest request);

        /// <summary>
        /// Gets the product line eval info.
        /// </summary>
        /// <param name="application">product line the eval is for</param>
        /// <returns>status for the eval, the date for the end of the eval if it exists and an info whether a license exists already</returns>
        Task<EvalLicenseInfoResponse> GetEvalLicenseInfo(string sessionId,string workspaceId, EvalApplication application);

        /// <summary>
        /// Gets the product line license info.
        /// </summary>
        Task<LicenseInfoResponse> GetLicenseInfo(string sessionId, string workspaceId, Application application);
        
        /// <summary>
        /// Batch form of GetLicenseInfo for several applications in one call.
        /// </summary>
        Task<ApplicationLicenseResponse> GetApplicationLicenseInfo(string sessionId, string workspaceId, IEnumerable<Application> applications);

        /// <summary>
        /// Attempts to create a new workspace with retry logic. This method will continue attempting to create a workspace
        /// until successful or until a specified time limit is reached. Each retry is spaced by a configurable interval.
        /// </summary>
        /// <param name="sessionId">OAuth Access Token from current session.</param>
        /// <param name="request">Workspace creation request parameters</param>
        /// <returns>Success informs requesting user that the workspace was created and user added to it.</returns>
        Task<CreateWorkspaceWithRetryResponse> CreateWorkspaceWithRetryAsync(string sessionId,
            CreateWorkspaceWithRetryRequest request);

        /// <summary>
        /// Checks whether the current user has access to the "Advanced Security" package for the given check type.
        /// </summary>
        Task<AdvancedSecurityPackageHasAccessResponse> AdvancedSecurityPackageHasAccess(string sessionId,  AdvancedSecurityPackageAccessCheckType checkType);
    }
}
