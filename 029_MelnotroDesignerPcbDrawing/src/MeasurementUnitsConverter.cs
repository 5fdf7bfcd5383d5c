/*
 * Holds inch-based unit ratios and converts millimetres to 96-per-inch points by way of inches, so
 * 25.4 mm gives 96 and 1 mm about 3.78.
 */
namespace Melnotro.Designer.PcbDrawing
{
    public static class MeasurementUnitsConverter
    {
        private const double MmsInInch  = 25.4;
        private const double MilsInInch = 1000;
        private const double CoordsInMil = 10000;
        private const double CoordsInInch = 10000000; // 1000 * 10000
        private const double PointsInInch = 96;
        private const double PdfPtsInInch = 72;
        public const double PointsInMm = PointsInInch / MmsInInch;

        public static double MmsToPoints(this double mms)
        {
            return mms / MmsInInch * PointsInInch;
        }
    }
}
