/*
 * Lists time units: second prefixes hold their exponent, while Minute, Hour and Day take codes 100
 * to 102.
 */
namespace Melnotro.Data.Dimensional
{
    public enum TimeUnit
    {
        Second = 0,
        Kilosecond = 3,
        Megasecond = 6,
        Gigasecond = 9,
        Terasecond = 12,
        Minute = 100,
        Hour = 101,
        Day = 102,
        Millisecond = -3,
        Microsecond = -6,
        Nanosecond = -9,
        Picosecond = -12,
        Femtosecond = -15,
    }
}
