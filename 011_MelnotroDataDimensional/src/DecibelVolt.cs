namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with electric potential values
/// </summary>
public static class DecibelVolt
{
    /// <summary>
    /// A decibel unit is logarithmic, so one decibel volt is a level relative to one volt, not a
    /// voltage of one volt.
    /// </summary>
    public static readonly DecibelVoltValue OneDecibelVolt
        = new(1, DecibelVoltUnit.DecibelVolt);
}
