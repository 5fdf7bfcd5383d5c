/*
 * Lists capacitance per length: per-metre members use the prefix power of ten and per-inch members
 * add 100, so PicofaradPerInch is 88.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricCapacitancePerUnitLengthUnit

public enum ElectricCapacitancePerUnitLengthUnit : int
{
    FaradPerMetre = 0,

    FaradPerInch = 100,

    MicrofaradPerMetre = -6,

    NanofaradPerMetre = -9,

    PicofaradPerMetre = -12,


    MicrofaradPerInch = 94,

    NanofaradPerInch = 91,

    PicofaradPerInch = 88,
}
#endregion ElectricCapacitancePerUnitLength
