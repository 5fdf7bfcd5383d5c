/*
 * Lists ohm units valued by prefix power of ten, from Femtoohm at -15 up to Teraohm at 12.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricResistanceUnit

public enum ElectricResistanceUnit : int
{
    Ohm = 0,

    Milliohm = -3,

    Microohm = -6,

    Nanoohm = -9,

    Picoohm = -12,

    Femtoohm = -15,

    Kiloohm = 3,

    Megaohm = 6,

    Gigaohm = 9,

    Teraohm = 12,
}
#endregion ElectricResistance
