using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must equal CoreLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("27d70fdc-4c4e-4774-bfac-7efbb48cde47")]
    public interface ICoreLayerMaterial : IDielectricLayerMaterial
    {
        /// <summary>
        /// Each side is nullable and independent of the other and of Thickness.
        /// </summary>
        Melnotro.Data.Dimensional.LengthValue? BottomFoilThickness { get; set; }
        Melnotro.Data.Dimensional.LengthValue? TopFoilThickness { get; set; }

    } // public interface ICoreLayerMaterial

}
