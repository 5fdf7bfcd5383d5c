/*
 * Values for the check type passed to AdvancedSecurityPackageHasAccess; None is the zero default.
 */
namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO;

public enum AdvancedSecurityPackageAccessCheckType
{
	None,
	WorkspaceCreation,
	PersonalSpaceSavingAndSharing
}
