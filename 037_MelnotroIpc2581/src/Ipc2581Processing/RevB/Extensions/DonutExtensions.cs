/*
 * Turns a board Donut into a round DonutType, storing absolute diameters as doubles so a negative
 * measure comes out positive.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

using System;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;

    public static class DonutExtensions
    {
        public static DonutType Parse(Donut donutShape)
        {
            return new DonutType
            {
                Shape = DonutShapeType.Round,
                OuterDiameter = Math.Abs((double)donutShape.OuterDiameter),
                InnerDiameter = Math.Abs((double)donutShape.InnerDiameter)
            };
        }
    }
}
