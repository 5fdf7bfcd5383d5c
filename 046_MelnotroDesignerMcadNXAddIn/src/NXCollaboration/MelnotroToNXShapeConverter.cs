/*
 * Converts board geometry in both directions between the board model and NX. Board shapes and
 * holes become lines and arcs created through the sketch's owning part and added to the sketch.
 * Sketches, extrudes, hole features, decals and component parameters are read back into shapes,
 * holes, cutouts, cavities and copper layers. Reading a sketch first collects its entities into
 * one ordered path. Line segments are then stitched into polylines and the pieces are re-ordered
 * end to end. All state is the three injected services plus ConstraintOption, which the line and
 * arc helpers pass to every AddGeometry call.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen;
using NXOpen.Display;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Exported for MEF composition, so the three services arrive through the importing constructor
    /// and each instance holds nothing else but ConstraintOption.
    /// </summary>
    [Export]
    public class MelnotroToNXShapeConverter
    {
        private const double CloseEpsilon = 1e-7;

        /// <summary>
        /// Set once in the constructor and only read afterwards. This service scales lengths
        /// between board units and NX units; the casts around its results truncate to whole board
        /// units.
        /// </summary>
        private IMeasurementUnitsService measurementUnitsService;
        /// <summary>
        /// Maps board points onto a sketch plane as Point3d values and maps NX points back to board
        /// points.
        /// </summary>
        private TransformService transformService;
        /// <summary>
        /// Only receives warnings here; errors are raised as exceptions instead.
        /// </summary>
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Constraint inference used when rectangle, slot, polyline and arc geometry is added to a
        /// sketch; circles ignore it and are added with no inferred constraints.
        /// </summary>
        public NXOpen.Sketch.InferConstraintsOption ConstraintOption { get; set; } = NXOpen.Sketch.InferConstraintsOption.InferCoincidentConstraints;

        [ImportingConstructor]
        public MelnotroToNXShapeConverter(TransformService transformService,
            IMeasurementUnitsService measurementUnitsService,
            IErrorHandlingService errorHandlingService)
        {
            this.measurementUnitsService = measurementUnitsService;
            this.transformService = transformService;
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Validation may return a different shape than the one passed in, and every later step
        /// works only on the returned shape. The sketch must already exist, since its name, plane
        /// and owning part are read. Circles, complex outlines and polylines are drawn, Empty adds
        /// nothing, and any other type throws.
        /// </summary>
        public void CreateSketchFromShape(GeometricShape shp, ref NXOpen.Sketch sketch, bool fixSilently = false)
        {
            var needShowFixWarning = false;
            // The empty polyline list and the null argument are passed straight to the validator;
            // needFix reports whether the validator altered the geometry.
            var validatedShape = ShapeChecker.ValidateShape(shp, new List<PolylineShape>(), out var needFix, null);

            // The warning is formatted with the sketch name so the user can tell which sketch was
            // adjusted; fixSilently suppresses it without changing the geometry that is drawn.
            if (!fixSilently && (needShowFixWarning || needFix))
            {
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, sketch.Name));
            }

            switch (validatedShape.ShapeType)
            {
                case GeometricShapeType.Circle:
                    AppendCircleToSketch(validatedShape as CircleShape, ref sketch);
                    break;
                case GeometricShapeType.Complex:
                    CreateComplexShapeSketch(validatedShape as ComplexShape, ref sketch, ref needShowFixWarning);
                    break;
                case GeometricShapeType.Polyline:
                    // A single point cannot form a segment, so such a polyline adds nothing
                    // instead of reaching the sketch.
                    if ((validatedShape as PolylineShape).Points.Count() < 2)
                    {
                        break;
                    }
                    AppendPolylineToSketch(validatedShape as PolylineShape, sketch);
                    break;
                case GeometricShapeType.Empty:
                    break;
                default:
                    throw new InformationMessageException("Attempt to create cutout of unsupported type!");
            }
        }

        private void AppendCircleToSketch(CircleShape circle, ref NXOpen.Sketch sketch)
        {
            CreateCircleInSketch(circle.Center, circle.Diameter, ref sketch);
        }

        /// <summary>
        /// The diameter is taken in board coordinates and halved before conversion to NX units.
        /// The arc spans the full 0 to 2π range, which makes it a closed circle in the sketch plane.
        /// </summary>
        private void CreateCircleInSketch(BoardPoint center, double diameter, ref NXOpen.Sketch sketch)
        {
            // The center is placed on this sketch's plane, so the arc below lands in the same
            // plane as other geometry already in the sketch.
            var centerPoint = transformService.ConvertBoardPointToPoint3d(center, sketch);
            var radius = measurementUnitsService.ConvertToNXUnits(diameter / 2, BoardUnitType.Coords);

            // Creating the arc with the sketch orientation keeps its plane matched to the sketch;
            // the angles are in radians.
            var circle = sketch.OwningPart.Curves.CreateArc(centerPoint, sketch.Orientation, radius, 0.0, 2 * Math.PI);

            // Added with InferNoConstraints whatever ConstraintOption holds, because a full circle
            // has no endpoints to join.
            sketch.AddGeometry(circle, NXOpen.Sketch.InferConstraintsOption.InferNoConstraints);
        }

        /// <summary>
        /// Builds a rectangle of size X by Y centered on center, rotated by rotation degrees, from
        /// four separate lines. Example: center (0,0), size (4,2), rotation 0 gives point1 (2,0),
        /// point2 (2,1), point3 (-2,1), point4 (2,-1), point5 (-2,-1), and the lines run 3-2-4-5-3
        /// as one closed loop.
        /// </summary>
        private void CreateRectInSketch(BoardPoint center, BoardPoint size, double rotation, ref NXOpen.Sketch sketch)
        {
            var centerPoint = transformService.ConvertBoardPointToPoint3d(center, sketch);
            // The size goes through the overload that takes no sketch, and only its X and Y are
            // used, as side lengths.
            var boardSize = transformService.ConvertBoardPointToPoint3d(size);

            double angleInRadians = MathUtilities.DegreesToRadians(rotation);
            double perpendicularAngleInRadians = angleInRadians + Math.PI / 2;

            var part = sketch.OwningPart as NXOpen.Part;

            // point1 is the midpoint of the edge at +X/2 along the rotated axis, and point2 is the
            // corner Y/2 beyond it on the perpendicular.
            var point1 = new Point3d(
                centerPoint.X + (boardSize.X / 2) * Math.Cos(angleInRadians),
                centerPoint.Y + (boardSize.X / 2) * Math.Sin(angleInRadians),
                sketch.Origin.Z);
            var point2 = new Point3d(
                point1.X + (boardSize.Y / 2) * Math.Cos(perpendicularAngleInRadians),
                point1.Y + (boardSize.Y / 2) * Math.Sin(perpendicularAngleInRadians),
                sketch.Origin.Z);

            // Twice the vector from point1 back to the center spans the full X side, so adding it
            // to point2 crosses to the opposite corner.
            var vector1 = new NXOpen.VectorArithmetic.Vector3(centerPoint.X - point1.X, centerPoint.Y - point1.Y, centerPoint.Z - point1.Z) * 2;
            var point3 = new Point3d(
                point2.X + vector1.x,
                point2.Y + vector1.y,
                point2.Z + vector1.z);

            // Twice the vector from point2 to point1 spans the full Y side and gives the corner
            // mirrored across the axis.
            var vector2 = new NXOpen.VectorArithmetic.Vector3(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z) * 2;
            var point4 = new Point3d(
                point2.X + vector2.x,
                point2.Y + vector2.y,
                point2.Z + vector2.z);
            var point5 = new Point3d(
                point4.X + vector1.x,
                point4.Y + vector1.y,
                point4.Z + vector1.z);

            // The endpoints are shared between consecutive lines, so coincident inference can tie
            // the four lines into a closed profile.
            var line1 = part.Curves.CreateLine(point3, point2);
            var line2 = part.Curves.CreateLine(point2, point4);
            var line3 = part.Curves.CreateLine(point4, point5);
            var line4 = part.Curves.CreateLine(point5, point3);

            sketch.AddGeometry(line1, ConstraintOption);
            sketch.AddGeometry(line2, ConstraintOption);
            sketch.AddGeometry(line3, ConstraintOption);
            sketch.AddGeometry(line4, ConstraintOption);
        }

        /// <summary>
        /// Builds a slot whose size X is the overall length along the rotated axis and Y the width.
        /// Two straight sides are joined by semicircular caps of radius Y/2. Example: center (0,0),
        /// size (6,2), rotation 0 gives sides from (-2,1) to (2,1) and from (2,-1) to (-2,-1). The
        /// caps pass through (3,0) and (-3,0).
        /// </summary>
        private void CreateSlotInSketch(BoardPoint center, BoardPoint size, double rotation, ref NXOpen.Sketch sketch)
        {
            var centerPoint = transformService.ConvertBoardPointToPoint3d(center, sketch);
            var boardSize = transformService.ConvertBoardPointToPoint3d(size);

            double angleInRadians = MathUtilities.DegreesToRadians(rotation);
            double perpendicularAngleInRadians = angleInRadians + Math.PI / 2;

            // Half the straight length: the overall length minus one cap diameter, halved. For the
            // example, (6-2)/2 = 2.
            var lenghx = (boardSize.X - boardSize.Y) / 2;
            // Distance from the center to each cap's apex; it equals lenghx plus the cap radius
            // Y/2.
            var radi = boardSize.X / 2;

            var point1 = new Point3d(
                centerPoint.X + (lenghx) * Math.Cos(angleInRadians),
                centerPoint.Y + (lenghx) * Math.Sin(angleInRadians),
                sketch.Origin.Z);
            var point2 = new Point3d(
                point1.X + (boardSize.Y / 2) * Math.Cos(perpendicularAngleInRadians),
                point1.Y + (boardSize.Y / 2) * Math.Sin(perpendicularAngleInRadians),
                sketch.Origin.Z);

            // Twice the vector from point2 down to point1 spans the full width, so point3 is the
            // lower corner at the same end.
            var vector1 = new NXOpen.VectorArithmetic.Vector3(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z) * 2;
            var point3 = new Point3d(
                point2.X + vector1.x,
                point2.Y + vector1.y,
                point2.Z + vector1.z);

            // Twice the vector from point1 back to the center spans the straight length, moving
            // both corners to the opposite end (point5 and point6).
            var vector2 = new NXOpen.VectorArithmetic.Vector3(centerPoint.X - point1.X, centerPoint.Y - point1.Y, centerPoint.Z - point1.Z) * 2;
            var point5 = new Point3d(
                point3.X + vector2.x,
                point3.Y + vector2.y,
                point3.Z + vector2.z);
            var point6 = new Point3d(
                point2.X + vector2.x,
                point2.Y + vector2.y,
                point2.Z + vector2.z);

            // Once normalized, the direction is scaled to radi, so pointEnd and pointStart become
            // the cap apexes on either side of the center.
            vector2.Normalize();
            var vectorEnd = vector2 * radi;

            var pointEnd = new Point3d(
                centerPoint.X + vectorEnd.x,
                centerPoint.Y + vectorEnd.y,
                centerPoint.Z + vectorEnd.z);

            var vectorStart = vectorEnd * (-1);
            var pointStart = new Point3d(
                centerPoint.X + vectorStart.x,
                centerPoint.Y + vectorStart.y,
                centerPoint.Z + vectorStart.z);

            var part = sketch.OwningPart as NXOpen.Part;

            var line1 = part.Curves.CreateLine(point6, point2);
            var line2 = part.Curves.CreateLine(point3, point5);
            // Three-point arc form, in which the middle argument is a point on the arc. Each cap
            // runs from one side's corner, through the apex, to the other side's corner.
            var arc1 = part.Curves.CreateArc(point2, pointStart, point3, false, out _);
            var arc2 = part.Curves.CreateArc(point5, pointEnd, point6, false, out _);


            sketch.AddGeometry(line1, ConstraintOption);
            sketch.AddGeometry(line2, ConstraintOption);
            sketch.AddGeometry(arc1, ConstraintOption);
            sketch.AddGeometry(arc2, ConstraintOption);
        }

        /// <summary>
        /// A null shape or one with no members adds nothing. Otherwise the members are filtered and
        /// then drawn in the order they are listed.
        /// </summary>
        private void CreateComplexShapeSketch(ComplexShape complexShape, ref NXOpen.Sketch sketch, ref bool skippedGrapgics)
        {
            if (complexShape == null || complexShape.Shapes.Count() == 0)
            {
                return;
            }

            // The copied list is what gets filtered, so the ComplexShape's own array is left
            // untouched.
            List<GeometricShape> shapes = PrepareShapeList(complexShape.Shapes.ToList());

            CreateSketchFromListOfShapes(shapes, ref sketch, ref skippedGrapgics);
        }

        /// <summary>
        /// Each member is added as its own geometry, in list order.
        /// </summary>
        private void CreateSketchFromListOfShapes(List<GeometricShape> shapes, ref NXOpen.Sketch sketch,
            ref bool skippedGrapgics, bool allowSingleContourOnly = true)
        {
            foreach (var shape in shapes)
            {
                switch (shape.ShapeType)
                {
                    case GeometricShapeType.Arc:
                        AppendArcToSketch(shape as ArcShape, ref sketch);
                        break;
                    case GeometricShapeType.Circle:
                        // A full circle may stand alone but cannot be one piece of a multi-shape
                        // outline; such an outline throws before that circle is drawn.
                        if (shapes.Count > 1)
                        {
                            throw new InformationMessageException("Attempt to create full circle in complex board outline!");
                        }
                        AppendCircleToSketch(shape as CircleShape, ref sketch);
                        break;
                    case GeometricShapeType.Polyline:
                        AppendPolylineToSketch(shape as PolylineShape, sketch);
                        break;
                    default:
                        // Any other member type, such as a spline or a nested complex shape, is
                        // rejected with an ArgumentException.
                        throw new ArgumentException("Unsupported shape type!", nameof(shapes));
                }
            }
        }

        /// <summary>
        /// Filtering happens only when the list contains at least one arc; then polylines with
        /// fewer than two points are dropped. The filtered list is returned only if something was
        /// removed, otherwise the original list. Example: [arc, 1-point polyline, 3-point polyline]
        /// returns [arc, 3-point polyline].
        /// </summary>
        private List<GeometricShape> PrepareShapeList(List<GeometricShape> sourceShapes)
        {
            List<GeometricShape> shapes = new List<GeometricShape>();
            var isWelded = true;
            if (sourceShapes.FirstOrDefault(s => s.ShapeType == GeometricShapeType.Arc) != null)
            {
                shapes = sourceShapes.Where(s => s.ShapeType != GeometricShapeType.Polyline || (s as PolylineShape).Points.Length > 1).ToList();

                if (shapes.Count != sourceShapes.Count)
                {
                    isWelded = false;
                }
            }

            if (!isWelded)
            {
                return shapes;
            }

            return sourceShapes;
        }

        /// <summary>
        /// A polyline of n points becomes n-1 separate lines between consecutive points. A closed
        /// outline therefore needs its first point repeated at the end to get the closing segment.
        /// </summary>
        private void AppendPolylineToSketch(PolylineShape pline, NXOpen.Sketch sketch)
        {
            if (pline.Points.Length < 2)
            {
                return;
            }
            var part = sketch.OwningPart as NXOpen.Part;
            for (int i = 1; i < pline.Points.Length; i++)
            {
                // Both ends are converted for every segment, so each interior point is converted
                // twice; the lines share exactly equal coordinates at their joints.
                var startPt = transformService.ConvertBoardPointToPoint3d(pline.Points[i - 1], sketch);
                var endPt = transformService.ConvertBoardPointToPoint3d(pline.Points[i], sketch);
                var plineElement = part.Curves.CreateLine(startPt, endPt);
                sketch.AddGeometry(plineElement, ConstraintOption);
            }
        }

        /// <summary>
        /// The arc radius is converted with the service's default unit (board coordinates), as
        /// circles are.
        /// </summary>
        private void AppendArcToSketch(ArcShape arc, ref NXOpen.Sketch sketch)
        {
            // Start and end are placed on the sketch plane, and the radius is then expressed in
            // the same NX units.
            var arcStartPoint = transformService.ConvertBoardPointToPoint3d(arc.StartPoint, sketch);
            var arcEndPoint = transformService.ConvertBoardPointToPoint3d(arc.EndPoint, sketch);
            var arcRadius = measurementUnitsService.ConvertToNXUnits(arc.Radius);
            // The large-arc and clockwise flags choose one of the arcs of this radius that join
            // the two points.
            var doubleArc = new DoubleArc(arcStartPoint.X, arcStartPoint.Y, arcEndPoint.X, arcEndPoint.Y, arcRadius, arc.IsLargeArc, arc.Clockwise);
            // The point computed here is passed as the through-point of the three-point arc below,
            // which pins down which arc is drawn.
            ArcUtils.GetArcMidPoint(doubleArc, out var xc, out var yc);
            var arcCenterPoint = new Point3d(xc, yc, arcStartPoint.Z);
            // The through-point takes the start point's Z, so all three points lie at the sketch
            // plane's height.
            var nxArc = sketch.OwningPart.Curves.CreateArc(arcStartPoint, arcCenterPoint, arcEndPoint, false, out _);

            sketch.AddGeometry(nxArc, ConstraintOption);
        }

        /// <summary>
        /// extendSize enlarges the hole before drawing. Rect and slot holes receive the whole
        /// vector added to Size, while round holes add only its X to the diameter. Example:
        /// diameter 100 with extendSize (10,10) draws a circle of diameter 110.
        /// </summary>
        public void AddHoleInSketch(BoardHole hole, NXOpen.Sketch sketch, BoardPoint extendSize)
        {
            switch (hole.HoleType)
            {
                case HoleType.Round:
                    CreateCircleInSketch(hole.Location, hole.Diameter + extendSize.X, ref sketch);
                    break;
                case HoleType.Rect:
                    CreateRectInSketch(hole.Location, hole.Size + extendSize, hole.Rotation, ref sketch);
                    break;
                case HoleType.Slot:
                    CreateSlotInSketch(hole.Location, hole.Size + extendSize, hole.Rotation, ref sketch);
                    break;
                default:
                    throw new InformationMessageException("Attempt to create hole of unsupported type!");
            }
        }

        #region Melnotro to NX conversions

        /// <summary>
        /// Reads the first parent feature whose type is SKETCH, compared case-insensitively. When
        /// there is none, the cast yields null, the shape list is empty, and an empty ComplexShape
        /// results.
        /// </summary>
        public ComplexShape ConvertExtrudeFeatureToComplexShape(Feature feature)
        {
            var featureSketch = feature.GetParents().FirstOrDefault(f =>f.FeatureType.Equals("SKETCH", StringComparison.OrdinalIgnoreCase)) as SketchFeature;
            var shapes = ConvertSketchFeatureToShapes(featureSketch);
            return new ComplexShape { Shapes = shapes.ToArray() };
        }

        /// <summary>
        /// A null feature or a feature without a sketch returns no shapes. Otherwise the sketch's
        /// entities are ordered into a path, and the largest endpoint gap on that path is used as a
        /// joining tolerance.
        /// </summary>
        public IEnumerable<GeometricShape> ConvertSketchFeatureToShapes(SketchFeature sketchFeature)
        {
            var sketch = sketchFeature?.Sketch;
            if (sketch == null)
            {
                return Enumerable.Empty<GeometricShape>();
            }
            var bounds = sketch.GetPointsAndEntities();
            var path = bounds.GetSequence();

            // A path shorter than the collected entities means some entities were not chained into
            // the single contour. This only logs a warning, and the conversion continues with the
            // path as found.
            if (path.Count() != bounds.Count())
            {
                errorHandlingService.LogWarning("Sketch for board outline is wrong. Sketches with multiple contours are not supported." +
                    " Please use Hole features for creating holes and extruded cuts for creating cutouts.");
            }

            var maxGap = path.GetMaxGapDistances();

            return CreateGeometricShapesFromProfilePath(path, sketch, maxGap);
        }

        /// <summary>
        /// Each path tuple carries a curve, its start and end points, and a clockwise flag. Lines
        /// are converted first into two-point polylines, which are then stitched together. Arcs,
        /// circles and splines go straight to the result. Finally every piece is re-ordered end to
        /// end. At least one shape must come out, since First throws on an empty list.
        /// </summary>
        private IEnumerable<GeometricShape> CreateGeometricShapesFromProfilePath(IEnumerable<Tuple<NXOpen.Curve, NXOpen.Point3d, NXOpen.Point3d, bool>> path, NXOpen.Sketch sketch, double maxGap = 0)
        {
            var session = UFSession.GetUFSession();
            List<GeometricShape> shapes = new List<GeometricShape>();
            List<PolylineShape> polylineShapes = new List<PolylineShape>();

            foreach (var point in path)
            {
                // Types are matched exactly through GetType, so a curve of any other runtime type
                // falls through to the exception below.
                if (point.Item1.GetType() == typeof(NXOpen.Line))
                {
                    var line = point.Item1 as NXOpen.Line;
                    var startPt = transformService.ConvertPoint3dToBoardPoint(line.StartPoint);
                    var endPt = transformService.ConvertPoint3dToBoardPoint(line.EndPoint);
                    var polyline = new PolylineShape { Points = new[] { startPt, endPt } };
                    polylineShapes.Add(polyline);
                    continue;
                }

                if (point.Item1.GetType() == typeof(NXOpen.Arc))
                {
                    var arc = point.Item1 as NXOpen.Arc;
                    var center = arc.CenterPoint;
                    var diameter = arc.Radius * 2;

                    // The UF query returns 1 for a closed curve, and that case becomes a full
                    // circle rather than an arc.
                    if (session.Modl.AskCurveClosed(arc.Tag) == 1)
                    {
                        // The diameter is cast to int, which truncates: 2.7 board units become 2.
                        CircleShape circle = new CircleShape
                        {
                            Center = transformService.ConvertPoint3dToBoardPoint(center),
                            Diameter = (int)measurementUnitsService.ConvertFromNXUnits(diameter)
                        };
                        shapes.Add(circle);
                    }
                    else
                    {
                        // The tuple's endpoints and clockwise flag are used instead of the arc's
                        // own ends, so the arc follows the direction in which the path traverses
                        // it.
                        var clockwise = point.Item4;
                        var xc = arc.CenterPoint.X;
                        var yc = arc.CenterPoint.Y;

                        var xStart = point.Item2.X;
                        var yStart = point.Item2.Y;
                        var xEnd = point.Item3.X;
                        var yEnd = point.Item3.Y;

                        // The large-arc flag is derived from the endpoints, the center and the
                        // direction, because an arc shape holds only endpoints, radius and these
                        // two flags.
                        var isLargeArc = ArcUtils.GetIsLargeArc(xStart, yStart, xEnd, yEnd, xc, yc, clockwise);
                        var doubleArc = new DoubleArc(xStart, yStart, xEnd, yEnd, arc.Radius, isLargeArc, clockwise);

                        // Each length is converted with Convert.ToInt32, which rounds to nearest,
                        // with ties going to even. A value of 2.7 becomes 3 here but would become
                        // 2 through the int casts used elsewhere.
                        var boardArc = doubleArc.ToArcShape(d => Convert.ToInt32(measurementUnitsService.ConvertFromNXUnits(d)));
                        shapes.Add(boardArc);
                    }
                }
                else if (point.Item1.GetType() == typeof(NXOpen.Spline))
                {
                    var spline = (NXOpen.Spline)point.Item1;

                    // Control points come from the spline's poles, converted one by one, and order
                    // and knots are copied as they are.
                    var nxSplinePoints = spline.Get3DPoles();

                    var poleCount = nxSplinePoints.Count();
                    var boardCntrolPoints = new BSplineShape
                    {
                        Order = spline.Order,
                        Knots = spline.GetKnots(),
                        ControlPoints = new BoardPoint[poleCount]
                    };


                    for (var i = 0; i < poleCount; ++i)
                    {
                        boardCntrolPoints.ControlPoints[i] = transformService.ConvertPoint3dToBoardPoint(nxSplinePoints[i]);
                    }

                    boardCntrolPoints.StartPoint = boardCntrolPoints.ControlPoints[0];
                    boardCntrolPoints.EndPoint = boardCntrolPoints.ControlPoints[poleCount - 1];
                    // The spline counts as closed when its first and last poles are within 20
                    // board units of each other.
                    boardCntrolPoints.Closed = boardCntrolPoints.StartPoint.IsCloseTo(boardCntrolPoints.EndPoint, 20);
                    shapes.Add(boardCntrolPoints);
                }
                else
                {
                    // Any other curve type stops the whole conversion and names the type in the
                    // message.
                    var curveType = point.Item1.GetType().Name;
                    throw new InformationMessageException($"Unsupported curve type '{curveType}' for board outline! Please replace that entities with line and arc segments.");
                }
            }


            // Stitches two-point segments into polylines by exact endpoint equality. Example: A
            // (0,0)-(1,0), B (1,1)-(1,0), C (0,1)-(0,0). The chain takes A, appends (1,1) from B,
            // then matches C at its head, reverses to (1,1),(1,0),(0,0), and appends (0,1).
            List<BoardPoint> plinePoints = new List<BoardPoint>();
            while (polylineShapes.Count > 0)
            {
                plinePoints.AddRange(polylineShapes.First().Points);
                polylineShapes.RemoveAt(0);

                while (true)
                {
                    // Either end of a candidate may match the chain's last point, because segments
                    // on a path can point either way.
                    var foundShape =
                        polylineShapes.Find(p => plinePoints.Last() == p.GetStartPoint() || plinePoints.Last() == p.GetEndPoint());

                    if (foundShape == null)
                    {
                        // If nothing extends the tail, a segment touching the head is sought
                        // instead.
                        foundShape = polylineShapes.Find(p => plinePoints.First() == p.GetEndPoint() || plinePoints.First() == p.GetStartPoint());
                        if (foundShape != null)
                        {
                            // Reversing makes the head the tail, so the append below always works
                            // on the last point.
                            plinePoints.Reverse();
                        }
                    }

                    // A chain that nothing extends is closed off as one polyline, and the outer
                    // loop starts a new chain from the next unused segment.
                    if (foundShape == null)
                    {
                        var polyline = new PolylineShape { Points = plinePoints.ToArray() };
                        shapes.Add(polyline);
                        plinePoints.Clear();
                        break;
                    }
                    else
                    {
                        // The segment's far end is appended; its near end equals the current last
                        // point and would otherwise repeat.
                        if (plinePoints.Last() == foundShape.GetStartPoint())
                        {
                            plinePoints.Add(foundShape.GetEndPoint());
                        }
                        else
                        {
                            plinePoints.Add(foundShape.GetStartPoint());
                        }
                        polylineShapes.Remove(foundShape);
                    }
                }
            }
            if (plinePoints.Count > 0)
            {
                var polyline = new PolylineShape { Points = plinePoints.ToArray() };
                shapes.Add(polyline);
                plinePoints.Clear();
            }

            // Re-orders all pieces into one sequence starting from the first shape. Arcs, circles
            // and splines come before the stitched polylines in the list at this point.
            var pathSequence = new List<GeometricShape>();
            pathSequence.Add(shapes.First());
            shapes.RemoveAt(0);
            // The NX gap is truncated to whole board units and then added to the linear tolerance,
            // so endpoints up to that distance apart still count as connected.
            var maxGapToInt = (int)measurementUnitsService.ConvertFromNXUnits(maxGap);

            while (shapes.Count > 0)
            {
                BoardPoint lastPt = pathSequence.Last().GetEndPoint();
                // A shape whose start meets the current end is taken as it is.
                var pt = shapes.Find(s => MathUtilities.AreClose(lastPt, s.GetStartPoint(), Precision.ADLinearTolerance + maxGapToInt));
                if (pt == null)
                {
                    // A shape that meets by its end is reversed in place, so its start follows on
                    // from the current end.
                    pt = shapes.Find(s => MathUtilities.AreClose(lastPt, s.GetEndPoint(), Precision.ADLinearTolerance + maxGapToInt));
                    if(pt != null)
                    {
                        pt.Reverse();
                    }
                }
                if (pt == null)
                {
                    // The chain stops at the first gap, and any shapes still unmatched are left
                    // out of the result.
                    break;
                }
                pathSequence.Add(pt);
                shapes.Remove(pt);
            }

            return pathSequence;
        }

        /// <summary>
        /// No shapes throws. A single circle gives a round hole, and a single polyline gives a
        /// rectangular hole when it qualifies. Several shapes are tried as a slot. Anything else
        /// returns null, and the feature's parameters are copied only when a hole was built.
        /// </summary>
        public BoardHole ConvertExtrudeFeatureToBoardHole(Feature feature)
        {
            BoardHole boardHole = null;

            var featureSketch = feature.GetParents().FirstOrDefault(f => f.FeatureType.Equals("SKETCH", StringComparison.OrdinalIgnoreCase)) as SketchFeature;
            var shapesInSketch = ConvertSketchFeatureToShapes(featureSketch);

            if (shapesInSketch.Count() == 0)
            {
                throw new InformationMessageException("Can't find hole profile in board");
            }

            if (shapesInSketch.Count() == 1)
            {
                var shapeInSketch = shapesInSketch.First();
                if (shapeInSketch.ShapeType == GeometricShapeType.Circle)
                {
                    CircleShape circle = shapeInSketch as CircleShape;
                    boardHole = CreateCircularHole(circle);
                }
                else if (shapeInSketch.ShapeType == GeometricShapeType.Polyline)
                {
                    PolylineShape pline = shapeInSketch as PolylineShape;
                    // Returns null unless the polyline is a closed five-point rectangle.
                    boardHole = CreateRectangularHole(pline);
                }
            }
            else
            {
                // Succeeds only for exactly four shapes, two of them polylines; otherwise the
                // result is null.
                boardHole = CreateSlotHole(shapesInSketch);
            }

            //need to extract hole name if exist
            if (boardHole != null)
            {
                var designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator);
                var associatedDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator);
                var uniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId);
                var originalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator);
                // Empty parameter strings are stored as null, so an absent and an empty value look
                // the same to callers.
                boardHole.Designator = string.IsNullOrEmpty(designator) ? null : designator;
                boardHole.AssociatedComponentDesignator = string.IsNullOrEmpty(associatedDesignator) ? null : associatedDesignator;
                boardHole.UniqueID = string.IsNullOrEmpty(uniqueId) ? null : uniqueId;
                boardHole.OriginalDesignator = string.IsNullOrEmpty(originalDesignator) ? null : originalDesignator;
                boardHole.IsPlated = feature.IsPlated();
            }

            return boardHole;
        }

        /// <summary>
        /// Needs the board outline feature, found by the name derived from BoardOutline, so that
        /// counters can be placed on the top or bottom side. Without it, an empty list is returned
        /// even if hole features were passed.
        /// </summary>
        public List<BoardHole> ConvertHoleFeatureToBoardHoles(NXOpen.Part boardPart, IEnumerable<BodyFeature> holeFeatures)
        {
            UFSession.GetUFSession();
            var holes = new List<BoardHole>();

            var paramName = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);
            var boardFeature = boardPart.Features.GetFeatures().Where(x => x.Name == paramName).FirstOrDefault();

            if (boardFeature == null)
            {
                return holes;
            }

            foreach (var feature in holeFeatures)
            {
                var boardHole = ConvertHoleFeatureToBoardHole(boardFeature, feature);
                holes.Add(boardHole);
            }

            return holes;
        }

        /// <summary>
        /// Parameters, plating and location are filled for every feature. Diameter and counter data
        /// are filled only for simple, counterbore and countersink hole types. Any other type
        /// returns the hole with just the common fields. Lengths are truncated to whole board units
        /// by the int casts.
        /// </summary>
        public BoardHole ConvertHoleFeatureToBoardHole(Feature boardFeature, BodyFeature feature)
        {
            var session = UFSession.GetUFSession();

            var designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator);
            var associatedDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator);
            var uniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId);
            var originalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator);
            var isPlated = feature.IsPlated();
            var location = transformService.ConvertPoint3dToBoardPoint(feature.Location);

            var boardHole = new BoardHole()
            {
                Designator = string.IsNullOrEmpty(designator) ? null : designator,
                AssociatedComponentDesignator = string.IsNullOrEmpty(associatedDesignator) ? null : associatedDesignator,
                UniqueID = string.IsNullOrEmpty(uniqueId) ? null : uniqueId,
                OriginalDesignator = string.IsNullOrEmpty(originalDesignator) ? null : originalDesignator,
                IsPlated = isPlated,
                Location = location
            };

            // Hole types are compared case-insensitively; a simple hole has no counter, and its
            // Size is square with the diameter on both axes.
            if (feature.FeatureType.Equals(FeatureExtension.SimpleHoleFeatureType, StringComparison.OrdinalIgnoreCase))
            {
                boardHole.CounterType = Mechatronic.Contracts.CounterType.None;
                var diameter = (int)measurementUnitsService.ConvertFromNXUnits(feature.GetHoleFeatureDiameter());
                boardHole.Size = new BoardPoint(diameter, diameter, 0);
                boardHole.Diameter = diameter;
            }
            else if (feature.FeatureType.Equals(FeatureExtension.CounterboreHoleFeatureType, StringComparison.OrdinalIgnoreCase))
            {
                // The UF call returns the counterbore diameter, hole diameter and counterbore
                // depth as expression strings; they are parsed before unit conversion.
                session.Modl.AskCBoreHoleParms(feature.Tag, 0,
                    out var counterDiameterTemp,
                    out var diameterTemp,
                    out var counterDepthTemp,
                    out string _,
                    out string _,
                    out int _);
                // Which face the hole sits nearer to decides whether the counter is upper or
                // lower.
                var isCounterOnTop = IsHoleOnTop(boardFeature, feature);
                boardHole.CounterType = isCounterOnTop ? Mechatronic.Contracts.CounterType.UpperCylindrical : Mechatronic.Contracts.CounterType.LowerCylindrical;
                boardHole.CounterSize = (int)measurementUnitsService.ConvertFromNXUnits(FeatureExtension.ParseValueForHole(counterDiameterTemp));
                boardHole.CounterDepth = (int)measurementUnitsService.ConvertFromNXUnits(FeatureExtension.ParseValueForHole(counterDepthTemp));
                var diameter = (int)measurementUnitsService.ConvertFromNXUnits(FeatureExtension.ParseValueForHole(diameterTemp));
                boardHole.Size = new BoardPoint(diameter, diameter, 0);
                boardHole.Diameter = diameter;
            }
            else if (feature.FeatureType.Equals(FeatureExtension.CountersinkHoleFeatureType, StringComparison.OrdinalIgnoreCase))
            {
                session.Modl.AskCSunkHoleParms(feature.Tag, 0,
                    out var countersinkDiameterTemp,
                    out var diameterTemp,
                    out var depthTemp,
                    out string countersinkAngleTemp,
                    out _,
                    out int _);
                var isCounterOnTop = IsHoleOnTop(boardFeature, feature);
                boardHole.CounterType = isCounterOnTop ? Mechatronic.Contracts.CounterType.UpperConical : Mechatronic.Contracts.CounterType.LowerConical;
                boardHole.CounterSize = (int)measurementUnitsService.ConvertFromNXUnits(FeatureExtension.ParseValueForHole(countersinkDiameterTemp));
                // The countersink angle is parsed but not passed through unit conversion, since it
                // is an angle and not a length.
                boardHole.CounterAngle = FeatureExtension.ParseValueForHole(countersinkAngleTemp);
                var diameter = (int)measurementUnitsService.ConvertFromNXUnits(FeatureExtension.ParseValueForHole(diameterTemp));
                boardHole.Size = new BoardPoint(diameter, diameter, 0);
                boardHole.Diameter = diameter;
            }

            return boardHole;
        }

        /// <summary>
        /// The board feature must be an Extrude, because the cast result is used without a check.
        /// Only Z coordinates are compared. Example: top at 1.6, bottom at 0 and hole at 1.5 give
        /// distances 0.1 and 1.5, so the hole is on top; a tie counts as bottom.
        /// </summary>
        private bool IsHoleOnTop(Feature boardFeature, BodyFeature holeFeature)
        {
            var extrudeBoardFeature = boardFeature as Extrude;
            var topFace = extrudeBoardFeature.GetFaceDirection(FeatureFaceType.Top);
            var bottomFace = extrudeBoardFeature.GetFaceDirection(FeatureFaceType.Bottom);
            var topPoint = topFace.Item2.Origin;
            var bottomPoint = bottomFace.Item2.Origin;
            var holeLocation = holeFeature.Location;
            
            var topDistance = Math.Abs(topPoint.Z - holeLocation.Z);
            var bottomDistance = Math.Abs(bottomPoint.Z - holeLocation.Z);
            return topDistance < bottomDistance;
        }

        /// <summary>
        /// A single sketch shape is used directly, and any other count is wrapped in a
        /// ComplexShape. An extrude spanning at least the board thickness becomes a through cutout,
        /// and a shallower one becomes a cavity holding its start and end depths. boardThickness
        /// must be in the same NX units as the extrude limits, since the two are compared directly.
        /// </summary>
        public BoardCutout ConvertExtrudeFeatureToBoardCutout(Feature cutoutFeature, double boardThickness)
        {
            var featureSketch = cutoutFeature.GetParents().FirstOrDefault(f => f.FeatureType.Equals("SKETCH", StringComparison.OrdinalIgnoreCase)) as SketchFeature;
            var shapesInSketch = ConvertSketchFeatureToShapes(featureSketch);
            var shape = shapesInSketch.Count() != 1
                ? new ComplexShape { Shapes = shapesInSketch.ToArray() }
                : shapesInSketch.First();

            // The builder is opened only to read the extrude limits and is destroyed before
            // returning.
            var cutOutBuilder = cutoutFeature.OwningPart.Features.CreateExtrudeBuilder(cutoutFeature);
            var limits = cutOutBuilder.Limits;
            BoardCutout boardCutout = null;

            // Example with thickness 1.6: limits 0 to 1.6 give a span of 1.6, which is not less
            // than the thickness, so a cutout results; limits 0 to 0.5 give a cavity.
            if (!(Math.Abs(limits.StartExtend.Value.NumberValue - limits.EndExtend.Value.NumberValue) < boardThickness))
            {
                boardCutout = new BoardCutout
                {
                    Shape = shape,
                    Location = new BoardPoint(),
                    Designator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                    OriginalDesignator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                    UniqueID = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                    AssociatedComponentDesignator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator),
                };
            }
            else
            {
                // Cavity depths are converted to board units and truncated. Here, as in the cutout
                // branch, parameter strings are assigned as read, without mapping empty values to
                // null.
                boardCutout = new BoardCavity(
                    shape,
                    (int)measurementUnitsService.ConvertFromNXUnits(limits.StartExtend.Value.NumberValue),
                    (int)measurementUnitsService.ConvertFromNXUnits(limits.EndExtend.Value.NumberValue)
                )
                {
                    Designator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                    OriginalDesignator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                    UniqueID = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                    AssociatedComponentDesignator = cutoutFeature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator),
                };
            }

            // Destroying the builder releases it, and the shape and depths already read stay
            // valid.
            cutOutBuilder.Destroy();
            return boardCutout;
        }

        /// <summary>
        /// A null decal gives an empty list. Otherwise each DecalImageType value is tried in enum
        /// order, and only those that yield a layer are kept.
        /// </summary>
        public List<BoardCopperLayer> ConvertDecalFeatureToCopperLayers(RasterImage decal)
        {
            var copperLayers = new List<BoardCopperLayer>();
            if(decal == null)
            {
                return copperLayers;
            }
            var types = (DecalImageType[])Enum.GetValues(typeof(DecalImageType));
            foreach (var imageType in types)
            {
                var layer = ExtractCopperLayerFromDecalFeature(decal, imageType);
                if (layer != null)
                {
                    copperLayers.Add(layer);
                }
            }

            return copperLayers;
        }

        public BoardCopperLayer ExtractCopperLayerFromDecalFeature(RasterImage decal, DecalImageType imageType)
        {
            // The side is only checked for being known; a decal whose side cannot be determined
            // produces no layer.
            var isTop = decal.IsTopDecal();
            if(isTop == null)
            {
                return null;
            }

            var designator = decal.GetParameter(imageType, ParamsStorage.LayerParameterDesignator);
            // A layer is produced only when a designator is stored for this image type.
            if(string.IsNullOrEmpty(designator))
            {
                return null;
            }

            var list = new List<Board3dBodyModelData>();
            var modelData = GetModelDataFromDecal(decal, imageType);

            if (modelData != null)
            {
                list.Add(modelData);
            }

            var layerName = decal.GetParameter(imageType, ParamsStorage.LayerParameterName);
            // Platform layer ID and thickness are read as integer parameters; layer name and
            // copper regions are read as strings.
            var platformLayerId = decal.GetIntParameter(imageType, ParamsStorage.LayerParameterPlatformLayerId);
            var thickness = decal.GetIntParameter(imageType, ParamsStorage.LayerParameterThickness);
            var copperRegions = decal.GetParameter(imageType, ParamsStorage.LayerParameterCopperRegions);

            return new BoardCopperLayer(layerName, platformLayerId, thickness, copperRegions, list);
        }

        /// <summary>
        /// Layer indexes are stored as one underscore-separated string, for example "1_3". Each
        /// index becomes a suffix ("_1", "_3") on the per-layer parameter names, and each layer
        /// gets exactly one model-data entry.
        /// </summary>
        public List<BoardCopperLayer> ExtractNonDecalLayersFromBoard(NXOpen.Assemblies.Component boardOccurrence)
        {
            var copperLayers = new List<BoardCopperLayer>();
            var indexes = boardOccurrence.GetComponentParameter(ParamsStorage.LayerIndexes);
            if(string.IsNullOrEmpty(indexes))
            {
                return copperLayers;
            }

            // int.Parse throws FormatException on any segment that is not a number, such as the
            // empty segment in "1__3".
            var indexArray = indexes.Split('_').Select(int.Parse);
            foreach(var index in indexArray)
            {
                var addIndex = "_" + index;
                var layerColorString = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterColor);
                var layerOpacityString = boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterOpacity);

                List<Board3dBodyModelData> modelDataList = new List<Board3dBodyModelData>();
                // Color and opacity are parsed with the invariant culture, and an empty string
                // maps to null.
                modelDataList.Add(new Board3dBodyModelData
                {
                    ModelDisplayName = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterDisplayName + addIndex),
                    ModelIdOnServer = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterIdOnServer + addIndex),
                    ModelFileHash = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFileHash + addIndex),
                    ModelFilePath = boardOccurrence.GetComponentParameter(ParamsStorage.ImageParameterFilePath + addIndex),
                    ModelFileExtension = string.Empty,
                    Color = string.IsNullOrEmpty(layerColorString) ? null : Convert.ToUInt32(layerColorString, CultureInfo.InvariantCulture),
                    Opacity = string.IsNullOrEmpty(layerOpacityString) ? null : Convert.ToSingle(layerOpacityString, CultureInfo.InvariantCulture)
                });

                var layer = new BoardCopperLayer(
                    boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterName + addIndex),
                    boardOccurrence.GetIntParameter(ParamsStorage.LayerParameterPlatformLayerId + addIndex),
                    boardOccurrence.GetIntParameter(ParamsStorage.LayerParameterThickness + addIndex),
                    boardOccurrence.GetComponentParameter(ParamsStorage.LayerParameterCopperRegions + addIndex),
                    modelDataList);

                copperLayers.Add(layer);
            }

            return copperLayers;
        }

        /// <summary>
        /// Returns null unless a part name is stored. The extension is set to ".png", while the
        /// file path is built next to the stored image path with an ".svg" name.
        /// </summary>
        public Board3dBodyModelData GetModelDataFromDecal(RasterImage decal, DecalImageType imageType)
        {
            var partName = decal.GetParameter(imageType, ParamsStorage.ImageParameterPartName);
            if (string.IsNullOrEmpty(partName))
            {
                return null;
            }

            var displayName = decal.GetParameter(imageType, ParamsStorage.ImageParameterDisplayName);
            var filePath = string.Empty;
            var decalFilePath = decal.GetParameter(imageType, ParamsStorage.ImageParameterFilePath);

            // Without a stored image path, the model's file path stays empty.
            if(!string.IsNullOrEmpty(decalFilePath))
            {
                var directory = Path.GetDirectoryName(decalFilePath);
                var name = string.IsNullOrEmpty(displayName) ? partName : displayName;
                // The display name is preferred, with the part name as fallback. Example: stored
                // path "layers\a.png" with display name "Top" gives "layers\Top.svg".
                filePath = Path.Combine(directory, name + ".svg");
            }

            var colorString = decal.GetParameter(imageType, ParamsStorage.LayerParameterColor);
            var opacityString = decal.GetParameter(imageType, ParamsStorage.LayerParameterOpacity);

            var modelData = new Board3dBodyModelData
            {
                ModelDisplayName = displayName,
                ModelPartName = partName,
                ModelIdOnServer = decal.GetParameter(imageType, ParamsStorage.ImageParameterIdOnServer),
                ModelFileHash = decal.GetParameter(imageType, ParamsStorage.ImageParameterFileHash),
                ModelFileExtension = ".png",
                ModelFilePath = filePath,
                Color = string.IsNullOrEmpty(colorString) ? null : Convert.ToUInt32(colorString, CultureInfo.InvariantCulture),
                Opacity = string.IsNullOrEmpty(opacityString) ? null : Convert.ToSingle(opacityString, CultureInfo.InvariantCulture)
            };

            return modelData;
        }

        /// <summary>
        /// A round hole has zero rotation, and its Size holds the diameter on both axes.
        /// </summary>
        private BoardHole CreateCircularHole(CircleShape circle)
        {
            var newHole = new BoardHole
            {
                HoleType = HoleType.Round,
                Location = circle.Center,
                Diameter = circle.Diameter,
                Size = new BoardPoint(circle.Diameter, circle.Diameter, 0),
                Rotation = 0,
            };

            return newHole;
        }

        private BoardHole CreateRectangularHole(PolylineShape pline)
        {
            if (pline == null)
            {
                return null;
            }
            return CreateHoleByPoints(pline.Points, HoleType.Rect);
        }

        /// <summary>
        /// Accepts only a closed five-point loop whose diagonals are equal and share a midpoint,
        /// which makes the loop a rectangle. For a slot, the cap width is added back to the length.
        /// Example: (0,0),(4,0),(4,2),(0,2),(0,0) gives location (2,1), Size (4,2) and the rotation
        /// of the vector (4,0).
        /// </summary>
        private BoardHole CreateHoleByPoints(BoardPoint[] points, HoleType holeType)
        {
            // The loop is closed only when the last point equals the first exactly.
            if (points.Count() != 5 || points[0] != points[4])
            {
                return null;
            }
            // Equal diagonals alone still allow non-rectangles, so the midpoint test below is also
            // required.
            var vsize = MathUtilities.GetDistanceBetweenPoints(points[0], points[2]);
            var hsize = MathUtilities.GetDistanceBetweenPoints(points[1], points[3]);
            if (!MathUtilities.AreClose(vsize, hsize, Precision.ADLinearTolerance))
            {
                return null;
            }
            // The common midpoint of the diagonals becomes the hole's location.
            var first = new BoardPoint((points[0].X + points[2].X) / 2, (points[0].Y + points[2].Y) / 2, 0);
            var second = new BoardPoint((points[1].X + points[3].X) / 2, (points[1].Y + points[3].Y) / 2, 0);
            if (!MathUtilities.AreClose(first, second, Precision.ADLinearTolerance))
            {
                return null;
            }

            // The side from point 1 to point 2 is the width across the hole, which for a slot is
            // also the cap diameter.
            var slotLenght = MathUtilities.GetDistanceBetweenPoints(points[1], points[2]);
            var slotDiameter = 0;
            if (holeType == HoleType.Slot)
            {
                slotDiameter = slotLenght;
            }

            // For a slot, the straight length plus one cap diameter gives the overall length.
            // Example: sides 4 long and 2 apart give width 6 and Size (6,2).
            var width = MathUtilities.GetDistanceBetweenPoints(points[0], points[1]) + slotDiameter;
            var deltaX = points[1].X - points[0].X;
            var deltaY = points[1].Y - points[0].Y;
            // Rotation follows the direction of the first side, from point 0 to point 1.
            var rotation = GeometryUtilities.CartesianAngle(deltaX, deltaY);
            var hole = new BoardHole()
            {
                Location = first,
                HoleType = holeType,
                Size = new BoardPoint(width, slotLenght, 0),
                Diameter = width,
                Rotation = rotation
            };

            return hole;
        }

        /// <summary>
        /// Requires exactly four shapes in path order, two of which are polylines: the straight
        /// sides between the two caps.
        /// </summary>
        private BoardHole CreateSlotHole(IEnumerable<GeometricShape> shapes)
        {
            if (shapes == null || shapes.Count() != 4)
            {
                return null;
            }

            // Shapes other than the polylines are not examined further; only the straight sides
            // feed the geometry.
            var polylines = shapes.Where(s => s.ShapeType == GeometricShapeType.Polyline).Select(s => s as PolylineShape);
            if (polylines.Count() != 2)
            {
                return null;
            }

            // Taking the first side's start and end and then the second side's start and end gives
            // corners in loop order. This holds because path ordering runs the second side
            // opposite to the first. Example: (-2,1)-(2,1) and (2,-1)-(-2,-1) give location (0,0)
            // and Size (6,2).
            var points = new BoardPoint[5];
            points[0] = polylines.First().GetStartPoint();
            points[1] = polylines.First().GetEndPoint();
            points[2] = polylines.Last().GetStartPoint();
            points[3] = polylines.Last().GetEndPoint();
            points[4] = points[0];

            var hole = CreateHoleByPoints(points, HoleType.Slot);

            return hole;
        }

        #endregion Melnotro to NX conversions
    }
}
