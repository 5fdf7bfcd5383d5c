/*
 * Holds shared magnitude-1 values for noise voltage density in volts per square root of hertz,
 * from volts down to picovolts. The fields are independent of one another, so their order and
 * count can change without affecting each other.
 */
namespace Melnotro.Data.Dimensional;

/// <summary>
/// Utility methods and constants for working with noise voltage density values
/// </summary>
public static class NoiseVoltageDensity
{
    /// <summary>
    /// This is the base unit. The prefixed entries below change only the voltage prefix, not the
    /// hertz term.
    /// </summary>
    public static readonly NoiseVoltageDensityValue VoltPerSquareRootHertz
        = new(1, NoiseVoltageDensityUnit.VoltPerSquareRootHertz);
    
    public static readonly NoiseVoltageDensityValue MillivoltPerSquareRootHertz
        = new(1, NoiseVoltageDensityUnit.MillivoltPerSquareRootHertz);
    
    public static readonly NoiseVoltageDensityValue MicrovoltPerSquareRootHertz
        = new(1, NoiseVoltageDensityUnit.MicrovoltPerSquareRootHertz);
    
    public static readonly NoiseVoltageDensityValue NanovoltPerSquareRootHertz
        = new(1, NoiseVoltageDensityUnit.NanovoltPerSquareRootHertz);
    
    public static readonly NoiseVoltageDensityValue PicovoltPerSquareRootHertz
        = new(1, NoiseVoltageDensityUnit.PicovoltPerSquareRootHertz);
}
