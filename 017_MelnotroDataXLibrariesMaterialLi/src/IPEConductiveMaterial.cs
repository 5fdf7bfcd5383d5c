namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This marker has no members; the GUID must equal PEConductiveMaterial.EntityTypeId.
    /// </summary>
    [EntityType("d2d95de9-8a58-4fcf-9a19-dee42dceb554")]
    public interface IPEConductiveMaterial : IPELayerMaterial
    {

    } // public interface IPEConductiveMaterial

}
