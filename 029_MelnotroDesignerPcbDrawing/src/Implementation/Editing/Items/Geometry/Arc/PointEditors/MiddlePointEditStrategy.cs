/*
 * Changes the radius by dragging the middle point along the line through the centre and the old
 * middle. The cursor is projected onto that line, and the new radius is the distance from the
 * centre to the projection. Each extreme point moves by the same distance along its own ray from
 * the centre, so the angles between the points are kept. If the projection passes to the other
 * side of the centre, the line angle is 180 degrees, and both start and end angles shift by that
 * amount.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class MiddlePointEditStrategy : IControlPointEditStrategy
    {
        private const double MinimalRadius = 0.0001;

        public void EditPoint(IArcFigure arc, Point point)
        {
            var closestPoint = point.NearestPointOnLine(arc.CenterPoint, arc.MiddlePoint);
            var oldCenterToMiddle = arc.MiddlePoint - arc.CenterPoint;
            var resultCenterToMiddle = closestPoint - arc.CenterPoint;
            // A projection closer than MinimalRadius to the centre is ignored, so the arc never
            // collapses to zero radius.
            if (resultCenterToMiddle.Length < MinimalRadius)
            {
                return;
            }
            
            var oldFromCenterToExtremePoint1 = arc.ExtremePoint1 - arc.CenterPoint;
            var oldFromCenterToExtremePoint2 = arc.ExtremePoint2 - arc.CenterPoint;
            var middleShift = closestPoint - arc.MiddlePoint;

            // The middle's shift is turned by the angle from the middle ray to each extreme's ray,
            // which makes the shift radial for that extreme. Example: radius 2 to 3 moves each
            // extreme 1 unit outward along its own ray.
            var shiftedExtremePoint1 = middleShift.RotateCounterClockwise(Vector.AngleBetween(oldCenterToMiddle, oldFromCenterToExtremePoint1).ToRadians(), 1);
            var shiftedExtremePoint2 = middleShift.RotateCounterClockwise(Vector.AngleBetween(oldCenterToMiddle, oldFromCenterToExtremePoint2).ToRadians(), 1);

            arc.MiddlePoint += middleShift;
            arc.ExtremePoint1 += shiftedExtremePoint1;
            arc.ExtremePoint2 += shiftedExtremePoint2;
            arc.Radius = resultCenterToMiddle.Length;

            var angle = Vector.AngleBetween(oldCenterToMiddle, resultCenterToMiddle);
            arc.StartAngle += angle;
            arc.EndAngle += angle;
        }
    }
}
