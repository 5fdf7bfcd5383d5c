/*
 * Declares a conductive layer in the PE layer family whose component placement is the enum type.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("c558fe3f-d914-4761-9d82-a12591ceb133")]
	public partial interface IPEConductiveLayer : IPELayer
	{

		/// <summary>
		/// Hides the inherited ComponentPlacement so callers through this interface get an
		/// EComponentPlacement.
		/// </summary>
		new EComponentPlacement ComponentPlacement { get; set; }
	}
}
