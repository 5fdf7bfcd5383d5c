/*
 * Lists power units; each value is the prefix exponent relative to the watt, e.g. Megawatt is 6.
 */
namespace Melnotro.Data.Dimensional
{
    public enum PowerUnit
    {
        Watt = 0,
        Milliwatt = -3,
        Microwatt = -6,
        Nanowatt = -9,
        Picowatt = -12,
        Femtowatt = -15,
        Kilowatt = 3,
        Megawatt = 6,
        Gigawatt = 9,
        Terawatt = 12,
    }
}
