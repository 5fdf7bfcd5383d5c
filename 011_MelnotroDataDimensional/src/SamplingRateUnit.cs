/*
 * Lists sampling rate units valued by prefix exponent, from 0 up to 12.
 */
namespace Melnotro.Data.Dimensional
{
    public enum SamplingRateUnit
    {
        SamplePerSecond = 0,
        KilosamplePerSecond = 3,
        MegasamplePerSecond = 6,
        GigasamplePerSecond = 9,
        TerasamplePerSecond = 12,
    }
}
