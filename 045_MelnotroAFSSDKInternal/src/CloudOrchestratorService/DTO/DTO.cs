/*
 * Request and response shapes for CloudOrchestratorClient. The AD, BOM and non-AD ECAD activation
 * responses share ActivateEvalUserResponseBase. The JsonStringEnumConverter attributes come from
 * System.Text.Json and, under that serializer, make those enums travel as member names rather than
 * numbers.
 */
using System;
using System.Text.Json.Serialization;

namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
    /// <summary>
    /// Unlike the BOM and non-AD ECAD requests, this one also carries EvalObjectId besides IP
    /// address, user id and password.
    /// </summary>
    public class
        ActivateAdEvalUserRequest
    {
        public string UserIpAddress { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string EvalObjectId { get; set; }

    }
    public class
        ActivateAdEvalUserResponse : ActivateEvalUserResponseBase
    {
    }

    public class ActivateBomEvalUserRequest
    {
        public string UserIpAddress { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
    }
    public class
        ActivateBomEvalUserResponse : ActivateEvalUserResponseBase
    {
    }

    /// <summary>
    /// Abstract, so it is only ever instantiated through one of its three activation subclasses.
    /// </summary>
    public abstract class ActivateEvalUserResponseBase
    {
        public string WorkspaceUrl { get; set; }
        public string WorkspaceId { get; set; }
        public string ActivatedUserSessionId { get; set; }
    }

    public class ActivateNonAdEcadEvalUserRequest
    {
        public string UserIpAddress { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
    }
    public class
        ActivateNonAdEcadEvalUserResponse : ActivateEvalUserResponseBase
    {
    }

    /// <summary>
    /// Has no properties, so ActivateProEval posts {}, and the matching response below exposes
    /// nothing to read.
    /// </summary>
    public class ActivateProEvalRequest
    {
    }

    public class ActivateProEvalResponse
    {
    }

    /// <summary>
    /// Names a user and a target workspace instead of the IP address and password sent by the AD,
    /// BOM and non-AD ECAD activations.
    /// </summary>
    public class
        ActivateSiliconExpertEvalUserRequest
    {
        public string WorkspaceId { get; set; }
        public string UserId { get; set; }
    }

    public class
        ActivateSiliconExpertEvalUserResponse
    {
        public string WorkspaceUrl { get; set; }
    }

    /// <summary>
    /// Same shape as the SiliconExpert request; the two differ only in the route they are posted
    /// to.
    /// </summary>
    public class
        ActivateZ2DataEvalUserRequest
    {
        public string WorkspaceId { get; set; }
        public string UserId { get; set; }
    }

    public class
        ActivateZ2DataEvalUserResponse
    {
        public string WorkspaceUrl { get; set; }
    }
    

    public class AdvancedSecurityPackageHasAccessResponse
    {
        public bool Allowed { get; set; }
    }

    public class ApplicationLicenseResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ApplicationLicenseState LicenseState { get; set; }

        /// <summary>
        /// Nullable, so a reply without the date leaves null rather than DateTime.MinValue; the
        /// same holds for every DateTime? in this file.
        /// </summary>
        public DateTime? LicenseExpirationDate { get; set; }

        public DateTime? WorkspaceDeletionDate { get; set; }
    }

    public class
        CheckBomEvalResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public CheckBomEvalResult Result { get; set; }

        public string ExistingWorkspaceUrl { get; set; }
    }

    
    public class
        CheckNonAdEcadEvalResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public CheckNonAdEcadEvalResult Result { get; set; }

        public string ExistingWorkspaceUrl { get; set; }
    }

    public sealed class
        CreateWorkspaceWithRetryRequest
    {
        public string WorkspaceName { get; set; }
        /// <summary>
        /// LocationId and UserQuantity are non-nullable ints, so leaving them unset sends 0, while
        /// the nullable IncludeSampleData is sent as null when unset.
        /// </summary>
        public int LocationId { get; set; }
        public bool? IncludeSampleData { get; set; }
        public string Description { get; set; }
        public string Token { get; set; }
        public string RequestId { get; set; }

        /// <summary>
        ///     Number of users to be added to created workspace with Enterprise Licensing scheme
        /// </summary>
        public int UserQuantity { get; set; }
    }

    public sealed class
        CreateWorkspaceWithRetryResponse
    {
        public string CreationToken { get; set; }
    }

    public class EvalLicenseInfoResponse
    {
        public EvalLicenseState LicenseState { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }

    public class JoinWorkspaceResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public JoinWorkspaceInvitationType JoinWorkspaceInvitationType { get; set; }
        public string[] WorkspaceAdminEmails { get; set; }
    }

    
    public class UserWorkspaceBannerResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public UserWorkspaceBanner Banner { get; set; }
    }

    public class UserWorkspaceStateResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public UserWorkspaceState State { get; set; }
    }

    public class BomLicenseInfoResponse
    {
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public BomLicenseState LicenseState { get; set; }

        public DateTime? LicenseExpirationDate { get; set; }

        public DateTime? WorkspaceDeletionDate { get; set; }
    }

    public class LicenseInfoResponse
    {
        public LicenseState LicenseState { get; set; }

        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Nullable, so a reply without a volume leaves it null instead of 0.
        /// </summary>
        public int? Volume { get; set; }
    }
}
