/*
 * Converts PCB region and polygon outlines into a Contracts.ComplexShape made of polylines, arcs,
 * circles, ellipses, parabolas and B-splines. A region that exposes shape edges is converted edge
 * by edge, and the results are handed to ShapeUtils for joining. Any other outline is read as a
 * PolySegment array. Its segments are grouped into runs of the same kind and turned into polylines
 * and arcs. A closing polyline is added when the ends do not meet, and NormalizeShapeChain then
 * merges neighbouring polylines. All methods are static and keep no state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.AD
{
    internal class PcbToShapeFactory
    {
        /// <summary>
        /// Walks the edges in index order and converts each one by its edge type, so the list keeps
        /// the region's edge order. An edge type outside the five handled here throws, which fails
        /// the whole region rather than dropping that edge. The collected list goes to
        /// ShapeUtils.JoinShapes, and that result is wrapped by ShapeUtils.MakeComplexShape.
        /// </summary>
        public static Contracts.ComplexShape GetGeometricShapeFromRegionShape(PCB.IPCB_RegionShape2 region)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();
            for (int i = 0; i < region.GetState_EdgeCount(); i++)
            {
                PCB.IPCB_ShapeEdge edge = region.GetState_Edge(i);

                GeometricShape shape = null;
                switch (edge.GetState_EdgeType())
                {
                    case PCB.TPCB_ShapeEdgeType.PCB_ShapeEdgeType_Line:
                        shape = CreateShapeFromPCBLine(edge as PCB.IPCB_ShapeEdge_Line);
                        break;
                    case PCB.TPCB_ShapeEdgeType.PCB_ShapeEdgeType_Circle:
                        shape = CreateShapeFromPCBCircle(edge as PCB.IPCB_ShapeEdge_Circle);
                        break;
                    case PCB.TPCB_ShapeEdgeType.PCB_ShapeEdgeType_Ellipse:
                        shape = CreateShapeFromPCBEllipse(edge as PCB.IPCB_ShapeEdge_Ellipse);
                        break;
                    case PCB.TPCB_ShapeEdgeType.PCB_ShapeEdgeType_Parabola:
                        shape = CreateShapeFromPCBParabola(edge as PCB.IPCB_ShapeEdge_Parabola);
                        break;
                    case PCB.TPCB_ShapeEdgeType.PCB_ShapeEdgeType_BSpline:
                        shape = CreateShapeFromBSpline(edge as PCB.IPCB_ShapeEdge_BSpline);
                        break;
                    default:
                        throw new Exception("unknown type");
                }
                shapes.Add(shape);
            }

            var joinedRoute = ShapeUtils.JoinShapes(shapes);
            return ShapeUtils.MakeComplexShape(joinedRoute);   
        }


        public static Contracts.ComplexShape GetGeometricShape(PCB.IPCB_Polygon polygon)
        {
            return GetGeometricShapeFromPolySegments(GetPolySegments(polygon));
        }


        public static Contracts.ComplexShape GetGeometricShape(PCB.IPCB_Region region)
        {
            // The edge-based path is used only when the region implements IPCB_RegionShape2 and
            // reports at least one edge. A region with zero edges falls through to the
            // segment-based path.
            if (region is PCB.IPCB_RegionShape2 && (region as PCB.IPCB_RegionShape2).GetState_EdgeCount() != 0)
            {
                return GetGeometricShapeFromRegionShape(region as PCB.IPCB_RegionShape2);
            }
            return GetGeometricShapeFromPolySegments(GetPolySegments(region));
        }

        #region Private methods
        /// <summary>
        /// A line edge becomes a two-point polyline running from its start point to its end point.
        /// </summary>
        private static Contracts.GeometricShape CreateShapeFromPCBLine(PCB.IPCB_ShapeEdge_Line line)
        {
            List<BoardPoint> points = new List<BoardPoint>();
            
            points.Add(MakeBoardPoint(line.GetState_StartPt()));
            points.Add(MakeBoardPoint(line.GetState_EndPt()));


            Contracts.PolylineShape result = new Contracts.PolylineShape()
            {
                Points = points.ToArray()
            };

            return result;
        }

        /// <summary>
        /// A closed circle edge becomes a CircleShape whose diameter is twice the reported radius,
        /// for example radius 500 gives diameter 1000. An open edge becomes an ArcShape that keeps
        /// the radius, the direction flag and the explicit start and end points.
        /// </summary>
        private static Contracts.GeometricShape CreateShapeFromPCBCircle(PCB.IPCB_ShapeEdge_Circle circle)
        {
            BoardPoint boardPointCenter = MakeBoardPoint(circle.GetState_Center());
            int boardPointRadius = circle.GetState_Radius();
        
            if(circle.GetState_IsClosed() == true)
            {
                return new Contracts.CircleShape()
                {
                    Center = boardPointCenter,
                    Diameter = boardPointRadius * 2
                };
            }
            else
            {
                return new Contracts.ArcShape()
                {
                    Clockwise = circle.GetState_ClockWise(),
                    Center = boardPointCenter,
                    Radius = boardPointRadius,
                    StartPoint = MakeBoardPoint(circle.GetState_StartPt()),
                    EndPoint = MakeBoardPoint(circle.GetState_EndPt()),
                } as Contracts.GeometricShape;
            }
        }


        /// <summary>
        /// Ellipse edges are split the same way as circles: closed gives a full ellipse, open gives
        /// an elliptical arc. The axes are passed on as points, not as lengths.
        /// </summary>
        private static Contracts.GeometricShape CreateShapeFromPCBEllipse(PCB.IPCB_ShapeEdge_Ellipse ellipse)
        {
            BoardPoint center = MakeBoardPoint(ellipse.GetState_Center());
            BoardPoint majorAxis = MakeBoardPoint(ellipse.GetState_MajorPt());
            BoardPoint minorAxis = MakeBoardPoint(ellipse.GetState_MinorPt());

            if (ellipse.GetState_IsClosed() == true)
            {
                return new Contracts.EllipseShape()
                {
                    Center = center,
                    MajorAxisPoint = majorAxis,
                    MinorAxisPoint = minorAxis
                };
            }
            else
            {
                return new Contracts.EllipticalArcShape()
                {
                    Clockwise = ellipse.GetState_ClockWise(),
                    Center = center,
                    MajorAxisPoint = majorAxis,
                    MinorAxisPoint = minorAxis,
                    StartPoint = MakeBoardPoint(ellipse.GetState_StartPt()),
                    EndPoint = MakeBoardPoint(ellipse.GetState_EndPt()),
                } as Contracts.GeometricShape;
            }
        }

        /// <summary>
        /// The parabola's vertex is stored as the Apex, next to its focus and its two end points.
        /// </summary>
        private static Contracts.GeometricShape CreateShapeFromPCBParabola(PCB.IPCB_ShapeEdge_Parabola parabola)
        {
            return new Contracts.ParabolaShape()
            {
                Apex = MakeBoardPoint(parabola.GetState_Vertex()),
                Focus = MakeBoardPoint(parabola.GetState_Focus()),
                StartPoint = MakeBoardPoint(parabola.GetState_StartPt()),
                EndPoint = MakeBoardPoint(parabola.GetState_EndPt()),
            } as Contracts.GeometricShape;

        }

        private static Contracts.GeometricShape CreateShapeFromBSpline(PCB.IPCB_ShapeEdge_BSpline bspline)
        {
            int degree = bspline.GetState_Degree();
            int controlPointCount = bspline.GetState_CPointsCount();
            // A B-spline with n control points and degree p carries n + p + 1 knots, and all of
            // them are read. For example, degree 3 with 6 control points reads 10 knots and stores
            // Order 4.
            int knotCount = controlPointCount + degree + 1;

            List<BoardPoint> controlPoints = new List<BoardPoint>();
            List<double> knots = new List<double>();

            for (int i = 0; i < controlPointCount; i++)
            {
                controlPoints.Add(MakeBoardPoint(bspline.GetState_CPoint(i)));
            }
            
            for (int i = 0; i < knotCount; i++)
            {
                knots.Add(bspline.GetState_Knot(i));
            }

            CoordPoint startPoint = bspline.GetState_StartPt();
            CoordPoint endPoint = bspline.GetState_EndPt();

            int errorInMils = 10;
            // The spline counts as closed when its start and end differ by less than 10 coordinate
            // units on both axes. For example, (0,0) and (9,-5) is closed, while (0,0) and (10,0)
            // is open.
            bool closed = Math.Abs(startPoint.X - endPoint.X) < errorInMils && Math.Abs(startPoint.Y - endPoint.Y) < errorInMils;
            
            var bsplineResult = new Contracts.BSplineShape()
            {
                Closed = closed,
                Order = degree + 1,
                ControlPoints = controlPoints.ToArray(),
                Knots = knots.ToArray(),
                StartPoint = MakeBoardPoint(startPoint),
                EndPoint = MakeBoardPoint(endPoint)
            };
            // The shape's own validity check runs before it is returned to the caller.
            bsplineResult.throwIfNotValid();
            return bsplineResult;
        }


        private static BoardPoint MakeBoardPoint(PCB.CoordPoint point)
        {
            return new BoardPoint() { X = point.X, Y = point.Y };
        }

        /// <summary>
        /// Works in two passes. The first pass groups consecutive segments of the same Kind, so
        /// kinds Line, Line, Arc, Line give the groups [L,L], [A], [L]. The second pass turns each
        /// line group into one polyline through its vertices and each arc segment into its own
        /// ArcShape. It also records the outline's first and last points so that a gap between them
        /// can be closed.
        /// </summary>
        private static Contracts.ComplexShape GetGeometricShapeFromPolySegments(PCB.PolySegment[] segments)
        {
            int segmentCount = segments.Length;

            List<List<PCB.PolySegment>> groups = new List<List<PolySegment>>();

            PCB.TPolySegmentType? type = null;
            List<PCB.PolySegment> segment = null;
            for (int i = 0; i < segmentCount; i++)
            {
                PCB.PolySegment part = segments[i];
                // A new group starts at the first segment and at every change of Kind.
                if ((type == null) || (type != part.Kind)) //start a new polyline group
                {
                    segment = new List<PCB.PolySegment>();
                    groups.Add(segment);

                    type = part.Kind;
                }
                segment.Add(part);


            }

            List<GeometricShape> shapes = new List<GeometricShape>();

            // startPoint and endPoint stay null unless some group sets them; then the closing step
            // below does nothing. skipFirstArc carries a decision from a single-point line group
            // to the arc that follows it.
            BoardPoint? startPoint = null, endPoint = null;
            int groupIndex = 0;
            bool skipFirstArc = false;
            foreach (var group in groups)
            {
                PCB.TPolySegmentType type1 = group[0].Kind;
                if (type1 == PCB.TPolySegmentType.ePolySegmentLine)
                {
                    var polyline = new Contracts.PolylineShape()
                    {
                        Points = group.Select(x => new BoardPoint(x.Vx, x.Vy)).ToArray(),
                    };

                    // A line group with a single vertex that lies on the previous arc's end point
                    // is probably a duplicate of that end point. The flag lets the next arc remove
                    // it once it has checked its own start point.
                    if (polyline.Points.Length == 1)
                    {
                        var arcShape = shapes.LastOrDefault() as Contracts.ArcShape;
                        if (arcShape != null)
                        {
                            double angle = MathUtilities.DegreesToRadians(arcShape.EndAngle);
                            // Arc end coordinates are computed from the centre, the radius and
                            // EndAngle in degrees, and then truncated to int.
                            int endX = (int)(arcShape.Center.X + arcShape.Radius * Math.Cos(angle));
                            int endY = (int)(arcShape.Center.Y + arcShape.Radius * Math.Sin(angle));
                            var arcEndPoiint = new BoardPoint(endX, endY);

                            if (MathUtilities.AreClose(arcEndPoiint, polyline.Points[0]))
                            {
                                skipFirstArc = true;
                            }
                        }
                    }

                    if (groupIndex == 0)
                    {
                        startPoint = polyline.Points.First();
                    }
                    if (groupIndex == groups.Count - 1)
                    {
                        endPoint = polyline.Points.Last();
                    } 

                    shapes.Add(polyline);
                }
                else if (type1 == PCB.TPolySegmentType.ePolySegmentArc)
                {
                    int segmentIndex = 0;
                    foreach (var polysegment in group)
                    {
                        var arc = new Contracts.ArcShape()
                        {
                            Center = new BoardPoint(polysegment.Cx, polysegment.Cy),
                            Radius = polysegment.Radius,
                        };

                        // The arc's direction is inferred from where the segment's vertex lies. If
                        // the vertex is within 10 units of the point at Angle1, the arc is
                        // counter-clockwise from Angle1 to Angle2; otherwise it is clockwise and
                        // the angles are swapped. For example, with centre (0,0), radius 100,
                        // Angle1 0 and Angle2 90, the vertex (100,0) gives counter-clockwise 0 to
                        // 90, and the vertex (0,100) gives clockwise, start 90, end 0.
                        double angle1 = MathUtilities.DegreesToRadians(polysegment.Angle1);
                        int vx = (int)(polysegment.Cx + polysegment.Radius * Math.Cos(angle1));
                        int vy = (int)(polysegment.Cy + polysegment.Radius * Math.Sin(angle1));

                        int vertexError = 10;

                        if (MathUtilities.AreClose(polysegment.Vx, vx, vertexError) &&
                            MathUtilities.AreClose(polysegment.Vy, vy, vertexError))
                        {
                            arc.Clockwise = false;

                            arc.StartAngle = polysegment.Angle1;
                            arc.EndAngle = polysegment.Angle2;
                        }
                        else
                        {
                            arc.Clockwise = true;

                            arc.StartAngle = polysegment.Angle2;
                            arc.EndAngle = polysegment.Angle1;
                        }

                        // The last shape here is the single-point polyline that set the flag. It
                        // is removed only if its point also matches this arc's start point. The
                        // flag is cleared either way, so only the first arc after it is checked.
                        if (skipFirstArc)
                        {
                            var lastPolyline = (Contracts.PolylineShape)shapes.Last();

                            angle1 = MathUtilities.DegreesToRadians(arc.StartAngle);
                            vx = (int)(polysegment.Cx + polysegment.Radius * Math.Cos(angle1));
                            vy = (int)(polysegment.Cy + polysegment.Radius * Math.Sin(angle1));

                            if (MathUtilities.AreClose(lastPolyline.Points.First(), new BoardPoint(vx, vy)))
                            {
                                shapes.RemoveAt(shapes.Count - 1);
                            }
                            skipFirstArc = false; // we only want to skip the first arc
                        }

                        
                        shapes.Add(arc);


                        // The first arc of the first group supplies the outline's start point. In
                        // the last group, each later arc overwrites endPoint, so the final arc's
                        // end point is kept. A first arc that is also in the last group sets only
                        // the start point.
                        if (groupIndex == 0 && segmentIndex == 0)
                        {
                            angle1 = MathUtilities.DegreesToRadians(arc.StartAngle);
                            vx = (int)(polysegment.Cx + polysegment.Radius * Math.Cos(angle1));
                            vy = (int)(polysegment.Cy + polysegment.Radius * Math.Sin(angle1));
                            startPoint = new BoardPoint(vx, vy);
                        }
                        else if (groupIndex == groups.Count - 1)
                        {
                            double angle2 = MathUtilities.DegreesToRadians(arc.EndAngle);
                            int CX = (int)(polysegment.Cx + polysegment.Radius * Math.Cos(angle2));
                            int CY = (int)(polysegment.Cy + polysegment.Radius * Math.Sin(angle2));
                            endPoint = new BoardPoint(CX, CY);
                        }
                        segmentIndex++;
                    }
                }
                groupIndex++;
            }

            // When both ends are known and do not meet, a two-point polyline from the end back to
            // the start closes the outline. This happens only if the chain begins or ends with a
            // polyline; an outline that starts and ends with arcs is left open.
            if (startPoint.HasValue && endPoint.HasValue && !MathUtilities.AreClose(startPoint.Value, endPoint.Value))
            {
                if (shapes.First().ShapeType == Contracts.GeometricShapeType.Polyline ||
                    shapes.Last().ShapeType == Contracts.GeometricShapeType.Polyline)
                {
                    shapes.Add(new Contracts.PolylineShape()
                    {
                        Points = new[] { endPoint.Value, startPoint.Value }
                    });
                }
            }

            var resultingShape = new Contracts.ComplexShape()
            {
                Shapes = NormalizeShapeChain(shapes.ToArray())
            };

            return resultingShape;
        }

        /// <summary>
        /// Merges each run of consecutive polylines into the first polyline of the run, skipping a
        /// joining point that repeats. It then folds the last polyline into the first when both
        /// ends of the chain are polylines. The input polylines' Points arrays are replaced in
        /// place, so the returned shapes share objects with the input. Arrays with fewer than two
        /// shapes are returned unchanged.
        /// </summary>
        private static Contracts.GeometricShape[] NormalizeShapeChain(Contracts.GeometricShape[] shapes)
        {
            if (shapes.Length <= 1)
            {
                return shapes;
            }

            var normalized = new List<Contracts.GeometricShape>();
            Contracts.PolylineShape previousShape = null;
            int count = 0;
            foreach (var shape in shapes)
            {
                // The counter is advanced in finally so that it also moves on after the continue
                // below and keeps matching the shape's index in the input array.
                try
                {
                    var polyline = shape as Contracts.PolylineShape;
                    
                    if(polyline != null)
                    {
                        if(previousShape != null)
                        {
                            var previousPoints = new List<BoardPoint>(previousShape.Points);

                            IEnumerable<BoardPoint> skip;

                            // When the previous polyline ends on this polyline's first point, that
                            // shared point is dropped so it does not appear twice.
                            if (MathUtilities.AreClose(previousPoints.Last(), polyline.Points.First()))
                            {
                                skip = polyline.Points.Skip(1);
                            }
                            else
                            {
                                skip = polyline.Points;
                            }

                            previousPoints.AddRange(skip);
                            previousShape.Points = previousPoints.ToArray();


                            continue;
                        }
                        else
                        {
                            previousShape = polyline;

                            // Only the shape directly after the first polyline of a run is
                            // checked. If it is an arc whose start point is not already the
                            // polyline's last point, that start point is appended to bridge the
                            // gap.
                            if (count < shapes.Length - 1)
                            {
                                var arc = shapes[count + 1] as Contracts.ArcShape;
                                if (arc != null)
                                {
                                    int vx = (int) (arc.Center.X + arc.Radius*Math.Cos(MathUtilities.DegreesToRadians(arc.StartAngle)));
                                    int vy = (int) (arc.Center.Y + arc.Radius*Math.Sin(MathUtilities.DegreesToRadians(arc.StartAngle)));
                                    var arcPoint = new BoardPoint(vx, vy);

                                    if (!MathUtilities.AreClose(arcPoint, previousShape.Points.Last()))
                                    {
                                        var newPoints = new List<BoardPoint>(previousShape.Points);
                                        newPoints.Add(arcPoint);
                                        previousShape.Points = newPoints.ToArray();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any non-polyline ends the current run, so a later polyline starts a new
                        // one.
                        previousShape = null;
                    }

                    normalized.Add(shape);
                }
                finally
                {
                    count++;    
                }
                
            }

            // The first input shape is always added, so the normalized list is not empty here.
            var first = normalized.First() as Contracts.PolylineShape;
            var last = normalized.Last() as Contracts.PolylineShape;

            // If first and last are the same polyline, it is left as it is.
            if (first != null && last != null && first != last)
            {
                // The last polyline takes the first polyline's points, without a repeated junction
                // point, and the first polyline is then removed. The chain therefore starts at the
                // first non-polyline shape.
                var lastPoints = new List<BoardPoint>(last.Points);

                IEnumerable<BoardPoint> skip;

                if (MathUtilities.AreClose(lastPoints.Last(), first.Points.First()))
                {
                    skip = first.Points.Skip(1);
                }
                else
                {
                    skip = first.Points;
                }

                lastPoints.AddRange(skip);
                last.Points = lastPoints.ToArray();
                normalized.Remove(first);
            }


            return normalized.ToArray();
        }

        static PCB.PolySegment[] GetPolySegments(PCB.IPCB_Region region)
        {
            // The direct cast throws InvalidCastException if the region does not implement
            // IPCB_RegionShape.
            IPCB_RegionShape regionShape = (IPCB_RegionShape) region;

            int count = regionShape.GetState_ShapeSegmentCount();

            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();
            for (int i = 0; i < count; i++)
            {
                PCB.PolySegment segment = regionShape.GetState_ShapeSegment(i);
                segments.Add(segment);
            }

            return segments.ToArray();       
        }

        static PCB.PolySegment[] GetPolySegments(PCB.IPCB_Polygon polygon)
        {
            // The polygon's point count is used as the number of segments, and each one is read by
            // its index.
            int pointsCount = polygon.GetState_PointCount();

            List<PCB.PolySegment> polySegments = new List<PCB.PolySegment>();

            for (int i = 0; i < pointsCount; i++)
            {
                PCB.PolySegment polySegment = polygon.GetState_Segments(i);
                polySegments.Add(polySegment);
            }

            return polySegments.ToArray();
        }
        #endregion
    }
}
