/*
 * Lists noise voltage density units in V/√Hz, valued by prefix exponent from 0 down to -12.
 */
namespace Melnotro.Data.Dimensional
{
    public enum NoiseVoltageDensityUnit
    {
        VoltPerSquareRootHertz = 0,
        MillivoltPerSquareRootHertz = -3,
        MicrovoltPerSquareRootHertz = -6,
        NanovoltPerSquareRootHertz = -9,
        PicovoltPerSquareRootHertz = -12,
    }
}
