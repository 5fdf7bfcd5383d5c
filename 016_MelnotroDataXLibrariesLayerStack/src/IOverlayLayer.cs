/*
 * Declares an overlay-layer contract over the abstract layer, with Material redeclared as object.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("c7ef040e-8d00-490b-b00c-a7e7823ff174")]
	public partial interface IOverlayLayer : IAbstractLayer
	{

		new object Material { get; set; }
	}
}
