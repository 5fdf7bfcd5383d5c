/*
 * Moves the whole arc: the centre, middle and both extreme points all shift by the same vector, so
 * radius and angles stay the same.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class CenterPointEditStrategy : IControlPointEditStrategy
    {
        public void EditPoint(IArcFigure arc, Point point)
        {
            var oldArcCenter = arc.CenterPoint;
            // Example: with the centre at (1,1) and the point at (3,2), the shift is (2,1), and
            // the centre lands exactly on the point.
            var shift = point - oldArcCenter;

            arc.CenterPoint = oldArcCenter + shift;
            arc.MiddlePoint = arc.MiddlePoint + shift;
            arc.ExtremePoint1 = arc.ExtremePoint1 + shift;
            arc.ExtremePoint2 = arc.ExtremePoint2 + shift;
        }
    }
}
