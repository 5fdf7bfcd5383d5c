/*
 * Converts between Creo sketch curves and board geometric shapes in both directions, and adds
 * contour cleanup helpers. Going in, MakeShape and MakeComplexShape turn each curve entity into a
 * board shape through per-type builders that share one Context. The resulting shapes are then
 * chained end to end by OrderSegments. Arc pairs that form a full circle are fused, and runs of
 * polylines are merged. Going out, MakeEntities validates a shape and flattens it into Creo curve
 * segments, snapping each segment's start to the previous segment's end and the last segment's end
 * to the first segment's start so the loop closes. Other helpers simplify self-overlapping
 * contours with Clipper, inflate shapes, and collapse connected shapes into one polyline while
 * pruning very short segments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using ClipperLib;
using CreoApp.CreoHost;
using static CreoApp.CreoHost.MechatronicAddin;
using PCB;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Exported through MEF as the IDesignShapeService implementation; PreprocessShape is the only
    /// instance method, and every other member is a static helper.
    /// </summary>
    [Export(typeof (IDesignShapeService))]
    internal class ShapesFactory : IDesignShapeService
    {
        /// <summary>
        /// Per-call state handed to every entity builder during one MakeClosedCurveShape run, so
        /// the builders all use the same curve, transform, origin offset and output list.
        /// </summary>
        private class Context
        {
            /// <summary>
            /// Source curve, kept so builders that need the sketch section or curve geometry
            /// (ellipse, spline, fallback) can sample the entity.
            /// </summary>
            public Curve Curve { get; set; }
            /// <summary>
            /// Transform applied to every entity coordinate; it may be null, which MakeArcShape
            /// checks before reading it.
            /// </summary>
            public double[] Matrix { get; set; }
            /// <summary>
            /// Offset added to every transformed point so shapes land in board coordinates.
            /// </summary>
            public BoardPoint BoardOrigin { get; set; }
            /// <summary>
            /// Shapes collected in entity order; OrderSegments later replaces this list with a
            /// reordered one.
            /// </summary>
            public List<GeometricShape> Shapes { get; set; }
            public GeometryTransformService TransformService { get; set; }
        }

        /// <summary>
        /// Returns the lone shape when the curve yields exactly one; for zero or several shapes it
        /// returns the ComplexShape wrapper, so callers must handle both kinds.
        /// </summary>
        public static GeometricShape MakeShape(Curve curve, double[] matrix, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            var complexShape = MakeClosedCurveShape(curve, matrix, boardOrigin, transformService);
            if (complexShape.Shapes.Length != 1)
                return complexShape;

            return complexShape.Shapes[0];
        }

        public static ComplexShape MakeComplexShape(Curve curve, double[] matrix, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            return MakeClosedCurveShape(curve, matrix, boardOrigin, transformService);
        }

        /// <summary>
        /// Runs the whole import pipeline: each entity is converted and appended to context.Shapes,
        /// the list is reordered into a chain, then adjacent arcs are fused into circles before
        /// polyline runs are merged. Circle fusion runs first so that merging polylines cannot
        /// disturb arc adjacency.
        /// </summary>
        private static ComplexShape MakeClosedCurveShape(Curve curve, double[] matrix, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            var context = new Context
            {
                Curve = curve,
                Matrix = matrix,
                BoardOrigin = boardOrigin,
                Shapes = new List<GeometricShape>(),
                TransformService = transformService
            };

            foreach (var entity in curve.Entities)
            {
                // The per-entity overload appends zero, one or (for closed splines) two shapes,
                // and may rewrite the segment's Backward flag.
                MakeShape(entity, context, transformService.GeometryEpsilon);
            }

            // Chaining must come before the adjacency-based passes below, because they only look
            // at neighbouring list entries.
            OrderSegments(context);

            var simplifiedCurve = SimplifyPolylines(ReplaceClosedArcsByCircle(context.Shapes));
            var shape = new ComplexShape
            {
                Shapes = simplifiedCurve.ToArray()
            };

            return shape;
        }

        /// <summary>
        /// Greedy chaining: starting from the first shape, it repeatedly takes the first remaining
        /// shape with any endpoint within a tolerance of 20 (IsCloseTo) of either endpoint of the
        /// current shape. Shapes are only reordered, never reversed. When no neighbour is found, it
        /// takes the first leftover shape, reports false, and continues, so every shape still ends
        /// up in the output.
        /// </summary>
        private static bool OrderSegments(Context context)
        {
            var makeValidContourSucceeded = true;

            // Zero or one shape is already a valid chain.
            if (context.Shapes.Count() <= 1)
                return makeValidContourSucceeded;

            var newOrderedShapes = new List<GeometricShape>();
            var currentElement = context.Shapes.First();
            newOrderedShapes.Add(currentElement);
            context.Shapes.Remove(currentElement);

            while (context.Shapes.Any())
            {
                var startPoint = currentElement.GetStartPoint();
                var endPoint = currentElement.GetEndPoint();
                // Both endpoints are checked against both endpoints of each candidate, so chaining
                // works whichever way each shape points.
                currentElement = context.Shapes.FirstOrDefault(x =>
                    startPoint.IsCloseTo(x.GetEndPoint(), 20) ||
                    endPoint.IsCloseTo(x.GetEndPoint(), 20) || startPoint.IsCloseTo(x.GetStartPoint(), 20) ||
                    endPoint.IsCloseTo(x.GetStartPoint(), 20));
                // A gap in the contour: the chain restarts from an arbitrary leftover shape.
                if (currentElement == null)
                {
                    currentElement = context.Shapes.First();
                    makeValidContourSucceeded = false;
                }

                // Keep going round the curve until we've found every element
                newOrderedShapes.Add(currentElement);
                context.Shapes.Remove(currentElement);
            }

            // The caller reads context.Shapes after this call, so the list is replaced rather than
            // edited in place.
            context.Shapes = newOrderedShapes;
            return makeValidContourSucceeded;
        }

        /// <summary>
        /// Collapses each run of consecutive PolylineShapes into a single polyline through
        /// MakePoly, keeping other shapes in place. A run that reaches the end of the list is
        /// treated as wrapping around the closed contour: if the output already begins with a
        /// merged polyline, the trailing run is prepended to it. Example: [P1, Arc, P2, P3] gives
        /// [P1, Arc, P23]; with P1 at the front it becomes [P23+P1, Arc].
        /// </summary>
        private static List<GeometricShape> SimplifyPolylines(List<GeometricShape> curve)
        {
            var result = new List<GeometricShape>();

            var start = -1;
            var inPoly = false;
            for (var i = 0; i < curve.Count; i++)
            {
                if (curve[i] is PolylineShape)
                {
                    // Remembers where the current run began; a run ends at the next non-polyline
                    // shape.
                    if (!inPoly)
                    {
                        start = i;
                        inPoly = true;
                    }
                }
                else
                {
                    if (inPoly)
                    {
                        result.Add(MakePoly(curve, start, i));
                        start = -1;
                        inPoly = false;
                    }

                    result.Add(curve[i]);
                }
            }

            if (inPoly)
            {
                // Wrap-around merge: the trailing run ends where the leading polyline starts, so
                // UnionPolylinePoints joins them with the shared point kept once and writes the
                // result back into the existing first shape.
                if (result.Count > 0 && result[0] is PolylineShape)
                {
                    var polyline = result[0] as PolylineShape;
                    var mergedPoints = UnionPolylinePoints(MakePoly(curve, start, curve.Count), polyline);
                    polyline.Points = mergedPoints;
                }
                else
                {
                    result.Add(MakePoly(curve, start, curve.Count));
                }
            }

            return result;
        }
        
        /// <summary>
        /// Walks the list as a ring and, when a shape and its successor are both arcs that
        /// ShapeUtils.TryConvertToCircle accepts, emits one CircleShape in their place and skips
        /// the successor. An empty list returns empty, because the loop body and its modulo never
        /// run.
        /// </summary>
        private static List<GeometricShape> ReplaceClosedArcsByCircle(List<GeometricShape> curve)
        {
            var result = new List<GeometricShape>();
            
            for (var i = 0; i < curve.Count; i++)
            {
                var first = curve[i];
                // The modulo pairs the last shape with the first, so a circle split across the
                // list's wrap point is found too.
                var secondIndex = (i + 1) % curve.Count;
                var second = curve[secondIndex];
                CircleShape circle = null;
                
                if (first is ArcShape && second is ArcShape && ShapeUtils.TryConvertToCircle(new []{first, second}, ref circle))
                {
                    result.Add(circle);
                    i++;
                    
                    // On a wrap-around match the first shape was already emitted as result[0].
                    // Example: [ArcA, Line, ArcB] gives Line and then a circle from ArcB+ArcA, and
                    // ArcA is removed from the front.
                    if (secondIndex == 0)
                        result.RemoveAt(0);
                }
                else
                {
                    result.Add(first);
                }
            }

            return result;
        }

        /// <summary>
        /// Concatenates two polylines that share a joint: all points of first, then second without
        /// its first point. Example: first (A,B,C) and second (C,D) give (A,B,C,D).
        /// </summary>
        private static BoardPoint[] UnionPolylinePoints(PolylineShape first, PolylineShape second)
        {
            var points = first.Points.ToList();
            for (var i = 1; i < second.Points.Length; i++)
            {
                points.Add(second.Points[i]);
            }

            return points.ToArray();
        }

        /// <summary>
        /// Start point of a Creo line or arc in traversal order: Backward swaps the entity's own
        /// start and end. Any other entity type logs a warning and returns null, and callers then
        /// skip their snapping.
        /// </summary>
        private static Point2D GetSegmentFirstPoint(CurveSegment curveSegment)
        {
            var entity = curveSegment.Entity;
            var entityType = entity.GetEntityType();
            switch (entityType)
            {
                case ProEntity2D.EntityType.LINE:
                    var line = (ProEntityLine2D)entity;

                    return !curveSegment.Backward ? line.Point0 : line.Point1;

                case ProEntity2D.EntityType.ARC:
                    var arc = (ProEntityArc2D)entity;

                    return !curveSegment.Backward ? arc.StartPoint : arc.EndPoint;

                default:
                    MechatronicAddin.ErrorHandlingService.Logger.Warn("Unsupported entity type by function GetSegmentFirstPoint(...)");
                    break;
            }

            return null;
        }

        /// <summary>
        /// Mirror of GetSegmentFirstPoint: end point in traversal order, or null with a warning for
        /// entity types other than line and arc.
        /// </summary>
        private static Point2D GetSegmentLastPoint(CurveSegment curveSegment)
        {
            var entity = curveSegment.Entity;
            var entityType = entity.GetEntityType();
            switch (entityType)
            {
                case ProEntity2D.EntityType.LINE:
                    var line = (ProEntityLine2D)entity;

                    return !curveSegment.Backward ? line.Point1 : line.Point0;

                case ProEntity2D.EntityType.ARC:
                    var arc = (ProEntityArc2D)entity;

                    return !curveSegment.Backward ? arc.EndPoint : arc.StartPoint;

                default:
                    MechatronicAddin.ErrorHandlingService.Logger.Warn("Unsupported entity type by function GetSegmentLastPoint(...)");
                    break;
            }

            return null;
        }

        /// <summary>
        /// Builds a two-point polyline by transforming both line ends with the context matrix and
        /// shifting them by the board origin; a null line, as from a failed cast, yields null and
        /// nothing is appended.
        /// </summary>
        private static PolylineShape MakePolylineShape(ProEntityLine2D line, Context context)
        {
            if (line == null)
                return null;

            var p0 = context.TransformService.MakeBoardPoint(line.Point0, context.Matrix);
            p0.X += context.BoardOrigin.X;
            p0.Y += context.BoardOrigin.Y;

            var p1 = context.TransformService.MakeBoardPoint(line.Point1, context.Matrix);
            p1.X += context.BoardOrigin.X;
            p1.Y += context.BoardOrigin.Y;

            return new PolylineShape
            {
                Points = new []{p0, p1}
            };
        }

        /// <summary>
        /// Same transform and origin shift as MakePolylineShape, applied to each point of a Creo
        /// polyline in order.
        /// </summary>
        private static PolylineShape MakePolylineShapePoly(ProEntityPolyline2D line, Context context)
        {
            if (line == null)
                return null;

            var pp = new BoardPoint[line.Points.Length];
            for (int i = 0; i < line.Points.Length; i++)
            {
                var p = context.TransformService.MakeBoardPoint(line.Points[i], context.Matrix);
                p.X += context.BoardOrigin.X;
                p.Y += context.BoardOrigin.Y;
                pp[i] = p;
            }

            return new PolylineShape
            {
                Points = pp
            };
        }

        /// <summary>
        /// Joins the polylines in sourceCurve[start, end) into one, on the assumption that each one
        /// starts where the previous one ends. Every polyline contributes all but its last point,
        /// and the final point of the last one closes the array. Example: two polylines of 2 and 3
        /// points give (1 + 2) + 1 = 4 points. Every element in the range must be a PolylineShape.
        /// </summary>
        private static PolylineShape MakePoly(List<GeometricShape> sourceCurve, int start, int end)
        {
            var size = 0;
            for (var i = start; i < end; i++)
            {
                size += (sourceCurve[i] as PolylineShape).Points.Length - 1;
            }

            size++;
            var result = new PolylineShape
            {
                Points = new BoardPoint[size]
            };

            var pos = 0;
            for (var i = start; i < end; i++)
            {
                var curve = sourceCurve[i] as PolylineShape;
                for (var j = 0; j < curve.Points.Length - 1; j++)
                {
                    result.Points[pos++] = curve.Points[j];
                }
            }

            var polyline = sourceCurve[end-1] as PolylineShape;
            result.Points[pos] = polyline.Points[polyline.Points.Length - 1];

            return result;
        }

        /// <summary>
        /// Reverses the shape in place and returns the same instance, so a null result from a
        /// builder passes through unchanged.
        /// </summary>
        private static GeometricShape Reverse(GeometricShape segment)
        {
            if (segment != null)
                segment.Reverse();

            return segment;
        }

        /// <summary>
        /// Append a shape to the given list.
        /// </summary>
        private static void MakeShape(CurveSegment segment, Context context, double epsilon)
        {
            // In every case Backward is read only after the builder has run, because the spline
            // and fallback builders rewrite it to describe the direction of the shape they
            // returned.
            GeometricShape shape = null;
            switch (segment.Entity.GetEntityType())
            {
                case ProEntity2D.EntityType.LINE:
                    shape = MakePolylineShape(segment.Entity as ProEntityLine2D, context);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
                case ProEntity2D.EntityType.ARC:
                    shape = MakeArcShape(segment.Entity as ProEntityArc2D, context);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
                // A Backward circle is still passed through Reverse, like every other shape type.
                case ProEntity2D.EntityType.CIRCLE:
                    shape = MakeCircleShape(segment.Entity as ProEntityCircle2D, context);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
                case ProEntity2D.EntityType.POLYLINE:
                    shape = MakePolylineShapePoly(segment.Entity as ProEntityPolyline2D, context);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
                case ProEntity2D.EntityType.SPLINE:
                    // The spline builder may return null, treated as no shapes, or two halves for
                    // a closed spline; both halves get the same direction handling.
                    foreach (var spls in MakeSplineShape(segment, context.Curve, context, epsilon) ?? Enumerable.Empty<BSplineShape>())
                    {
                        if (spls != null)
                        {
                            context.Shapes.Add(segment.Backward ? Reverse(spls) : spls);
                        }
                    }
                    break;
                case ProEntity2D.EntityType.ELLIPSE:
                    shape = MakeEllipseShape(segment, context.Curve, context, epsilon);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
                // Point and conic entities contribute no shape to the contour.
                case ProEntity2D.EntityType.POINT:
                    break;
                case ProEntity2D.EntityType.CONIC:
                    break;
                // Any other entity type goes through the geometry-lookup fallback, which only
                // yields a shape for ellipses.
                default:
                    shape = MakeShapeFromGeometry(segment, context.Curve, context, epsilon);
                    if (shape != null)
                    {
                        context.Shapes.Add(segment.Backward ? Reverse(shape) : shape);
                    }
                    break;
            }
        }

        /// <summary>
        /// The arc's endpoints and centre are transformed in Creo units, and the large-arc flag is
        /// worked out from them. DoubleArc then converts to board units with CreoToAd, and the
        /// result is shifted by the board origin. A negative value at index 10 of a non-null matrix
        /// marks the transform as mirrored, which is passed to both the large-arc test and
        /// DoubleArc. A null matrix counts as not mirrored.
        /// </summary>
        private static ArcShape MakeArcShape(ProEntityArc2D arc, Context context)
        {
            var radius = arc.Radius;
            var mirrored = context.Matrix != null && context.Matrix[10] < 0;

            context.TransformService.MakeDoubleCoords(arc.EndPoint, context.Matrix, out var xe, out var ye);
            context.TransformService.MakeDoubleCoords(arc.StartPoint, context.Matrix, out var xs, out var ys);
            context.TransformService.MakeDoubleCoords(arc.Center, context.Matrix, out var xc, out var yc);

            // The large-arc flag is needed because a start point, end point and radius alone fit
            // two different arcs.
            var large = ArcUtils.GetIsLargeArc(xs, ys, xe, ye, xc, yc, mirrored);
            var sizedArc = new DoubleArc(xs, ys, xe, ye, radius, large, mirrored);

            var shape = sizedArc.ToArcShape(context.TransformService.CreoToAd);
            shape.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);
            return shape;
        }

        private static ParabolaShape MakeConicShape(ProEntityConic2D conic, Context context)
        {
            var focus = context.TransformService.CreoToAd(conic.Parameter);
            var ep0 = context.TransformService.MakeBoardPoint(conic.EndPoint0, context.Matrix);
            var ep1 = context.TransformService.MakeBoardPoint(conic.EndPoint1, context.Matrix);
            var shoulder = context.TransformService.MakeBoardPoint(conic.ShoulderPoint, context.Matrix);

            var numeric_focus = new BoardPoint(ep0.X + ep1.X, ep0.Y + ep1.Y, 0);

            ep0.X += context.BoardOrigin.X;
            ep0.Y += context.BoardOrigin.Y;

            ep1.X += context.BoardOrigin.X;
            ep1.Y += context.BoardOrigin.Y;

            shoulder.X += context.BoardOrigin.X;
            shoulder.Y += context.BoardOrigin.Y;

            return new ParabolaShape
            {
                Apex = shoulder,
                Focus = numeric_focus,
                StartPoint = ep0,
                EndPoint = ep0
            };
        }

        /// <summary>
        /// CreoToAd converts the Creo radius, and the value is doubled because CircleShape stores a
        /// diameter. Example: a converted radius of 500 gives a diameter of 1000.
        /// </summary>
        private static CircleShape MakeCircleShape(ProEntityCircle2D circle, Context context)
        {
            var diameter = context.TransformService.CreoToAd(circle.Radius);
            var origin = context.TransformService.MakeBoardPoint(circle.Center, context.Matrix);
            origin.X += context.BoardOrigin.X;
            origin.Y += context.BoardOrigin.Y;

            return new CircleShape()
            {
                Center = origin,
                Diameter = diameter * 2
            };
        }

        /// <summary>
        /// Samples the entity at its traversal start and at parameter 0.5, then uses those points
        /// to find the matching curve geometry. Only a true ellipse is accepted; any other match or
        /// none returns null.
        /// </summary>
        private  static GeometricShape MakeEllipseShape(CurveSegment segment, Curve curve, Context context, double epsilon)
        {
            var p1 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 1 : 0);
            var p2 = curve.Section.EvaluateEntityCoord(segment.EntityId, 0.5);

            var tr = context.TransformService;
            var pp1 = tr.TransformPointXY(p1, context.Matrix);
            var pp2 = tr.TransformPointXY(p2, context.Matrix);

            var geometry = curve.Geometry.GetGeometryByEndPoints(segment.Entity.GetEntityType(), pp1, pp2, out _, epsilon);
            if (geometry == null)
                return null;

            if (geometry.CurveType != ProCurveData.ProEnttype.ELLIPSE)
                return null;

            var ellipse = geometry.Data.EllipseData;
            var axisX = ellipse.AxisX;
            var a = ellipse.RadiusX;
            var b = ellipse.RadiusY;
            // Major-axis point is centre + AxisX·a; the minor-axis point uses the perpendicular
            // (AxisX.Y, −AxisX.X) scaled by b. Example: centre (0,0), AxisX (1,0), a 5 and b 3
            // give (5,0) and (0,−3).
            var majorAxisPoint = new Point3D(ellipse.Center.X + axisX.X * a, ellipse.Center.Y + axisX.Y * a, 0);
            var minorAxisPoint = new Point3D(ellipse.Center.X + axisX.Y * b, ellipse.Center.Y - axisX.X * b, 0);

            // These points go through MakeBoardPoint without the context matrix; only the origin
            // shift is applied below.
            var shape = new EllipseShape
            {
                Center = tr.MakeBoardPoint(ellipse.Center),
                MajorAxisPoint = tr.MakeBoardPoint(majorAxisPoint),
                MinorAxisPoint = tr.MakeBoardPoint(minorAxisPoint)
            };
            shape.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);
            return shape;
        }

        /// <summary>
        /// Fallback for unlisted entity types: it looks up the curve geometry between the traversal
        /// endpoints and turns an ellipse into an EllipticalArcShape. Every other geometry returns
        /// null.
        /// </summary>
        private static GeometricShape MakeShapeFromGeometry(CurveSegment segment, Curve curve, Context context, double epsilon)
        {
            var p1 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 1 : 0);
            var p2 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 0 : 1);

            var geometry = curve.Geometry.GetGeometryByEndPoints(segment.Entity.GetEntityType(), p1, p2, out _, epsilon);
            if (geometry == null)
                return null;

            // Minor axis is AxisX turned a quarter turn clockwise, (y, −x), scaled by RadiusY, the
            // same construction as MakeEllipseShape.
            if (geometry.CurveType == ProCurveData.ProEnttype.ELLIPSE)
            {
                var ellipse = geometry.Data.EllipseData;
                var majorAxisPoint = new Point2D(ellipse.Center.X + ellipse.AxisX.X * ellipse.RadiusX, ellipse.Center.Y + ellipse.AxisX.Y * ellipse.RadiusX);
                var minorAxis = new Point2D(ellipse.AxisX.Y, -ellipse.AxisX.X);
                var minorAxisPoint = new Point2D(ellipse.Center.X + minorAxis.X * ellipse.RadiusY, ellipse.Center.Y + minorAxis.Y * ellipse.RadiusY);

                // Start and end are already in traversal order (p1 is taken from parameter 1 when
                // Backward), and the direction is carried by Clockwise.
                var shape = new EllipticalArcShape
                {
                    Center = context.TransformService.MakeBoardPoint(ellipse.Center, context.Matrix),
                    MajorAxisPoint = context.TransformService.MakeBoardPoint(majorAxisPoint, context.Matrix),
                    MinorAxisPoint = context.TransformService.MakeBoardPoint(minorAxisPoint, context.Matrix),
                    StartPoint = context.TransformService.MakeBoardPoint(p1, context.Matrix),
                    EndPoint = context.TransformService.MakeBoardPoint(p2, context.Matrix),
                    Clockwise = segment.Backward
                };
                shape.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);
                // Clearing Backward stops MakeShape from reversing a shape whose direction is
                // already encoded.
                segment.Backward = false;
                return shape;
            }

            return null;
        }

        /// <summary>
        /// This is a clumsy implementation, because the geometry() method of Creo API does not provide information about the closed spline.
        /// Therefore we need find the middle point of the existing spline and create two new splines.
        /// </summary>
        private static IEnumerable<BSplineShape> MakeClosedSplineShape(CurveSegment segment, Curve curve, Context context, double epsilon)
        {
            // p1 and p2 are the traversal ends and coincide for a closed spline; p3 at parameter
            // 0.5 is the split point that gives two open halves the lookup can match.
            var p1 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 1 : 0); 
            var p2 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 0 : 1);
            var p3 = curve.Section.EvaluateEntityCoord(segment.EntityId, 0.5);

            var tr = context.TransformService;
            var pp1 = tr.TransformPointXY(p1, context.Matrix);
            var pp2 = tr.TransformPointXY(p2, context.Matrix);
            var pp3 = tr.TransformPointXY(p3, context.Matrix);

            var segment1 = curve.Geometry.GetGeometryByEndPoints(pp1, pp3, epsilon);
            var segment2 = curve.Geometry.GetGeometryByEndPoints(pp3, pp2, epsilon);
            // If the halves are not found in the first direction, the endpoint order is swapped
            // for both lookups before giving up.
            if (segment1 == null || segment2 == null)
            {
                segment1 = curve.Geometry.GetGeometryByEndPoints(pp3, pp1, epsilon);
                segment2 = curve.Geometry.GetGeometryByEndPoints(pp2, pp3, epsilon);
            }

            if (segment1 == null || segment2 == null)
                return null;

            // Each half becomes an open BSplineShape of order degree + 1, with control points and
            // ends from its NURBS form; unlike the open-spline path, these points are converted
            // without the context matrix.
            var spline1 = segment1.ToNURBS().BSplineData;
            var spline2 = segment2.ToNURBS().BSplineData;

            var shape1 = new BSplineShape
            {
                Closed = false,
                Order = spline1.Degree + 1,
                Knots = spline1.Knots,
                ControlPoints = spline1.ControlPoints.Select(cp => context.TransformService.MakeBoardPoint(cp)).ToArray(),
                StartPoint = context.TransformService.MakeBoardPoint(segment1.EvaluateXYZ(0)),
                EndPoint = context.TransformService.MakeBoardPoint(segment1.EvaluateXYZ(1))
            };

            var shape2 = new BSplineShape
            {
                Closed = false,
                Order = spline2.Degree + 1,
                Knots = spline2.Knots,
                ControlPoints = spline2.ControlPoints.Select(cp => context.TransformService.MakeBoardPoint(cp)).ToArray(),
                StartPoint = context.TransformService.MakeBoardPoint(segment2.EvaluateXYZ(0)),
                EndPoint = context.TransformService.MakeBoardPoint(segment2.EvaluateXYZ(1))
            };

            shape1.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);
            shape2.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);
            return new [] { shape1, shape2 };
        }

        /// <summary>
        /// An open spline is looked up by its traversal endpoints and converted through its NURBS
        /// form into one BSplineShape of order degree + 1. Coinciding endpoints, within epsilon,
        /// are sent to the closed-spline path. A failed lookup returns null, which MakeShape treats
        /// as no shapes.
        /// </summary>
        private static IEnumerable<BSplineShape> MakeSplineShape(CurveSegment segment, Curve curve, Context context, double epsilon)
        {
            var p1 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 1 : 0);
            var p2 = curve.Section.EvaluateEntityCoord(segment.EntityId, segment.Backward ? 0 : 1);

            if (p1.Equals(p2, epsilon))
                return MakeClosedSplineShape(segment, curve, context, epsilon);

            var geometry = curve.Geometry.GetGeometryByEndPoints(segment.Entity.GetEntityType(), p1, p2, out var mirrored, epsilon);
            if (geometry == null)
                return null;

            var spline = geometry.ToNURBS().BSplineData;
            var shape = new BSplineShape
            {
                Closed = false,
                Order = spline.Degree + 1,
                Knots = spline.Knots,
                ControlPoints = spline.ControlPoints.Select(cp => context.TransformService.MakeBoardPoint(cp, context.Matrix)).ToArray(),
                StartPoint = context.TransformService.MakeBoardPoint(geometry.EvaluateXYZ(0), context.Matrix),
                EndPoint = context.TransformService.MakeBoardPoint(geometry.EvaluateXYZ(1), context.Matrix)
            };
            shape.Translate(context.BoardOrigin.X, context.BoardOrigin.Y);

            // The lookup reports whether the found geometry runs opposite to the requested
            // endpoints; storing that in Backward makes MakeShape reverse the shape only in that
            // case.
            segment.Backward = mirrored;

            return new [] {shape};
        }

        /// <summary>
        /// Simplifies a self-overlapping contour.
        /// </summary>
        /// <param name="shape">Shape to simplify.</param>
        /// <returns>Simplified version of the given shape</returns>
        public static GeometricShape SimplifySelfOverlappingContour(GeometricShape shape)
        {
            if (shape == null)
                return null;

            // Clipper works on integer polygons. Non-zero filling resolves overlaps; degenerate
            // results (null or fewer than 3 points) are dropped, and only the polygon with the
            // largest absolute area survives. Smaller islands or holes are discarded.
            var contours = new Contours(shape).AsList();
            var contour = Clipper.SimplifyPolygons(contours, PolyFillType.pftNonZero)
                .Where(p => p != null && p.Count >= 3)
                .OrderByDescending(p => Math.Abs(Clipper.Area(p))).FirstOrDefault();

            if (contour == null)
                return null;

            var elements = new Contours(new List<List<IntPoint>> { contour }).ToShapes();
            return elements.FirstOrDefault();
        }

        /// <summary>
        /// Validates the shape, offsets it by the given amount through Contours.GetInflatedCopy,
        /// and validates again. Null comes back when either validation fails or when the offset
        /// does not produce exactly one shape, as when a contour splits or vanishes.
        /// </summary>
        public static GeometricShape SimplifyAndInflateShape(GeometricShape shape, int offset)
        {
            if (shape == null)
                return null;

            var simplified = ShapeChecker.MakeValidContour(shape, out _);
            if (simplified == null)
                return null;

            var inflated = new Contours(simplified).GetInflatedCopy(offset).ToShapes();
            if (inflated.Count != 1)
                return null;

            return ShapeChecker.MakeValidContour(inflated.First(), out _ );
        }

        /// <summary>
        /// Converts a board shape back into Creo curve segments. The shape is first made a valid
        /// contour, with the out flag reporting whether repair was needed and fixedPoints passed
        /// through to that check. If no valid contour results, the list is empty rather than null.
        /// </summary>
        public static List<CurveSegment> MakeEntities(GeometricShape shape, BoardPoint boardOrigin, GeometryTransformService transformService, out bool isContourRepaired, List<BoardPoint> fixedPoints = null)
        {
            var entities = new List<CurveSegment>();

            var candidate = ShapeChecker.MakeValidContour(shape, out isContourRepaired, fixedPoints);

            if (candidate == null)
                return entities;

            AppendShapeEntities(candidate, entities, boardOrigin, transformService);

            return entities;
        }

        /// <summary>
        /// Dispatches on the concrete shape type; isLastShape lets the final arc or polyline of a
        /// contour snap its end onto the first emitted segment. Types without a branch append
        /// nothing.
        /// </summary>
        private static void AppendShapeEntities(GeometricShape shape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService, bool isLastShape = false)
        {
            if (shape is ComplexShape complexShape)
            {
                AppendComplexShapeEntities(complexShape, entities, boardOrigin, transformService);
            }
            else if (shape is ArcShape arcShape)
            {
                AppendArcShapeEntities(arcShape, entities, boardOrigin, transformService, isLastShape);
            }
            else if (shape is PolylineShape polylineShape)
            {
                AppendPolylineShapeEntities(polylineShape, entities, boardOrigin, transformService, isLastShape);
            }
            else if (shape is CircleShape circleShape)
            {
                AppendCircleShapeEntities(circleShape, entities, boardOrigin, transformService);
            }
            else if (shape is EllipseShape ellipseShape)
            {
                AppendEllipseShapeEntities(ellipseShape, entities, boardOrigin, transformService);
            }
            else if (shape is BSplineShape splineShape)
            {
                AppendBSplineShapeEntities(splineShape, entities, boardOrigin, transformService);
            }
        }
        
        private static void AppendComplexShapeEntities(ComplexShape complexShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            if (complexShape.Shapes == null)
                return;
            
            foreach (var shape in complexShape.Shapes)
            {
                // Last() is compared by reference, so only the final child is flagged as closing
                // the loop; nested complex shapes do not forward the flag.
                AppendShapeEntities(shape, entities, boardOrigin, transformService, shape == complexShape.Shapes.Last());
            }
        }
        
        /// <summary>
        /// Coordinates become Creo units relative to the board origin. The start is snapped to the
        /// previous segment's end and, for the last shape, the end to the first segment's start.
        /// The centre is then recomputed from the snapped ends with the same radius and large-arc
        /// flag, so the arc really passes through the snapped points. Angles come back in degrees
        /// and are converted to radians.
        /// </summary>
        private static void AppendArcShapeEntities(ArcShape arcShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService, bool isLastShape)
        {
            var arcStartX = transformService.AdToCreo(arcShape.StartPoint.X - boardOrigin.X);
            var arcStartY = transformService.AdToCreo(arcShape.StartPoint.Y - boardOrigin.Y);

            var arcEndX = transformService.AdToCreo(arcShape.EndPoint.X - boardOrigin.X);
            var arcEndY = transformService.AdToCreo(arcShape.EndPoint.Y - boardOrigin.Y);

            // Correct the points to make the newly created geometry more robust ...
            if (entities.LastOrDefault() is CurveSegment lastSegment)
            {
                var lastPoint = GetSegmentLastPoint(lastSegment);
                if (lastPoint != null)
                {
                    arcStartX = lastPoint.X;
                    arcStartY = lastPoint.Y;
                }
            }

            var firstSegment = entities.FirstOrDefault();
            if (isLastShape && firstSegment != null)
            {
                var firstPoint = GetSegmentFirstPoint(firstSegment);
                if (firstPoint != null)
                {
                    arcEndX = firstPoint.X;
                    arcEndY = firstPoint.Y;
                }
            }

            // The large-arc flag is taken from the original board points, before snapping, so
            // small end shifts cannot flip which of the two candidate arcs is chosen.
            var large = ArcUtils.GetIsLargeArc(arcShape.StartPoint, arcShape.EndPoint, arcShape.Center, arcShape.Clockwise);
            ArcUtils.ComputeArcCenter(arcStartX, arcStartY, arcEndX, arcEndY, transformService.AdToCreo(arcShape.Radius), large, arcShape.Clockwise, out var centerX, out var centerY);

            var arcMinGeometry = new Point2D(centerX, centerY);
            var angle1 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(arcMinGeometry.X, arcMinGeometry.Y, arcStartX, arcStartY));
            var angle2 = MathUtilities.DegreesToRadians(ArcUtils.ComputeAngleByCenterAndPoint(arcMinGeometry.X, arcMinGeometry.Y, arcEndX, arcEndY));
            // For a clockwise arc the two angles are swapped and the segment is marked Backward,
            // so GetSegmentFirstPoint and GetSegmentLastPoint (which swap on Backward) still
            // report the board start and end.
            var angleFrom = arcShape.Clockwise ? angle2 : angle1;
            var angleTo = arcShape.Clockwise ? angle1 : angle2;

            var radius = transformService.AdToCreo(arcShape.Radius);

            var segment = new CurveSegment
            {
                EntityId = -1, 
                Entity = new ProEntityArc2D(arcMinGeometry, angleFrom, angleTo, radius), 
                Backward = arcShape.Clockwise
            };
            
            entities.Add(segment);
        }

        /// <summary>
        /// Each consecutive point pair becomes one line segment in Creo units relative to the board
        /// origin; a polyline with fewer than two points adds nothing. Every line's first point
        /// snaps to the last segment's end, which joins this shape onto the previous one. When
        /// isLastShape is set, the final line ends at the first segment's start, closing the
        /// contour.
        /// </summary>
        private static void AppendPolylineShapeEntities(PolylineShape polylineShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService, bool isLastShape)
        {
            if (polylineShape.Points == null)
                return;

            var points = polylineShape.Points.Select(p => new Point2D(transformService.AdToCreo(p.X - boardOrigin.X), transformService.AdToCreo(p.Y - boardOrigin.Y))).ToArray();
            var lastIndex = polylineShape.Points.Length - 1;

            for (var lineIndex = 0; lineIndex < lastIndex; lineIndex++)
            {
                var point1 = points[lineIndex];
                // Within the polyline this snap just reuses the end point of the line added on the
                // previous pass.
                if (entities.LastOrDefault() is CurveSegment lastSegment)
                {
                    var lastPoint = GetSegmentLastPoint(lastSegment);
                    if (lastPoint != null)
                    {
                        point1 = lastPoint;
                    }
                }
                
                var point2 = points[lineIndex + 1];

                if (lineIndex == lastIndex - 1 && isLastShape)
                {
                    var firstSegment = entities.FirstOrDefault();
                    if (firstSegment != null)
                    {
                        var firstPoint = GetSegmentFirstPoint(firstSegment);
                        if (firstPoint != null)
                            point2 = firstPoint;
                    }
                }

                entities.Add(new CurveSegment
                {
                    EntityId = -1,
                    Entity = new ProEntityLine2D {Point0 = point1, Point1 = point2},
                    Backward = false
                });
            }
        }

        private static void AppendCircleShapeEntities(CircleShape circleShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            // Creo receives the circle as two half arcs. The second arc is always treated as last,
            // so its end snaps to the first segment in the list.
            var arcs = ShapeUtils.ConvertCircleIntoTwoArcs(circleShape, 0, 180, true);
            
            foreach (var arc in arcs)
            {
                AppendArcShapeEntities(arc, entities, boardOrigin, transformService, arc == arcs.Last());
            }
        }
        
        /// <summary>
        /// Rebuilds the B-spline as a Creo interpolating spline: its points are the start point,
        /// the curve evaluated at each interior knot, and the end point. End tangent angles come
        /// from the derivatives at parameters 0 and 1. Example: order 4 with 11 knots gives 11 − 8
        /// = 3 interior points (knots 4, 5 and 6), so 5 points in all.
        /// </summary>
        private static void AppendBSplineShapeEntities(BSplineShape splineShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            if (splineShape.Knots == null)
                return;

            var entity = new ProEntitySpline2D();
            entity.TanType = ProEntitySpline2D.TangencyType.NONE;

            var startTangent = splineShape.EvaluateDerivative(0);
            var endTangent = splineShape.EvaluateDerivative(1);

            var startCartesianAngle = GeometryUtil.CartesianAngle(startTangent.Item1, startTangent.Item2);
            // The end tangent is negated before taking its angle; both angles are in degrees and
            // are converted to radians below.
            var endCartesianAngle = GeometryUtil.CartesianAngle(-endTangent.Item1, -endTangent.Item2);

            entity.StartTangentAngle = startCartesianAngle / 180 * Math.PI;
            entity.EndTangentAngle = endCartesianAngle / 180 * Math.PI;
            
            var pointsCount = splineShape.Knots.Length - 2 * splineShape.Order;
            var order = splineShape.Order;

            var points = new Point2D[pointsCount + 2];

            var startPoint = splineShape.GetStartPoint();
            var endPoint = splineShape.GetEndPoint();
            points[0] = new Point2D(transformService.AdToCreo(startPoint.X - boardOrigin.X), transformService.AdToCreo(startPoint.Y - boardOrigin.Y));
            points[pointsCount+1] = new Point2D(transformService.AdToCreo(endPoint.X - boardOrigin.X), transformService.AdToCreo(endPoint.Y - boardOrigin.Y));

            for (var i = 0; i < pointsCount; i++)
            {
                var curvePoint = splineShape.Evaluate(splineShape.Knots[i + order]);
                // The evaluated coordinates are truncated to whole board units before the origin
                // shift and Creo conversion.
                var x = (int) curvePoint.Item1;
                var y = (int) curvePoint.Item2;
                points[i + 1] = new Point2D(transformService.AdToCreo(x - boardOrigin.X), transformService.AdToCreo(y - boardOrigin.Y));
            }

            entity.Points = points;
            entities.Add(new CurveSegment { EntityId = -1, Entity = entity });
        }

        private static void AppendEllipseShapeEntities(EllipseShape ellipseShape, List<CurveSegment> entities, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            
        }

        /// <summary>
        /// Converts the collection of connected shapes into polyline shape.
        /// </summary>
        /// <param name="sourceShapes">Collection of shapes to be transformed into the polyline.</param>
        /// <returns>Polyline shape based on the collection of shapes.</returns>
        public static PolylineShape ConvertConnectedShapesToSinglePolyline(List<GeometricShape> sourceShapes, GeometryTransformService transformService)
        {
            // The polyline starts at the first shape's start point. A polyline contributes every
            // point after its first, while any other shape contributes only its end point, so
            // curves become straight chords. Example: [Polyline(A,B,C), Arc(C→D)] gives A,B,C,D.
            if (sourceShapes == null)
                return null;

            if (!sourceShapes.Any())
                return new PolylineShape();

            var polylinePointsBuilder = new List<BoardPoint>{ sourceShapes.First().GetStartPoint() };
            foreach (var shape in sourceShapes)
            {
                if (shape is PolylineShape polylineShape)
                {
                    for (var index = 1; index < polylineShape.Points.Length; index++)
                        polylinePointsBuilder.Add(polylineShape.Points[index]);
                }
                else
                {
                    polylinePointsBuilder.Add(shape.GetEndPoint());
                }
            }

            var repairedPoints = RepairSmallSegments(polylinePointsBuilder.ToArray(), transformService);
            // After pruning, fewer than four points is treated as failure and null is returned.
            if (repairedPoints == null || repairedPoints.Length < 4)
                return null;
            
            return new PolylineShape
            {
                Points = repairedPoints
            };
        }

        /// <summary>
        /// Removes points of a polyline, which coordinates differ from the previous ones less than minimal pad size.
        /// Returns null, if there are not enough points.
        /// </summary>
        /// <param name="sourcePoints">Source collection of points to be checked.</param>
        /// <param name="transformService">Instance of a geometry transformation service.</param>
        /// <returns>Collection of points without points which are too close to the others.</returns>
        private static BoardPoint[] RepairSmallSegments(BoardPoint[] sourcePoints, GeometryTransformService transformService)
        {
            // Measures every segment in Creo units; pruning runs only when the shortest one is
            // below ShapeChecker.MinStartEndDistance, and otherwise the input array is returned as
            // is.
            var maxSegment = 0.0;
            var minSegment = double.MaxValue;

            var prevPoint = sourcePoints.First();
            for (var i = 1; i < sourcePoints.Count(); i++)
            {
                var currentPoint = sourcePoints[i];
                var currentCreoLength = transformService.AdToCreo((double)MathUtilities.GetDistanceBetweenPoints(currentPoint, prevPoint));
                if (maxSegment < currentCreoLength)
                    maxSegment = currentCreoLength;

                if (minSegment > currentCreoLength)
                    minSegment = currentCreoLength;
                
                prevPoint = currentPoint;
            }
            
            var minSegmentCreoLength = transformService.AdToCreo(ShapeChecker.MinStartEndDistance);
            if (minSegment < minSegmentCreoLength)
            {
                var resultPoints = sourcePoints.ToList();
                var lastPoint = sourcePoints.Last();

                // The walk runs backwards from the second-to-last point, comparing each point with
                // lastPoint, the nearest kept point after it, so the final point itself is never
                // removed.
                var lastPointIndex = sourcePoints.Count() - 2;
                
                for (var i = lastPointIndex; i >= 0; i--)
                {
                    var currentPoint = resultPoints[i];
                    var currentCreoLength = transformService.AdToCreo((double)MathUtilities.GetDistanceBetweenPoints(currentPoint, lastPoint));
                    
                    if (currentCreoLength >= minSegmentCreoLength)
                    {
                        lastPoint = currentPoint;
                        continue;
                    }

                    // Too few points left to prune further; the caller treats null as failure.
                    if (resultPoints.Count < 4)
                        return null;
                    
                    // last point can be removed for sure if it is start/end point
                    if (i == 0)
                    {
                        resultPoints.RemoveAt(i + 1);
                        continue;
                    }

                    // compare length to projected point (distance to previous point)
                    var previousPoint = resultPoints[i - 1];
                    var prevLength = transformService.AdToCreo((double)MathUtilities.GetDistanceBetweenPoints(currentPoint, previousPoint));

                    // A short segment is resolved by dropping one of its ends. The successor goes
                    // when the current point is closer to it than to its predecessor and the
                    // successor is not the final point; otherwise the current point goes. Example:
                    // A,B,C,D,E with D–E too short: at D, which is the second-to-last point, D is
                    // removed, giving A,B,C,E.
                    if (currentCreoLength < prevLength && i != lastPointIndex)
                    {
                        resultPoints.RemoveAt(i + 1);
                        lastPoint = currentPoint;
                    }
                    else
                    {
                        resultPoints.RemoveAt(i);
                    }
                }

                return resultPoints.ToArray();
            }

            return sourcePoints;
        }

        /// <summary>
        /// Results are marked Preprocessed so later calls return them at once. Validation runs on
        /// the whole shape first. After that, a ComplexShape input has its null children dropped
        /// and each child preprocessed in place. shape must not be null, because Preprocessed is
        /// read before any check.
        /// </summary>
        public GeometricShape PreprocessShape(GeometricShape shape)
        {
            if (shape.Preprocessed)
                return shape;

            var output = ShapeChecker.ValidateShape(shape, new List<PolylineShape>(), out _);
            if (output != null)
                output.Preprocessed = true;

            // Child replacement changes the input object; output is whatever ValidateShape
            // returned, which may be a different instance or null.
            if (shape is ComplexShape complex)
                complex.Shapes = complex.Shapes.Where(s => s != null).Select(s => PreprocessShape(s)).ToArray();

            return output;
        }
    }
}
