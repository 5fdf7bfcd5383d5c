/*
 * Draws marker rectangles, lines and points on a DrawingContextWrapper, and formats points,
 * vectors and arc figures as four-decimal text for inspecting geometry during rendering.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Document.BoardTransformation;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class RenderingDebugExtensions
    {
        public static void DebugRect(this DrawingContextWrapper context, Rect rect, System.Windows.Media.Color color, bool dashed = false)
        {
            // Dashed rectangles use a 3-unit stroke with equal 5-unit dashes and gaps; solid ones
            // use a 1-unit stroke.
            if (dashed)
            {
                const double dashLength = 5;
                context.DrawRectangle(rect, new LineStyle { Thickness = 3, Color = color, DashPattern = new[] { dashLength, dashLength } });
                return;
            }
            context.DrawRectangle(rect, new LineStyle {Thickness = 1, Color = color});
        }

        public static void DebugLine(this DrawingContextWrapper context, System.Windows.Point p1, System.Windows.Point p2, System.Windows.Media.Color color, double thickness = 1, double dashPattern = 0)
        {
            // Both ends get round caps, so a thick line reaches past p1 and p2 by half its
            // thickness.
            context.DrawLine(p1, p2, new LineStyle {Color = color, Thickness = thickness }, PenLineCap.Round, PenLineCap.Round);
        }

        public static void DebugPoint(this DrawingContextWrapper context, System.Windows.Point point, System.Windows.Media.Color color, int rectSize = 1)
        {
            // The point is marked by an outlined, transparent square of side 2 * rectSize centred
            // on it. For example, rectSize 1 at (10, 10) spans (9, 9) to (11, 11).
            context.DrawRectangle(new Rect(point.X - rectSize, point.Y - rectSize, rectSize * 2, rectSize * 2), new LineStyle { Color = color, Thickness = 1}, new FillStyle() { Color = System.Windows.Media.Colors.Transparent });
        }

        public static string ToDebugString(this System.Windows.Point target)
        {
            return $"({target.X:F4}, {target.Y:F4})";
        }

        public static string ToDebugString(this System.Windows.Vector target)
        {
            // The vector form appends its length after L:, so (3, 4) prints (3.0000,
            // 4.0000[L:5.0000]).
            return $"({target.X:F4}, {target.Y:F4}[L:{target.Length:F4}])";
        }

        public static string ToDebugString(this IArcFigure arc)
        {
            // The arrow shows the sweep direction from IsClockwiseAngle, and the points print in
            // path order: first extreme, middle, second extreme.
            var rotation = arc.IsClockwiseAngle ? "↷" : "↶";
            return $@"R {arc.Radius:F4} | ∠{arc.StartAngle:F4} → ∠{arc.EndAngle:F4} {rotation} | C {ToDebugString(arc.CenterPoint)} | E1 {ToDebugString(arc.ExtremePoint1)} → M {ToDebugString(arc.MiddlePoint)} → E2 {ToDebugString(arc.ExtremePoint2)}";
        }
    }
}
