/*
 * Lists inductance per length: per-metre members use the prefix power of ten and per-inch members
 * use 100 plus it, so MicrohenryPerInch is 94.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricInductancePerUnitLengthUnit

public enum ElectricInductancePerUnitLengthUnit : int
{
    HenryPerMetre = 0,

    HenryPerInch = 100,

    MicrohenryPerMetre = -6,

    NanohenryPerMetre = -9,

    PicohenryPerMetre = -12,


    MicrohenryPerInch = 94,

    NanohenryPerInch = 91,

    PicohenryPerInch = 88,
}
#endregion ElectricInductancePerUnitLength
