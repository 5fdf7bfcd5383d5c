/*
 * Adds time and cost impact accessors to flex coverlay layer materials as extension methods that
 * read and write named properties. Getters extend the IFlexCoverlayLayerMaterial interface, while
 * setters require the concrete FlexCoverlayLayerMaterial, so code holding only the interface can
 * read these values but not write them. The four names and types match the impact properties of
 * AmfOption.
 */
using System;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    public static class FlexCoverlayLayerMaterialExtensions
    {
        
        public static double? GetTimeImpactRel(this IFlexCoverlayLayerMaterial entity)
        {
            // Names are string literals, not nameof, so each getter's string must match its
            // setter's exactly. Reads pass FlexCoverlayLayerMaterial.EntityTypeId and request
            // double? directly instead of going through ConvertToNullable.
            return entity.GetPropertyValue<double?>("TimeImpactRel", FlexCoverlayLayerMaterial.EntityTypeId);
        }

        public static void SetTimeImpactRel(this FlexCoverlayLayerMaterial entity, double? value)
        {
            // Takes the concrete class, so a value typed as the interface must be cast before it
            // can be set.
            entity.SetPropertyValue("TimeImpactRel", value);
        }        
        
        public static TimeSpan? GetTimeImpact(this IFlexCoverlayLayerMaterial entity)
        {
            return entity.GetPropertyValue<TimeSpan?>("TimeImpact", FlexCoverlayLayerMaterial.EntityTypeId);
        }

        public static void SetTimeImpact(this FlexCoverlayLayerMaterial entity, TimeSpan? value)
        {
            entity.SetPropertyValue("TimeImpact", value);
        }        
        
        public static double? GetCostImpactRel(this IFlexCoverlayLayerMaterial entity)
        {
            return entity.GetPropertyValue<double?>("CostImpactRel", FlexCoverlayLayerMaterial.EntityTypeId);
        }

        public static void SetCostImpactRel(this FlexCoverlayLayerMaterial entity, double? value)
        {
            entity.SetPropertyValue("CostImpactRel", value);
        }        
        
        public static decimal? GetCostImpact(this IFlexCoverlayLayerMaterial entity)
        {
            return entity.GetPropertyValue<decimal?>("CostImpact", FlexCoverlayLayerMaterial.EntityTypeId);
        }

        public static void SetCostImpact(this FlexCoverlayLayerMaterial entity, decimal? value)
        {
            entity.SetPropertyValue("CostImpact", value);
        }

    }
}
