/*
 * Lists magnetic flux units, valued by prefix exponent: Weber is 0 and Milliweber is -3 for 10^-3
 * Wb.
 */
namespace Melnotro.Data.Dimensional
{
    public enum MagneticFluxUnit
    {
        Weber = 0,
        Milliweber = -3,
        Microweber = -6,
        Nanoweber = -9,
        Picoweber = -12,
        Femtoweber = -15,
        Kiloweber = 3,
        Megaweber = 6,
        Gigaweber = 9,
        Teraweber = 12,
    }
}
