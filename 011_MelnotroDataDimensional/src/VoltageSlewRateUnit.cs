/*
 * Values rise with the time prefix in the divisor: VoltPerMicrosecond is 6, for 10^6 V/s.
 */
namespace Melnotro.Data.Dimensional
{
    public enum VoltageSlewRateUnit
    {
        VoltPerSecond = 0,
        VoltPerMillisecond = 3,
        VoltPerMicrosecond = 6,
        VoltPerNanosecond = 9,
        VoltPerPicosecond = 12,
    }
}
