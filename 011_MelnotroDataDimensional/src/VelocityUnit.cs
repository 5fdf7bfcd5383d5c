/*
 * Metric speeds in metres per second hold their prefix exponent; kph, ips and mph take codes 100
 * to 102.
 */
namespace Melnotro.Data.Dimensional
{
    public enum VelocityUnit
    {
        MetrePerSecond = 0,
        KilometrePerHour = 100, // kph
        InchPerSecond = 101, // ips
        MilePerHour = 102, // mph
        MillimetrePerSecond = -3,
        MicrometrePerSecond = -6,
        NanometrePerSecond = -9,
        KilometrePerSecond = 3,
    }
}
