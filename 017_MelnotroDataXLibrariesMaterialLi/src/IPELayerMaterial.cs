using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This does not extend IPcbLayerMaterial. PE materials form a separate family with the same
    /// members.
    /// </summary>
    [EntityType("7c1d9ee0-3500-4ed1-aa62-6ad475eedc4e")]
    public interface IPELayerMaterial : IEntity
    {
        string Note { get; set; }
        /// <summary>
        /// Thickness is required, and reading it unset throws in the implementation.
        /// </summary>
        Melnotro.Data.Dimensional.LengthValue Thickness { get; set; }
        string Description { get; set; }
        string Name { get; set; }
        string Manufacturer { get; set; }

    } // public interface IPELayerMaterial

}
