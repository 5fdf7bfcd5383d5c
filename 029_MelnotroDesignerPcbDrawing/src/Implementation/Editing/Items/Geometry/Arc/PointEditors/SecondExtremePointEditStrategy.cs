/*
 * Moves the arc's end point around its existing circle, mirroring the start-point editor. The
 * centre and radius are kept, and only the cursor's direction from the centre is used. Unless
 * HoldArcDirection is set, ArcGeometryHelper.IsAngleBetweenWrong may trigger a change of the
 * winding, with the sign test reversed. The middle point goes on the bisector of the unchanged
 * start and the new end, with the side chosen by the winding. The end point snaps onto the circle,
 * and EndAngle takes the cursor's angle.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class SecondExtremePointEditStrategy : IControlPointEditStrategy
    {
        public bool HoldArcDirection { get; set; }

        public void EditPoint(IArcFigure arc, Point point)
        {
            var extremePointFromCenter = point - arc.CenterPoint;

            var oldEndExtremePointFromCenter = arc.ExtremePoint2 - arc.CenterPoint;
            var oldStartExtremePointFromCenter = arc.ExtremePoint1 - arc.CenterPoint;

            var extremeAngle = extremePointFromCenter.GetArcAngle();

            if (!this.HoldArcDirection && ArcGeometryHelper.IsAngleBetweenWrong(arc.StartAngle.ToRadians(), oldEndExtremePointFromCenter.GetArcAngle().ToRadians(), extremeAngle.ToRadians()))
            {
                // Unlike the start-point editor, here a negative turn from the old end direction
                // to the new one sets clockwise winding.
                arc.IsClockwiseAngle = Vector.AngleBetween(oldEndExtremePointFromCenter, extremePointFromCenter) < 0;
            }

            extremePointFromCenter.Normalize();
            oldStartExtremePointFromCenter.Normalize();

            var resultMiddleNormal = extremePointFromCenter;

            if (!oldStartExtremePointFromCenter.Equals(extremePointFromCenter))
            {
                resultMiddleNormal = ArcGeometryHelper.GetMiddleNormal(extremePointFromCenter, oldStartExtremePointFromCenter);

                // If the helper cannot give a bisector, a perpendicular is used, on the side
                // opposite to the one the start-point editor picks for the same winding.
                if (resultMiddleNormal.Equals(VectorGraphicsExtensions.UndefinedVector))
                {
                    resultMiddleNormal = arc.IsClockwiseAngle ?
                        extremePointFromCenter.OrthogonalLeft() :
                        extremePointFromCenter.OrthogonalRight();
                }
                else
                {
                    // The bisector is flipped when the turn sign from start to end disagrees with
                    // the winding, so the middle stays on the drawn part of the arc.
                    if (Vector.AngleBetween(oldStartExtremePointFromCenter, extremePointFromCenter) > 0^!arc.IsClockwiseAngle)
                    {
                        resultMiddleNormal *= -1;
                    }
                }
            }

            // Middle and end are rebuilt from unit directions times the current radius, so the
            // radius stays unchanged.
            arc.MiddlePoint = arc.CenterPoint + resultMiddleNormal * arc.Radius;
            arc.ExtremePoint2 = arc.CenterPoint + extremePointFromCenter * arc.Radius;

            arc.EndAngle = extremeAngle;
        }
    }
}
