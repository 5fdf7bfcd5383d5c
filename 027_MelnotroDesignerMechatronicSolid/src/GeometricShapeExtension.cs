/*
 * Cleans geometric shapes before use. For a complex shape with more than one child, each child
 * whose start and end points lie close together is dropped. Polylines lose vertices that crowd the
 * last kept vertex, and B-splines lose near-duplicate control points along with a matching knot.
 * The Preprocessed flag is set on the shape and its kept children, so a later Correct call returns
 * at once. Complex shapes and splines are changed in place, while polylines are replaced by an
 * edited clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public static class GeometricShapeExtension
    {
        public static GeometricShape Correct(this GeometricShape shape)
        {
            if (shape.Preprocessed)
            {
                return shape;
            }

            // Shapes that are not complex, and complex shapes with a single child, skip all
            // checks, so a lone short segment is never dropped.
            if (!(shape is ComplexShape shapes) || shapes.Shapes.Length == 1)
            {
                shape.Preprocessed = true;
                return shape;
            }

            var list = new List<GeometricShape>();
            foreach (var childShape in shapes.Shapes)
            {
                // A null result removes the child from the rebuilt array.
                var shp = CheckShape(childShape);
                if (!(shp is null))
                {
                    shp.Preprocessed = true;
                    list.Add(shp);
                }
            }

            shapes.Shapes = list.ToArray();
            shape.Preprocessed = true;
            return shape;
        }

        private static GeometricShape CheckShape(GeometricShape shape)
        {
            var start = shape.GetStartPoint();
            var end = shape.GetEndPoint();

            var dX = Math.Abs(start.X - end.X);
            var dY = Math.Abs(start.Y - end.Y);

            // A shape is dropped only when it is short on both axes: from (0,0), an end at
            // (900,400) is dropped, while (1200,10) is kept because dX is 1200.
            if (dX < 1000 && dY < 1000)
            {
                return null;
            }

            switch (shape.ShapeType)
            {
                case GeometricShapeType.BSpline:
                {
                    return CheckBSpline(shape as BSplineShape);
                }                                        

                case GeometricShapeType.Polyline:
                {
                    return CheckPolyline(shape as PolylineShape);
                }                
            }

            // Shape types other than BSpline and Polyline that pass the length check come back
            // unchanged.
            return shape;
        } 

        private static PolylineShape CheckPolyline(PolylineShape polyline)
        {
            var points = new List<BoardPoint>();
            points.Add(polyline.Points[0]);

            int currentIndex = 0;
            for (int i = 1; i < polyline.Points.Length; i++)
            {
                // Distances are measured from the last kept vertex, not the previous input vertex.
                // For (0,0),(300,0),(600,0) the middle point is skipped, and (600,0) is kept
                // because it is 600 from (0,0).
                var dX = Math.Abs(points[currentIndex].X - polyline.Points[i].X);
                var dY = Math.Abs(points[currentIndex].Y - polyline.Points[i].Y);

                if (dX < 500 && dY < 500)
                {
                    // The final vertex replaces the last kept point so the endpoint stays.
                    if (i == polyline.Points.Length - 1 && currentIndex > 0)
                    {
                        points[currentIndex] = polyline.Points[i];
                    }
                    continue;
                }

                points.Add(polyline.Points[i]);
                currentIndex++;
            }

            // Working on a clone leaves the input polyline's point array untouched.
            PolylineShape result = polyline.Clone() as PolylineShape;
            result.Points = points.ToArray();

            return result;
        }

        private static BSplineShape CheckBSpline(BSplineShape spline)
        {
            if (spline.ControlPoints.Length < 2)
            {
                return null;
            }

            bool pointsOrKnotsRemoved = false;
            var index = SplineControlPointToRemoveIndex(spline.ControlPoints);
            // The search starts at index 1, so a found index is always positive, and -1 ends the
            // loop.
            while (index > 0)
            {
                // When the close pair ends the list, the point before it is removed instead, which
                // keeps the spline's final endpoint.
                if (index == spline.ControlPoints.Length - 1)
                {
                    index--;
                }

                var controlPoints = spline.ControlPoints.ToList();
                controlPoints.RemoveAt(index);
                spline.ControlPoints = controlPoints.ToArray();

                // The knot offset by half the order is removed with the point, so the gap between
                // knot count and point count stays the same; with Order 4 and index 3, knot 5
                // goes.
                var knotIndex = index + spline.Order/2;

                var knots = spline.Knots.ToList();
                knots.RemoveAt(knotIndex);
                spline.Knots = knots.ToArray();

                index = SplineControlPointToRemoveIndex(spline.ControlPoints);

                pointsOrKnotsRemoved = true;
            }

            if (pointsOrKnotsRemoved)
            {
                // After a removal the first four and last four knots are reset to the outer knot
                // values, always four whatever the Order.
                var firstIndex = 0;
                var value = spline.Knots[firstIndex];
                spline.Knots[firstIndex + 1] = value;
                spline.Knots[firstIndex + 2] = value;
                spline.Knots[firstIndex + 3] = value;

                var lastIndex = spline.Knots.Length - 1;
                value = spline.Knots[lastIndex];
                spline.Knots[lastIndex - 1] = value;
                spline.Knots[lastIndex - 2] = value;
                spline.Knots[lastIndex - 3] = value;
            }

            return spline;
        }

        /// <summary>
        /// Returns the first index whose point lies within 10 of its predecessor on both axes, or
        /// -1 if there is none.
        /// </summary>
        private static int SplineControlPointToRemoveIndex(BoardPoint[] controlPoints)
        {
            BoardPoint prev = controlPoints[0];
            for (int i = 1; i < controlPoints.Length; i++)
            {
                BoardPoint cur = controlPoints[i];
                if (Math.Abs(cur.X - prev.X) < 10 && Math.Abs(cur.Y - prev.Y) < 10)
                {
                    return i;
                }

                prev = cur;
            }

            return -1;
        }
    }
}
