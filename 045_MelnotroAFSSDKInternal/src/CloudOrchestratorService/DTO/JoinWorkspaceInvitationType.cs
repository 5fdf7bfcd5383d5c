namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO;

/// <summary>
/// None = 0 is the default, so an unset invitation type reads as None.
/// </summary>
public enum JoinWorkspaceInvitationType
{
	/// <summary>
	/// Invite user type is not set.
	/// </summary>
	None,
	/// <summary>
	/// Invite user from workspace.
	/// </summary>
	InvitationByWorkspaceAdmins,
	/// <summary>
	/// Invite user from organisation.
	/// </summary>
	InvitationByOrganisationAdmins
}
