/*
 * Lists farad units valued by prefix power of ten, from Femtofarad at -15 to Terafarad at 12.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricCapacitanceUnit

public enum ElectricCapacitanceUnit : int
{
    Farad = 0,

    Femtofarad = -15,

    Megafarad = 6,

    Gigafarad = 9,

    Terafarad = 12,


    Millifarad = -3,

    Microfarad = -6,

    Nanofarad = -9,

    Picofarad = -12,

    Kilofarad = 3,
}
#endregion ElectricCapacitance
