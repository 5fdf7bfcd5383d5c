namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
	/// <summary>
	/// The state of the eval license:
	/// - None - The user has never had the eval on the product line.
	/// - EvalInProgress - The user has the eval in progress.
	/// - EvalExpired - The user had the eval expired
	/// - CommercialLicensePurchased	The user had the eval, but purchased a commercial license afterwards
	/// </summary>
	public enum EvalLicenseState
	{
		/// <summary>
		/// None = 0 is the default, so a missing state reads as "never had the eval".
		/// </summary>
		None,
		EvalInProgress,
		EvalExpired,
		CommercialLicensePurchased
	}
}
