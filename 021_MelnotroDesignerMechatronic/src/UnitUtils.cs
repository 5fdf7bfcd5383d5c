/*
 * Conversion factors between Melnotro coordinate units, inches, feet and metric lengths, plus
 * limits on decimal places for each metric unit.
 */
namespace Melnotro.Designer.Mechatronic;

public static class UnitUtils
{
    /// <summary>
    /// One mil is 10,000 coordinate units, and one inch, being 1,000 mil, is 10,000,000.
    /// </summary>
    public const double MelnotroCoordToMilCoefficient = 0.0001;
    public const double MilToMelnotroCoordCoefficient = 10000;

    public const double MelnotroCoordToInchCoefficient = 0.0000001;
    public const double InchToMelnotroCoordCoefficient = 10_000_000;

    public const double InchToMillimeterCoefficient = 25.4;
    public const double InchToCentimeterCoefficient = 2.54;
    public const double InchToMeterCoefficient = 0.0254;

    public const double FootToInchCoefficient = 12;
    public const double InchToFootCoefficient = 1.0 / 12.0;

    public const double MillimeterToMeterCoefficient = 0.001;
    public const double MillimeterToCentimeterCoefficient = 0.1;
    /// <summary>
    /// The inverse of 25.4, so multiplying millimeters by this gives inches.
    /// </summary>
    public const double MillimeterToInchCoefficient = 0.03937007874015748;

    public const double MeterToInchCoefficient = 39.37007874015748;
    public const double MeterToCentimeterCoefficient = 100;
    public const double MeterToMillimeterCoefficient = 1000;

    public const double CentimeterToMillimeterCoefficient = 10;
    public const double CentimeterToMeterCoefficient = 0.01;
    public const double CentimeterToInchCoefficient = 0.3937007874015748;

    /// <summary>
    /// Each limit reaches the same length: 5 decimals of a millimeter, 6 of a centimeter and 8 of a
    /// meter all come to 0.00001 mm.
    /// </summary>
    public const int MillimeterMaxPrecision = 5;
    public const int CentimeterMaxPrecision = 6;
    public const int MeterMaxPrecision = 8;
}
