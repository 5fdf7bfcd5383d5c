using System;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ComplexShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.Complex;

        public GeometricShape[] Shapes { get; set; }
        public bool IsHole { get; set; }

        /// <summary>The shape is a B-spline or a complex shape holding one, at any depth.</summary>
        public static bool HasSpline(GeometricShape shape)
        {
            return shape is ComplexShape complex ? complex.HasSpline() : shape is BSplineShape;
        }

        public bool HasSpline()
        {
            return Shapes != null && Shapes.Any(HasSpline);
        }

        /// <summary>The shapes form a chain whose end meets its start within tolerance.</summary>
        public bool IsClosed(double tolerance)
        {
            if (Shapes == null || Shapes.Length == 0)
            {
                throw new InvalidOperationException("The shape is empty.");
            }
            var start = GetStartPoint();
            var end = GetEndPoint();
            return MathUtilities.GetDistanceBetweenPoints(start.X, start.Y, end.X, end.Y) <= tolerance;
        }

        /// <summary>One of the shapes, at any depth, is a circular arc.</summary>
        public bool HasArc()
        {
            return Shapes != null && Shapes.Any(s => s is ComplexShape complex ? complex.HasArc() : s is ArcShape || s is SimpleArcShape);
        }

        /// <summary>
        /// Makes a deep copy: each child shape is cloned, so later changes to the copy leave the
        /// original unchanged.
        /// </summary>
        public override GeometricShape Clone()
        {
            return new ComplexShape
            {
                Shapes = Shapes.Select(x => x.Clone()).ToArray(),
                IsHole = IsHole
            };
        }

        public override void Translate(int tx, int ty)
        {
            foreach (var shape in Shapes)
            {
                shape.Translate(tx, ty);
            }
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            foreach (var shape in Shapes)
            {
                shape.Rotate(origin, angle);
            }
        }

        /// <summary>
        /// Each child shape is reversed, and the order of the Shapes array is reversed as well.
        /// </summary>
        public override void Reverse()
        {
            foreach (var shape in Shapes)
                shape.Reverse();
            Array.Reverse(Shapes);
        }

        public override BoardPoint GetStartPoint()
        {
            // First() throws if Shapes is empty. The start point comes from the first child, and
            // the end point from the last.
            return this.Shapes.First().GetStartPoint();
        }

        public override BoardPoint GetEndPoint()
        {
            return Shapes.Last().GetEndPoint();
        }
    }
}
