/*
 * Converts a DoubleArc into an integer ArcShape, passing every coordinate and the radius through
 * one converter while copying the direction and the double angles unchanged.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    public static class DoubleArcExtensions
    {
        public static ArcShape ToArcShape(this DoubleArc arc, Func<double, int> coordinateConverter = null)
        {
            // The default Convert.ToInt32 rounds halves to even (2.5 to 2, 3.5 to 4), and the
            // angles are not recomputed from the rounded points.
            var coordinateConverterWrapper = coordinateConverter ?? new Func<double, int>(Convert.ToInt32);

            return new ArcShape
            {
                Center = new BoardPoint(
                    coordinateConverterWrapper(arc.Center.X),
                    coordinateConverterWrapper(arc.Center.Y)),
                Radius = coordinateConverterWrapper(arc.Radius),
                Clockwise = arc.Clockwise,
                StartPoint = new BoardPoint(coordinateConverterWrapper(arc.StartPoint.X), coordinateConverterWrapper(arc.StartPoint.Y)),
                EndPoint = new BoardPoint(coordinateConverterWrapper(arc.EndPoint.X), coordinateConverterWrapper(arc.EndPoint.Y)),
                StartAngle = arc.StartAngle,
                EndAngle = arc.EndAngle
            };
        }
    }
}
