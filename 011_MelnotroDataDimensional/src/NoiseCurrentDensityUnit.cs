/*
 * Lists noise current density units in A/√Hz, each valued by its prefix exponent, down to pico at
 * -12.
 */
namespace Melnotro.Data.Dimensional
{
    public enum NoiseCurrentDensityUnit
    {
        AmperePerSquareRootHertz = 0,
        MilliamperePerSquareRootHertz = -3,
        MicroamperePerSquareRootHertz = -6,
        NanoamperePerSquareRootHertz = -9,
        PicoamperePerSquareRootHertz = -12,
    }
}
