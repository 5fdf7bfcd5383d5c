/*
 * Converts a board circle to an XML circle whose diameter is twice the radius, made positive;
 * radius -0.5 gives 1.
 */
using System;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class CircleExtensions
    {
        public static CircleType Parse(this Circle circleShape)
        {
            return new CircleType
            {
                Diameter = Math.Abs((double)circleShape.Radius * 2)
            };
        }
    }
}
