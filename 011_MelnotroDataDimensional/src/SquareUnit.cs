/*
 * Metric area units hold the squared prefix exponent, so SquareMillimetre is -6 for (10^-3)^2;
 * imperial areas start at 100.
 */
namespace Melnotro.Data.Dimensional
{
    public enum SquareUnit
    {
        SquareMetre = 0,
        SquareDecimetre = -2,
        SquareCentimetre = -4,
        SquareMillimetre = -6,
        SquareMicrometre = -12,
        SquareKilometre = 6,
        SquareMil = 100,
        SquareInch = 101,
        SquareFoot = 102,
        SquareMile = 103,
    }
}
