/*
 * Describes candela per square metre, the standard luminance unit, as one shared object with no
 * base unit, scale 1 and offset 0. Unlike the prefixed luminance units, it also spells out its
 * makeup as numerator and denominator unit lists. Display text is the fixed designator for the
 * invariant culture and a localized resource otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceCandelaPerSquareMetreUnit : DimUnit
    {
        /// <summary>
        /// Holds the numerator factors, one entry per unit; with the denominator list below this
        /// spells cd/m2 as cd over m times m.
        /// </summary>
        private static List<IDimUnit> numeratorUnits = new List<IDimUnit> {LuminousIntensityCandelaUnit.Instance};

        /// <summary>
        /// The metre appears twice because each entry is a single factor, so the square in m2 takes
        /// two metre entries.
        /// </summary>
        private static List<IDimUnit> denominatorUnits = new List<IDimUnit> {
LengthMetreUnit.Instance, 
LengthMetreUnit.Instance
};

        private LuminanceCandelaPerSquareMetreUnit() { }

        /// <summary>
        /// Declared after both static lists, so by textual initializer order they are already
        /// filled when Instance is built.
        /// </summary>
        public static readonly LuminanceCandelaPerSquareMetreUnit Instance = new LuminanceCandelaPerSquareMetreUnit();

        public override string Name => "CandelaPerSquareMetre";

        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = 0
        };

        public override Type ValueType => typeof(LuminanceCandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => true;

        public override string Designator => "cd/m2";

        public override string[] DesPatterns => new[] { "||cd/m2" };

        public override IDimUnit BaseUnit => null;

        public override IReadOnlyList<IDimUnit> NumeratorUnits => numeratorUnits;

        public override IReadOnlyList<IDimUnit> DenominatorUnits => denominatorUnits;

        public override decimal Scale => 1.0m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 100;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // A reference comparison: only the InvariantCulture object itself returns "cd/m2"
            // without a resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_CandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_CandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
