namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
	/// <summary>
	/// The product line the eval is for. One of BOM, SiliconExpert or Z2Data.
	/// </summary>
	public enum EvalApplication
	{
		/// <summary>
		/// Has no NonAdEcad member, so GetEvalLicenseInfo cannot be asked about NonAdEcad evals.
		/// Numbers 0 to 2 match Application.
		/// </summary>
		BOM,
		SiliconExpert,
		Z2Data
	}
}
