/*
 * Holds shared magnitude-1 values for noise current density, expressed as current per square root
 * of hertz, from amperes down to picoamperes. Each field is initialized once and differs from the
 * others only in its unit member.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with noise current density values
/// </summary>
public static class NoiseCurrentDensity
{
    /// <summary>
    /// This is the base unit. The fields below scale only the current part and leave the
    /// per-square-root-hertz denominator unchanged.
    /// </summary>
    public static readonly NoiseCurrentDensityValue AmperePerSquareRootHertz
        = new(1, NoiseCurrentDensityUnit.AmperePerSquareRootHertz);
    
    public static readonly NoiseCurrentDensityValue MilliamperePerSquareRootHertz
        = new(1, NoiseCurrentDensityUnit.MilliamperePerSquareRootHertz);
    
    public static readonly NoiseCurrentDensityValue MicroamperePerSquareRootHertz
        = new(1, NoiseCurrentDensityUnit.MicroamperePerSquareRootHertz);
    
    public static readonly NoiseCurrentDensityValue NanoamperePerSquareRootHertz
        = new(1, NoiseCurrentDensityUnit.NanoamperePerSquareRootHertz);
    
    public static readonly NoiseCurrentDensityValue PicoamperePerSquareRootHertz
        = new(1, NoiseCurrentDensityUnit.PicoamperePerSquareRootHertz);
}
