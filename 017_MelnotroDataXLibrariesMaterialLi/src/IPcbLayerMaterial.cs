using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This is the root of the PCB family, with a GUID equal to PcbLayerMaterial.EntityTypeId.
    /// </summary>
    [EntityType("68edf46d-ac61-4174-b11f-6cc643a345c1")]
    public interface IPcbLayerMaterial : IEntity
    {
        string Note { get; set; }
        /// <summary>
        /// This is non-nullable, so every PCB material needs a thickness before it is read.
        /// </summary>
        Melnotro.Data.Dimensional.LengthValue Thickness { get; set; }
        string Description { get; set; }
        string Name { get; set; }
        string Manufacturer { get; set; }

    } // public interface IPcbLayerMaterial

}
