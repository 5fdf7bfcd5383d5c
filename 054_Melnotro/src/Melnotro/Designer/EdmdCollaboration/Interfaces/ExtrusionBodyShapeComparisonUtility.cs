// Compares component body shapes when the board reader groups components of one type by their
// bodies (no file held it; written from its calls in BoardService).
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal static class ExtrusionBodyShapeComparisonUtility
    {
        /// <summary>
        /// Same heights and same outline points, each within the tolerance (board units). Outlines
        /// other than polylines are equal only when they are the same object.
        /// </summary>
        public static bool Equals(ExtrusionBodyShape first, ExtrusionBodyShape second, int tolerance)
        {
            if (System.Math.Abs(first.Height - second.Height) > tolerance ||
                System.Math.Abs(first.StandoffHeight - second.StandoffHeight) > tolerance)
                return false;

            var firstPolyline = first.Shape as PolylineShape;
            var secondPolyline = second.Shape as PolylineShape;
            if (firstPolyline == null || secondPolyline == null)
                return ReferenceEquals(first.Shape, second.Shape);

            return firstPolyline.Points.Length == secondPolyline.Points.Length &&
                   firstPolyline.Points.Zip(secondPolyline.Points, (a, b) => a.IsCloseTo(b, tolerance)).All(x => x);
        }

        /// <summary>
        /// A non-negative number from the heights and outline points, the same on every run.
        /// </summary>
        public static int GetHashCode(ExtrusionBodyShape shape)
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + shape.Height;
                hash = hash * 31 + shape.StandoffHeight;
                var polyline = shape.Shape as PolylineShape;
                if (polyline != null)
                {
                    foreach (var point in polyline.Points)
                    {
                        hash = hash * 31 + point.X;
                        hash = hash * 31 + point.Y;
                    }
                }
                return hash & int.MaxValue;
            }
        }
    }
}
