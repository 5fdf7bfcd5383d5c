/*
 * Describes the megametre as a non-standard SI length unit with scale 1e6 against the metre and
 * zero offset, flagged by DoNotSuggest and DoNotAutoselect. Its single instance supplies this
 * metadata and maps a culture to a localized designator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId 6 follows the exponent of the scale, and DefaultOrdering 106 sits below the
    /// gigametre's 109 and terametre's 112.
    /// </summary>
    internal class LengthMegametreUnit : DimUnit
    {
        /// <summary>
        /// The only instance; the private constructor stops any other.
        /// </summary>
        public static readonly LengthMegametreUnit Instance = new LengthMegametreUnit();

        private LengthMegametreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Megametre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 6
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthMegametreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "Mm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||Mm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e6m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 106;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Reference equality matters here: an invariant culture that is a different object is
            // not caught and goes to the resources instead of returning "Mm".
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Megametre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Non-null cultures are used as given, while null was mapped to
            // DimPreferences.ActualCurrentCulture just above.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Megametre_DisplayDesignator", cultureInfo);
        }
    }
}
