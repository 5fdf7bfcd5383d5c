/*
 * Offers shared one-unit gravitational force values in gram-force, pound-force, milligram-force
 * and kilogram-force, each built once with magnitude 1. Declaration order doesn't matter, because
 * no field reads another.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with gravitational force values
/// </summary>
public static class GravitationalForce
{
    public static readonly GravitationalForceValue GramForce
        = new(1, GravitationalForceUnit.GramForce);
    
    public static readonly GravitationalForceValue PoundForce
        = new(1, GravitationalForceUnit.PoundForce);
    
    public static readonly GravitationalForceValue MilligramForce
        = new(1, GravitationalForceUnit.MilligramForce);
    
    public static readonly GravitationalForceValue KilogramForce
        = new(1, GravitationalForceUnit.KilogramForce);
}
