/*
 * Moves the arc's start point around its existing circle. The centre and radius are kept, and only
 * the direction of the cursor from the centre is used. Unless HoldArcDirection is set,
 * ArcGeometryHelper.IsAngleBetweenWrong may trigger a change of the winding. The new winding comes
 * from the sign of the turn from the old start direction to the new one. The middle point is then
 * set on the bisector of the new start and the unchanged end, on the side that matches the
 * winding. The start point snaps onto the circle, and StartAngle takes the cursor's angle.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class FirstExtremePointEditStrategy : IControlPointEditStrategy
    {
        public bool HoldArcDirection { get; set; }

        public void EditPoint(IArcFigure arc, Point point)
        {
            var extremePointFromCenter = point - arc.CenterPoint;

            var oldStartExtremePointFromCenter = arc.ExtremePoint1 - arc.CenterPoint;
            var oldEndExtremePointFromCenter = arc.ExtremePoint2 - arc.CenterPoint;

            var extremeAngle = extremePointFromCenter.GetArcAngle();

            if (!this.HoldArcDirection && ArcGeometryHelper.IsAngleBetweenWrong(arc.EndAngle.ToRadians(), oldStartExtremePointFromCenter.GetArcAngle().ToRadians(), extremeAngle.ToRadians()))
            {
                // A non-negative turn from the old start direction to the new one sets clockwise
                // winding.
                arc.IsClockwiseAngle = Vector.AngleBetween(oldStartExtremePointFromCenter, extremePointFromCenter) >= 0;
            }

            extremePointFromCenter.Normalize();
            oldEndExtremePointFromCenter.Normalize();

            var resultMiddleNormal = extremePointFromCenter;

            // When the start and end directions match, the middle simply sits on that same
            // direction.
            if (!oldEndExtremePointFromCenter.Equals(extremePointFromCenter))
            {
                resultMiddleNormal = ArcGeometryHelper.GetMiddleNormal(extremePointFromCenter, oldEndExtremePointFromCenter);

                // If the helper cannot give a bisector, a perpendicular to the start direction is
                // used, its side chosen by the winding.
                if (resultMiddleNormal.Equals(VectorGraphicsExtensions.UndefinedVector))
                {
                    resultMiddleNormal = arc.IsClockwiseAngle ?
                        extremePointFromCenter.OrthogonalRight() :
                        extremePointFromCenter.OrthogonalLeft();
                }
                else
                {
                    // The bisector is flipped when the turn sign from end to start disagrees with
                    // the winding, so the middle stays on the drawn part of the arc.
                    if (Vector.AngleBetween(oldEndExtremePointFromCenter, extremePointFromCenter) < 0 ^ !arc.IsClockwiseAngle)
                    {
                        resultMiddleNormal *= -1;
                    }
                }
            }

            // Both points are rebuilt from unit directions times the current radius, so they lie
            // exactly on the circle.
            arc.MiddlePoint = arc.CenterPoint + resultMiddleNormal * arc.Radius;
            arc.ExtremePoint1 = arc.CenterPoint + extremePointFromCenter * arc.Radius;

            arc.StartAngle = extremeAngle;
        }
    }
}
