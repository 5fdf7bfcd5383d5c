/*
 * Lists magnetic field intensity units; each value is the decimal exponent of its prefix, so
 * KiloamperePerMetre is 3 for 10^3 A/m.
 */
namespace Melnotro.Data.Dimensional
{
    public enum MagneticFieldIntensityUnit
    {
        AmperePerMetre = 0,
        MilliamperePerMetre = -3,
        MicroamperePerMetre = -6,
        NanoamperePerMetre = -9,
        PicoamperePerMetre = -12,
        FemtoamperePerMetre = -15,
        KiloamperePerMetre = 3,
        MegaamperePerMetre = 6,
        GigaamperePerMetre = 9,
        TeraamperePerMetre = 12,
    }
}
