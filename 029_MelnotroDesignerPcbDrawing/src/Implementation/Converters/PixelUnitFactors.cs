/*
 * Gives device-independent pixels per unit at WPF's 96 pixels per inch; for example, Mm is 96/25.4
 * and Pt is 96/72.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public static class PixelUnitFactors
    {
        public const double Px = 1d;
        public const double Inch = 96d;
        public const double Cm = 37.7952755905512;
        public const double Pt = 1.33333333333333;
        public const double Mm = 3.779527559055118;

        /// <summary>
        /// 1 mm gives about 3.78 px; PxToMm divides by the same factor.
        /// </summary>
        public static double MmToPx(double mm)
        {
            return mm * Mm;
        }

        public static double PxToMm(double px)
        {
            return px / Mm;
        }
    }
}
