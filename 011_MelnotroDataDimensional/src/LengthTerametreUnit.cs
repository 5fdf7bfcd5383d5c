/*
 * Describes the terametre as a non-standard SI length unit with scale 1e12 against the metre and
 * zero offset, the largest of the shown length scales. It is flagged out of suggestion and
 * automatic selection, and its single instance resolves a localized designator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId 12 equals the scale's exponent, in line with the gigametre (9) and megametre (6);
    /// DefaultOrdering is 112.
    /// </summary>
    internal class LengthTerametreUnit : DimUnit
    {
        /// <summary>
        /// The only instance; others cannot be created outside the class.
        /// </summary>
        public static readonly LengthTerametreUnit Instance = new LengthTerametreUnit();

        private LengthTerametreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Terametre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 12
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthTerametreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "Tm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||Tm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e12m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 112;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Reference identity with CultureInfo.InvariantCulture returns "Tm" unlocalized; null
            // looks up the resource in DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Terametre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Any remaining culture is passed through to the lookup as given.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Terametre_DisplayDesignator", cultureInfo);
        }
    }
}
