/*
 * Describes the gigacandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^9 and zero offset. The display
 * designator is the fixed "Gcd/m2" for the invariant culture and a localized resource string
 * otherwise.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceGigacandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceGigacandelaPerSquareMetreUnit() { }

        public static readonly LuminanceGigacandelaPerSquareMetreUnit Instance = new LuminanceGigacandelaPerSquareMetreUnit();

        public override string Name => "GigacandelaPerSquareMetre";

        /// <summary>
        /// UnitId 9 is the power of ten in Scale (1000000000 = 10^9), and DefaultOrdering 109 is
        /// 100 + 9. This places it between the mega unit at 106 and the tera unit at 112.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = 9
        };

        public override Type ValueType => typeof(LuminanceGigacandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "Gcd/m2";

        public override string[] DesPatterns => new[] { "||Gcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 1000000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 109;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Only the exact InvariantCulture object gets the raw designator; any other culture,
            // even one equal in value, reads the resource string.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_GigacandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_GigacandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
