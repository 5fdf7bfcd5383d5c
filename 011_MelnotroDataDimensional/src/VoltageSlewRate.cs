/*
 * Provides shared magnitude-1 values for voltage slew rate units, from volts per second to volts
 * per picosecond, and only the time denominator changes between fields. Each is created once and
 * pairs the literal 1 with its unit member.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with voltage slew rate values
/// </summary>
public static class VoltageSlewRate
{
    public static readonly VoltageSlewRateValue VoltPerSecond
        = new(1, VoltageSlewRateUnit.VoltPerSecond);
    
    public static readonly VoltageSlewRateValue VoltPerMillisecond
        = new(1, VoltageSlewRateUnit.VoltPerMillisecond);
    
    public static readonly VoltageSlewRateValue VoltPerMicrosecond
        = new(1, VoltageSlewRateUnit.VoltPerMicrosecond);
    
    public static readonly VoltageSlewRateValue VoltPerNanosecond
        = new(1, VoltageSlewRateUnit.VoltPerNanosecond);
    
    public static readonly VoltageSlewRateValue VoltPerPicosecond
        = new(1, VoltageSlewRateUnit.VoltPerPicosecond);
}
