/*
 * Computes an axis-aligned bounding rectangle for a geometric shape, given as its minimum corner
 * plus a size whose X and Y hold width and height. GetShapeBoundingBox dispatches on the shape
 * type, and complex shapes recurse into each child and then merge the child boxes. The polyline
 * min/max scan is the shared core: merging turns every box into its two opposite corners and feeds
 * them through it. Arcs are routed through the circle case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class BoundingRect
    {
        /// <summary>
        /// Lines and polylines share the polyline path, and a shape type with no case here throws.
        /// </summary>
        public static BoardRect GetShapeBoundingBox(GeometricShape shape)
        {
            switch (shape.ShapeType)
            {
                case GeometricShapeType.Line:
                case GeometricShapeType.Polyline:
                    return GetPolylineBoundingBox(shape as PolylineShape);
                case GeometricShapeType.Arc:
                    return GetArcBoundingBox(shape as ArcShape);
                case GeometricShapeType.Circle:
                    return GetCircleBoundingBox(shape as CircleShape);
                case GeometricShapeType.ComplexShape:
                    return GetComplexShapeBoundingBox(shape as ComplexShape);
                case GeometricShapeType.BSpline:
                    return GetBSplineBoundingBox(shape as BSplineShape);
                case GeometricShapeType.Ellipse:
                    return GetEllipseBoundingBox(shape as EllipseShape);
                case GeometricShapeType.EllipticalArc:
                    return GetEllipticalArcBoundingBox(shape as EllipticalArcShape);
                default:
                    throw new Exception("Unsupported shape type: " + shape.ShapeType.ToString());
            }
        }

        /// <summary>
        /// Each rectangle adds its location and its far corner, so the scan spans all of them.
        /// Boxes at (0,0) with size (2,3) and at (5,-1) with size (1,1) give the points (0,0),
        /// (2,3), (5,-1) and (6,0), which yield location (0,-1) and size (6,4). An empty array
        /// yields no points and so the empty rectangle.
        /// </summary>
        static BoardRect GetRectsBoundingBox(BoardRect[] rects)
        {
            var points = new List<BoardPoint>();
            foreach (var rect in rects)
            {
                points.Add(rect.Location);
                points.Add(new BoardPoint(rect.Location.X + rect.Size.X, rect.Location.Y + rect.Size.Y));
            }
            return GetPolylineBoundingBox(new PolylineShape() { Points = points.ToArray() });
        }

        static BoardRect GetComplexShapeBoundingBox(ComplexShape shape)
        {
            return GetRectsBoundingBox(shape.Shapes.Select(x => GetShapeBoundingBox(x)).ToArray());
        }

        static BoardRect GetPolylineBoundingBox(PolylineShape shape)
        {
            // A missing or empty point list returns the empty rectangle rather than a box at the
            // origin.
            if (shape.Points == null || shape.Points.Length < 1)
            {
                return BoardRect.EmptyBoardRect;
            }

            // Seeding every extreme from the first point needs no sentinel values, and a single
            // point gives a zero size.
            var p0 = shape.Points[0];
            var xmin = p0.X;
            var ymin = p0.Y;
            var xmax = p0.X;
            var ymax = p0.Y;
            foreach (var point in shape.Points)
            {
                if (point.X < xmin)
                {
                    xmin = point.X;
                }
                if (point.Y < ymin)
                {
                    ymin = point.Y;
                }
                if (point.X > xmax)
                {
                    xmax = point.X;
                }
                if (point.Y > ymax)
                {
                    ymax = point.Y;
                }
            }

            // The size is the span on each axis. For the points (1,4) and (3,2), this gives
            // location (1,2) and size (2,2).
            return new BoardRect(new BoardPoint(xmin, ymin), new BoardPoint(xmax - xmin, ymax - ymin));
        }

        static BoardRect GetCircleBoundingBox(CircleShape shape)
        {
            var d = shape.Diameter;
            var r = d / 2;
            // The corner is the centre minus the radius on both axes, and the diameter serves as
            // both width and height; centre (5,5) with diameter 10 gives location (0,0) and size
            // (10,10).
            return new BoardRect(new BoardPoint(shape.Center.X - r, shape.Center.Y - r), new BoardPoint(d, d));
        }

        /// <summary>
        /// The box covers the full circle the arc lies on, whatever angles the arc spans.
        /// </summary>
        static BoardRect GetArcBoundingBox(ArcShape shape)
        {
            return GetCircleBoundingBox(new CircleShape()
            {
                Center = shape.Center,
                Diameter = shape.Radius * 2,
            });
        }

        static BoardRect GetEllipseBoundingBox(EllipseShape shape)
        {
            return BoardRect.EmptyBoardRect;
        }

        static BoardRect GetEllipticalArcBoundingBox(EllipticalArcShape shape)
        {
            return BoardRect.EmptyBoardRect;
        }

        /// <summary>
        /// The box bounds the control points, and a B-spline stays within the convex hull of its
        /// control points, so the curve lies inside it.
        /// </summary>
        static BoardRect GetBSplineBoundingBox(BSplineShape shape)
        {
            if (shape.ControlPoints == null)
            {
                return BoardRect.EmptyBoardRect;
            }
            // Starting from the int extremes lets the first control point replace each bound.
            var xmin = int.MaxValue;
            var ymin = int.MaxValue;
            var xmax = -int.MaxValue;
            var ymax = -int.MaxValue;
            foreach (var point in shape.ControlPoints)
            {
                xmin = xmin < point.X ? xmin : point.X;
                ymin = ymin < point.Y ? ymin : point.Y;
                xmax = xmax > point.X ? xmax : point.X;
                ymax = ymax > point.Y ? ymax : point.Y;
            }

            return new BoardRect(new BoardPoint(xmin, ymin), new BoardPoint(xmax - xmin, ymax - ymin));
        }
    }
}
