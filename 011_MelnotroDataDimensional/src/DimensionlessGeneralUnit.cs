/*
 * Describes the general unit of the dimensionless dimension. It is an SI unit marked standard,
 * with no base unit, scale 1 and offset 0, so it ends any BaseUnit chain. Callers reach it only
 * through the shared Instance, read its metadata through the DimUnit overrides, and get a
 * localized designator from GetDisplayDesignator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Its Id pairs Dimension.Dimensionless with UnitId 0 and is built anew on each read.
    /// </summary>
    internal class DimensionlessGeneralUnit : DimUnit
    {
        /// <summary>
        /// Sole instance; the private constructor keeps other code from creating more.
        /// </summary>
        public static readonly DimensionlessGeneralUnit Instance = new DimensionlessGeneralUnit();

        private DimensionlessGeneralUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "General";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Dimensionless,
            UnitId = 0
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(DimensionlessGeneralValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Dimensionless;

        /// <inheritdoc/>
        public override bool IsStandard => true;

        /// <inheritdoc/>
        public override string Designator => "";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => null;

        /// <inheritdoc/>
        public override decimal Scale => 1.0m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override int DefaultOrdering => 100;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The check is by reference, so only the CultureInfo.InvariantCulture object itself
            // returns the unlocalized Designator; another invariant culture instance falls through
            // to the resource lookup.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Dimensionless_Units_General_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // A non-null, non-invariant culture reads the same resource key as the null case,
            // which instead uses DimPreferences.ActualCurrentCulture.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Dimensionless_Units_General_DisplayDesignator", cultureInfo);
        }
    }
}
