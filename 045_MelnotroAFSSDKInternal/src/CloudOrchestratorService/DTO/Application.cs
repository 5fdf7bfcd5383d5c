namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
	/// <summary>
	/// The product line the license is for. One of BOM, SiliconExpert, Z2Data or NonAdEcad.
	/// </summary>
	public enum Application
	{
		/// <summary>
		/// BOM = 0, SiliconExpert = 1, Z2Data = 2, NonAdEcad = 3. EvalApplication shares the first
		/// three numbers but has no NonAdEcad.
		/// </summary>
		BOM,
		SiliconExpert,
		Z2Data,
        NonAdEcad
	}
}
