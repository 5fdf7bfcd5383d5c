/*
 * Converts schematic integer coordinates into drawing-page points for single values, points and
 * rectangles.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

// Schematic coordinates use 10000 coords per mil; the drawing page uses 96 points per inch.
internal static class SchCoordsConverter
{
    private const double MilsInInch = 1000;
    private const double CoordsInMil = 10000;
    private const double CoordsInInch = MilsInInch * CoordsInMil;
    private const double PointsInInch = 96;

    internal static double ToInternal(int value)
    {
        // For example, 10,000,000 coords is 10,000,000 / 10,000,000 × 96 = 96 points, one inch,
        // and 10,000 coords (one mil) gives 0.096 points.
        return value / CoordsInInch * PointsInInch;
    }

    internal static Point ToInternal(DXP.Point point)
    {
        return new Point(ToInternal(point.X), ToInternal(point.Y));
    }

    internal static Rect ToInternal(SCH.CoordRect rect)
    {
        // The rectangle is built from two converted corners, so corner order in the source does
        // not produce a negative size.
        return new Rect(new Point(ToInternal(rect.X1), ToInternal(rect.Y1)), new Point(ToInternal(rect.X2), ToInternal(rect.Y2)));
    }
}
