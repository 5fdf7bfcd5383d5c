/*
 * Declares an isolation-layer contract on top of the dielectric layer, with an untyped Material.
 */
namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
	using Melnotro.Data.XLibraries.DataSource;

	#pragma warning disable 1591

	[EntityType("92b02d5e-8d69-48a8-880e-ac4b77db099d")]
	public partial interface IIsolationLayer : IDielectricLayer
	{

		/// <summary>
		/// Hides the inherited Material member, so access through this interface yields an object.
		/// </summary>
		new object Material { get; set; }
	}
}
