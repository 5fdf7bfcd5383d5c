/*
 * Lists volt units valued by prefix power of ten; Kilovolt, at 3, is declared last.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricVoltageUnit

public enum ElectricVoltageUnit : int
{
    Volt = 0,

    Megavolt = 6,

    Gigavolt = 9,

    Teravolt = 12,

    Millivolt = -3,

    Microvolt = -6,

    Nanovolt = -9,

    Picovolt = -12,

    Femtovolt = -15,


    Kilovolt = 3,
}
#endregion ElectricVoltage
