/*
 * Lists henry units valued by prefix power of ten, declared out of value order, from Femtohenry at
 * -15 to Terahenry at 12.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricInductanceUnit

public enum ElectricInductanceUnit : int
{
    Henry = 0,

    Megahenry = 6,

    Gigahenry = 9,

    Terahenry = 12,


    Millihenry = -3,

    Microhenry = -6,

    Nanohenry = -9,

    Picohenry = -12,

    Femtohenry = -15,

    Kilohenry = 3,
}
#endregion ElectricInductance
