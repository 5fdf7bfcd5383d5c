/*
 * Describes the gigametre as a non-standard SI length unit whose scale 1e9 is stated against the
 * metre, with zero offset. Both DoNotSuggest and DoNotAutoselect are true, so it is flagged out of
 * suggestion and automatic selection. Its single instance also resolves a localized designator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId 9 matches the power of ten in the scale, as the megametre's 6 and terametre's 12 do;
    /// DefaultOrdering is 109.
    /// </summary>
    internal class LengthGigametreUnit : DimUnit
    {
        /// <summary>
        /// The one instance used by every caller; construction elsewhere is blocked.
        /// </summary>
        public static readonly LengthGigametreUnit Instance = new LengthGigametreUnit();

        private LengthGigametreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Gigametre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 9
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthGigametreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "Gm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||Gm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e9m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 109;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Matched by reference, the invariant culture returns "Gm" with no resource lookup;
            // null falls back to DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Gigametre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Remaining cultures read the same key in the culture supplied.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Gigametre_DisplayDesignator", cultureInfo);
        }
    }
}
