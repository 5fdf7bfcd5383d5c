/*
 * Describes the picocandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^-12 and zero offset. The display
 * designator is the fixed "pcd/m2" for the invariant culture and a localized resource string
 * otherwise.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminancePicocandelaPerSquareMetreUnit : DimUnit
    {
        private LuminancePicocandelaPerSquareMetreUnit() { }

        public static readonly LuminancePicocandelaPerSquareMetreUnit Instance = new LuminancePicocandelaPerSquareMetreUnit();

        public override string Name => "PicocandelaPerSquareMetre";

        /// <summary>
        /// UnitId -12 is the exponent of Scale (0.000000000001 = 10^-12), and DefaultOrdering 88 is
        /// 100 + (-12). This places it between the femto unit at 85 and the nano unit at 91.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = -12
        };

        public override Type ValueType => typeof(LuminancePicocandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        public override string Designator => "pcd/m2";

        public override string[] DesPatterns => new[] { "||pcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 0.000000000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 88;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture object itself gets the raw designator; any other culture
            // object, including an equal one, reads resources.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_PicocandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_PicocandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
