/*
 * Lists lux units valued by prefix power of ten, from Femtolux at -15 to Teralux at 12.
 */
namespace Melnotro.Data.Dimensional;

#region IlluminanceUnit

public enum IlluminanceUnit : int
{
    Lux = 0,

    Millilux = -3,

    Microlux = -6,

    Nanolux = -9,

    Picolux = -12,

    Femtolux = -15,

    Kilolux = 3,

    Megalux = 6,

    Gigalux = 9,

    Teralux = 12,
}
#endregion Illuminance
