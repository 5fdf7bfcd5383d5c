using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core
{
    /// <summary>
    /// The board geometry service over the exchanged board data (021 contracts), shared by the change detection, the IDX
    /// export and the MCAD add-ins. Shapes are in board units; hole shapes are built at the origin (their placement is the
    /// hole's location and rotation). The placement rules the add-ins call are 021's BoardGeometryPlacementExtensions.
    /// </summary>
    [Export(typeof(IBoardGeometryService))]
    public class BoardGeometryService : IBoardGeometryService
    {
        /// <summary>Tolerance (board units) a polyline is simplified with when the caller gives none.</summary>
        private const int DefaultSimplifyEpsilon = 10;

        /// <summary>Rotations (degrees) closer than this are the same placement.</summary>
        private const double RotationEpsilon = 1e-3;

        /// <summary>Gap (board units) within which two shapes of a chain are taken to meet.</summary>
        private const int ChainGapTolerance = 10;

        /// <summary>
        /// The hole's shape at the origin, by the names the platforms give the hole kinds: a circle of its diameter, a
        /// rectangle of its size for square holes (a square of its diameter when it has no size), a stadium of its size
        /// for slots. Other hole types have no shape of their own and throw.
        /// </summary>
        public GeometricShape GetHoleShape(BoardHole hole)
        {
            switch (hole.HoleType)
            {
                case HoleType.Round:
                    return new CircleShape { Center = new BoardPoint(), Diameter = hole.Diameter };
                case HoleType.Square:
                    return hole.Size.X == 0 && hole.Size.Y == 0
                        ? GetRectangleShape(hole.Diameter, hole.Diameter)
                        : GetRectangleShape(hole.Size.X, hole.Size.Y);
                case HoleType.Slot:
                    return GetStadiumShape(hole.Size.X, hole.Size.Y);
                default:
                    throw new NotSupportedException("Unsupported hole type: " + hole.HoleType);
            }
        }

        public GeometricShape SimplifyShape(GeometricShape shape)
        {
            return ShapeUtils.Simplify(shape);
        }

        /// <summary>
        /// Holes give their shape at the origin (the caller places it), cutouts and areas (keepouts too) a copy of their
        /// shape. A component's footprint outline lives in the host's board, not in the exchanged data, so it throws.
        /// </summary>
        public GeometricShape GetBoardObjectShape(BoardObject boardObject, IDesignData boardData)
        {
            switch (boardObject)
            {
                case BoardHole hole:
                    return GetHoleShape(hole);
                case BoardCutout cutout:
                    return cutout.Shape.Clone();
                case BoardArea area:
                    return area.Shape.Clone();
                default:
                    throw new NotSupportedException("The shape of a " + boardObject.ObjectType + " is read from the host's board, not from the design data.");
            }
        }

        /// <summary>
        /// Copper bodies are drawn by the host from its own copper data; no part asks this service for them.
        /// </summary>
        public IEnumerable<GeometricShape> GetCopperObjectShape(CopperDM_Body copper, IDesignData boardData)
        {
            throw new NotSupportedException("Copper shapes are built by the host from its copper data.");
        }

        public BoardObjectPlacementData GetBoardObjectPlacementData(BoardObject boardObject)
        {
            if (boardObject is BoardComponent component)
                return CreateBoardObjectPlacementData(component);
            var data = new BoardObjectPlacementData { Location = boardObject.Location, Rotation = boardObject.Rotation };
            if (boardObject is BoardArea area)
                data.Placement = area.Placement;
            return data;
        }

        /// <summary>A component's placement as the board data holds it (the MCAD add-ins call it by this class's name).</summary>
        public static BoardObjectPlacementData CreateBoardObjectPlacementData(BoardComponent component)
        {
            return new BoardObjectPlacementData
            {
                Location = component.Location,
                Placement = component.Placement,
                Rotation = component.Rotation,
                IsFree3DBody = component.IsFree3DBody,
                Free3DBody_RotationX = component.Free3DBody_RotationX,
                Free3DBody_RotationY = component.Free3DBody_RotationY,
                Free3DBody_RotationZ = component.Free3DBody_RotationZ,
                Free3DBody_StandoffHeight = component.Free3DBody_StandoffHeight
            };
        }

        /// <summary>
        /// Same location, side and rotation (modulo a turn); free 3D bodies also compare their rotations and standoff.
        /// </summary>
        public bool ArePlacementsEqual(BoardObjectPlacementData a, BoardObjectPlacementData b)
        {
            if (a.Location.X != b.Location.X || a.Location.Y != b.Location.Y || a.Location.Z != b.Location.Z
                || a.Placement != b.Placement || a.IsFree3DBody != b.IsFree3DBody
                || !MathUtilities.AreCloseAngle(a.Rotation, b.Rotation, RotationEpsilon, 360))
                return false;
            if (!a.IsFree3DBody)
                return true;
            return a.Free3DBody_StandoffHeight == b.Free3DBody_StandoffHeight
                   && MathUtilities.AreCloseAngle(a.Free3DBody_RotationX, b.Free3DBody_RotationX, RotationEpsilon, 360)
                   && MathUtilities.AreCloseAngle(a.Free3DBody_RotationY, b.Free3DBody_RotationY, RotationEpsilon, 360)
                   && MathUtilities.AreCloseAngle(a.Free3DBody_RotationZ, b.Free3DBody_RotationZ, RotationEpsilon, 360);
        }

        public PolylineShape SimplifyPolyline(PolylineShape polyline)
        {
            return SimplifyPolyline(polyline, DefaultSimplifyEpsilon);
        }

        /// <summary>Points that lie within epsilon of the line through their neighbours are dropped (open polyline).</summary>
        public PolylineShape SimplifyPolyline(PolylineShape polyline, int epsilon)
        {
            if (polyline.Points == null)
                return polyline;
            return (PolylineShape)TopologyHelper.SimplifyContour(new List<GeometricShape> { polyline }, epsilon).First();
        }

        /// <summary>
        /// Moves the outline, the components, the keepout shapes, the holes and the cutouts (by their locations) by the
        /// translation in X and Y. The board's CoordinateSystemTranslation is left to the caller.
        /// </summary>
        public void ApplyCoordinateSystemTranslation(IDesignData board, BoardPoint translation)
        {
            board.BoardOutline?.Translate(translation.X, translation.Y);

            foreach (var componentType in board.ComponentTypes)
            {
                foreach (var component in componentType.Components)
                    component.Location = Translated(component.Location, translation);
            }

            if (board.BoardKeepouts != null)
            {
                foreach (var keepout in board.BoardKeepouts)
                    keepout.Shape?.Translate(translation.X, translation.Y);
            }

            foreach (var hole in board.Holes)
                hole.Location = Translated(hole.Location, translation);

            foreach (var cutout in board.Cutouts)
                cutout.Location = Translated(cutout.Location, translation);
        }

        public BoardPoint[] GetShapeOutlinePoints(GeometricShape[] shapes)
        {
            return ShapeUtils.GetShapeOutlinePoints(shapes);
        }

        /// <summary>The smallest X and the smallest Y over the outline points; an empty outline gives the origin.</summary>
        public BoardPoint DetermineShapeLocation(ComplexShape complexShape)
        {
            var points = GetShapeOutlinePoints(complexShape.Shapes);
            if (points.Length == 0)
                return new BoardPoint();
            return new BoardPoint(points.Min(p => p.X), points.Min(p => p.Y));
        }

        /// <summary>
        /// Fast box: arcs count as their full circle, splines by their control points; ellipses have no box (empty).
        /// </summary>
        public BoardRect GetShapeBoundingBox(GeometricShape shape)
        {
            return GetShapeBoundingBox2(shape, false);
        }

        /// <summary>With precise, an arc is bounded by its sweep (its ends and the quadrant points it passes).</summary>
        public BoardRect GetShapeBoundingBox2(GeometricShape shape, bool precise)
        {
            switch (shape.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    return GetPointsBoundingBox(((PolylineShape)shape).Points);
                case GeometricShapeType.Arc:
                    var arc = (ArcShape)shape;
                    return precise ? GetPointsBoundingBox(GetArcExtremePoints(arc)) : GetCircleBoundingBox(arc.Center, arc.Radius * 2);
                case GeometricShapeType.Circle:
                    var circle = (CircleShape)shape;
                    return GetCircleBoundingBox(circle.Center, circle.Diameter);
                case GeometricShapeType.Complex:
                    var complex = (ComplexShape)shape;
                    return GetRectsBoundingBox(complex.Shapes.Select(s => GetShapeBoundingBox2(s, precise)).ToArray());
                case GeometricShapeType.BSpline:
                    return GetPointsBoundingBox(((BSplineShape)shape).ControlPoints);
                case GeometricShapeType.Ellipse:
                case GeometricShapeType.EllipticalArc:
                    return BoardRect.EmptyBoardRect;
                default:
                    throw new Exception("Unsupported shape type: " + shape.ShapeType);
            }
        }

        /// <summary>The box of all the rectangles' corners; no rectangles give the empty rectangle.</summary>
        public BoardRect GetRectsBoundingBox(BoardRect[] rects)
        {
            var points = new List<BoardPoint>();
            foreach (var rect in rects)
            {
                points.Add(rect.Location);
                points.Add(rect.RightBottom);
            }
            return GetPointsBoundingBox(points.ToArray());
        }

        /// <summary>
        /// Merges each run of adjacent polylines into its first polyline (a joint within the gap tolerance is kept once),
        /// extends a run to the start of the arc that follows it, and joins a leading and a trailing polyline of a closed
        /// chain. Arcs and other shapes pass through unchanged. The polylines of the input are changed in place.
        /// </summary>
        public GeometricShape[] NormalizeShapeChain(GeometricShape[] shapes)
        {
            if (shapes.Length <= 1)
                return shapes;

            var ret = new List<GeometricShape>();
            PolylineShape last = null;
            for (int i = 0; i < shapes.Length; i++)
            {
                var cur = shapes[i];
                var asPolyline = cur as PolylineShape;
                if (asPolyline == null)
                {
                    last = null;
                    ret.Add(cur);
                    continue;
                }
                if (last != null)
                {
                    last.Points = JoinPoints(last.Points, asPolyline.Points);
                    continue;
                }
                last = asPolyline;
                if (i < shapes.Length - 1 && shapes[i + 1] is ArcShape nextArc)
                {
                    var arcStart = new BoardPoint(
                        (int)(nextArc.Center.X + nextArc.Radius * Math.Cos(MathUtilities.DegreesToRadians(nextArc.StartAngle))),
                        (int)(nextArc.Center.Y + nextArc.Radius * Math.Sin(MathUtilities.DegreesToRadians(nextArc.StartAngle))));
                    if (!MathUtilities.AreClose(arcStart, last.Points.Last(), ChainGapTolerance))
                        last.Points = last.Points.Concat(new[] { arcStart }).ToArray();
                }
                ret.Add(cur);
            }

            var first = ret.First() as PolylineShape;
            var lastPolyline = ret.Last() as PolylineShape;
            if (first != null && lastPolyline != null && first != lastPolyline)
            {
                lastPolyline.Points = JoinPoints(lastPolyline.Points, first.Points);
                ret.Remove(first);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// A stadium centred on the origin, lying along X: width 1000 and height 400 give straight edges from -300 to 300
        /// and half circles of radius 200 around (±300, 0).
        /// </summary>
        public ComplexShape GetStadiumShape(int width, int height)
        {
            int radius = height / 2;
            var centerX = (width - radius * 2) / 2;
            return new ComplexShape
            {
                Shapes = new GeometricShape[]
                {
                    new PolylineShape { Points = new[] { new BoardPoint(-centerX, -radius), new BoardPoint(centerX, -radius) } },
                    new ArcShape { Center = new BoardPoint(centerX, 0), Clockwise = false, Radius = radius, StartAngle = -90, EndAngle = 90 },
                    new PolylineShape { Points = new[] { new BoardPoint(centerX, radius), new BoardPoint(-centerX, radius) } },
                    new ArcShape { Center = new BoardPoint(-centerX, 0), Clockwise = false, Radius = radius, StartAngle = 90, EndAngle = 270 },
                }
            };
        }

        private static PolylineShape GetRectangleShape(int width, int height)
        {
            int halfX = width / 2;
            int halfY = height / 2;
            return new PolylineShape
            {
                Points = new[]
                {
                    new BoardPoint(-halfX, -halfY), new BoardPoint(halfX, -halfY), new BoardPoint(halfX, halfY),
                    new BoardPoint(-halfX, halfY), new BoardPoint(-halfX, -halfY)
                }
            };
        }

        private static BoardPoint Translated(BoardPoint point, BoardPoint translation)
        {
            return new BoardPoint(point.X + translation.X, point.Y + translation.Y, point.Z);
        }

        private static BoardPoint[] JoinPoints(BoardPoint[] head, BoardPoint[] tail)
        {
            var skipJoint = MathUtilities.AreClose(head.Last(), tail.First(), ChainGapTolerance);
            return head.Concat(skipJoint ? tail.Skip(1) : tail).ToArray();
        }

        private static BoardRect GetCircleBoundingBox(BoardPoint center, int diameter)
        {
            var r = diameter / 2;
            return new BoardRect(new BoardPoint(center.X - r, center.Y - r), new BoardPoint(diameter, diameter));
        }

        /// <summary>The arc's ends and each quadrant point (0, 90, 180, 270 degrees) its sweep passes.</summary>
        private static BoardPoint[] GetArcExtremePoints(ArcShape arc)
        {
            var points = new List<BoardPoint> { arc.Evaluate(arc.StartAngle), arc.Evaluate(arc.EndAngle) };
            var walk = arc.WalkAngle;
            var sweep = Math.Abs(walk);
            if (sweep == 0)
                sweep = 360;
            for (int quadrant = 0; quadrant < 360; quadrant += 90)
            {
                var fromStart = walk >= 0
                    ? MathUtilities.NormalizeAngle(quadrant - arc.StartAngle, 360)
                    : MathUtilities.NormalizeAngle(arc.StartAngle - quadrant, 360);
                if (fromStart <= sweep)
                    points.Add(arc.Evaluate(quadrant));
            }
            return points.ToArray();
        }

        private static BoardRect GetPointsBoundingBox(BoardPoint[] points)
        {
            if (points == null || points.Length < 1)
                return BoardRect.EmptyBoardRect;
            int xmin = points.Min(p => p.X), ymin = points.Min(p => p.Y);
            int xmax = points.Max(p => p.X), ymax = points.Max(p => p.Y);
            return new BoardRect(new BoardPoint(xmin, ymin), new BoardPoint(xmax - xmin, ymax - ymin));
        }
    }
}
