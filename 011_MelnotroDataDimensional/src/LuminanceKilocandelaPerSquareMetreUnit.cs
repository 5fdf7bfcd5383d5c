/*
 * Describes the kilocandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 1000 and zero offset. The display
 * designator is the fixed "kcd/m2" for the invariant culture and a localized resource string for
 * any other culture.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceKilocandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceKilocandelaPerSquareMetreUnit() { }

        public static readonly LuminanceKilocandelaPerSquareMetreUnit Instance = new LuminanceKilocandelaPerSquareMetreUnit();

        public override string Name => "KilocandelaPerSquareMetre";

        /// <summary>
        /// UnitId 3 is the exponent of Scale (1000 = 10^3), and DefaultOrdering 103 is 100 + 3.
        /// That sorts it just above the unprefixed unit at 100 and below the mega unit at 106.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = 3
        };

        public override Type ValueType => typeof(LuminanceKilocandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "kcd/m2";

        public override string[] DesPatterns => new[] { "||kcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 1000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Reference equality here means a distinct CultureInfo equal to the invariant culture
            // still goes through the resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_KilocandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_KilocandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
