/*
 * Creation step that places the arc's centre at the given point and changes nothing else.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors
{
    public class CenterPointCreationStrategy : IControlPointEditStrategy
    {
        public void EditPoint(IArcFigure arc, Point contentPoint)
        {
            arc.CenterPoint = contentPoint;
        }
    }
}
