/*
 * Converts between board holes and geometric outlines in both directions. GetShape asks the
 * geometry service for a hole's outline, closes an open polyline, and then places the outline at
 * the hole's location and rotation. CreateHoleFromProfile goes the other way: it merges the
 * profile into one shape and dispatches by shape kind to builders for round, slot and rectangular
 * holes. The rectangle and slot builders check that the corner points form a rectangle within
 * Tolerance, and they return null when the points do not.
 */
using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Extensions
{
    public static class BoardHoleExtensions
    {
        /// <summary>
        /// This is the allowed difference passed to MathUtilities.AreClose when the rectangle and
        /// slot builders compare diagonal lengths and diagonal midpoints.
        /// </summary>
        private const int Tolerance = 10;

        public static GeometricShape GetShape(this BoardHole hole, IBoardGeometryService geometryService)
        {
            var shape = geometryService.GetHoleShape(hole);
            // An open polyline gets its first point appended so that the outline is closed; four
            // corners become five points, with the last one equal to the first. First() throws on
            // an empty point array.
            if (shape is PolylineShape polylineShape && 
                polylineShape.Points.First() != polylineShape.Points.Last())
            {
                var list = polylineShape.Points.ToList();
                list.Add(list.First());
                polylineShape.Points = list.ToArray();
            }

            // The shape is shifted to the hole's position first and then rotated about
            // hole.Location, so it turns about its placed position. A null shape from the service
            // passes through and comes back as null.
            shape?.Translate(hole.Location.X, hole.Location.Y);
            shape?.Rotate(hole.Location, hole.Rotation);
            return shape;
        }

        /// <summary>
        /// A shape of an unknown kind throws ArgumentOutOfRangeException. A known kind that fails
        /// its builder's checks yields null instead.
        /// </summary>
        public static BoardHole CreateHoleFromProfile(this GeometricShape[] profile)
        {
            var shape = CreateSingleShape(profile);

            switch (shape)
            {
                case CircleShape circleShape:
                    return CreateCircularHole(circleShape);
                case ComplexShape complexShape:
                    return CreateSlotHole(complexShape);
                case PolylineShape rectangle:
                    return CreateRectangleHole(rectangle);
                default:
                    throw new ArgumentOutOfRangeException(nameof(shape));
            }
        }

        private static GeometricShape CreateSingleShape(GeometricShape[] shapes)
        {
            // An array with exactly one element returns that element. Any other length, including
            // zero, is wrapped in a ComplexShape, so an empty profile goes to CreateSlotHole and
            // yields null.
            return shapes.Length != 1 ? new ComplexShape { Shapes = shapes } : shapes.First();
        }

        private static BoardHole CreateRectangleHole(PolylineShape rectangle)
        {
            var points = rectangle.Points;

            // The points must form a closed outline of four corners taken in order around the
            // rectangle, with the fifth point repeating the first.
            if (points.Length != 5 || points[0] != points[4])
            {
                return null;
            }

            // A quadrilateral is a rectangle when its diagonals 0–2 and 1–3 have equal length and
            // share a midpoint; both tests allow a difference of Tolerance.
            var dist1 = MathUtilities.GetDistanceBetweenPoints(points[0], points[2]);
            var dist2 = MathUtilities.GetDistanceBetweenPoints(points[1], points[3]);
            if (!MathUtilities.AreClose(dist1, dist2, Tolerance))
            {
                return null;
            }

            var center1 = new BoardPoint((points[0].X + points[2].X) / 2, (points[0].Y + points[2].Y) / 2);
            var center2 = new BoardPoint((points[1].X + points[3].X) / 2, (points[1].Y + points[3].Y) / 2);
            if (!MathUtilities.AreClose(center1, center2, Tolerance))
            {
                return null;
            }

            // Length is the edge from corner 0 to corner 1, width is the edge from corner 1 to
            // corner 2, and the rotation follows the direction of edge 0→1. Example: the corners
            // (0,0),(40,0),(40,20),(0,20) give length 40, width 20, centre (20,10), diameter 40,
            // and the angle of the direction (40,0).
            var width = MathUtilities.GetDistanceBetweenPoints(points[1], points[2]);
            var length = MathUtilities.GetDistanceBetweenPoints(points[0], points[1]);
            var dx = points[1].X - points[0].X;
            var dy = points[1].Y - points[0].Y;
            return new BoardHole
            {
                HoleType = HoleType.Square,
                Location = center1,
                Size = new BoardPoint(length, width),
                Diameter = Math.Max(length, width),
                Rotation = GeometryUtilities.CartesianAngle(dx, dy)
            };
        }

        /// <summary>
        /// The outline must have exactly four parts: two straight polylines and two arcs. The arcs
        /// are only counted. The endpoints of the straight lines are treated as rectangle corners
        /// in the order start1, end1, start2, end2.
        /// </summary>
        private static BoardHole CreateSlotHole(ComplexShape complexShape)
        {
            var shapes = complexShape.Shapes;
            if (shapes == null || shapes.Length != 4)
            {
                return null;
            }

            var arcs = shapes.OfType<ArcShape>();
            var straightLines = shapes.OfType<PolylineShape>();
            var polylineShapes = straightLines as PolylineShape[] ?? straightLines.ToArray();
            if (polylineShapes.Count() != 2 || arcs.Count() != 2)
            {
                return null;
            }

            var line1 = polylineShapes.First();
            var line2 = polylineShapes.Last();
            var points = new[]
            {
                line1.GetStartPoint(),
                line1.GetEndPoint(),
                line2.GetStartPoint(),
                line2.GetEndPoint(), 
                default(BoardPoint)
            };
            // The first point is copied into the fifth slot so that the array is a closed outline,
            // the same as in the rectangle case.
            points[4] = points[0];

            if (points.Length != 5 || points[0] != points[4])
            {
                return null;
            }


            // Because the corners are taken as start1, end1, start2, end2, these checks pass only
            // when the second line runs opposite to the first, going around the slot. With
            // parallel lines running the same way, the diagonal midpoints fall at opposite ends.
            var dist1 = MathUtilities.GetDistanceBetweenPoints(points[0], points[2]);
            var dist2 = MathUtilities.GetDistanceBetweenPoints(points[1], points[3]);
            if (!MathUtilities.AreClose(dist1, dist2, Tolerance))
            {
                return null;
            }

            var center1 = new BoardPoint((points[0].X + points[2].X) / 2, (points[0].Y + points[2].Y) / 2);
            var center2 = new BoardPoint((points[1].X + points[3].X) / 2, (points[1].Y + points[3].Y) / 2);
            if (!MathUtilities.AreClose(center1, center2, Tolerance))
            {
                return null;
            }

            // Width is the gap between the two lines, and length adds that width to the straight
            // edge to cover both rounded ends. Example: the lines (0,0)→(30,0) and (30,6)→(0,6)
            // give width 6, length 36 and centre (15,3).
            var width = MathUtilities.GetDistanceBetweenPoints(points[1], points[2]);
            var length = MathUtilities.GetDistanceBetweenPoints(points[0], points[1]) + width;
            var dx = points[1].X - points[0].X;
            var dy = points[1].Y - points[0].Y;
            return new BoardHole
            {
                HoleType = HoleType.Slot,
                Location = center1,
                Size = new BoardPoint(length, width),
                Diameter = Math.Max(length, width),
                Rotation = GeometryUtilities.CartesianAngle(dx, dy)
            };
        }

        /// <summary>
        /// A round hole has no rotation and uses the circle's diameter for both size axes.
        /// </summary>
        private static BoardHole CreateCircularHole(CircleShape circle)
        {
            return new BoardHole
            {
                HoleType = HoleType.Round,
                Diameter = circle.Diameter,
                Size = new BoardPoint(circle.Diameter, circle.Diameter),
                Location = circle.Center,
                Rotation = 0
            };
        }
    }
}
