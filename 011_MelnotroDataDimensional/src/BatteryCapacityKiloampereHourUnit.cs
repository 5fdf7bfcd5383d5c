/*
 * Describes the kiloampere-hour unit of battery capacity as one shared object. Through BaseUnit
 * its metadata ties it to the ampere-hour unit, with scale 1000 and zero offset. Its display
 * designator is the fixed "kA*h" for the invariant culture and otherwise a localized resource
 * string picked by culture.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class BatteryCapacityKiloampereHourUnit : DimUnit
    {
        private BatteryCapacityKiloampereHourUnit() { }

        public static readonly BatteryCapacityKiloampereHourUnit Instance = new BatteryCapacityKiloampereHourUnit();

        public override string Name => "KiloampereHour";

        /// <summary>
        /// UnitId 3 is the power of ten in Scale (1000 = 10^3), and DefaultOrdering 103 is 100 plus
        /// that exponent. The other prefixed units here follow the same pattern, so changing one
        /// value alone puts it out of step with the rest.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.BatteryCapacity,
            UnitId = 3
        };

        public override Type ValueType => typeof(BatteryCapacityKiloampereHourValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.BatteryCapacity;

        public override bool IsStandard => false;

        public override string Designator => "kA*h";

        public override string[] DesPatterns => new[] { "||kA*h" };

        public override IDimUnit BaseUnit => BatteryCapacityAmpereHourUnit.Instance;

        public override decimal Scale => 1000m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 103;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // This is a reference test: only the InvariantCulture object returns the plain
            // designator, and an equal but distinct culture object falls through to the resource
            // lookup.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_KiloampereHour_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_KiloampereHour_DisplayDesignator", cultureInfo);
        }
    }
}
