namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with rotational speed values
/// </summary>
public static class RotationalSpeed
{
    /// <summary>
    /// One revolution per minute is one sixtieth of a revolution each second.
    /// </summary>
    public static readonly RotationalSpeedValue RevolutionPerMinute
        = new(1, RotationalSpeedUnit.RevolutionPerMinute);
}
