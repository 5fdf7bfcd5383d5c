/*
 * Declares the surface material contract, which repeats four dielectric properties by name but
 * inherits only IPcbLayerMaterial, not IDielectricLayerMaterial.
 */
using Melnotro.Data.Dimensional;
using System.Numerics;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    [EntityType("9109e981-d54f-4a55-a2d6-411d58cb5c47")]
    public interface ISurfaceLayerMaterial : IPcbLayerMaterial
    {
        Melnotro.Data.Dimensional.TemperatureValue? GlassTransTemp { get; set; }
        Melnotro.Data.Dimensional.DimensionlessValue? LossTangent { get; set; }
        Melnotro.Data.Dimensional.DimensionlessValue? DielectricConstant { get; set; }
        Melnotro.Data.Dimensional.FrequencyValue? Frequency { get; set; }
        /// <summary>
        /// Color is the only non-nullable member here, so it has no null state.
        /// </summary>
        System.Numerics.Color8 Color { get; set; }

    } // public interface ISurfaceLayerMaterial

}
