/*
 * Declares a solder-mask layer as a dielectric layer whose Material is redeclared as object.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("7b384237-13d8-4318-8bcb-accd8d9a51e7")]
	public partial interface ISolderMaskLayer : IDielectricLayer
	{

		new object Material { get; set; }
	}
}
