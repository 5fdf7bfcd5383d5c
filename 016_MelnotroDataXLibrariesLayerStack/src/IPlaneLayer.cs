/*
 * Declares a plane layer as a foil layer with an optional pullback distance.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.Dimensional;
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("f59fab94-c5ed-467d-94cd-f60a323c5d5b")]
	public partial interface IPlaneLayer : IFoilLayer
	{

		/// <summary>
		/// Nullable, so a plane layer can leave its pullback distance unset.
		/// </summary>
		LengthValue? PullbackDistance { get; set; }
	}
}
