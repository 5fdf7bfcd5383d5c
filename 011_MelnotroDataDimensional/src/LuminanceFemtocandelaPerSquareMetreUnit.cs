/*
 * Describes the femtocandela per square metre unit of luminance as one shared object. Its metadata
 * points to candela per square metre as the base unit, with scale 10^-15 and zero offset. The
 * display designator is the fixed "fcd/m2" for the invariant culture and a localized resource
 * string for other cultures.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceFemtocandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceFemtocandelaPerSquareMetreUnit() { }

        public static readonly LuminanceFemtocandelaPerSquareMetreUnit Instance = new LuminanceFemtocandelaPerSquareMetreUnit();

        public override string Name => "FemtocandelaPerSquareMetre";

        /// <summary>
        /// UnitId -15 is the exponent in Scale (0.000000000000001 = 10^-15), and DefaultOrdering 85
        /// is 100 + (-15). This makes it the lowest-ordered of the luminance units shown.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = -15
        };

        public override Type ValueType => typeof(LuminanceFemtocandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "fcd/m2";

        public override string[] DesPatterns => new[] { "||fcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 0.000000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 85;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Tested by reference, so only the InvariantCulture instance itself returns
            // Designator; an equal but separate culture object is sent to the resource lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_FemtocandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_FemtocandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
