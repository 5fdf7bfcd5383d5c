using System.Collections.Immutable;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Quantity dimension.
    /// </summary>
    public static class BatteryCapacity
    {
        /// <summary>
        /// <see cref="BatteryCapacityUnit.AmpereHour"/>
        /// </summary>
        public static readonly BatteryCapacityValue AmpereHour = new(1.0, BatteryCapacityUnit.AmpereHour);

        /// <summary>
        /// <see cref="BatteryCapacityUnit.MilliampereHour"/>
        /// </summary>
        public static readonly BatteryCapacityValue MilliampereHour = new(1.0, BatteryCapacityUnit.MilliampereHour);

        /// <summary>
        /// <see cref="BatteryCapacityUnit.MicroampereHour"/>
        /// </summary>
        public static readonly BatteryCapacityValue MicroampereHour = new(1.0, BatteryCapacityUnit.MicroampereHour);

        /// <summary>
        /// <see cref="BatteryCapacityUnit.KiloampereHour"/>
        /// </summary>
        public static readonly BatteryCapacityValue KiloampereHour = new(1.0, BatteryCapacityUnit.KiloampereHour);
    }
}
