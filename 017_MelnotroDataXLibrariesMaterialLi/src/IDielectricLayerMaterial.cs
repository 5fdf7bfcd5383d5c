/*
 * Declares the dielectric contract: the IPcbLayerMaterial members plus six settable properties,
 * the dimensional ones nullable so an unset attribute can read back as null.
 */
using Melnotro.Data.Dimensional;


namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;               // We work with Data Sources or Providers for Entities.

    /// <summary>
    /// This Guid equals DielectricLayerMaterial.EntityTypeId, which ties the interface to that
    /// class.
    /// </summary>
    [EntityType("58575900-6e27-4a35-bb32-a413aee68804")]
    public interface IDielectricLayerMaterial : IPcbLayerMaterial
    {
        Melnotro.Data.Dimensional.TemperatureValue? GlassTransTemp { get; set; }
        Melnotro.Data.Dimensional.DimensionlessValue? LossTangent { get; set; }
        Melnotro.Data.Dimensional.DimensionlessValue? DielectricConstant { get; set; }
        Melnotro.Data.Dimensional.FrequencyValue? Frequency { get; set; }
        Melnotro.Data.Dimensional.RelativePercentValue? Resin { get; set; }
        string Constructions { get; set; }

    } // public interface IDielectricLayerMaterial

}
