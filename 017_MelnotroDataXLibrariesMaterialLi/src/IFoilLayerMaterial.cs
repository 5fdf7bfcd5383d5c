using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must equal FoilLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("4be0915d-5b0d-4c59-8fae-d57f8650d474")]
    public interface IFoilLayerMaterial : IConductiveLayerMaterial
    {
        string Process { get; set; }
        /// <summary>
        /// This is non-nullable. The usual values are in EFoilLayerMaterialWeight.
        /// </summary>
        Melnotro.Data.Dimensional.MassOunceValue Weight { get; set; }

    } // public interface IFoilLayerMaterial

}
