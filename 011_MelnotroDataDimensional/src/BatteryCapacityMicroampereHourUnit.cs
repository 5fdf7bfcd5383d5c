/*
 * Describes the microampere-hour unit of battery capacity as one shared object. Its metadata ties
 * it to the ampere-hour unit through BaseUnit, with scale 0.000001 and zero offset. The display
 * designator is the fixed "uA*h" for the invariant culture and a localized resource string for any
 * other culture.
 */
using System;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    internal class BatteryCapacityMicroampereHourUnit : DimUnit
    {
        private BatteryCapacityMicroampereHourUnit() { }

        public static readonly BatteryCapacityMicroampereHourUnit Instance = new BatteryCapacityMicroampereHourUnit();

        public override string Name => "MicroampereHour";

        /// <summary>
        /// UnitId -6 is the exponent of Scale (0.000001 = 10^-6), and DefaultOrdering 94 is 100 +
        /// (-6). So it sorts ahead of the kiloampere-hour unit at 103.
        /// </summary>
        public override DimUnitId Id => new DimUnitId
        {
            Dimension = Dimension.BatteryCapacity,
            UnitId = -6
        };

        public override Type ValueType => typeof(BatteryCapacityMicroampereHourValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.BatteryCapacity;

        public override bool IsStandard => false;

        /// <summary>
        /// The micro prefix is written with an ASCII "u", both here and in the parse pattern below.
        /// </summary>
        public override string Designator => "uA*h";

        public override string[] DesPatterns => new[] { "||uA*h" };

        public override IDimUnit BaseUnit => BatteryCapacityAmpereHourUnit.Instance;

        public override decimal Scale => 0.000001m;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 94;

        public override string GetDisplayDesignator(System.Globalization.CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture object itself short-circuits to Designator; any other
            // culture, including an equal copy, goes to resources.
            if (ReferenceEquals(cultureInfo, global::System.Globalization.CultureInfo.InvariantCulture))
            {
                return Designator;
            }
        
            if (cultureInfo is null)
            {
                return ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_MicroampereHour_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }
        
            return ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_MicroampereHour_DisplayDesignator", cultureInfo);
        }
    }
}
