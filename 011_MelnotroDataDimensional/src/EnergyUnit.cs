/*
 * Lists joule units whose values are prefix powers of ten, from femto at -15 to tera at 12.
 */
namespace Melnotro.Data.Dimensional;

#region EnergyUnit

public enum EnergyUnit : int
{
    Joule = 0,

    Millijoule = -3,

    Microjoule = -6,

    Nanojoule = -9,

    Picojoule = -12,

    Femtojoule = -15,

    Kilojoule = 3,

    Megajoule = 6,

    Gigajoule = 9,

    Terajoule = 12,
}
#endregion EnergyUnit
