/*
 * Lists pressure units: pascal prefixes hold their exponent, psi units 100 plus it, and bar units
 * 200 plus their exponent in pascals.
 */
namespace Melnotro.Data.Dimensional
{
    public enum PressureUnit
    {
        Pascal = 0,
        PoundPerSquareInch = 100, // psi
        KilopoundPerSquareInch = 103, // kpsi
        MegapoundPerSquareInch = 106, // Mpsi
        Bar = 205, // simple conversion factor: Pa = bar * 100000
        Millipascal = -3,
        Micropascal = -6,
        Nanopascal = -9,
        Picopascal = -12,
        Femtopascal = -15,
        Kilopascal = 3,
        Megapascal = 6,
        Gigapascal = 9,
        Terapascal = 12,
        /// <summary>
        /// Millibar is 10^2 Pa, so 202; Terabar is 10^17 Pa, so 217.
        /// </summary>
        Millibar = 202,
        Microbar = 199,
        Nanobar = 196,
        Picobar = 193,
        Femtobar = 190,
        Kilobar = 208,
        Megabar = 211,
        Gigabar = 214,
        Terabar = 217,
    }
}
