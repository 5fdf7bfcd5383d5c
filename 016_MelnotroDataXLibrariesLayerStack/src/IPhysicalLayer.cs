/*
 * Declares the physical-layer contract, adding a note, a thickness and a material to the abstract
 * layer.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.Dimensional;
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("daa9eccc-0064-462d-854e-0b9e829ef563")]
	public partial interface IPhysicalLayer : IAbstractLayer
	{

		string Note { get; set; }
		LengthValue Thickness { get; set; }
		/// <summary>
		/// Text-typed here; several derived interfaces hide it with an object-typed Material.
		/// </summary>
		string Material { get; set; }
	}
}
