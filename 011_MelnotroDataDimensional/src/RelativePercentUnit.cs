/*
 * Describes the percent as the standard SI unit of the relative dimension, with scale 1e-2 against
 * RelativeNormalizedUnit and no offset. Its single instance provides the metadata. Unlike the
 * normalized base, it leaves the suggestion and autoselect flags at their inherited values.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Id is Relative with UnitId 1; the designator is "%" and DefaultOrdering 101.
    /// </summary>
    internal class RelativePercentUnit : DimUnit
    {
        /// <summary>
        /// Shared instance; constructing others is blocked.
        /// </summary>
        public static readonly RelativePercentUnit Instance = new RelativePercentUnit();

        private RelativePercentUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Percent";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Relative,
            UnitId = 1
        };

        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(RelativePercentValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Relative;

        /// <inheritdoc/>
        public override bool IsStandard => true;

        /// <inheritdoc/>
        public override string Designator => "%";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||%" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => RelativeNormalizedUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-2m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override int DefaultOrdering => 101;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Matching by reference, only CultureInfo.InvariantCulture returns "%" directly; null
            // resolves through DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Percent_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Other cultures read the key in the culture passed.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Percent_DisplayDesignator", cultureInfo);
        }
    }
}
