/*
 * Declares a signal layer as a foil layer with an enum-typed component placement.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("f4eccd87-2cfb-4f37-be50-4f3a272b4d01")]
	public partial interface ISignalLayer : IFoilLayer
	{

		/// <summary>
		/// Hides the inherited ComponentPlacement member, exposing it as EComponentPlacement
		/// through this interface.
		/// </summary>
		new EComponentPlacement ComponentPlacement { get; set; }
	}
}
