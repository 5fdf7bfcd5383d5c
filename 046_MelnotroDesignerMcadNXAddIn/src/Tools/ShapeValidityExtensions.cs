using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn
{
    /// <summary>
    /// The region code's contour check over 021's self-intersection test (ShapeIntersectionExtensions).
    /// </summary>
    public static class ShapeValidityExtensions
    {
        /// <summary>
        /// The shape as a contour (a complex shape) when it does not cross itself, else null with the crossings given.
        /// </summary>
        public static ComplexShape MakeValidContour(this GeometricShape shape, out List<BoardPoint> intersections)
        {
            intersections = new List<BoardPoint>();
            if (shape == null || shape.HasSelfIntersections(out intersections))
            {
                return null;
            }
            return shape as ComplexShape ?? new ComplexShape { Shapes = new[] { shape } };
        }
    }
}
