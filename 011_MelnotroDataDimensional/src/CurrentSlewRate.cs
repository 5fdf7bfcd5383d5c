/*
 * Exposes one shared value of magnitude 1 for each current slew rate unit, from amperes per second
 * down to amperes per picosecond. Each field is built once by the class's static initializer and
 * does no conversion: the unit member alone sets the scale.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with current slew rate values
/// </summary>
public static class CurrentSlewRate
{
    public static readonly CurrentSlewRateValue AmperePerSecond
        = new(1, CurrentSlewRateUnit.AmperePerSecond);
    
    public static readonly CurrentSlewRateValue AmperePerMillisecond
        = new(1, CurrentSlewRateUnit.AmperePerMillisecond);
    
    public static readonly CurrentSlewRateValue AmperePerMicrosecond
        = new(1, CurrentSlewRateUnit.AmperePerMicrosecond);
    
    public static readonly CurrentSlewRateValue AmperePerNanosecond
        = new(1, CurrentSlewRateUnit.AmperePerNanosecond);
    
    public static readonly CurrentSlewRateValue AmperePerPicosecond
        = new(1, CurrentSlewRateUnit.AmperePerPicosecond);
}
