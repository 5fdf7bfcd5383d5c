/*
 * Converts PCB regions and polygons into ComplexShape chains of geometric primitives. A region
 * that is an IPCB_RegionShape2 with at least one edge goes edge by edge through the Create*
 * converters, and ShapeUtils joins the results. Polygons and all other regions are read as
 * PolySegment arrays and grouped into runs of lines and arcs. Those runs are converted, closed
 * with a straight segment if needed and tidied by NormalizeShapeChain. Point comparisons
 * throughout use a fixed tolerance of 10 coordinate units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// Holds no state: every member is static and works only on its arguments and locals.
    /// </summary>
    class PcbToShapeFactory
    {
        /// <summary>
        /// Converts each edge in edge order according to its reported edge type, then hands the
        /// list to ShapeUtils to join and wrap. Any edge type other than the five handled throws,
        /// so a region containing such an edge yields no shape at all.
        /// </summary>
        public static ComplexShape GetGeometricShapeFromRegionShape(PCB.IPCB_RegionShape2 region)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();
            for (int i = 0; i < region.GetState_EdgeCount(); i++)
            {
                PCB.IPCB_ShapeEdge edge = region.GetState_Edge(i);
                GeometricShape shape = null;
                switch (edge.GetState_EdgeType())
                {
                    case PCB.TPCB_ShapeEdgeType.etLine:
                        // Each converter requires that the edge object implements the interface
                        // matching its reported edge type.
                        shape = CreateShapeFromPCBLine(edge as PCB.IPCB_ShapeEdge_Line);
                        break;
                    case PCB.TPCB_ShapeEdgeType.etCircle:
                        shape = CreateShapeFromPCBCircle(edge as PCB.IPCB_ShapeEdge_Circle);
                        break;
                    case PCB.TPCB_ShapeEdgeType.etEllipse:
                        shape = CreateShapeFromPCBEllipse(edge as PCB.IPCB_ShapeEdge_Ellipse);
                        break;
                    case PCB.TPCB_ShapeEdgeType.etParabola:
                        shape = CreateShapeFromPCBParabola(edge as PCB.IPCB_ShapeEdge_Parabola);
                        break;
                    case PCB.TPCB_ShapeEdgeType.etBSpline:
                        shape = CreateShapeFromBSpline(edge as PCB.IPCB_ShapeEdge_BSpline);
                        break;
                    default:
                        throw new Exception("unknown type");
                }
                shapes.Add(shape);
            }

            var complexShape = ShapeUtils.JoinShapes(shapes);
            return ShapeUtils.MakeComplexShape(complexShape);
        }

        public static ComplexShape GetGeometricShape(PCB.IPCB_Polygon polygon)
        {
            var segments = GetPolySegments(polygon);
            return GetGeometricShapeFromPolySegments(segments);
        }

        /// <summary>
        /// Takes the edge-based path only when the region is an IPCB_RegionShape2 with a nonzero
        /// edge count. Otherwise it falls back to the region's shape segments, the same route
        /// polygons take.
        /// </summary>
        public static ComplexShape GetGeometricShape(PCB.IPCB_Region region)
        {
            if (region is PCB.IPCB_RegionShape2 && (region as PCB.IPCB_RegionShape2).GetState_EdgeCount() != 0)
            {
                return GetGeometricShapeFromRegionShape(region as PCB.IPCB_RegionShape2);
            }
            var segments = GetPolySegments(region);
            return GetGeometricShapeFromPolySegments(segments);
        }

        /// <summary>
        /// A straight edge becomes a two-point polyline running from its start point to its end
        /// point.
        /// </summary>
        private static GeometricShape CreateShapeFromPCBLine(PCB.IPCB_ShapeEdge_Line line)
        {
            List<BoardPoint> pts = new List<BoardPoint>();

            pts.Add(MakeBoardPoint(line.GetState_StartPt()));
            pts.Add(MakeBoardPoint(line.GetState_EndPt()));

            return new PolylineShape { Points = pts.ToArray() };
        }

        /// <summary>
        /// A closed circle edge becomes a CircleShape whose Diameter is twice the radius, so radius
        /// 250 gives 500. An open one becomes an ArcShape that keeps the edge's direction and its
        /// start and end points.
        /// </summary>
        private static GeometricShape CreateShapeFromPCBCircle(PCB.IPCB_ShapeEdge_Circle circle)
        {
            var center = MakeBoardPoint(circle.GetState_Center());
            int radius = circle.GetState_Radius();
            if (circle.GetState_IsClosed())
            {
                return new CircleShape { Center = center, Diameter = 2 * radius };
            }
            else
            {
                return new ArcShape { Clockwise = circle.GetState_ClockWise(), Center = center, Radius = radius, StartPoint = MakeBoardPoint(circle.GetState_StartPt()), EndPoint = MakeBoardPoint(circle.GetState_EndPt()) };
            }
        }

        /// <summary>
        /// Both axes are passed on as points rather than lengths. Closed edges become an
        /// EllipseShape; open ones become an EllipticalArcShape with direction and endpoints.
        /// </summary>
        private static GeometricShape CreateShapeFromPCBEllipse(PCB.IPCB_ShapeEdge_Ellipse ellipse)
        {
            var center = MakeBoardPoint(ellipse.GetState_Center());
            var majorPt = MakeBoardPoint(ellipse.GetState_MajorPt());
            var minorPt = MakeBoardPoint(ellipse.GetState_MinorPt());
            if (ellipse.GetState_IsClosed())
            {
                return new EllipseShape { Center = center, MajorAxisPoint = majorPt, MinorAxisPoint = minorPt };
            }
            else
            {
                return new EllipticalArcShape {Clockwise = ellipse.GetState_ClockWise(), Center = center, MajorAxisPoint = majorPt, MinorAxisPoint = minorPt, StartPoint = MakeBoardPoint(ellipse.GetState_StartPt()), EndPoint = MakeBoardPoint(ellipse.GetState_EndPt()) };
            }
        }

        /// <summary>
        /// The parabola's vertex is stored as the shape's Apex.
        /// </summary>
        private static GeometricShape CreateShapeFromPCBParabola(PCB.IPCB_ShapeEdge_Parabola parabola)
        {
            return new ParabolaShape { Apex = MakeBoardPoint(parabola.GetState_Vertex()), Focus = MakeBoardPoint(parabola.GetState_Focus()), StartPoint = MakeBoardPoint(parabola.GetState_StartPt()), EndPoint = MakeBoardPoint(parabola.GetState_EndPt()) };
        }

        /// <summary>
        /// The knot count follows the B-spline relation knots = control points + degree + 1, so 4
        /// control points of degree 3 read 8 knots. Order is stored as degree + 1.
        /// </summary>
        private static GeometricShape CreateShapeFromBSpline(PCB.IPCB_ShapeEdge_BSpline bspline)
        {
            var degree = bspline.GetState_Degree();
            var pointCount = bspline.GetState_CPointsCount();
            var knotCount = pointCount + degree + 1;

            List<BoardPoint> pts = new List<BoardPoint>();
            List<double> knots = new List<double>();

            for (int i = 0; i < pointCount; i++)
            {
                pts.Add(MakeBoardPoint(bspline.GetState_CPoint(i)));
            }

            for (int i = 0; i < knotCount; i++)
            {
                knots.Add(bspline.GetState_Knot(i));
            }

            var start = bspline.GetState_StartPt();
            var end = bspline.GetState_EndPt();
            // The curve counts as closed only when start and end differ by less than 10 on both
            // axes. For example, (0,0) and (9,-9) is closed, while (0,0) and (10,0) is open.
            var eps = 10;
            var closed = Math.Abs(start.X - end.X) < eps && Math.Abs(start.Y - end.Y) < eps;

            return new BSplineShape { Closed = closed, Order = degree + 1, ControlPoints = pts.ToArray(), Knots = knots.ToArray(), StartPoint = MakeBoardPoint(start), EndPoint = MakeBoardPoint(end) };
        }

        private static BoardPoint MakeBoardPoint(PCB.CoordPoint point)
        {
            return new BoardPoint { X = point.X, Y = point.Y };
        }

        /// <summary>
        /// Works in two passes. First, consecutive segments of the same Kind are grouped into runs.
        /// Then each line run becomes one polyline and each arc segment its own ArcShape, while
        /// first and last track the two ends of the chain so a gap between them can be closed.
        /// </summary>
        private static ComplexShape GetGeometricShapeFromPolySegments(PCB.PolySegment[] segments)
        {
            var polys = new List<List<PCB.PolySegment>>();
            PCB.TPolySegmentType? currentKind = null;
            List<PCB.PolySegment> currentSegs=null;
            // Grouping example: kinds Line, Line, Arc, Arc, Line give the runs [Line, Line], [Arc,
            // Arc], [Line]. Every run holds at least one segment, so segs[0] below always exists.
            foreach (var currentPoly in segments)
            {
                
                if (!currentKind.HasValue || currentKind != currentPoly.Kind)
                {
                    currentSegs = new List<PCB.PolySegment>();
                    polys.Add(currentSegs);
                    currentKind = currentPoly.Kind;
                }
                currentSegs.Add(currentPoly);
            }


            var shapes = new List<GeometricShape>();

            BoardPoint? first = null, last = null;
            int currentPolyIdx = 0;
            // Set when a one-point line run sits on the end of the preceding arc. The next arc
            // then decides whether that point is redundant.
            bool appendedLastArcPoly = false;
            foreach (var segs in polys)
            {
                switch (segs[0].Kind)
                {

                    case PCB.TPolySegmentType.ePolySegmentLine:
                        var poly = new PolylineShape() { Points = segs.Select(x => new BoardPoint(x.Vx, x.Vy)).ToArray() };
                        // A one-point run is flagged when the previous shape is an arc whose end
                        // point, computed from Center, Radius and EndAngle and truncated to
                        // integers, lies within 10 of that point.
                        if (poly.Points.Length == 1)
                        {
                            var lastShape = shapes.LastOrDefault() as ArcShape;
                            if (lastShape != null)
                            {
                                var lastAngle = MathUtilities.DegreesToRadians(lastShape.EndAngle);
                                int x = (int)(lastShape.Center.X + (lastShape.Radius * Math.Cos(lastAngle)));
                                int y = (int)(lastShape.Center.Y + (lastShape.Radius * Math.Sin(lastAngle)));
                                var pt = new BoardPoint(x, y);
                                if (MathUtilities.AreClose(pt, poly.Points[0], 10))
                                {
                                    appendedLastArcPoly = true;
                                }
                            }
                        }
                        // The first run supplies the chain's start point and the last run its end
                        // point; with a single run, both are set here.
                        if (currentPolyIdx == 0)
                        {
                            first = poly.Points.First();
                        }
                        if (currentPolyIdx == polys.Count - 1)
                        {
                            last = poly.Points.Last();
                        }
                        shapes.Add(poly);
                        break;
                    case PCB.TPolySegmentType.ePolySegmentArc:
                        int i = 0;
                        foreach (var seg in segs)
                        {
                            var arc = new ArcShape() { Center = new BoardPoint(seg.Cx, seg.Cy), Radius = seg.Radius };
                            // The arc's direction comes from matching the segment's vertex to the
                            // point at Angle1. With center (0,0), radius 100 and Angle1 90, that
                            // point is (0,100). A vertex there gives a counterclockwise arc from
                            // Angle1 to Angle2; any other vertex gives a clockwise arc with the
                            // two angles swapped.
                            var startAngle = MathUtilities.DegreesToRadians(seg.Angle1);
                            int x = (int)(seg.Cx + (seg.Radius * Math.Cos(startAngle)));
                            int y = (int)(seg.Cy + (seg.Radius * Math.Sin(startAngle)));
                            int e = 10;
                            if ((MathUtilities.AreClose(seg.Vx, x, e) && MathUtilities.AreClose(seg.Vy, y, e)))
                            {
                                arc.Clockwise = false;
                                arc.StartAngle = seg.Angle1;
                                arc.EndAngle = seg.Angle2;
                            }
                            else
                            {
                                arc.Clockwise = true;
                                arc.StartAngle = seg.Angle2;
                                arc.EndAngle = seg.Angle1;
                            }
                            // The flagged one-point polyline is dropped when its point also
                            // matches this arc's start, since it then duplicates the joint. The
                            // flag is cleared either way, so only the first arc of the run makes
                            // this check.
                            if (appendedLastArcPoly)
                            {
                                var lastPoly = shapes.Last() as PolylineShape;
                                startAngle = MathUtilities.DegreesToRadians(arc.StartAngle);
                                x = (int)(seg.Cx + (seg.Radius * Math.Cos(startAngle)));
                                y = (int)(seg.Cy + (seg.Radius * Math.Sin(startAngle)));
                                if (MathUtilities.AreClose(lastPoly.Points.First(), new BoardPoint(x, y), 10))
                                {
                                    shapes.RemoveAt(shapes.Count - 1);
                                }
                                appendedLastArcPoly = false;
                            }
                            shapes.Add(arc);
                            // Only the first arc of the first run sets the start point. In the
                            // last run each arc overwrites the end point, which leaves the final
                            // arc's end.
                            if (currentPolyIdx == 0 && i == 0)
                            {
                                startAngle = MathUtilities.DegreesToRadians(arc.StartAngle);
                                x = (int)(seg.Cx + (seg.Radius * Math.Cos(startAngle)));
                                y = (int)(seg.Cy + (seg.Radius * Math.Sin(startAngle)));
                                first = new BoardPoint(x, y);
                            }
                            else if (currentPolyIdx == polys.Count - 1)
                            {
                                var endAnge = MathUtilities.DegreesToRadians(arc.EndAngle);
                                var x2 = (int)(seg.Cx + (seg.Radius * Math.Cos(endAnge)));
                                var y2 = (int)(seg.Cy + (seg.Radius * Math.Sin(endAnge)));
                                last = new BoardPoint(x2, y2);
                            }
                            i++;
                        }
                        break;
                }
                currentPolyIdx++;
            }

            // When the two ends are 10 or more apart, a straight segment from last to first closes
            // the outline. This happens only when the chain begins or ends with a shape whose
            // ShapeType is Line, so a chain of arcs alone stays open.
            if (first.HasValue && last.HasValue && !MathUtilities.AreClose(first.Value, last.Value, 10))
            {
                if (shapes.First().ShapeType == GeometricShapeType.Line || shapes.Last().ShapeType == GeometricShapeType.Line)
                {
                    shapes.Add(new PolylineShape() { Points = new BoardPoint[] { last.Value, first.Value } });
                }
            }

            return new ComplexShape() { Shapes = NormalizeShapeChain(shapes.ToArray()) };
        }

        /// <summary>
        /// Merges consecutive polylines into one and drops a repeated joint point within 10. It
        /// then wraps a trailing polyline onto a leading one. The merged polylines are changed in
        /// place, so shape objects from the input array are modified. Chains of zero or one shape
        /// are returned unchanged.
        /// </summary>
        private static GeometricShape[] NormalizeShapeChain(GeometricShape[] shapes)
        {
            if (shapes.Length <= 1)
                return shapes;

            var ret = new List<GeometricShape>();
            PolylineShape last = null;
            int counter = 0;
            foreach (var cur in shapes)
            {
                // The finally block keeps counter equal to the index of cur even when a merged
                // polyline leaves through continue. The look-ahead at shapes[counter + 1] depends
                // on this.
                try
                {
                    var asPolyline = (cur as PolylineShape);
                    if (asPolyline != null)
                    {
                        if (last != null)
                        {
                            var pts = new List<BoardPoint>(last.Points);
                            var lastPt = pts.Last();
                            var curPt = asPolyline.Points.First();
                            var pointsToAppend = MathUtilities.AreClose(lastPt, curPt, 10) ? asPolyline.Points.Skip(1) : asPolyline.Points;
                            pts.AddRange(pointsToAppend);
                            last.Points = pts.ToArray();
                            continue;
                        }
                        else
                        {
                            last = asPolyline;
                            // When a polyline is directly followed by an arc and its end is 10 or
                            // more from the arc's start point, that start point is appended so the
                            // two meet.
                            if (counter < shapes.Length - 1)
                            {
                                var nextShape = shapes[counter + 1] as ArcShape;
                                if (nextShape != null)
                                {
                                    var x = (int)(nextShape.Center.X + (nextShape.Radius * Math.Cos(MathUtilities.DegreesToRadians(nextShape.StartAngle))));
                                    var y = (int)(nextShape.Center.Y + (nextShape.Radius * Math.Sin(MathUtilities.DegreesToRadians(nextShape.StartAngle))));
                                    var pt = new BoardPoint(x, y);
                                    if (!(MathUtilities.AreClose(pt, last.Points.Last(), 10)))
                                    {
                                        var pts = new List<BoardPoint>(last.Points);
                                        pts.Add(pt);
                                        last.Points = pts.ToArray();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-polyline shape ends the current run, so polylines separated by
                        // another shape are not merged inside the loop.
                        last = null;
                    }

                    ret.Add(cur);
                }
                finally
                {
                    counter++;
                }
            }


            // When the result both starts and ends with a polyline, the first one's points are
            // appended to the last, skipping a shared joint, and the first is removed. For
            // example, [P1, Arc, P2] becomes [Arc, P2 followed by P1].
            var first = ret.First() as PolylineShape;
            var lastPolyline = ret.Last() as PolylineShape;
            if (first != null && lastPolyline != null)
            {
                var pts = new List<BoardPoint>(lastPolyline.Points);
                var lastPt = pts.Last();
                var curPt = first.Points.First();
                var pointsToAppend = MathUtilities.AreClose(lastPt, curPt, 10) ? first.Points.Skip(1) : first.Points;
                pts.AddRange(pointsToAppend);
                lastPolyline.Points = pts.ToArray();
                ret.Remove(first);
            }


            return ret.ToArray();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the region does not implement
        /// IPCB_RegionShape. Segments are collected in index order.
        /// </summary>
        private static PCB.PolySegment[] GetPolySegments(PCB.IPCB_Region region)
        {
            var asRegionShape = (PCB.IPCB_RegionShape)region;
            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();
            int shapeSegmentCount = asRegionShape.GetState_ShapeSegmentCount();
            for (int i = 0; i < shapeSegmentCount; i++)
            {
                var segment = asRegionShape.GetState_ShapeSegment(i);
                segments.Add(segment);
            }
            return segments.ToArray();
        }

        /// <summary>
        /// Reads one segment per index up to the count from GetState_PointCount, in index order.
        /// </summary>
        private static PCB.PolySegment[] GetPolySegments(PCB.IPCB_Polygon polygon)
        {
            int numSegments = polygon.GetState_PointCount();
            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();
            for (int i = 0; i < numSegments; i++)
            {
                var segment = polygon.GetState_Segments(i);
                segments.Add(segment);
            }
            return segments.ToArray();
        }
    }
}
