/*
 * Describes the microcandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^-6 and zero offset. The display
 * designator is the fixed "ucd/m2" for the invariant culture and a localized resource string for
 * other cultures.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceMicrocandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceMicrocandelaPerSquareMetreUnit() { }

        public static readonly LuminanceMicrocandelaPerSquareMetreUnit Instance = new LuminanceMicrocandelaPerSquareMetreUnit();

        public override string Name => "MicrocandelaPerSquareMetre";

        /// <summary>
        /// UnitId -6 is the exponent of Scale (0.000001 = 10^-6), and DefaultOrdering 94 is 100 +
        /// (-6). This sits between the nano unit at 91 and the milli unit at 97.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = -6
        };

        public override Type ValueType => typeof(LuminanceMicrocandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        /// <summary>
        /// The micro prefix is the ASCII letter u, in this designator and in the parse pattern
        /// alike.
        /// </summary>
        public override string Designator => "ucd/m2";

        public override string[] DesPatterns => new[] { "||ucd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // A reference check, so only the InvariantCulture instance returns the plain
            // designator and skips the resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MicrocandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MicrocandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
