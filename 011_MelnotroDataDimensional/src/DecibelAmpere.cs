namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with electric current values
/// </summary>
public static class DecibelAmpere
{
    /// <summary>
    /// One decibel ampere is a logarithmic level relative to one ampere, not a current of one
    /// ampere.
    /// </summary>
    public static readonly DecibelAmpereValue OneDecibelAmpere
        = new(1, DecibelAmpereUnit.DecibelAmpere);
}
