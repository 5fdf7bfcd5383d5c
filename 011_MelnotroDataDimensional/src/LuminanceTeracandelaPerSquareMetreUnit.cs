/*
 * Describes the teracandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^12 and zero offset. The display
 * designator is the fixed "Tcd/m2" for the invariant culture and a localized resource string for
 * other cultures.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceTeracandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceTeracandelaPerSquareMetreUnit() { }

        public static readonly LuminanceTeracandelaPerSquareMetreUnit Instance = new LuminanceTeracandelaPerSquareMetreUnit();

        public override string Name => "TeracandelaPerSquareMetre";

        /// <summary>
        /// UnitId 12 is the exponent of Scale (1000000000000 = 10^12), and DefaultOrdering 112 is
        /// 100 + 12. This makes it the highest-ordered of the luminance units shown.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = 12
        };

        public override Type ValueType => typeof(LuminanceTeracandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "Tcd/m2";

        public override string[] DesPatterns => new[] { "||Tcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 1000000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // A reference test: only the InvariantCulture instance returns Designator, and an
            // equal but separate culture falls through to the resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_TeracandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_TeracandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
