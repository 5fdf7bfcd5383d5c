/*
 * Lists magnetic induction units keyed by decimal prefix exponent, from Femtotesla at -15 to
 * Teratesla at 12.
 */
namespace Melnotro.Data.Dimensional
{
    public enum MagneticInductionUnit
    {
        Tesla = 0,
        Millitesla = -3,
        Microtesla = -6,
        Nanotesla = -9,
        Picotesla = -12,
        Femtotesla = -15,
        Kilotesla = 3,
        Megatesla = 6,
        Gigatesla = 9,
        Teratesla = 12,
    }
}
