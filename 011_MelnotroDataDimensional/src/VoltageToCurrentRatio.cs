/*
 * Holds shared magnitude-1 values for voltage-to-current ratios from volts per ampere down to
 * picovolts per ampere, where only the voltage prefix varies. Each is built once by the static
 * initializer.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with voltage to current ratio values
/// </summary>
public static class VoltageToCurrentRatio
{
    /// <summary>
    /// Volt per ampere has the dimensions of an ohm, but here it is kept as its own
    /// VoltageToCurrentRatioUnit member.
    /// </summary>
    public static readonly VoltageToCurrentRatioValue VoltPerAmpere
        = new(1, VoltageToCurrentRatioUnit.VoltPerAmpere);
    
    public static readonly VoltageToCurrentRatioValue MillivoltPerAmpere
        = new(1, VoltageToCurrentRatioUnit.MillivoltPerAmpere);
    
    public static readonly VoltageToCurrentRatioValue MicrovoltPerAmpere
        = new(1, VoltageToCurrentRatioUnit.MicrovoltPerAmpere);
    
    public static readonly VoltageToCurrentRatioValue NanovoltPerAmpere
        = new(1, VoltageToCurrentRatioUnit.NanovoltPerAmpere);
    
    public static readonly VoltageToCurrentRatioValue PicovoltPerAmpere
        = new(1, VoltageToCurrentRatioUnit.PicovoltPerAmpere);
}
