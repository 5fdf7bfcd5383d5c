/*
 * Holds a single solid angle unit, the steradian, with value 0.
 */
namespace Melnotro.Data.Dimensional
{
    public enum SolidAngleUnit
    {
        Steradian = 0
    }
}
