/*
 * Creation step that builds a circular arc through both extreme points from a bulge point. The
 * cursor's distance from the chord line is carried over to the chord midpoint to give the middle
 * point. The centre and radius follow from those three points, and the angles are then derived
 * from them.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class MiddlePointCreationStrategy : IControlPointEditStrategy
    {
        public void EditPoint(IArcFigure arc, Point point)
        {
            // basisShift points from the cursor to its foot on the chord line. A cursor on the
            // line gives a zero vector, so no arc is built.
            var basisShift = point.NearestPointOnLine(arc.ExtremePoint1, arc.ExtremePoint2) - point;

            var absBasisShift = basisShift.Length;

            if (absBasisShift == 0)
            {
                return;
            }

            arc.MiddlePoint = arc.ExtremePoint1.GetMiddlePoint(arc.ExtremePoint2) - basisShift;

            var fromMiddleToEnd = arc.ExtremePoint1 - arc.MiddlePoint;
            var absFromMiddleToEnd = fromMiddleToEnd.Length;

            // R = |middle to end| / (2 cos θ). Example: extremes (-1,0) and (1,0) with the cursor
            // at (5,1) give middle (0,1), basisShift (0,-1) and cos θ = 1/√2. So R = √2 / (2/√2) =
            // 1, and the centre is (0,1) + (0,-1)*1 = (0,0).
            arc.Radius = absFromMiddleToEnd / (2.0 * (fromMiddleToEnd * basisShift / absFromMiddleToEnd / absBasisShift));
            arc.CenterPoint = arc.MiddlePoint + basisShift * (arc.Radius / absBasisShift);

            arc.DetermineAnglesByArcPoints();
        }
    }
}
