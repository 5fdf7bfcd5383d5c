/*
 * Gives one shared value of magnitude 1 for each sampling rate unit, from samples per second up to
 * terasamples per second, each built once by the static initializer. These fields only pair 1 with
 * a unit and perform no conversion.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with sampling rate values
/// </summary>
public static class SamplingRate
{
    public static readonly SamplingRateValue SamplePerSecond
        = new(1, SamplingRateUnit.SamplePerSecond);
    
    public static readonly SamplingRateValue KilosamplePerSecond
        = new(1, SamplingRateUnit.KilosamplePerSecond);
    
    public static readonly SamplingRateValue MegasamplePerSecond
        = new(1, SamplingRateUnit.MegasamplePerSecond);
    
    public static readonly SamplingRateValue GigasamplePerSecond
        = new(1, SamplingRateUnit.GigasamplePerSecond);
    
    public static readonly SamplingRateValue TerasamplePerSecond
        = new(1, SamplingRateUnit.TerasamplePerSecond);
}
