/*
 * Declares a settable contract for a workspace record. Most properties are nullable, so an unset
 * value stays distinct from a real zero, false or empty value. Only WorkspaceID and IsSecure are
 * non-nullable.
 */
using System;

namespace Melnotro.AFSSDK.Internal;

public interface IWorkspaceDefinition
{
    DateTime? Created { get; set; }
    string? Creator { get; set; }
    int? CurrentUser { get; set; }
    string? Description { get; set; }
    string? DisplayHostingURL { get; set; }
    DateTime? ExpirationDate { get; set; }
    string? HostingURL { get; set; }
    bool? IsAdministrator { get; set; }
    bool? IsDefault { get; set; }
    string? LicenseID { get; set; } 
    int? LocationID { get; set; }
    string? LocationName { get; set; }
    int? MaxUserCount { get; set; }
    string? Name { get; set; }
    string? SessionID { get; set; }
    string? LegacyHostingURL { get; set; }
    string? SpaceSubscriptionGUID { get; set; }
    DateTime? StartDate { get; set; } 
    int? Status { get; set; }
    string? StatusName { get; set; }
    /// <summary>
    /// Unlike most members, this is non-nullable, so every definition carries a numeric identifier.
    /// </summary>
    int WorkspaceID { get; set; }
    int? WorkspaceType { get; set; }
    string? WorkspaceTypeName { get; set; }
    string? ZouraID { get; set; }
    string? OwnerAccountID { get; set; }
    bool? HasAdministrators { get; set; }
    string? OwnerUserID { get; set; }
    /// <summary>
    /// Non-nullable, so a definition is either secure or not, with no unknown state.
    /// </summary>
    bool IsSecure { get; set; }
}
