namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
	/// <summary>
	/// The banner to be shown in the global settings depending on the user state and the eval license.
	/// \- None - no banner should be shown.
	/// \- Join - The user is in an organization without workspace or outside of an organization and needs to join a workspace.
	/// \- Activate - The user or a member of their organization is or was in a space and can activate the eval.
	/// \- Try - The user or a member of their user is not in a space and can create a space or join a space on A365.
	/// </summary>
	public enum UserWorkspaceBanner
	{
		/// <summary>
		/// None = 0 is the default, so a zero or unset value means no banner.
		/// </summary>
		None,
		Join,
		Activate,
		Try
	}
}
