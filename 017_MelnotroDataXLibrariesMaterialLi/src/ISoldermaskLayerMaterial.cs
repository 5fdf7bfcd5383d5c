using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must equal SoldermaskLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("968469a9-c799-46e2-bc61-c05b2553ab48")]
    public interface ISoldermaskLayerMaterial : ISurfaceLayerMaterial
    {
        /// <summary>
        /// This is nullable, and null means unknown.
        /// </summary>
        Melnotro.Data.Dimensional.RelativePercentValue? Solid { get; set; }

    } // public interface ISoldermaskLayerMaterial

}
