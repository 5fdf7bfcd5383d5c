/*
 * Lists siemens units; each value is its prefix's power of ten, so Millisiemens is -3 and
 * Kilosiemens is 3.
 */
namespace Melnotro.Data.Dimensional;

#region ElectricConductanceUnit

public enum ElectricConductanceUnit : int
{
    Siemens = 0,

    Millisiemens = -3,

    Microsiemens = -6,

    Nanosiemens = -9,

    Picosiemens = -12,

    Femtosiemens = -15,

    Kilosiemens = 3,

    Megasiemens = 6,

    Gigasiemens = 9,

    Terasiemens = 12,
}
#endregion ElectricConductance
