/*
 * Describes the inch as a non-standard Imperial length unit whose base is the centimetre, not the
 * metre, with scale 2.54 and no offset. Reaching the metre takes two BaseUnit links, 2.54 then
 * 1e-2, for 0.0254 overall. The mil and microinch in turn use the inch as their base.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unlike the foot and mile, this unit overrides neither DoNotSuggest nor DoNotAutoselect;
    /// UnitId is 101 and DefaultOrdering 4.
    /// </summary>
    internal class LengthInchUnit : DimUnit
    {
        /// <summary>
        /// Shared instance referenced by LengthMilUnit and LengthMicroinchUnit as BaseUnit.
        /// </summary>
        public static readonly LengthInchUnit Instance = new LengthInchUnit();

        private LengthInchUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Inch";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 101
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthInchValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.Imperial;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "in";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||in" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthCentimetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 2.54m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override int DefaultOrdering => 4;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture object itself, compared by reference, returns "in"
            // unlocalized.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Inch_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // A null culture is resolved above through DimPreferences.ActualCurrentCulture; any
            // other goes straight to the resource lookup.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Inch_DisplayDesignator", cultureInfo);
        }
    }
}
