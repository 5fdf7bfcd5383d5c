namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{

	/// <summary>
	/// The state of the eval license:
	/// - Other - the user not eligible.
	/// - BomOnly - current user has BomOnly A365 subscription.
	/// - BomOnlyEval - current user has BomOnly A365 eval.
	/// - BomOnlyEvalExpired - current user had expired BomOnly A365 eval, but doesn't have BomOnly A365 subscription.
	/// - NonAdEcadOnly - current user has NonAdEcad A365 subscription.
	/// - NonAdEcadOnlyEval - current user has NonAdEcad A365 eval.
	/// - NonAdEcadOnlyEvalExpired - current user had expired NonAdEcad A365 eval, but doesn't have NonAdEcad A365 subscription.
	/// </summary>
	public enum ApplicationLicenseState
	{
		/// <summary>
		/// Members are numbered by position from Other = 0. Reordering or inserting members changes
		/// the numbers any stored or transmitted value refers to.
		/// </summary>
		Other,
		BomOnly,
		BomOnlyEval,
		BomOnlyEvalExpired,
		NonAdEcadOnly,
		NonAdEcadOnlyEval,
        /// <summary>
        /// Last member, value 6. Adding members after it keeps existing numbers stable.
        /// </summary>
        NonAdEcadOnlyEvalExpired
    }
}
