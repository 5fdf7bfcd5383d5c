namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This marker has no members; the GUID must equal PrepregLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("e04a4e7f-10f0-42df-add7-587710efd89e")]
    public interface IPrepregLayerMaterial : IDielectricLayerMaterial
    {

    } // public interface IPrepregLayerMaterial

}
