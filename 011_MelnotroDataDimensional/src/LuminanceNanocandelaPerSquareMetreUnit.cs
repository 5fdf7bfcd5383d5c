/*
 * Describes the nanocandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^-9 and zero offset. The display
 * designator is the fixed "ncd/m2" for the invariant culture and a localized resource string for
 * any other culture.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceNanocandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceNanocandelaPerSquareMetreUnit() { }

        public static readonly LuminanceNanocandelaPerSquareMetreUnit Instance = new LuminanceNanocandelaPerSquareMetreUnit();

        public override string Name => "NanocandelaPerSquareMetre";

        /// <summary>
        /// UnitId -9 is the exponent of Scale (0.000000001 = 10^-9), and DefaultOrdering 91 is 100
        /// + (-9). This places it between the pico unit at 88 and the micro unit at 94.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = -9
        };

        public override Type ValueType => typeof(LuminanceNanocandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "ncd/m2";

        public override string[] DesPatterns => new[] { "||ncd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 0.000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 91;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Compared by reference, so an equal but distinct invariant CultureInfo still takes
            // the resource path below.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_NanocandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_NanocandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
