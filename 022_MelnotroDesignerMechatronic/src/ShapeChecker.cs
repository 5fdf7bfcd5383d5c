/*
 * Repairs the geometry of board outlines. Closed polylines and complex shapes built from polyline,
 * arc and B-spline pieces are rebuilt so that edges shorter than a settable minimum are dropped,
 * and gaps between consecutive pieces can be closed. MakeValidContour routes polylines to
 * OneClosedPolyline and complex shapes to OneClosedComplex; both end in ValidPolyline, ValidArc or
 * ValidBSpline, the latter two through ValidateShape. The validators add each removed piece as a
 * two-point polyline to a caller's microsegment list and set an out flag when they drop or alter
 * points. Points near an entry of fixedPoints (IsCloseTo, tolerance 20) are kept as the surviving
 * position when edges are merged. The thresholds are static settable properties shared by every
 * call, so changing one affects all later validation.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Can fix potential geometry problems in polyline and arc segments.
    /// </summary>
    public class ShapeChecker
    {
        /// <summary>
        /// An edge must be strictly longer than this to survive. This value also seeds the arc
        /// minimum, so both default to 300.
        /// </summary>
        private const int DefaultMinStartEndDistance = 300;
        /// <summary>
        /// Per-axis tolerance for treating one piece's end as joined to the next piece's start.
        /// GetShapeDeltaShifting passes it straight to shape comparison.
        /// </summary>
        private const int DefaultCheckConnectionEpsilon = 100;
        /// <summary>
        /// With this off, OneClosedComplex detects gaps between pieces but FixConnection leaves
        /// them open.
        /// </summary>
        private const bool DefaultSegmentsConnectionFixingMode = false;

        /// <summary>
        /// Fix the shape if its closed and change open or return null if its not closed.
        /// </summary>
        /// <param name="source">shape to fix.</param>
        public static GeometricShape MakeValidContour(GeometricShape source, out bool isContourRepaired,
                                                      List<BoardPoint> fixedPoints = null)
        {
            // The out value must be assigned on every path, and only the polyline and complex
            // branches write it again.
            isContourRepaired = false;
            switch (source.ShapeType)
            {
                case GeometricShapeType.Line:
                case GeometricShapeType.Rect:
                    return source;
                case GeometricShapeType.Polyline:
                    return OneClosedPolyline(source as PolylineShape, out isContourRepaired, fixedPoints);
                case GeometricShapeType.Complex:
                    return OneClosedComplex(source as ComplexShape, out isContourRepaired, fixedPoints);
                case GeometricShapeType.Arc:
                    // Arcs, B-splines and elliptical arcs come back unchanged from their helpers;
                    // their closure is not checked.
                    return OneClosedArc(source as ArcShape);
                case GeometricShapeType.Bezier:
                    return OneClosedBSpline(source as BSplineShape);
                case GeometricShapeType.EllipseArc:
                    return OneClosedEllipticalArc(source as EllipticalArcShape);
                default:
                    return source;
            }
        }

        private static PolylineShape OneClosedPolyline(PolylineShape polyline, out bool isContourRepaired,
                                                       List<BoardPoint> fixedPoints = null)
        {
            isContourRepaired = false;
            if (polyline.Points == null)
            {
                return null;
            }

            // A closed outline repeats its start at the end, so the smallest one, a triangle
            // A,B,C,A, has four points; anything shorter is rejected.
            if ((polyline.Points.Length < 4))
            {
                return null;
            }

            var pt = polyline.GetStartPoint();
            var b = polyline.GetEndPoint();
            // Closure needs exact coordinate equality, with no tolerance; a gap of one unit yields
            // null.
            if ((pt.X != b.X) || (pt.Y != b.Y))
            {
                return null;
            }

            // The microsegment list is created here and then dropped, so callers of
            // MakeValidContour only learn that a repair happened through the flag.
            return ValidPolyline(polyline, true, new List<PolylineShape>(), out isContourRepaired, fixedPoints);
        }

        public static PolylineShape ValidPolyline(PolylineShape polyline, bool closed,
                                                  List<PolylineShape> microsegmentPoints, out bool isPolylineRepaired,
                                                  List<BoardPoint> fixedPoints = null)
        {
            isPolylineRepaired = false;
            if (polyline.Points == null)
            {
                return null;
            }

            // A missing point array returns null without a repair flag, but a polyline with fewer
            // than two points returns null and counts as repaired.
            if ((polyline.Points.Length < 2))
            {
                isPolylineRepaired = true;
                return null;
            }

            // points holds the kept vertices, and destIndex always indexes its last entry
            // (points.Count - 1). Later steps may overwrite that entry in place.
            List<BoardPoint> points = new List<BoardPoint>() {polyline.Points[0]};
            int nInputPolylineLast = polyline.Points.Length - 1;
            int destIndex = 0;
            for (var index = 0; index < nInputPolylineLast; index++)
            {
                var sourceIndex = index + 1;
                var nextPoint = polyline.Points[sourceIndex];
                // Each source point is measured against the last kept point, not its source
                // neighbour, so a run of short steps accumulates until one clears the minimum.
                // With the default 300, (0,0),(100,0),(1000,0) drops (100,0) and keeps (1000,0).
                if (CheckEdgeLength(points[destIndex], nextPoint, MinStartEndDistance))
                {
                    points.Add(polyline.Points[sourceIndex]);
                    destIndex++;
                }
                else
                {
                    // Tells whether the point being discarded sits on a fixed location; if it
                    // does, it replaces the kept point instead of vanishing.
                    bool pointIsFixed = fixedPoints != null &&
                                        fixedPoints.Any((BoardPoint p) => p.IsCloseTo(nextPoint, 20));
                    if (destIndex == 0)
                    {
                        // Only the first kept point is in place, and the input has just two
                        // points, so its single edge is too short and the whole polyline is
                        // removed.
                        if (nInputPolylineLast == 1)
                        {
                            isPolylineRepaired = true;
                            microsegmentPoints.Add(new PolylineShape()
                            {Points = new List<BoardPoint>() {polyline.Points[0], polyline.Points[1]}.ToArray()});
                            return null;
                        }
                        else if (pointIsFixed)
                        {
                            // The fixed point takes over the first slot. Otherwise the short point
                            // is simply skipped and the original first point stays.
                            points[destIndex] = nextPoint;
                        }
                    }
                    else
                    {
                        // The short edge ends at the final source point, which needs special
                        // handling so the polyline still ends where the input did.
                        if (sourceIndex == nInputPolylineLast)
                        {
                            //The last valid edge and the source polyline is closed
                            if (closed)
                            {
                                // For a closed outline, the join between the last kept edge and
                                // the first edge is rebuilt by FixLastEdgeClosed, which may move
                                // dest[0] as well.
                                FixLastEdgeClosed(index, destIndex, polyline.Points, points, fixedPoints);
                            }
                            else if ((fixedPoints == null) || !fixedPoints.Any((BoardPoint p)
                                                                                   => p.IsCloseTo(points[destIndex], 20)))
                            {
                                //The last valid edge and the source polyline is not closed
                                points[destIndex] = nextPoint;
                            }
                        }
                        else
                        {
                            if (pointIsFixed)
                            {
                                // A short point in the middle overrides the last kept point only
                                // when it is fixed; otherwise it is dropped.
                                points[destIndex] = nextPoint;
                            }
                        }
                    }

                    // Every short-edge path that reaches here flags a repair. The recorded
                    // microsegment starts at points[destIndex] as it stands after any replacement
                    // above.
                    isPolylineRepaired = true;
                    microsegmentPoints.Add(new PolylineShape()
                    {
                        Points = new List<BoardPoint>() {points[destIndex], polyline.Points[sourceIndex]}.ToArray()
                    });
                }
            }

            // The result is a new polyline built from the kept points, and the input array is not
            // modified. If every later point lies within the minimum of the first, the result
            // holds a single point.
            return new PolylineShape() {Points = points.ToArray()};
        }

        /// <summary>
        /// Measures the straight chord between start and end, not the arc length, against
        /// MinArcStartEndDistance. An arc that passes is returned as the same object, not a copy.
        /// </summary>
        public static ArcShape ValidArc(ArcShape arc, List<PolylineShape> microsegmentPoints, out bool isPolylineRepaired)
        {
            isPolylineRepaired = false;
            if (!CheckEdgeLength(arc.StartPoint, arc.EndPoint, MinArcStartEndDistance))
            {
                isPolylineRepaired = true;
                microsegmentPoints.Add(new PolylineShape()
                {Points = new List<BoardPoint>() {arc.StartPoint, arc.EndPoint}.ToArray()});
                return null;
            }

            return arc;
        }

        private static void FixLastEdgeClosed(int sourceIndex, int destIndex, BoardPoint[] source,
                                              List<BoardPoint> dest, List<BoardPoint> fixedPoints = null)
        {
            // Checks whether the first and the last kept points sit on fixed locations; either one
            // disables the intersection repair.
            var destStartFixed = fixedPoints != null && fixedPoints.Any((BoardPoint p) => p.IsCloseTo(dest[0], 20));
            var destLastFixed =
                fixedPoints != null && fixedPoints.Any((BoardPoint p) => p.IsCloseTo(dest[destIndex], 20));
            var fixedLastPoint = BoardPoint.Zero;
            // The last kept edge (dest[destIndex-1] to dest[destIndex]) and the first edge
            // (dest[1] back to dest[0]) are extended until they meet. destIndex is at least 1
            // here, so dest[1] exists.
            if (!destLastFixed && !destStartFixed &&
                GetIntersectionPoint(dest[destIndex - 1], dest[destIndex], dest[1], dest[0], out fixedLastPoint))
            {
                dest[destIndex] = fixedLastPoint;
                // Both ends take the same corner point, so the contour closes exactly at the
                // meeting of its first and last edges.
                dest[0] = fixedLastPoint;
            }
            else
            {
                if (!destLastFixed)
                {
                    // Without a usable intersection, the last kept point becomes the final source
                    // point, which for a closed input equals the source start.
                    dest[destIndex] = source[sourceIndex + 1];
                }
                else
                {
                    // The last point is fixed, so the start moves onto it to keep the outline
                    // closed.
                    dest[0] = dest[destIndex];
                }
            }
        }

        /// <summary>
        /// Solves v0_0 + t*(v0_1 - v0_0) = v1_0 + v*(v1_1 - v1_0) with Cramer's rule. The second
        /// direction is stored negated as v1_0 - v1_1, which is why it is subtracted when the point
        /// is rebuilt.
        /// </summary>
        private static bool GetIntersectionPoint(BoardPoint v0_0, BoardPoint v0_1, BoardPoint v1_0, BoardPoint v1_1,
                                                 out BoardPoint ip)
        {
            ip = new BoardPoint();
            // get the segments' parameters
            double dx0 = v0_1.X - v0_0.X;
            double dy0 = v0_1.Y - v0_0.Y;
            double dx1 = v1_0.X - v1_1.X;
            double dy1 = v1_0.Y - v1_1.Y;

            double denom = dx0 * dy1 - dx1 * dy0;
            // denom is the cross product of the two directions, so it is in squared coordinate
            // units. Near-parallel lines under 10 give no point; perpendicular 1000-unit edges
            // give 1000000.
            if (System.Math.Abs(denom) < 10)
            {
                return false;
            }

            // translate the starting points and use
            // difference of end and start points for a vector
            double dist_x = v1_0.X - v0_0.X;
            double dist_y = v1_0.Y - v0_0.Y;

            // solve for the parameters ( t = s1_s / s1_d, v = s2_s / s2_d )
            double t_s1 = dist_x * dy1 - dx1 * dist_y;
            double t_s2 = dx0 * dist_y - dist_x * dy0;
            // t runs from 0 at v0_0 to 1 at v0_1, and v runs from 0 at v1_0 to 1 at v1_1. Only
            // positive values are required, with no upper bound, so the meeting point may lie past
            // v0_1 and past v1_1 on the extended lines.
            double t = t_s1 / denom;
            double v = t_s2 / denom;

            // exclude segments which are only touching at the end points
            if (t <= 0 || v <= 0)
            {
                return false;
            }

            // return the interpolated point at time 't'
            int x_local = v0_0.X + (int) (dx0 * t);
            // Example: last edge (0,1000)->(0,200) and first edge (200,0)->(1000,0). Here
            // d0=(0,-800), d1=(800,0), denom=640000, and t=v=1.25. x_global = 1000-1000 = 0 and
            // y_local = 1000-1000 = 0, giving the corner (0,0) beyond both segment ends.
            int x_global = v1_0.X - (int) (dx1 * v);
            int y_local = v0_0.Y + (int) (dy0 * t);
            int y_global = v1_0.Y - (int) (dy1 * v);
            // Choosing one of average values
            ip.X = System.Math.Abs(dx0) > System.Math.Abs(dx1) ? x_local : x_global;
            ip.Y = System.Math.Abs(dy0) > System.Math.Abs(dy1) ? y_local : y_global;

            return true;
        }

        private static bool CheckEdgeLength(BoardPoint p0, BoardPoint p1, int minDistance)
        {
            // Returns true when the Euclidean distance strictly exceeds minDistance. An edge of
            // exactly 300 therefore counts as too short at the default setting.
            double dX = p0.X - p1.X;
            double dY = p0.Y - p1.Y;
            return System.Math.Sqrt(dX * dX + dY * dY) > minDistance;
        }

        #region Complex shape fixing

        private static ComplexShape OneClosedComplex(ComplexShape complex, out bool isContourRepaired,
                                                     List<BoardPoint> fixedPoints = null)
        {
            isContourRepaired = false;
            // A complex shape with no pieces is treated like an unclosed contour and yields null.
            if (complex.Shapes == null || complex.Shapes.Length == 0)
            {
                return null;
            }

            if (complex.Shapes.Length == 1)
            {
                // A single piece must be closed on its own, so it goes through the contour path,
                // where a polyline needs matching ends.
                var shape = MakeValidContour(complex.Shapes[0], out isContourRepaired, fixedPoints);
                if (shape == null)
                {
                    return null;
                }

                return new ComplexShape() {Shapes = new[] {shape}};
            }

            List<GeometricShape> result = new List<GeometricShape>();
            foreach (var sourceShape in complex.Shapes)
            {
                // With several pieces, each is validated as an open piece, since closure is judged
                // across pieces. Microsegments are discarded, and pieces that fail validation are
                // left out.
                var newShape = ValidateShape(sourceShape, new List<PolylineShape>(), out var isShapeRepaired, fixedPoints);
                if (newShape != null)
                {
                    result.Add(newShape);
                }

                isContourRepaired = isContourRepaired || isShapeRepaired;
            }

            if (result.Count == 0)
            {
                return null;
            }

            // Starting with the last piece makes the first comparison the wrap-around join from
            // last back to first, so the whole loop is checked.
            GeometricShape previous = result[result.Count - 1];
            foreach (var shape in result)
            {
                if (!CheckConnection(previous, shape))
                {
                    // Connection fixes change the pieces in place and do not set
                    // isContourRepaired. Arcs and B-splines are the caller's own objects here, so
                    // those edits reach the caller.
                    FixConnection(previous, shape, fixedPoints);
                }

                previous = shape;
            }

            return new ComplexShape() {Shapes = result.ToArray()};
        }

        private static void FixConnection(GeometricShape shape0, GeometricShape shape1, List<BoardPoint> fixedPoints = null)
        {
            // This mode is off by default, and then every detected gap is left as it is.
            if (!SegmentsConnectionFixingMode)
            {
                return;
            }

            // Only arc and polyline predecessors are adjusted; a gap after any other piece type
            // stays open.
            switch (shape0.ShapeType)
            {
                case GeometricShapeType.Arc:
                    FixArcToShapeConnection(shape0 as ArcShape, shape1, fixedPoints);
                    break;
                case GeometricShapeType.Polyline:
                    FixPolylineToShapeConnection(shape0 as PolylineShape, shape1, fixedPoints);
                    break;
            }
        }

        private static void FixPolylineToShapeConnection(PolylineShape polyline, GeometricShape shape,
                                                         List<BoardPoint> fixedPoints = null)
        {
            if (polyline.Points == null)
            {
                return;
            }

            var nPoints = polyline.Points.Length;
            if (nPoints == 0)
            {
                return;
            }

            var polylineEndPoint = polyline.GetEndPoint();
            // If the polyline's end is fixed, the next shape's start moves onto it; otherwise the
            // polyline's last point moves to the next start.
            if (fixedPoints != null && fixedPoints.Any((BoardPoint p) => p.IsCloseTo(polylineEndPoint, 20)))
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.Arc:
                        SetArcStartPoint((ArcShape) shape, polylineEndPoint);
                        break;
                    case GeometricShapeType.Polyline:
                        PolylineShape polylineShape = (PolylineShape) shape;
                        if (polylineShape.Points != null)
                        {
                            polylineShape.Points[0] = polylineEndPoint;
                        }

                        break;
                    default:
                        // Shape types without a start-point setter here cannot be moved, so the
                        // polyline end yields even though it is fixed.
                        polyline.Points[nPoints - 1] = shape.GetStartPoint();
                        break;
                }
            }
            else
            {
                polyline.Points[nPoints - 1] = shape.GetStartPoint();
            }
        }

        private static void SetArcStartPoint(ArcShape shape, BoardPoint newStartPoint)
        {
            // The large-arc flag is read with the new start but the old center, before the center
            // is recomputed. The arc keeps its radius and direction and is re-centred to pass
            // through both ends.
            shape.StartPoint = newStartPoint;
            bool isLargeArc = ArcUtils.GetIsLargeArc(shape.StartPoint, shape.EndPoint, shape.Center, shape.Clockwise);
            shape.Center = ArcUtils.ComputeArcCenter(shape.StartPoint, shape.EndPoint, shape.Radius, isLargeArc,
                                                     shape.Clockwise);
            shape.StartAngle = ArcUtils.ComputeAngleByCenterAndPoint(shape.Center.X, shape.Center.Y,
                                                                     newStartPoint.X, newStartPoint.Y);
        }

        private static void SetArcEndPoint(ArcShape shape, BoardPoint newEndPoint)
        {
            // Mirrors SetArcStartPoint for the end point, with the same order of steps, and
            // updates EndAngle from the recomputed center.
            shape.EndPoint = newEndPoint;
            bool isLargeArc = ArcUtils.GetIsLargeArc(shape.StartPoint, shape.EndPoint, shape.Center, shape.Clockwise);
            shape.Center = ArcUtils.ComputeArcCenter(shape.StartPoint, shape.EndPoint, shape.Radius, isLargeArc,
                                                     shape.Clockwise);
            shape.EndAngle = ArcUtils.ComputeAngleByCenterAndPoint(shape.Center.X, shape.Center.Y,
                                                                   newEndPoint.X, newEndPoint.Y);
        }

        private static void FixArcToShapeConnection(ArcShape arc, GeometricShape shape,
                                                    List<BoardPoint> fixedPoints = null)
        {
            var arcEndPoint = arc.EndPoint;
            var shapeStartPoint = shape.GetStartPoint();
            // A fixed arc end wins: the following shape's start moves to it. Otherwise the arc's
            // own end moves to the following start.
            bool isArcEndPointFixed = fixedPoints != null &&
                                      fixedPoints.Any((BoardPoint p) => p.IsCloseTo(arcEndPoint, 20));
            // Following shapes other than arcs and polylines are left untouched, so that gap
            // remains.
            switch (shape.ShapeType)
            {
                case GeometricShapeType.Arc:
                    ArcShape arcShape = (ArcShape) shape;
                    if (isArcEndPointFixed)
                    {
                        SetArcStartPoint(arcShape, arcEndPoint);
                    }
                    else
                    {
                        SetArcEndPoint(arc, arcShape.StartPoint);
                    }

                    break;

                case GeometricShapeType.Polyline:
                    PolylineShape polylineShape = (PolylineShape) shape;
                    if (isArcEndPointFixed)
                    {
                        if (polylineShape.Points != null)
                        {
                            polylineShape.Points[0] = arcEndPoint;
                        }
                    }
                    else
                    {
                        SetArcEndPoint(arc, polylineShape.GetStartPoint());
                    }

                    break;
            }
        }

        #endregion

        private static bool CheckConnection(GeometricShape previous, GeometricShape current)
        {
            var endPoint = previous.GetEndPoint();
            var startPoint = current.GetStartPoint();
            // This is a per-axis box test, not a distance test. With epsilon 100, an end at (0,0)
            // joins a start at (99,99), but not one at (100,0).
            return System.Math.Abs(endPoint.X - startPoint.X) < CheckConnectionEpsilon &&
                   System.Math.Abs(endPoint.Y - startPoint.Y) < CheckConnectionEpsilon;
        }
        
        /// <summary>
        /// These static settings are shared by every caller and every thread, and each validation
        /// reads their current values.
        /// </summary>
        public static int MinStartEndDistance { get; set; } = DefaultMinStartEndDistance;
        public static int MinArcStartEndDistance { get; set; } = DefaultMinStartEndDistance;
        public static int CheckConnectionEpsilon { get; set; } = DefaultCheckConnectionEpsilon;
        public static bool SegmentsConnectionFixingMode { get; set; } = DefaultSegmentsConnectionFixingMode;

        private static bool CheckStartEndDistance(GeometricShape shape)
        {
            bool isArc = shape.ShapeType == GeometricShapeType.Arc;
            // Arcs use their own minimum, and every other shape uses the polyline minimum.
            int minDistance = isArc ? MinArcStartEndDistance : MinStartEndDistance;
            return CheckEdgeLength(shape.GetStartPoint(), shape.GetEndPoint(), minDistance);
        }

        public static GeometricShape ValidateShape(GeometricShape source, List<PolylineShape> microsegmentPoints,
                                                   out bool isContourRepaired,
                                                   List<BoardPoint> fixedPoints = null)
        {
            isContourRepaired = false;
            ComplexShape compShape = source as ComplexShape;
            // Nested pieces are replaced in place inside the source complex shape, and a piece
            // that fails validation becomes a null entry there.
            if (compShape != null && compShape.Shapes != null)
            {
                for (int i = 0; i < compShape.Shapes.Count(); i++)
                {
                    compShape.Shapes[i] = ValidateShape(compShape.Shapes[i], microsegmentPoints, out var isShapeRepaired,
                                                        fixedPoints);
                    isContourRepaired = isContourRepaired || isShapeRepaired;
                }
            }


            // A complex source matches no case, so it keeps the flag accumulated from its
            // children. For the three matched types, the flag is overwritten by the validator.
            switch (source.ShapeType)
            {
                case GeometricShapeType.Arc:
                    return ValidArc(source as ArcShape, microsegmentPoints, out isContourRepaired);
                case GeometricShapeType.Bezier:
                    return ValidBSpline(source as BSplineShape, microsegmentPoints, out isContourRepaired);
                case GeometricShapeType.Polyline:
                    // A polyline inside a larger shape is validated as open, so its last point is
                    // kept or moved but never joined back to its first.
                    return ValidPolyline(source as PolylineShape, false, microsegmentPoints, out isContourRepaired,
                                         fixedPoints);
            }

            return source;
        }

        public static BSplineShape ValidBSpline(BSplineShape source, List<PolylineShape> microsegmentPoints,
                                                out bool isBSplineRepaired)
        {
            isBSplineRepaired = false;
            // Missing control points give null without a repair flag, while fewer than two give
            // null and count as repaired.
            if (source.ControlPoints == null)
            {
                return null;
            }

            if (source.ControlPoints.Length < 2)
            {
                isBSplineRepaired = true;
                return null;
            }

            int index = SplineControlPointToRemoveIndex(source.ControlPoints);
            // An index above zero means two neighbouring control points lie within 10 units on
            // both axes; -1 ends the loop.
            while (index > 0)
            {
                if (index == source.ControlPoints.Length - 1)
                {
                    // When the duplicate is the final point, the one before it is removed instead,
                    // so the spline keeps its end point. For two coincident points (0,0),(5,3),
                    // this removes (0,0).
                    index--;
                }

                // The microsegment is recorded as the removed control point twice, marking where
                // the spline was changed.
                microsegmentPoints.Add(new PolylineShape()
                {
                    Points = new List<BoardPoint>()
                        {source.ControlPoints[index], source.ControlPoints[index]}.ToArray()
                });
                List<BoardPoint> points = source.ControlPoints.ToList();
                points.RemoveAt(index);
                source.ControlPoints = points.ToArray();
                if (source.Knots != null)
                {
                    // The knot removed is offset by half the order. For order 4, removing control
                    // point 3 removes knot 5.
                    int indexK = index + source.Order / 2;
                    var knotsList = source.Knots.ToList();
                    knotsList.RemoveAt(indexK);
                    source.Knots = knotsList.ToArray();
                }

                index = SplineControlPointToRemoveIndex(source.ControlPoints);
                isBSplineRepaired = true;
            }

            if (isBSplineRepaired)
            {
                if (source.Knots != null)
                {
                    //Fix the Knots
                    int firstIndex = 0;
                    int lastIndex = source.Knots.Length - 1;
                    var knot0 = source.Knots[firstIndex];
                    // After any removal, the first four knots take the first value and the last
                    // four the last value. These are the clamped ends of an order-4 spline;
                    // indices 1 to 3 are used whatever Order is.
                    source.Knots[1] = knot0;
                    source.Knots[2] = knot0;
                    source.Knots[3] = knot0;
                    var knotLast = source.Knots[lastIndex];
                    source.Knots[lastIndex - 1] = knotLast;
                    source.Knots[lastIndex - 2] = knotLast;
                    source.Knots[lastIndex - 3] = knotLast;
                }
            }

            return source;
        }

        /// <summary>
        /// Finds the first point within 10 units on both axes of its predecessor, and returns -1
        /// when there is none or the array is null.
        /// </summary>
        private static int SplineControlPointToRemoveIndex(BoardPoint[] controlPoints)
        {
            if (controlPoints == null)
            {
                return -1;
            }

            BoardPoint p0 = controlPoints[0];
            for (int i = 1; i < controlPoints.Length; i++)
            {
                BoardPoint p1 = controlPoints[i];
                if ((System.Math.Abs(p1.X - p0.X) < 10) && (System.Math.Abs(p1.Y - p0.Y) < 10))
                {
                    return i;
                }

                p0 = p1;
            }

            return -1;
        }

        private static GeometricShape OneClosedBSpline(BSplineShape bspline)
        {
            // B-spline contours are passed through unchanged, with no closure or length checks.
            return bspline;
        }

        private static GeometricShape OneClosedEllipticalArc(EllipticalArcShape ellipticalArc)
        {
            return ellipticalArc;
        }

        /// <summary>
        /// Arc contours are returned as given, with no closure check.
        /// </summary>
        private static GeometricShape OneClosedArc(ArcShape arc)
        {
            return arc;
        }

        /// <summary>
        /// Returns the translation that moves secondShape onto firstShape, or Zero when their
        /// bounding box sizes differ by more than 20 or the moved copy does not match. Zero is also
        /// the result when the shapes already coincide.
        /// </summary>
        public static BoardPoint GetShapeDeltaShifting(ComplexShape firstShape, ComplexShape secondShape,
                                                       IBoardGeometryService boardGeometryService, IDesignShapeService shapeService)
        {
            var fBB = boardGeometryService.GetShapeBoundingBox(firstShape);
            var sBB = boardGeometryService.GetShapeBoundingBox(secondShape);
            if (!fBB.Size.IsCloseTo(sBB.Size, 20))
            {
                return BoardPoint.Zero;
            }

            // Example: first box at (500,200) and second at (100,100), with equal sizes, give
            // delta (400,100).
            var delta = fBB.Location - sBB.Location;
            var sShape = secondShape.Clone();
            // The translation is applied to the clone, so secondShape keeps its position.
            sShape.Translate(delta.X, delta.Y);
            // The comparison uses the constant 100 rather than the settable
            // CheckConnectionEpsilon, so changing that property does not affect this match.
            return ShapeComparisonUtility.Equal(firstShape, sShape, shapeService, DefaultCheckConnectionEpsilon) ? delta : BoardPoint.Zero;
        }
    }
}
