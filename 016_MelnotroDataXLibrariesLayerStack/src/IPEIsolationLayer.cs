/*
 * Declares a PE isolation layer as a dielectric layer whose Material is typed as object.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("8590cc63-42d8-48cb-8307-72991910bcc9")]
	public partial interface IPEIsolationLayer : IDielectricLayer
	{

		new object Material { get; set; }
	}
}
