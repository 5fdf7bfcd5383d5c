/*
 * Declares the base of the PE layer family, which derives from the physical layer.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("8053a284-8886-43e8-baa0-5aa1d8de97d1")]
	public partial interface IPELayer : IPhysicalLayer
	{

		/// <summary>
		/// Hides IPhysicalLayer's string Material, so this interface and its descendants expose it
		/// as object.
		/// </summary>
		new object Material { get; set; }
	}
}
