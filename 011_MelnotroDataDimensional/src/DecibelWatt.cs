namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with power values
/// </summary>
public static class DecibelWatt
{
    /// <summary>
    /// Decibel levels are logarithmic, so adding two of these levels does not add the underlying
    /// powers.
    /// </summary>
    public static readonly DecibelWattValue OneDecibelWatt
        = new(1, DecibelWattUnit.DecibelWatt);
    
    /// <summary>
    /// The amount is one decibel milliwatt, a level relative to one milliwatt.
    /// </summary>
    public static readonly DecibelWattValue DecibelMilliwatt
        = new(1, DecibelWattUnit.DecibelMilliwatt);
}
