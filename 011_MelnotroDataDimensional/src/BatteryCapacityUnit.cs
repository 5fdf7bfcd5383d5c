/*
 * Lists ampere-hour units valued by prefix power of ten, from milli at -3 through kilo at 3.
 */
namespace Melnotro.Data.Dimensional;

#region BatteryCapacityUnit

public enum BatteryCapacityUnit : int
{
    AmpereHour = 0,

    MilliampereHour = -3,

    MicroampereHour = -6,

    KiloampereHour = 3,
}
#endregion BatteryCapacityUnit
