/*
 * Supplies shared magnitude-1 values for voltage-per-acceleration ratios in two families: per
 * metre per second squared and per gravity acceleration. Each field pairs 1 with its own unit
 * member. A volt per g and a volt per metre per second squared are therefore separate units, and
 * neither is derived from the other here.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with voltage to acceleration ratio values
/// </summary>
public static class VoltageToAccelerationRatio
{
    /// <summary>
    /// The trailing 2 in the name marks seconds squared. This family runs from volts down to
    /// picovolts.
    /// </summary>
    public static readonly VoltageToAccelerationRatioValue VoltPerMetrePerSecond2
        = new(1, VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
    
    public static readonly VoltageToAccelerationRatioValue VoltPerGravityAcceleration
        = new(1, VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration);
    
    public static readonly VoltageToAccelerationRatioValue MillivoltPerMetrePerSecond2
        = new(1, VoltageToAccelerationRatioUnit.MillivoltPerMetrePerSecond2);
    
    public static readonly VoltageToAccelerationRatioValue MicrovoltPerMetrePerSecond2
        = new(1, VoltageToAccelerationRatioUnit.MicrovoltPerMetrePerSecond2);
    
    public static readonly VoltageToAccelerationRatioValue NanovoltPerMetrePerSecond2
        = new(1, VoltageToAccelerationRatioUnit.NanovoltPerMetrePerSecond2);
    
    public static readonly VoltageToAccelerationRatioValue PicovoltPerMetrePerSecond2
        = new(1, VoltageToAccelerationRatioUnit.PicovoltPerMetrePerSecond2);
    
    /// <summary>
    /// The gravity family repeats the same prefixes. Taking standard g as 9.80665 m/s², one volt
    /// per g is about 0.102 volts per metre per second squared, but this field does not apply that
    /// factor.
    /// </summary>
    public static readonly VoltageToAccelerationRatioValue MillivoltPerGravityAcceleration
        = new(1, VoltageToAccelerationRatioUnit.MillivoltPerGravityAcceleration);
    
    public static readonly VoltageToAccelerationRatioValue MicrovoltPerGravityAcceleration
        = new(1, VoltageToAccelerationRatioUnit.MicrovoltPerGravityAcceleration);
    
    public static readonly VoltageToAccelerationRatioValue NanovoltPerGravityAcceleration
        = new(1, VoltageToAccelerationRatioUnit.NanovoltPerGravityAcceleration);
    
    public static readonly VoltageToAccelerationRatioValue PicovoltPerGravityAcceleration
        = new(1, VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration);
}
