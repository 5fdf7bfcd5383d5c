namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This marker has no members; the GUID must equal PENonConductiveMaterial.EntityTypeId.
    /// </summary>
    [EntityType("d145d278-8dce-4c31-a2bf-2cdd89e92265")]
    public interface IPENonConductiveMaterial : IPELayerMaterial
    {

    } // public interface IPENonConductiveMaterial

}
