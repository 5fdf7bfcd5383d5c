/*
 * Describes the megacandela per square metre unit of luminance as one shared object. Its metadata
 * names candela per square metre as the base unit, with scale 10^6 and zero offset. The display
 * designator is the fixed "Mcd/m2" for the invariant culture and a localized resource string
 * otherwise.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class LuminanceMegacandelaPerSquareMetreUnit : DimUnit
    {
        private LuminanceMegacandelaPerSquareMetreUnit() { }

        public static readonly LuminanceMegacandelaPerSquareMetreUnit Instance = new LuminanceMegacandelaPerSquareMetreUnit();

        public override string Name => "MegacandelaPerSquareMetre";

        /// <summary>
        /// UnitId 6 is the exponent of Scale (1000000 = 10^6), and DefaultOrdering 106 is 100 + 6,
        /// keeping the kilo, mega, giga and tera units three apart.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.Luminance,
            UnitId = 6
        };

        public override Type ValueType => typeof(LuminanceMegacandelaPerSquareMetreValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.Luminance;

        public override bool IsStandard => false;

        /// <summary>
        /// The capital M is what separates this designator from the millicandela unit's "mcd/m2".
        /// </summary>
        public override string Designator => "Mcd/m2";

        public override string[] DesPatterns => new[] { "||Mcd/m2" };

        public override IDimUnit BaseUnit => LuminanceCandelaPerSquareMetreUnit.Instance;

        public override decimal Scale => 1000000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture object itself returns Designator unchanged; an equal but
            // separate culture object falls through to resources.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MegacandelaPerSquareMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_Luminance_Units_MegacandelaPerSquareMetre_DisplayDesignator", cultureInfo);
        }
    }
}
