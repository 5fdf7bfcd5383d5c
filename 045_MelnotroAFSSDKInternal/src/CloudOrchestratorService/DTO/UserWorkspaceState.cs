namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
	/// <summary>
	/// The state of the user.
	/// \- Trial The user is in the trial state; has no subscriptions or memberships.
	/// \- JoinToOrganization The user is not in an A365 organization; has no subscriptions, but is a member of an A365 workspace.
	/// \- JoinOrganizationInProgress The user was already invited to an A365 organization and should receive an email to join.
	/// \- JoinToWorkspace The user is member of an organisation without workspaces
	/// \- CreateWorkspace The user is an admin of an organization without workspaces
	/// \- CreateWorkspaceInProgress The user is requested to create an A365 workspace.
	/// \- Workspace The user is a member of an A365 workspace; can be a secure space.
	/// \- OrganisationHasSecureSpacesOnly The user is a member of an organisation with only Secure spaces.
	/// \- CreateWorkspacePreventedBySecurityPolicy Trial user wants to create a workspace, but has 'SpaceCreationAllowed' = false
	/// </summary>
	public enum UserWorkspaceState
	{
		/// <summary>
		/// Trial = 0 is the default value, so an uninitialised state reads as Trial.
		/// </summary>
		Trial,
		JoinToOrganization,
		JoinOrganizationInProgress,
		JoinToWorkspace,
		CreateWorkspace,
		CreateWorkspaceInProgress,
		Workspace,
		OrganisationHasSecureSpacesOnly,
        /// <summary>
        /// Value 8, the last member. New states added after it keep the existing numbers stable.
        /// </summary>
        CreateWorkspacePreventedBySecurityPolicy
	}
}
