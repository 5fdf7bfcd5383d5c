/*
 * Turns WPF drawing geometry into board contours. Each PathGeometry figure is walked segment by
 * segment into arc, circle and polyline shapes in integer board coordinates, and the shapes are
 * then wrapped into a Contour. If a figure's polylines hold more than 800 points in total, Clipper
 * cuts its outline into two halves of its bounding box. The cut direction alternates between
 * vertical and horizontal at each level, and each piece is handled again until it fits. The arc
 * helpers compute sweep angles and points along an arc so that an arc can be turned into a
 * polyline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.Mechatronic.Contracts;
using ClipperLib;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal class WpfGeometryProcessor
    {
        /// <summary>
        /// Joins the contours of the drawings in input order. A drawing whose Geometry is not a
        /// PathGeometry adds nothing.
        /// </summary>
        public static List<Contour> MakeContoursFromGeometryDrawings(List<GeometryDrawing> geometryDrawings,
            BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            var result = new List<Contour>();
            foreach (var geometryDrawing in geometryDrawings)
            {
                var contours = MakeContoursFromGeometryDrawing(geometryDrawing, boardOrigin, transformService);
                result.AddRange(contours);
            }
            return result;
        }

        private static List<Contour> MakeContoursFromGeometryDrawing(GeometryDrawing geometryDrawing, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            var result = new List<Contour>();

            // Only PathGeometry is handled, so any other Geometry subtype, such as EllipseGeometry
            // or RectangleGeometry, gives an empty list.
            if (geometryDrawing.Geometry is PathGeometry path)
            {
                var contours = MakeContoursFromPathGeometry(path, boardOrigin, transformService);
                result.AddRange(contours);
            }
            return result;
        }

        private static List<Contour> MakeContoursFromPathGeometry(PathGeometry path,
            BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            if (path == null)
            {
                return new List<Contour>();
            }
            // Figures with no segments are dropped here and never reach the shape walker. Each
            // remaining figure gives one or more contours.
            var svgFigures = path.Figures
                .Where(f => f.Segments.Any())
                .ToList();
            if (!svgFigures.Any())
            {
                return new List<Contour>();
            }
            var result = new List<Contour>();
            foreach (var figure in svgFigures)
            {
                result.AddRange(MakeContours(figure, boardOrigin, transformService));
            }
            return result;
        }

        /// <summary>
        /// Starts the split recursion for one figure. The first cut is vertical, and a piece stays
        /// whole while its polylines hold at most 800 points.
        /// </summary>
        private static List<Contour> MakeContours(PathFigure figure, BoardPoint boardOrigin, 
            GeometryTransformService transformService, 
            int maxSegmentCountInSingleCurve = 800)
        {
            return MakeContours(ConvertPathFigureToGeometricShapes(figure), boardOrigin, transformService, maxSegmentCountInSingleCurve, true);
        }

        private static List<Contour> MakeContours(List<GeometricShape> shapes, BoardPoint boardOrigin,
            GeometryTransformService transformService, int maxSegmentCountInSingleCurve, bool verticalCut)
        {
            if (shapes == null)
            {
                return null;
            }
            var result = new List<Contour>();
            // Only polyline points are counted, so a figure made only of arcs or circles always
            // stays one contour, whatever its size.
            if (CurveCounts(shapes) <= maxSegmentCountInSingleCurve)
            {
                var contour = CreateContour(shapes, boardOrigin, transformService);
                result.Add(contour);
            }
            else
            {
                // Arcs and circles shrink to their end points here, so after clipping every piece
                // is a plain closed polyline.
                var path = ConvertGeometricShapesToClipperPath(shapes);
                var polygonCutRects = MakeCutRects(shapes, verticalCut);
                foreach (var polygonCutRect in polygonCutRects)
                {
                    // A new Clipper for each half keeps the halves apart. ioStrictlySimple asks
                    // for output polygons without touching vertices, and both inputs use non-zero
                    // fill. If Execute returns false, that half adds nothing.
                    var clipper = new Clipper(Clipper.ioStrictlySimple);
                    clipper.AddPath(path, PolyType.ptSubject, true);
                    clipper.AddPath(polygonCutRect, PolyType.ptClip, true);
                    var paths = new List<List<IntPoint>>();
                    if (clipper.Execute(ClipType.ctIntersection, paths, PolyFillType.pftNonZero, PolyFillType.pftNonZero))
                    {
                        foreach (var p in paths)
                        {
                            var subShapes = ConvertClipperPathToGeometricShapes(p);
                            // Each piece is closed, counted again, and split with the other cut
                            // direction if it is still too large. Example: a 2000-point outline
                            // splits into left and right pieces of about 1000 points each. Each of
                            // those splits into top and bottom pieces of about 500, where the
                            // recursion stops.
                            result.AddRange(MakeContours(subShapes, boardOrigin, transformService, 
                                maxSegmentCountInSingleCurve, !verticalCut));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Null gives null and an empty list gives Contour.Empty. Otherwise the shapes are kept in
        /// a ComplexShape or merged into one polyline, and placed relative to boardOrigin.
        /// </summary>
        private static Contour CreateContour(List<GeometricShape> shapes, BoardPoint boardOrigin,
            GeometryTransformService transformService)
        {
            if (shapes == null)
            {
                return null;
            }
            if (!shapes.Any())
            {
                return Contour.Empty;
            }

            // Arcs and circles keep their exact form inside a ComplexShape. A merge into one
            // polyline is tried only when the input has lines alone.
            var hasArc = shapes.Any(s => s is ArcShape || s is CircleShape);
            if (hasArc)
            {
                var complexShape = new ComplexShape { Shapes = shapes.ToArray() };
                return new Contour(complexShape, boardOrigin, transformService);
            }

            // If the factory cannot merge the shapes into one polyline, it returns null and the
            // list is wrapped as a ComplexShape instead.
            var polylineShape = ShapesFactory.ConvertConnectedShapesToSinglePolyline(shapes, transformService);
            if (polylineShape != null)
            {
                return new Contour(polylineShape, boardOrigin, transformService);
            }

            var complexShape2 = new ComplexShape { Shapes = shapes.ToArray() };
            return new Contour(complexShape2, boardOrigin, transformService);
        }

        /// <summary>
        /// Example: polylines of 5 and 12 points plus one arc give 17, since arcs and circles add
        /// nothing.
        /// </summary>
        private static int CurveCounts(List<GeometricShape> geometricShapes)
        {
            var curveCounts = 0;
            foreach (var geometricShape in geometricShapes)
            {
                if (geometricShape is PolylineShape polylineShape)
                {
                    curveCounts += polylineShape.Points.Length;
                }
            }
            return curveCounts;
        }

        /// <summary>
        /// Splits the shapes' bounding box into two rectangles that share its middle line. With
        /// verticalCut the line is at the X midpoint, held in bottomBound; otherwise it is at the Y
        /// midpoint, held in leftBound. Example: a box at (0,0) with RightBottom at (1000,400), cut
        /// vertically, gives x 0 to 500 and x 500 to 1000, both over y 0 to 400.
        /// </summary>
        private static List<List<IntPoint>> MakeCutRects(List<GeometricShape> shapes, bool verticalCut)
        {
            var result = new List<List<IntPoint>>();
            var boundingRect = BoundingRect.GetShapeBoundingBox(new ComplexShape { Shapes = shapes.ToArray() });
            var bottomBound = boundingRect.Location.X + boundingRect.Size.X / 2;
            var leftBound = boundingRect.Location.Y + boundingRect.Size.Y / 2;
            if (verticalCut)
            {
                var ptLeftTop = ConvertBoardPointToClipperPoint(boundingRect.Location);
                var ptMiddleBottom = new IntPoint(bottomBound, boundingRect.Location.Y);
                var ptMiddleTop = new IntPoint(bottomBound, boundingRect.RightBottom.Y);
                var ptLeftBottom = new IntPoint(boundingRect.Location.X, boundingRect.RightBottom.Y);
                result.Add(new List<IntPoint> { ptLeftTop, ptMiddleBottom, ptMiddleTop, ptLeftBottom });

                var ptRightTop = new IntPoint(boundingRect.RightBottom.X, boundingRect.Location.Y);
                var ptRightBottom = ConvertBoardPointToClipperPoint(boundingRect.RightBottom);
                result.Add(new List<IntPoint> { ptMiddleBottom, ptRightTop, ptRightBottom, ptMiddleTop });
            }
            else
            {
                var ptLeftTop = ConvertBoardPointToClipperPoint(boundingRect.Location);
                var ptRightTop = new IntPoint(boundingRect.RightBottom.X, boundingRect.Location.Y);
                var ptRightMiddle = new IntPoint(boundingRect.RightBottom.X, leftBound);
                var ptLeftMiddle = new IntPoint(boundingRect.Location.X, leftBound);
                result.Add(new List<IntPoint> { ptLeftTop, ptRightTop, ptRightMiddle, ptLeftMiddle });

                var ptRightBottom = ConvertBoardPointToClipperPoint(boundingRect.RightBottom);
                var ptLeftBottom = new IntPoint(boundingRect.Location.X, boundingRect.RightBottom.Y);
                result.Add(new List<IntPoint> { ptRightMiddle, ptRightBottom, ptLeftBottom, ptLeftMiddle });
            }

            return result;
        }

        /// <summary>
        /// Walks the segments from StartPoint and keeps the current pen position in lastPoint,
        /// because a WPF segment stores only its end point. A null figure gives null, and any
        /// segment other than an arc, polyline or line throws.
        /// </summary>
        private static List<GeometricShape> ConvertPathFigureToGeometricShapes(PathFigure figure)
        {
            if (figure == null)
            {
                return null;
            }

            var result = new List<GeometricShape>();

            // A figure of exactly two arcs is a special case, and the second arc starts where the
            // first one ends. If both sweep exactly 180 degrees in size, both arcs are kept.
            // Otherwise the figure becomes one full circle made from the first arc's center and
            // radius.
            if (figure.Segments.Count == 2 && figure.Segments[0] is ArcSegment arc1 && figure.Segments[1] is ArcSegment arc2)
            {
                var ptStart = WinPointToBoardPoint(figure.StartPoint);
                var arcShape1 = CreateArcShape(arc1, ptStart);
                var ptEnd1 = arcShape1.EndPoint;
                var arcShape2 = CreateArcShape(arc2, ptEnd1);
                if (Math.Abs(Math.Abs(arcShape1.WalkAngle) - 180) < double.Epsilon && Math.Abs(Math.Abs(arcShape2.WalkAngle) - 180) < double.Epsilon)
                {
                    result.Add(arcShape1);
                    result.Add(arcShape2);
                    return result;
                }

                result.Add(new CircleShape { Center = arcShape1.Center, Diameter = 2 * arcShape1.Radius });
                return result;
            }

            var lastPoint = WinPointToBoardPoint(figure.StartPoint);
            foreach (var segment in figure.Segments)
            {
                if (segment is ArcSegment arc)
                {
                    // The next segment starts at the arc's stated end point, arc.Point, not at the
                    // end point worked out for the ArcShape.
                    var pointStart = lastPoint;
                    var pointEnd = WinPointToBoardPoint(arc.Point);
                    var arcShape = CreateArcShape(arc, pointStart);
                    lastPoint = pointEnd;
                    result.Add(arcShape);
                    continue;
                }

                if (segment is PolyLineSegment polyLineSegment)
                {
                    // The pen position goes first because the segment holds only the points after
                    // it. Distinct removes repeats anywhere among the segment's own points, not
                    // only next to each other.
                    var points = new List<BoardPoint> { lastPoint };
                    points.AddRange(polyLineSegment.Points.Select(pt => WinPointToBoardPoint(pt)).Distinct());
                    // The count drops below 2 only when the segment has no points. A two-point
                    // polyline whose ends are close at tolerance 10 is skipped, and lastPoint is
                    // left as it was.
                    if (points.Count < 2 || points.Count == 2 && MathUtilities.AreClose(points.First(), points.Last(), 10))
                    {
                        continue;
                    }
                    var polylineShape = new PolylineShape { Points = points.ToArray() };
                    lastPoint = polylineShape.Points.Last();
                    result.Add(polylineShape);
                    continue;
                }

                if (segment is LineSegment line)
                {
                    var pointEnd = WinPointToBoardPoint(line.Point);
                    // A line within tolerance 10 of the pen is skipped without moving lastPoint,
                    // so the next segment bridges the gap from the earlier point.
                    if (MathUtilities.AreClose(lastPoint, pointEnd, 10))
                    {
                        continue;
                    }
                    var polylineShape = new PolylineShape { Points = new[] { lastPoint, WinPointToBoardPoint(line.Point) } };
                    lastPoint = polylineShape.Points.Last();
                    result.Add(polylineShape);
                    continue;
                }

                throw new Exception("Unsupported segment type in svg model!");
            }
            return result;
        }

        /// <summary>
        /// Coordinates are cut toward zero, not rounded: 12.9 becomes 12 and -3.7 becomes -3. Z is
        /// always 0.
        /// </summary>
        private static BoardPoint WinPointToBoardPoint(Point pt)
        {
            return new BoardPoint((int)pt.X, (int)pt.Y, 0);
        }

        /// <summary>
        /// Only Size.Height is passed on, so an elliptic arc's Width has no effect. The last
        /// argument is true for a counterclockwise sweep.
        /// </summary>
        private static ArcShape CreateArcShape(ArcSegment arc, BoardPoint start)
        {
            var Height = arc.Size.Height;
            var arcShape = new DoubleArc(start.X, start.Y, arc.Point.X, arc.Point.Y, Height,
                arc.IsLargeArc, arc.SweepDirection == SweepDirection.Counterclockwise).ToArcShape();
            return arcShape;
        }

        /// <summary>
        /// Builds a polyline from pointStart, then points along the arc at each multiple of the
        /// step, then pointEnd.
        /// </summary>
        private static PolylineShape DiscretizeArcShape(ArcShape arcShape, BoardPoint pointStart, BoardPoint pointEnd)
        {
            var points = new List<BoardPoint>();
            points.Add(pointStart);
            var sweepAngle = GetSweepAngle(arcShape);
            var discretizationStep = GetDiscretizationStep(arcShape);
            // The step count leaves out the end, which is added separately. Example: a sweep of 90
            // with step 30 gives 90/30 - 1 = 2 inner points at 30 and 60, so 4 points in all.
            var npoints = (int)(sweepAngle / Math.Abs(discretizationStep)) - 1;
            for (var i = 0; i < npoints; i++)
            {
                var firstArcPoint = GetArcPoint(arcShape, discretizationStep * (i + 1));
                if (!firstArcPoint.HasValue)
                {
                    break;
                }
                points.Add(firstArcPoint.Value);
            }
            points.Add(pointEnd);

            return new PolylineShape { Points = points.ToArray() };
        }

        /// <summary>
        /// Finds the angle whose chord is maxStepDist, from chord c = 2R sin(θ/2), which means cos
        /// θ = 1 - c²/(2R²). The result is held between 1 and 30 degrees.
        /// </summary>
        private static double GetDiscretizationStep(ArcShape arcShape)
        {
            const double maxStepDist = 50000; //искомая длина одного отрезка дискретизации
            var radius = arcShape.Radius;

            // Example: radius 100000 gives 1 - 2.5e9/2e10 = 0.875, and acos of that is about 28.96
            // degrees. Radius 1000000 gives about 2.87 degrees.
            var angleStep = MathUtilities.RadiansToDegrees(Math.Acos(1 - (Math.Pow(maxStepDist, 2) / (2 * Math.Pow(radius, 2)))));
            if (angleStep > 30)
            {
                angleStep = 30;
            }
            else if (angleStep < 1)
            {
                angleStep = 1;
            }
            return angleStep;
        }

        /// <summary>
        /// The angle is always measured counterclockwise. For a clockwise arc, start and end are
        /// swapped first, so both directions give the same span.
        /// </summary>
        private static double GetSweepAngle(ArcShape arc)
        {
            var startAngle = MathUtilities.NormalizeAngle(arc.StartAngle, 360);
            var endAngle = MathUtilities.NormalizeAngle(arc.EndAngle, 360);
            if (arc.Clockwise)
            {
                var swapAngle = startAngle;
                startAngle = endAngle;
                endAngle = swapAngle;
            }
            // Example: start 350 and end 20 counterclockwise give 380 - 350 = 30. Equal start and
            // end give 0, not 360.
            if (endAngle < startAngle)
            {
                endAngle += 360;
            }
            return endAngle - startAngle;
        }

        /// <summary>
        /// Returns null once angRotate reaches the sweep, which ends the discretizing loop early.
        /// </summary>
        private static BoardPoint? GetArcPoint(ArcShape arc, double angRotate)
        {
            var sweepAngle = GetSweepAngle(arc);

            if (angRotate >= sweepAngle)
            {
                return null;
            }
            var mul = 1;
            if (arc.Clockwise)
            {
                mul = -1;
            }
            // Turns the start point about the center, with a negative angle for clockwise arcs so
            // the point moves along the arc. The result is cut to integers.
            MathUtilities.RotatePoint(arc.StartPoint.X, arc.StartPoint.Y, arc.Center.X, arc.Center.Y, mul * angRotate,
                out var xNew, out var yNew);
            return new BoardPoint((int)xNew, (int)yNew, 0);
        }

        /// <summary>
        /// Flattens the shapes into one point ring for Clipper. Null gives null and an empty list
        /// gives an empty path.
        /// </summary>
        private static List<IntPoint> ConvertGeometricShapesToClipperPath(List<GeometricShape> sourceShapes)
        {
            if (sourceShapes == null)
            {
                return null;
            }
            var result = new List<IntPoint>();
            if (!sourceShapes.Any())
            {
                return result;
            }
            // The path takes the shapes as chained end to start. The first start point opens it,
            // and each shape then adds only the points after its own start.
            result.Add(ConvertBoardPointToClipperPoint(sourceShapes.First().GetStartPoint()));
            
            foreach (var sourceShape in sourceShapes)
            {
                if (sourceShape is PolylineShape polylineShape)
                {
                    for (var i = 1; i < polylineShape.Points.Length; i++)
                    {
                        result.Add(ConvertBoardPointToClipperPoint(polylineShape.Points[i]));
                    }
                    continue;
                }
                // Arcs and circles add their end point alone, so they enter the clip as straight
                // chords.
                result.Add(ConvertBoardPointToClipperPoint(sourceShape.GetEndPoint()));
            }
            return result;
        }

        /// <summary>
        /// Z is dropped, since Clipper works in two dimensions.
        /// </summary>
        private static IntPoint ConvertBoardPointToClipperPoint(BoardPoint boardPoint)
        {
            return new IntPoint(boardPoint.X, boardPoint.Y);
        }

        /// <summary>
        /// Turns one Clipper polygon back into a single closed polyline shape. Null gives null and
        /// an empty path gives an empty list.
        /// </summary>
        private static List<GeometricShape> ConvertClipperPathToGeometricShapes(List<IntPoint> clipperPath)
        {
            if (clipperPath == null)
            {
                return null;
            }
            var result = new List<GeometricShape>();      
            if (!clipperPath.Any())
            {
                return result;
            }
            var contourPoints = new BoardPoint[clipperPath.Count + 1];
            for (var i = 0; i < clipperPath.Count; i++)
            {
                contourPoints[i] = ConvertClipperPointToBoardPoint(clipperPath[i]);
            }
            // The ring is closed by repeating its first point. Example: 4 Clipper points become a
            // 5-point polyline, and this extra point counts in the next CurveCounts.
            contourPoints[clipperPath.Count] = contourPoints[0];
            var polylineShape = new PolylineShape { Points = contourPoints };
            return new List<GeometricShape> { polylineShape };
        }

        private static BoardPoint ConvertClipperPointToBoardPoint(IntPoint clipperPoint)
        {
            // The Clipper coordinates are narrowed to int, and Z is set to 0.
            return new BoardPoint((int)clipperPoint.X, (int)clipperPoint.Y, 0);
        }
    }
}
