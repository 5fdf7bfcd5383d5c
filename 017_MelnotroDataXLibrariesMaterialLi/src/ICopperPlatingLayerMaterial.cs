using Melnotro.Data.Dimensional;
using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// The GUID must match CopperPlatingLayerMaterial.EntityTypeId for the mapping to pair them.
    /// </summary>
    [EntityType("c3befca0-1ed4-44c1-bd65-1f78fc15dd56")]
    public interface ICopperPlatingLayerMaterial : IPcbLayerMaterial
    {
        string Process { get; set; }
        string Material { get; set; }
        /// <summary>
        /// This is non-nullable to match the class, so implementations throw on an unset color.
        /// </summary>
        System.Numerics.Color8 Color { get; set; }

    } // public interface ICopperPlatingLayerMaterial

}
