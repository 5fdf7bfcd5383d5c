/*
 * Creation step that places the arc's first extreme point and collapses the second extreme and the
 * middle onto it, so the arc starts as a single point. When the centre was placed beforehand, it
 * also sets the radius and start angle from the centre to this point.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class FirstExtremePointCreationStrategy : IControlPointEditStrategy
    {
        private readonly bool isCenterPointDefinedBefore;

        public FirstExtremePointCreationStrategy(bool isCenterPointDefinedBefore)
        {
            this.isCenterPointDefinedBefore = isCenterPointDefinedBefore;
        }

        public void EditPoint(IArcFigure arc, Point contentPoint)
        {
            arc.ExtremePoint1 = contentPoint;
            arc.ExtremePoint2 = arc.ExtremePoint1;
            arc.MiddlePoint = arc.ExtremePoint1;

            if (!this.isCenterPointDefinedBefore)
            {
                return;
            }

            // Example: with the centre at (0,0) and the point at (3,4), the radius becomes 5 and
            // the start angle follows the direction (3,4).
            var delta = arc.ExtremePoint1 - arc.CenterPoint;
            arc.Radius = delta.Length;
            arc.StartAngle = delta.GetArcAngle();
        }
    }
}
