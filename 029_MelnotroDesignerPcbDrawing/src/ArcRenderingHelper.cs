/*
 * Draws a full circle or a circular arc through a stream geometry from the drawing context
 * wrapper, then renders it with the given line style. For an arc, the side of the chord that holds
 * the middle point decides the order of the endpoints, so one fixed clockwise sweep covers arcs
 * bulging either way.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Implementation;

namespace Melnotro.Designer.PcbDrawing
{
    [Export]
    internal class ArcRenderingHelper
    {
        public void DrawArc(DrawingContextWrapper context, LineStyle lineStyle, Point center, double radius, Point startPoint, Point middlePoint, Point endPoint)
        {
            var geometry = context.CreateStreamGeometry();
            if (startPoint == endPoint)
            {
                // Equal start and end points mean a closed circle, drawn as an ellipse with both
                // radii equal.
                geometry.AddEllipse(center, new Size(radius, radius), false);
            }
            else
            {
                // Flip middle / center relationship if necessary.
                bool relationshipMiddle = MathService.IsPointOnLeftSideOfLine(startPoint, endPoint, middlePoint);
                // True when the center and the middle point lie on the same side of the chord,
                // which means the arc through the middle point spans more than half the circle.
                bool isMinor = (MathService.IsPointOnLeftSideOfLine(startPoint, endPoint, center) == relationshipMiddle);
                if (relationshipMiddle)
                {
                    Point temp = startPoint;
                    startPoint = endPoint;
                    endPoint = temp;
                }

                // Draw the arc.
                geometry.BeginFigure(startPoint, false, false);
                geometry.ArcTo(endPoint, radius, isMinor, SweepDirection.Clockwise, true);
            }

            // Render the arc.
            geometry.Draw(lineStyle);
        }


    }
}
