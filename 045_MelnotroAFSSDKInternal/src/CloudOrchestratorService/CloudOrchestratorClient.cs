/*
 * Typed client for the cloud orchestrator's user, evaluation, license and security endpoints. Each
 * method builds a request from a path in Endpoints and the caller's session id, using the GET or
 * POST builder inherited from RestHttpClient. It then awaits the inherited ExecuteHttpCallAsync
 * and returns the reply deserialized into the matching DTO. POST bodies come from serializing the
 * request DTO with Json.NET's JObject.FromObject, and GET parameters are appended to the path as a
 * query string. The methods keep no state between calls and take no cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Clients.RestClient;
using Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO;
using Newtonsoft.Json.Linq;

namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService
{
    /// <summary>
    /// Every constructor fixes the API version to "unversioned", whatever version the caller's
    /// settings hold.
    /// </summary>
    public class CloudOrchestratorClient : RestHttpClient, ICloudOrchestratorClient
    {
        /// <summary>
        /// The settings are first copied by OverrideApiVersion, which keeps the URL, default
        /// timeout and proxy override but resets ApiVersion, so the supplied HttpClient is paired
        /// with an unversioned configuration.
        /// </summary>
        public CloudOrchestratorClient(HttpClient client, CloudOrchestratorClientSettings settings) : base(client,
            settings.OverrideApiVersion())
        {
        }

        public CloudOrchestratorClient(string serviceUrl) : base(serviceUrl, "unversioned")
        {
        }

        /// <summary>
        /// A null defaultTimeout is passed to the base as is; the last base argument is always null
        /// here.
        /// </summary>
        public CloudOrchestratorClient(string serviceUrl, TimeSpan? defaultTimeout) : base(serviceUrl,
            "unversioned", defaultTimeout, null)
        {
        }

        /// <summary>
        /// Gets Workspace User Banner Type
        /// </summary>
        public async Task<UserWorkspaceBannerResponse> GetWorkspaceUserBanner(
            string sessionId)
        {
            var request = BuildGetRequestMessage(Endpoints.UserWorkspaceBanner, sessionId);
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context, as in every method of this class.
            return await ExecuteHttpCallAsync<UserWorkspaceBannerResponse>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets Workspace User State
        /// </summary>
        public async Task<UserWorkspaceStateResponse> GetWorkspaceUserState(
            string sessionId)
        {
            var request = BuildGetRequestMessage(Endpoints.UserWorkspaceState, sessionId);
            return await ExecuteHttpCallAsync<UserWorkspaceStateResponse>(request).ConfigureAwait(false);
        }

        /// <summary>
        ///     ACD evaluation activation - add ACD evaluation product license to a specific user
        /// </summary>
        public async Task<ActivateAdEvalUserResponse> ActivateADEvalUser(
            string sessionId, ActivateAdEvalUserRequest request)
        {
            // Json.NET serializes all public properties of the request, password included, into
            // the POST body.
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserADEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateAdEvalUserResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     BOM evaluation activation - add BOM evaluation product license to a specific user
        /// </summary>
        public async Task<ActivateBomEvalUserResponse> ActivateBomEvalUser(
            string sessionId, ActivateBomEvalUserRequest request)
        {
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserBomEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateBomEvalUserResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     ActivateProEval
        /// </summary>
        public async Task<ActivateProEvalResponse> ActivateProEval(
            string sessionId, ActivateProEvalRequest request)
        {
            // ActivateProEvalRequest declares no properties, so the body sent is an empty JSON
            // object {}.
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.ProEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateProEvalResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     NonADEcad Evaluation activation
        /// </summary>
        public async Task<ActivateNonAdEcadEvalUserResponse> ActivateNonAdEcadEvalUser(
            string sessionId, ActivateNonAdEcadEvalUserRequest request)
        {
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserNonAdEcadEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateNonAdEcadEvalUserResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Join workspace
        /// </summary>
        public async Task<JoinWorkspaceResponse> JoinWorkspace(
            string sessionId)
        {
            // No body argument is passed; only the path and the session id go into this POST.
            var msg = BuildPostRequestMessage(Endpoints.UserWorkspaceJoin, sessionId);
            return await ExecuteHttpCallAsync<JoinWorkspaceResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     SiliconExpert Evaluation activation
        /// </summary>
        public async Task<ActivateSiliconExpertEvalUserResponse> ActivateSiliconExpertEvalUser(
            string sessionId, ActivateSiliconExpertEvalUserRequest request)
        {
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserSiliconExpertEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateSiliconExpertEvalUserResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Z2Data Evaluation activation
        /// </summary>
        public async Task<ActivateZ2DataEvalUserResponse> ActivateZ2DataEvalUser(
            string sessionId, ActivateZ2DataEvalUserRequest request)
        {
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserZ2DataEvalActivate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<ActivateZ2DataEvalUserResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Check NonADEcad evaluation for a specific user
        /// </summary>
        public async Task<CheckNonAdEcadEvalResponse> CheckNonAdEcadEvalUser(
            string sessionId, string userId)
        {
            // userId is concatenated without encoding: "u1" gives
            // api/user/evaluation/checknonadecadeval?userId=u1, and a null userId leaves the query
            // as ?userId= with nothing after it.
            var msg = BuildGetRequestMessage(Endpoints.UserNonAdEcadEvalCheck + "?userId=" + userId, sessionId);
            return await ExecuteHttpCallAsync<CheckNonAdEcadEvalResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     BOM (Bill of Materials) license info
        /// </summary>
        public async Task<BomLicenseInfoResponse> GetBomLicenseInfo(
            string sessionId, string workspaceId)
        {
            // Same query pattern keyed by workspace: workspaceId "w1" gives
            // api/license/bom?workspaceId=w1.
            var msg = BuildGetRequestMessage(Endpoints.BomLicenseInfo + "?workspaceId=" + workspaceId, sessionId);
            return await ExecuteHttpCallAsync<BomLicenseInfoResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     BOM (Bill of Materials) license info for user
        /// </summary>
        public async Task<BomLicenseInfoResponse> GetBomLicenseInfoForUser(
            string sessionId)
        {
            // No query string is added; the path is api/user/license/bom and only the session id
            // varies.
            var msg = BuildGetRequestMessage(Endpoints.BomUserLicenseInfo, sessionId);
            return await ExecuteHttpCallAsync<BomLicenseInfoResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Check Bom evaluation for a specific user
        /// </summary>
        public async Task<CheckBomEvalResponse> CheckBomEvalUser(
            string sessionId, string userId)
        {
            // Same concatenation as the non-AD ECAD check, on the checkbomeval route.
            var msg = BuildGetRequestMessage(Endpoints.UserBomEvalCheck + "?userId=" + userId, sessionId);
            return await ExecuteHttpCallAsync<CheckBomEvalResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Evaluation license info
        /// </summary>
        public async Task<EvalLicenseInfoResponse> GetEvalLicenseInfo(
            string sessionId, string workspaceId, EvalApplication application)
        {
            // An interpolated enum is written with ToString, so application contributes its member
            // name, not its number; a value with no named member would appear as digits.
            var getLicenseInfo =
                Endpoints.EvalLicenseInfo + $"?workspaceId={workspaceId}&application={application}";
            var msgLicense = BuildGetRequestMessage(getLicenseInfo, sessionId);
            return await ExecuteHttpCallAsync<EvalLicenseInfoResponse>(msgLicense).ConfigureAwait(false);
        }

        /// <summary>
        ///     Application license info
        /// </summary>
        public async Task<LicenseInfoResponse> GetLicenseInfo(
            string sessionId, string workspaceId, Application application)
        {
            // Same pattern as the evaluation query, with the Application enum and the license/info
            // route.
            var getLicenseInfo =
                Endpoints.AppLicenseInfo + $"?workspaceId={workspaceId}&application={application}";
            var msg = BuildGetRequestMessage(getLicenseInfo, sessionId);
            return await ExecuteHttpCallAsync<LicenseInfoResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     License Info for Apps
        /// </summary>
        public async Task<ApplicationLicenseResponse> GetApplicationLicenseInfo(
            string sessionId,
            string workspaceId,
            IEnumerable<Application> applications)
        {
            // Each application adds its own &applications= pair, repeating the key. For apps A and
            // B and workspace w1, the path becomes
            // api/license/application?workspaceId=w1&applications=A&applications=B. A null list
            // and an empty list both add nothing.
            var apps = applications == null ? "" : string.Join("", applications.Select(app => $"&applications={app}"));
            var msg = BuildGetRequestMessage(Endpoints.ApplicationLicense + $"?workspaceId={workspaceId}" + apps,
                sessionId);
            return await ExecuteHttpCallAsync<ApplicationLicenseResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        ///     Create Workspace
        /// </summary>
        public async Task<CreateWorkspaceWithRetryResponse> CreateWorkspaceWithRetryAsync(
            string sessionId,
            CreateWorkspaceWithRetryRequest request)
        {
            // RequestId and Token travel in the body unchanged; this method makes one call and
            // does no retrying itself, returning the CreationToken from the reply.
            var requestJson = JObject.FromObject(request);
            var msg = BuildPostRequestMessage(Endpoints.UserWorkspaceCreate, sessionId, requestJson);
            return await ExecuteHttpCallAsync<CreateWorkspaceWithRetryResponse>(msg).ConfigureAwait(false);
        }

        /// <summary>
        /// checkType is sent by its enum member name in ?checkType=, and the reply's Allowed flag
        /// carries the answer.
        /// </summary>
        public async Task<AdvancedSecurityPackageHasAccessResponse> AdvancedSecurityPackageHasAccess(string sessionId, AdvancedSecurityPackageAccessCheckType checkType)
        {
            var url = Endpoints.HasAccess + $"?checkType={checkType}";
            var request = BuildGetRequestMessage(url, sessionId);
            return await ExecuteHttpCallAsync<AdvancedSecurityPackageHasAccessResponse>(request).ConfigureAwait(false);
        }
    }
}
