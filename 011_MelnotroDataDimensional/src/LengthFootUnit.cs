/*
 * Describes the foot as an Imperial length unit tied straight to the metre with scale 3.048e-1 and
 * no offset, rather than through the inch. Its single instance is hidden from both suggestion and
 * automatic selection, and its designator is localized per culture.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Id is Length with UnitId 102, placed between the inch (101) and the mile (103);
    /// DefaultOrdering is 202.
    /// </summary>
    internal class LengthFootUnit : DimUnit
    {
        /// <summary>
        /// Shared instance; no other can be built because the constructor is private.
        /// </summary>
        public static readonly LengthFootUnit Instance = new LengthFootUnit();

        private LengthFootUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Foot";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 102
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthFootValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.Imperial;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "ft";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||ft" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => LengthMetreUnit.Instance;

        /// <inheritdoc/>
        public override decimal Scale => 3.048e-1m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 202;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Reference comparison: only CultureInfo.InvariantCulture itself yields the plain
            // "ft"; null uses DimPreferences.ActualCurrentCulture for the lookup.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Foot_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Any other culture object is passed to the resource lookup as given.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Foot_DisplayDesignator", cultureInfo);
        }
    }
}
