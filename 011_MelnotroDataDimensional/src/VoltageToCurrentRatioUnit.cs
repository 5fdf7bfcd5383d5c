/*
 * Lists volt-per-ampere units valued by voltage prefix exponent, down to -12.
 */
namespace Melnotro.Data.Dimensional
{
    public enum VoltageToCurrentRatioUnit
    {
        VoltPerAmpere = 0,
        MillivoltPerAmpere = -3,
        MicrovoltPerAmpere = -6,
        NanovoltPerAmpere = -9,
        PicovoltPerAmpere = -12,
    }
}
