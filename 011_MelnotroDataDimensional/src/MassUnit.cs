/*
 * Metric mass units hold their exponent relative to the gram; Pound and Ounce use 100 and 101.
 */
namespace Melnotro.Data.Dimensional
{
    public enum MassUnit
    {
        Gram = 0,
        Kilogram = 3,
        Pound = 100,
        Ounce = 101,
        Milligram = -3,
        Microgram = -6,
        Nanogram = -9,
    }
}
