using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must equal SilkscreenLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("37ec5ae6-f5c3-4719-a24f-d443f88609db")]
    public interface ISilkscreenLayerMaterial : IPcbLayerMaterial
    {
        /// <summary>
        /// This is non-nullable, so the color must be set.
        /// </summary>
        System.Numerics.Color8 Color { get; set; }

    } // public interface ISilkscreenLayerMaterial

}
