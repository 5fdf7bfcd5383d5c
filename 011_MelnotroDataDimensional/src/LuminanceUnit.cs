/*
 * Lists candela-per-square-metre units whose values follow the candela prefix's power of ten, from
 * FemtocandelaPerSquareMetre at -15 to TeracandelaPerSquareMetre at 12.
 */
namespace Melnotro.Data.Dimensional;

#region LuminanceUnit
public enum LuminanceUnit : int
{
    CandelaPerSquareMetre = 0,

    MillicandelaPerSquareMetre = -3,

    MicrocandelaPerSquareMetre = -6,

    NanocandelaPerSquareMetre = -9,

    PicocandelaPerSquareMetre = -12,

    FemtocandelaPerSquareMetre = -15,

    KilocandelaPerSquareMetre = 3,

    MegacandelaPerSquareMetre = 6,

    GigacandelaPerSquareMetre = 9,

    TeracandelaPerSquareMetre = 12,
}
#endregion LuminanceUnit
