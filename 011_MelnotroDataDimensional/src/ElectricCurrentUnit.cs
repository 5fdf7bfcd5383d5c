/*
 * Lists ampere units valued by prefix power of ten; declaration order is not value order.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricCurrentUnit

public enum ElectricCurrentUnit : int
{
    Ampere = 0,

    Megaampere = 6,

    Gigaampere = 9,

    Teraampere = 12,

    Milliampere = -3,

    Microampere = -6,

    Nanoampere = -9,

    Picoampere = -12,

    Femtoampere = -15,


    Kiloampere = 3,
}
#endregion ElectricCurrent
