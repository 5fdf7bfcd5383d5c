/*
 * Describes the metre, the standard SI length unit and the root of the length BaseUnit chain:
 * BaseUnit is null, scale 1 and offset 0. Most other length units shown name it as their base.
 * Unlike them, it also reports itself as its only numerator unit through NumeratorUnits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Among the shown length units only this one has IsStandard true and UnitId 0; DefaultOrdering
    /// is 2.
    /// </summary>
    internal class LengthMetreUnit : DimUnit
    {
        /// <summary>
        /// Must be declared before numeratorUnits: static initializers run in textual order, so
        /// moving it below would put null into that list.
        /// </summary>
        public static readonly LengthMetreUnit Instance = new LengthMetreUnit();
        /// <summary>
        /// Shared one-element list returned by NumeratorUnits, holding the unit itself.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> { Instance };

        private LengthMetreUnit()
        {
        }

        /// <inheritdoc/>
        public override string Name => "Metre";

        /// <inheritdoc/>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Length,
            UnitId = 0
        };


        /// <inheritdoc/>
        public override Type ValueType { get; } = typeof(LengthMetreValue);

        /// <inheritdoc/>
        public override UnitSystem System { get; } = UnitSystem.SI;

        /// <inheritdoc/>
        public override Dimension Dimension { get; } = Dimension.Length;

        /// <inheritdoc/>
        public override bool IsStandard => true;

        /// <inheritdoc/>
        public override string Designator => "m";

        /// <inheritdoc/>
        public override string[] DesPatterns => new[] { "||m" };

        /// <inheritdoc/>
        public override IDimUnit BaseUnit => null;

        /// <inheritdoc/>
        public override IReadOnlyList<IDimUnit>? NumeratorUnits => numeratorUnits;

        /// <inheritdoc/>
        public override decimal Scale => 1.0m;

        /// <inheritdoc/>
        public override decimal Offset => 0.0m;

        /// <inheritdoc/>
        public override int DefaultOrdering => 2;

        /// <inheritdoc/>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The invariant culture, caught by reference, yields "m"; null uses
            // DimPreferences.ActualCurrentCulture, and any other culture is looked up as given.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
                return Designator;
            else if (cultureInfo == null)
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Metre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
                
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Length_Units_Metre_DisplayDesignator", cultureInfo);
        }
    }
}
