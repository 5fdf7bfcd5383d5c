using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must equal FlexCoverlayLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("cd632416-6fe1-4ea1-bb89-01d4b2eae217")]
    public interface IFlexCoverlayLayerMaterial : ISurfaceLayerMaterial
    {
        /// <summary>
        /// Both members are nullable, and null means not recorded.
        /// </summary>
        Melnotro.Data.Dimensional.ElectricalResistivityValue? VolumeResistivity { get; set; }
        Melnotro.Data.Dimensional.DielectricStrengthValue? DielectricStrength { get; set; }

    } // public interface IFlexCoverlayLayerMaterial

}
