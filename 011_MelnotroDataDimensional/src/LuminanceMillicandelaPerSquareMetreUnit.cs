/*
 * Describes the millicandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 0.001 and zero offset. The display
 * designator is the fixed "mcd/m2" for the invariant culture and a localized resource string
 * otherwise.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceMillicandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceMillicandelaPerSquareMetreUnit() { }

        public static readonly LuminanceMillicandelaPerSquareMetreUnit Instance = new LuminanceMillicandelaPerSquareMetreUnit();

        public override string Name => "MillicandelaPerSquareMetre";

        /// <summary>
        /// UnitId -3 is the exponent of Scale (0.001 = 10^-3), and DefaultOrdering 97 is 100 +
        /// (-3), just below the unprefixed unit at 100.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = -3
        };

        public override Type ValueType => typeof(LuminanceMillicandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        /// <summary>
        /// A lowercase m marks milli; the megacandela unit uses "Mcd/m2", so the two designators
        /// differ only by letter case.
        /// </summary>
        public override string Designator => "mcd/m2";

        public override string[] DesPatterns => new[] { "||mcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 0.001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 97;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Only the exact InvariantCulture object returns Designator; any other culture, even
            // one equal in value, reads the resource string.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MillicandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MillicandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
