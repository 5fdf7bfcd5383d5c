/*
 * Converts board outline shapes into PCB region segments and a contour, and checks whether an
 * outline made of polylines and arcs crosses itself. MakeContourForShape flattens a shape into
 * PolySegment entries through GetPolySegmentsFromShape, writes them into a new region with
 * SetRegionSegments, and asks the server's contour maker for the result. IsContourValid walks the
 * shapes of a ComplexShape, testing each shape for self-crossing and each pair once, through type
 * dispatchers down to line-line, line-arc and arc-arc tests. Those tests share a mutable Point2D
 * that receives the crossing found. A shared Epsilon tolerance lets the line-arc and arc-arc tests
 * treat points at both pieces' endpoints as joints.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Platform
{
    internal static class AdBoardGeometryUtility
    {
        /// <summary>
        /// Tolerance in board coordinate units: a line-arc or arc-arc intersection within 10 of an
        /// endpoint of each piece, on both axes, counts as a joint, not a crossing.
        /// IsLineLineCrossing compares a cross product against it, an area-like quantity, so there
        /// it acts as a near-parallel cutoff.
        /// </summary>
        private const int Epsilon = 10;

        /// <summary>
        /// The count is set first so that each index written in the loop exists, and the contour is
        /// rebuilt from the shape only after every segment is in place.
        /// </summary>
        public static void SetRegionSegments(PCB.IPCB_RegionShape regionShape, PCB.PolySegment[] segments)
        {
            regionShape.SetState_ShapeSegmentCount(segments.Length);
            int i = 0;
            foreach (var seg in segments)
            {
                regionShape.SetState_ShapeSegment(i, seg);
                ++i;
            }

            regionShape.UpdateContourFromShape(false);
        }

        /// <summary>
        /// Builds a fresh region through the PCB server's factory, fills it from the shape, and
        /// returns the first contour of the polygon made by the contour maker.
        /// </summary>
        public static PCB.IPCB_Contour MakeContourForShape(GeometricShape shape)
        {
            var region = (PCB.IPCB_Region) PCB.IPCB_ServerInterfaceHelper.PCBObjectFactory(PCB.GlobalVars.PCBServer,
                PCB.TObjectId.eRegionObject, PCB.TDimensionKind.eNoDimension, PCB.TObjectCreationMode.eCreate_Default);

            var segments = GetPolySegmentsFromShape(shape);

            SetRegionSegments(region as PCB.IPCB_RegionShape, segments);

            var contourMaker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);
            var regionContour = PCB.IPCB_ContourMakerHelper.MakeContour(contourMaker, region, 0, PCB.TV6_Layer.eV6_NoLayer);
            // Only contour 0 is returned; any further contours in the polygon are dropped.
            return PCB.IPCB_GeometricPolygonHelper.GetState_Contour(regionContour, 0);
        }

        /// <summary>
        /// Flattens the shape into one PolySegment per polyline point, one per arc and one per
        /// circle, in the order the shapes appear. Any other shape kind, including a ComplexShape
        /// nested inside another, adds nothing.
        /// </summary>
        private static PCB.PolySegment[] GetPolySegmentsFromShape(GeometricShape shape)
        {
            // Wrapping a single shape lets the loop below treat single and complex shapes the same
            // way.
            var shapeGroup = shape.ShapeType != GeometricShapeType.ComplexShape
                ? new ComplexShape { Shapes = new[] { shape } }
                : (ComplexShape)shape;

            var polySegments = new List<PCB.PolySegment>();

            var shapeCount = shapeGroup.Shapes.Length;
            for (var shapeIndex = 0; shapeIndex < shapeCount; ++shapeIndex)
            {
                var shapeItem = shapeGroup.Shapes[shapeIndex];

                switch (shapeItem.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        var polyLine = (PolylineShape)shapeItem;
                        var pointCount = polyLine.Points.Length;
                        for (var pointIndex = 0; pointIndex < pointCount; ++pointIndex)
                        {
                            var boardPoint = polyLine.Points[pointIndex];

                            var polySegment = new PCB.PolySegment
                            {
                                Kind = PCB.TPolySegmentType.ePolySegmentLine,
                                Vx = boardPoint.X,
                                Vy = boardPoint.Y,
                            };
                            polySegments.Add(polySegment);
                        }

                        break;
                    case GeometricShapeType.Arc:
                        var arcShape = (ArcShape)shapeItem;
                        // Only the arc's start coordinates are used; they become the arc segment's
                        // vertex, truncated to whole units.
                        MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(arcShape.Center.X,
                            arcShape.Center.Y, arcShape.Radius, arcShape.StartAngle, arcShape.EndAngle, false,
                            out double startX, out double startY, out _,
                            out _, out _);


                        var vertex = new BoardPoint((int)startX, (int)startY, 0);
                        var arcStartAngle = arcShape.StartAngle;
                        var arcEndAngle = arcShape.EndAngle;
                        // Angles are stored counterclockwise from Angle1 to Angle2, so a clockwise
                        // arc swaps them; IsCirclePointInArcAngleInterval applies the same swap.
                        if (arcShape.Clockwise)
                        {
                            arcStartAngle = arcShape.EndAngle;
                            arcEndAngle = arcShape.StartAngle;
                        }

                        var segment = new PCB.PolySegment
                        {
                            Kind = PCB.TPolySegmentType.ePolySegmentArc,
                            Cx = arcShape.Center.X,
                            Cy = arcShape.Center.Y,
                            Vx = vertex.X,
                            Vy = vertex.Y,
                            Angle1 = arcStartAngle,
                            Angle2 = arcEndAngle,
                            Radius = arcShape.Radius
                        };
                        polySegments.Add(segment);
                        break;
                    case GeometricShapeType.Circle:
                        var circleShape = (CircleShape)shapeItem;
                        // A full circle is one arc segment sweeping 0 to 360 degrees around its
                        // center, with no vertex set.
                        polySegments.Add(new PCB.PolySegment()
                        {
                            Kind = PCB.TPolySegmentType.ePolySegmentArc,
                            Cx = circleShape.Center.X,
                            Cy = circleShape.Center.Y,
                            Angle1 = 0,
                            Angle2 = 360,
                            Radius = circleShape.Diameter / 2
                        });
                        break;
                }
            }


            return polySegments.ToArray();
        }


        /// <summary>
        /// Returns false with a message for the first crossing found, or true with an empty
        /// message. Shape i is checked against itself, then against each later shape j, so every
        /// pair is tested once. Circles and other non-polyline, non-arc shapes never count as
        /// crossing.
        /// </summary>
        public static bool IsContourValid(ComplexShape shape, out string information)
        {
            // One Point2D is reused; a check writes its crossing into it, and the value is read
            // only when that check returns true.
            var crossPoint = new Point2D();
            var count = shape.Shapes.Length;
            for (var i = 0; i < count; ++i)
            {
                if (IsAutoCrossing(shape.Shapes[i], crossPoint))
                {
                    information = MakeCrossPointInformationMesssage(crossPoint);
                    return false;
                }

                for (var j = i + 1; j < count; ++j)
                {
                    if (IsShapesCrossing(shape.Shapes[i], shape.Shapes[j], crossPoint))
                    {
                        information = MakeCrossPointInformationMesssage(crossPoint);
                        return false;
                    }
                }
            }

            information = "";

            return true;
        }

        private static string MakeCrossPointInformationMesssage(Point2D crossPoint)
        {
            // Coordinates are ints, so division by 10000 truncates: X = 25999 reports 2 mil.
            return "Board outline has self-intersection at point X: " + crossPoint.X / 10000 + " mil,  Y: " +
                   crossPoint.Y / 10000 + " mil";
        }

        /// <summary>
        /// Compares each segment of one polyline with every later segment of it. Neighbouring
        /// segments share a vertex, but IsLineLineCrossing rejects parameters of 0 or 1, so that
        /// vertex is not reported. Fewer than two points means no segments and no crossing.
        /// </summary>
        private static bool IsAutoCrossing(GeometricShape shape, Point2D crossPoint)
        {
            if (shape.ShapeType != GeometricShapeType.Polyline)
                return false;

            var poly = shape as PolylineShape;
            var count = poly.Points.Length - 1;
            if (count < 1) return false;

            for (var i = 0; i < count; ++i)
            {
                for (var j = i + 1; j < count; ++j)
                {
                    if (IsLineLineCrossing(poly.Points[i], poly.Points[i + 1], poly.Points[j], poly.Points[j + 1],
                        crossPoint))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Dispatches on the first shape's kind, then in the helper on the second's; the
        /// polyline-arc pair reaches one routine whichever order it comes in.
        /// </summary>
        private static bool IsShapesCrossing(GeometricShape a, GeometricShape b, Point2D crossPoint)
        {
            switch (a.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    return IsPolyLineShapeCrossing(a as PolylineShape, b, crossPoint);
                case GeometricShapeType.Arc:
                    return IsArcShapeCrossing(a as ArcShape, b, crossPoint);
                default:
                    return false;
            }
        }

        private static bool IsPolyLineShapeCrossing(PolylineShape poly, GeometricShape b, Point2D crossPoint)
        {
            switch (b.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    return IsPolylinePolylineCrossing(poly, b as PolylineShape, crossPoint);
                case GeometricShapeType.Arc:
                    return IsPolylineArcCrossing(poly, b as ArcShape, crossPoint);
                default:
                    return false;
            }
        }

        private static bool IsArcShapeCrossing(ArcShape arc, GeometricShape b, Point2D crossPoint)
        {
            switch (b.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    return IsPolylineArcCrossing(b as PolylineShape, arc, crossPoint);
                case GeometricShapeType.Arc:
                    return IsArcArcCrossing(arc, b as ArcShape, crossPoint);
                default:
                    return false;
            }
        }

        private static bool IsPolylinePolylineCrossing(PolylineShape polyA, PolylineShape polyB, Point2D crossPoint)
        {
            var countA = polyA.Points.Length - 1;
            var countB = polyB.Points.Length - 1;
            for (var i = 0; i < countA; ++i)
            {
                // The segments belong to different polylines, so every segment of B is tested
                // against each segment of A.
                for (var j = 0; j < countB; ++j)
                {
                    if (IsLineLineCrossing(polyA.Points[i], polyA.Points[i + 1], polyB.Points[j], polyB.Points[j + 1],
                        crossPoint))
                        return true;
                }
            }

            return false;
        }

        private static bool IsPolylineArcCrossing(PolylineShape poly, ArcShape arc, Point2D crossPoint)
        {
            var count = poly.Points.Length - 1;
            for (var i = 0; i < count; ++i)
            {
                if (IsLineArcCrossing(poly.Points[i], poly.Points[i + 1], arc, crossPoint))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Intersects the two full circles, then keeps only points inside both arcs' angle ranges
        /// that are not a joint where an endpoint of each arc meet.
        /// </summary>
        private static bool IsArcArcCrossing(ArcShape arcA, ArcShape arcB, Point2D crossPoint)
        {
            double dx = arcB.Center.X - arcA.Center.X;
            double dy = arcB.Center.Y - arcA.Center.Y;
            var d2 = dx * dx + dy * dy;
            var d = Math.Sqrt(d2);
            // Circles that lie apart or touch from outside have no crossing.
            if (d >= arcA.Radius + arcB.Radius)
                return false;

            // One circle inside the other, touching inside, or concentric gives no crossing; this
            // also keeps d away from zero before the divisions below.
            if (d <= Math.Abs(arcA.Radius - arcB.Radius))
                return false;

            // a is the signed distance from arcA's center, along the center line, to the chord
            // through both circle intersections: a = (rA² - rB² + d²) / 2d. For rA = rB = 5 and d =
            // 8, a = 4, so h = 3.
            var a = (arcA.Radius * arcA.Radius - arcB.Radius * arcB.Radius + d2) / (2.0 * d);

            // (x1, y1) is the chord's foot on the center line; the intersections lie h either side
            // along the perpendicular (dy, -dx) scaled by 1/d. Continuing the example with centers
            // (0,0) and (8,0): x1 = 4, y1 = 0, giving (4,-3) and (4,3).
            var t = a / d;
            var x1 = arcA.Center.X + t * dx;
            var y1 = arcA.Center.Y + t * dy;
            var h2 = arcA.Radius * arcA.Radius - a * a;

            if (h2 < 0)
                return false;

            var h = Math.Sqrt(h2);
            var hrx = h / d;
            var cross1x = x1 + hrx * dy;
            var cross2x = x1 - hrx * dy;
            var cross1y = y1 - hrx * dx;
            var cross2y = y1 + hrx * dx;
            // The point is skipped when it lies within Epsilon of an endpoint of arcA and of an
            // endpoint of arcB, where two joined arcs meet; otherwise it must fall in both arcs'
            // angle ranges.
            if (!((Math.Abs(cross1x - arcA.StartPoint.X) < Epsilon && Math.Abs(cross1y - arcA.StartPoint.Y) < Epsilon ||
                   Math.Abs(cross1x - arcA.EndPoint.X) < Epsilon && Math.Abs(cross1y - arcA.EndPoint.Y) < Epsilon) &&
                  (Math.Abs(cross1x - arcB.StartPoint.X) < Epsilon && Math.Abs(cross1y - arcB.StartPoint.Y) < Epsilon ||
                   Math.Abs(cross1x - arcB.EndPoint.X) < Epsilon && Math.Abs(cross1y - arcB.EndPoint.Y) < Epsilon)) &&
                IsCirclePointInArcAngleInterval(cross1x, cross1y, arcA) &&
                IsCirclePointInArcAngleInterval(cross1x, cross1y, arcB))
            {
                crossPoint.X = (int)cross1x;
                crossPoint.Y = (int)cross1y;
                return true;
            }

            // The second intersection gets the same test, so a joint at one point does not hide a
            // real crossing at the other.
            if (!((Math.Abs(cross2x - arcA.StartPoint.X) < Epsilon && Math.Abs(cross2y - arcA.StartPoint.Y) < Epsilon ||
                   Math.Abs(cross2x - arcA.EndPoint.X) < Epsilon && Math.Abs(cross2y - arcA.EndPoint.Y) < Epsilon) &&
                  (Math.Abs(cross2x - arcB.StartPoint.X) < Epsilon && Math.Abs(cross2y - arcB.StartPoint.Y) < Epsilon ||
                   Math.Abs(cross2x - arcB.EndPoint.X) < Epsilon && Math.Abs(cross2y - arcB.EndPoint.Y) < Epsilon)) &&
                IsCirclePointInArcAngleInterval(cross2x, cross2y, arcA) &&
                IsCirclePointInArcAngleInterval(cross2x, cross2y, arcB))
            {
                crossPoint.X = (int)cross2x;
                crossPoint.Y = (int)cross2y;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Substitutes P = segA0 + s·(segA1 − segA0) into the circle equation, giving a·s² + b·s +
        /// c = 0. For a segment (-10,0)-(10,0) and radius 5 at the origin: a = 400, b = -400, c =
        /// 75, discriminant 40000, so s = 0.75 and 0.25, the points (5,0) and (-5,0).
        /// </summary>
        private static bool IsLineArcCrossing(BoardPoint segA0, BoardPoint segA1, ArcShape arc, Point2D crossPoint)
        {
            double segDeltaX = segA1.X - segA0.X;
            double segDeltaY = segA1.Y - segA0.Y;
            double dx = segA0.X - arc.Center.X;
            double dy = segA0.Y - arc.Center.Y;
            var a = segDeltaX * segDeltaX + segDeltaY * segDeltaY;
            var b = 2.0 * segDeltaX * dx + 2.0 * segDeltaY * dy;
            var c = dx * dx + dy * dy - arc.Radius * (double)arc.Radius;
            var discriminant = b * b - 4.0 * a * c;
            if (discriminant < 0)
                return false;

            var granica1 = (-b + Math.Sqrt(discriminant)) / (2.0 * a);
            if (IsLineArcCrossingPointParam(segA0, segA1, arc, granica1, crossPoint))
                return true;

            // The second root is tried too, since the first may lie off the segment or off the
            // arc.
            var granica2 = (-b - Math.Sqrt(discriminant)) / (2.0 * a);
            if (IsLineArcCrossingPointParam(segA0, segA1, arc, granica2, crossPoint))
                return true;

            return false;
        }

        /// <summary>
        /// Accepts the root only strictly inside the segment, so touching at a segment end is no
        /// crossing, and only when it is not a joint near both a segment end and an arc end.
        /// crossPoint is written before the angle check, but callers read it only on true.
        /// </summary>
        private static bool IsLineArcCrossingPointParam(BoardPoint segA0, BoardPoint segA1, ArcShape arc, double lineParam,
            Point2D crossPoint)
        {
            if (lineParam <= 0 || lineParam >= 1)
                return false;

            var x = segA0.X + (segA1.X - segA0.X) * lineParam;
            var y = segA0.Y + (segA1.Y - segA0.Y) * lineParam;
            var epsSegStart = Math.Abs(x - segA0.X) < Epsilon && Math.Abs(y - segA0.Y) < Epsilon;
            var epsSegEnd = Math.Abs(x - segA1.X) < Epsilon && Math.Abs(y - segA1.Y) < Epsilon;
            var epsArcStart = Math.Abs(x - arc.StartPoint.X) < Epsilon && Math.Abs(y - arc.StartPoint.Y) < Epsilon;
            var epsArcEnd = Math.Abs(x - arc.EndPoint.X) < Epsilon && Math.Abs(y - arc.EndPoint.Y) < Epsilon;
            if ((epsSegStart || epsSegEnd) && (epsArcStart || epsArcEnd))
                return false;

            crossPoint.X = (int)x;
            crossPoint.Y = (int)y;
            return IsCirclePointInArcAngleInterval(x, y, arc);
        }

        /// <summary>
        /// Angles run counterclockwise from start to end, with the clockwise swap used when
        /// building segments. An angle past either bound is shifted by one turn and tested
        /// strictly; one already between them, bounds included, is inside. With start 300 and end
        /// 420, 10 degrees becomes 370 and is inside; with start 30 and end 120, 150 becomes -210
        /// and is outside.
        /// </summary>
        private static bool IsCirclePointInArcAngleInterval(double px, double py, ArcShape arc)
        {
            var dx = (px - arc.Center.X) / arc.Radius;
            var dy = (py - arc.Center.Y) / arc.Radius;
            var angle = MathUtilities.CartesianAngle(dx, dy);
            var start = arc.Clockwise ? arc.EndAngle : arc.StartAngle;
            var end = arc.Clockwise ? arc.StartAngle : arc.EndAngle;
            if (angle > end)
            {
                angle -= 360;
                return angle > start && angle < end;
            }

            if (angle < start)
            {
                angle += 360;
                return angle > start && angle < end;
            }

            return true;
        }

        /// <summary>
        /// Solves segA0 + t·a = segB0 − u·b by Cramer's rule, with b running from B1 to B0.
        /// Near-parallel or collinear segments count as not crossing, and t and u must lie strictly
        /// between 0 and 1, so touching at an endpoint is no crossing. For (0,0)-(10,10) against
        /// (0,10)-(10,0): denominator 200, t = u = 0.5, point (5,5).
        /// </summary>
        private static bool IsLineLineCrossing(BoardPoint segA0, BoardPoint segA1, BoardPoint segB0, BoardPoint segB1,
            Point2D crossPoint)
        {
            double ax = segA1.X - segA0.X;
            double ay = segA1.Y - segA0.Y;
            double bx = segB0.X - segB1.X;
            double by = segB0.Y - segB1.Y;
            var denominator = ax * by - bx * ay;
            if (Math.Abs(denominator) <
                Epsilon)
                return false;

            double cx = segB0.X - segA0.X;
            double cy = segB0.Y - segA0.Y;
            var numeratorT = cx * by - bx * cy;
            var numeratorU = ax * cy - cx * ay;
            var t = numeratorT / denominator;
            var u = numeratorU / denominator;
            if (t <= 0 || u <= 0 || t >= 1 || u >= 1)
                return false;

            // Both segments yield the point; each axis takes it from the segment that spans more
            // along that axis.
            var ct11 = segA0.X + (int)(ax * t);
            var ct12 = segB0.X - (int)(bx * u);
            var ct21 = segA0.Y + (int)(ay * t);
            var ct22 = segB0.Y - (int)(by * u);
            crossPoint.X = Math.Abs(ax) > Math.Abs(bx) ? ct11 : ct12;
            crossPoint.Y = Math.Abs(ay) > Math.Abs(by) ? ct21 : ct22;
            return true;
        }

        /// <summary>
        /// Mutable holder so the checks can hand back the crossing location alongside their bool
        /// result.
        /// </summary>
        private class Point2D
        {
            public int X { get; set; }
            public int Y { get; set; }
        }
    }
}
