using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using System.Numerics;

namespace Melnotro.Data.XLibraries.MaterialLibrary
{ 
    /// <summary>
    /// Please implement IEntity (with IIdentifiable), IEntityDefinition
    ///
    /// The actual layer material props:
    ///
    /// * GlassTransTemp
    /// * LossTangent
    /// * DielectricConstant
    /// * Frequency
    /// * Color
    /// </summary>
    /// <remarks>Please dont attempt to define the IEntity properties PropertyList and EntityDefinition</remarks>
    /// <remarks>This entity is used across multiple libraries so if you see it with multiple interface it is OK.</remarks>
    [EntityType( "9109e981-d54f-4a55-a2d6-411d58cb5c47" )]
    public interface ISurfaceLayerMaterial : IPcbLayerMaterial, IEntity, IEntityDefinition
    {
        /// <summary>
        /// Nullable so a material can leave the glass transition temperature unset; readers must
        /// handle null rather than assume zero.
        /// </summary>
        TemperatureValue? GlassTransTemp { get; set; }
        DimensionlessValue? LossTangent { get; set; }
        /// <summary>
        /// Dielectric constant and loss tangent are unitless and may each be null independently.
        /// </summary>
        DimensionlessValue? DielectricConstant { get; set; }
        /// <summary>
        /// Frequency at which the dielectric values were measured; null when no test frequency is
        /// given.
        /// </summary>
        FrequencyValue? Frequency { get; set; }

        /// <summary>
        /// Tint color for UX.
        ///
        /// The UX display of this color can be overridden by
        /// the consumer.
        /// </summary>
        Color8 Color { get; set; }


    }
}
