using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn
{
    /// <summary>
    /// The self-intersection test of <see cref="BoardCutoutExtension"/> in the extension forms the cutout, keepout and
    /// region code calls it in.
    /// </summary>
    public static class ShapeValidityExtensions
    {
        public static bool HasSelfIntersections(this GeometricShape shape, out List<BoardPoint> intersections)
            => BoardCutoutExtension.HasSelfIntersections(shape, out intersections, false);

        public static bool HasSelfIntersections(this BoardCutout cutout, out List<BoardPoint> intersections)
            => BoardCutoutExtension.HasSelfIntersections(cutout.Shape, out intersections, false);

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
