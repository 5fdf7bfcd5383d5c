/*
 * Describes the normalized unit of the relative dimension, the root of that dimension's BaseUnit
 * chain: no base unit, scale 1, offset 0 and an empty designator. Percent and Ppm both name it as
 * their base. Yet it is itself marked non-standard and kept from suggestion and automatic
 * selection, while it lists itself as its only numerator unit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Id pairs Dimension.Relative with UnitId 0; DefaultOrdering 100 sits next to percent's 101
    /// and Ppm's 102.
    /// </summary>
    internal class RelativeNormalizedUnit : DimUnit
    {
        /// <summary>
        /// Must stay above numeratorUnits because static fields initialize in textual order, and
        /// the list would otherwise capture null.
        /// </summary>
        public static readonly RelativeNormalizedUnit Instance = new RelativeNormalizedUnit();
        /// <summary>
        /// One-element list returned by NumeratorUnits, holding the unit itself.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { Instance };
        private RelativeNormalizedUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Normalized";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Relative,
            UnitId = 0
        };

        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(RelativeNormalizedValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Relative;

        /// <inheritdoc/>
        public override bool IsStandard => false;

        /// <inheritdoc/>
        public override string Designator => "";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => null;

        /// <inheritdoc/>
        public override IReadOnlyList<IDimUnit>? NumeratorUnits => numeratorUnits;

        /// <inheritdoc/>
        public override decimal Scale => 1.0m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override bool DoNotSuggest => true;

        /// <inheritdoc/>
        public override bool DoNotAutoselect => true;

        /// <inheritdoc/>
        public override int DefaultOrdering => 100;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // A reference test for the invariant culture returns the plain Designator; null uses
            // DimPreferences.ActualCurrentCulture.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Normalized_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            // Other cultures get the localized designator from the same key.
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Relative_Units_Normalized_DisplayDesignator", cultureInfo);
        }
    }
}
