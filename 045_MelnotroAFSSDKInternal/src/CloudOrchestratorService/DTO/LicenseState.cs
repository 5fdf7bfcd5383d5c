namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{

	/// <summary>
	/// The state of the license:
	/// - None - The user has no license for the product line.
	/// - Eval - The user has a valid eval license.
	/// - EvalExpired - The user had an eval, but it expired.
	/// - Commercial	The user has a valid commercial license.
	/// - CommercialExpired	The user had a commercial license, but it expired.
	/// </summary>
	public enum LicenseState
	{
		/// <summary>
		/// None = 0 is the default. EvalExpired (2) and CommercialExpired (4) are distinct, so
		/// checks for an expired license must test both.
		/// </summary>
		None,
		Eval,
		EvalExpired,
		Commercial,
		CommercialExpired
	}
}
