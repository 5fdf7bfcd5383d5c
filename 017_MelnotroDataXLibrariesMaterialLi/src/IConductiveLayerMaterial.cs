namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This marker has no members; the GUID must equal ConductiveLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("ae757cd9-a644-48a7-a3f8-9337580d1b57")]
    public interface IConductiveLayerMaterial : IPcbLayerMaterial
    {

    } // public interface IConductiveLayerMaterial

}
