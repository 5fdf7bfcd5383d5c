namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{

	/// <summary>
	/// The state of the eval license:
	/// - Other - the user not eligible.
	/// - BomOnly - current user has BomOnly A365 subscription.
	/// - BomOnlyEval - current user has BomOnly A365 eval.
	/// - BomOnlyEvalExpired - current user had expired BomOnly A365 eval, but doesn't have BomOnly A365 subscription.
	/// </summary>
	public enum BomLicenseState
	{
		/// <summary>
		/// Same first four names and numbers (0 to 3) as ApplicationLicenseState, so a value
		/// converted by number maps to the matching name.
		/// </summary>
		Other,
		BomOnly,
		BomOnlyEval,
		BomOnlyEvalExpired
	}
}
