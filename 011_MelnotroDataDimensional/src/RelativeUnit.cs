/*
 * Lists relative scales Normalized, Percent and Ppm, numbered 0 to 2 in sequence.
 */
namespace Melnotro.Data.Dimensional
{
    public enum RelativeUnit
    {
        Normalized = 0,
        Percent = 1,
        Ppm = 2,
    }
}
