/*
 * Describes the decimetre as a non-standard SI length unit whose scale 1e-1 is given against the
 * metre, with zero offset. As with the other length units, a single instance carries the metadata,
 * and GetDisplayDesignator maps a culture to a localized designator.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// UnitId -1 and DefaultOrdering 99 sit between the centimetre's -2 and 98 and the metre's 0;
    /// automatic selection is switched off through DoNotAutoselect.
    /// </summary>
    internal class LengthDecimetreUnit : DimUnit
    {
        /// <summary>
        /// The only instance; the private constructor below blocks others.
        /// </summary>
        public static readonly LengthDecimetreUnit Instance = new LengthDecimetreUnit();

        private LengthDecimetreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Decimetre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = -1
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthDecimetreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "dm";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||dm" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 1e-1m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 99;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A null culture skips this branch and resolves through
            // DimPreferences.ActualCurrentCulture; the invariant culture, matched by reference,
            // gets the literal "dm".
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Decimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Every other culture gets the localized string for the same key.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Decimetre_DisplayDesignator", cultureInfo);
        }
    }
}
