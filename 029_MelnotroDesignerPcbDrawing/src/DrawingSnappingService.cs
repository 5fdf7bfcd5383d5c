/*
 * Picks the snap primitive nearest to a content point within a snap distance, and maps snap
 * primitives through a point transform. In partitioning-tree mode, two levels of quad trees are
 * queried with a square around the point, and the candidates go through the same selection as
 * simple mode. Point snaps are checked first; the other shapes are considered only when no point
 * lies within half the snap distance. For non-point snaps the distance is measured to the nearest
 * point on the shape, and an optional priority settles near-ties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using QuadTreeLib;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingSnappingService))]
    internal class DrawingSnappingService : IDrawingSnappingService
    {
        /// <summary>
        /// Passed as the tolerance to AreCloseToEqual when comparing squared distances, so it is in
        /// squared units.
        /// </summary>
        private const double OverridePointDistance = 0.5;

        /// <summary>
        /// Works on the object returned by snap.Clone() and returns it.
        /// </summary>
        public DrawingSnapPrimitive TransformSnap(DrawingSnapPrimitive snap, Func<Point, Point> transformFunction)
        {
            DrawingSnapPrimitive result = (DrawingSnapPrimitive) snap.Clone();

            if (result.SnapType == DrawingSnapType.Arc)
            {
                var arc = result.Arc;
                arc.Center = transformFunction(arc.Center);
                arc.StartPoint = transformFunction(arc.StartPoint);
                arc.MiddlePoint = transformFunction(arc.MiddlePoint);
                arc.EndPoint = transformFunction(arc.EndPoint);
                // The radius is recomputed from the transformed start point and center, so a
                // scaling transform keeps it consistent with the moved points.
                arc.Radius = MathService.Distance(arc.StartPoint, arc.Center);
            }
            else
            {
                result.Points = result.Points.Select(x => transformFunction(x)).ToArray();
                if (result.PointsZ != null)
                {
                    // The scale is the length the transform gives the unit x vector. For a
                    // transform that doubles coordinates, (0,0) maps to (0,0) and (1,0) maps to
                    // (2,0), so every PointsZ value is multiplied by 2.
                    Point unityA = transformFunction(new Point(0, 0));
                    Point unityB = transformFunction(new Point(1, 0));
                    double scale = (unityA - unityB).Length;
                    result.PointsZ = result.PointsZ.Select(z => z * scale).ToArray();
                }
            }

            return result;
        }

        public DrawingSnapPrimitive GetClosestSnapForPartitioningTreeMode(QuadTree<DrawingSnapGroupInstance> tree, Point contentPoint, double snapDistance,
            Func<DrawingSnapPrimitive, bool>? snapFilter, Func<DrawingSnapPrimitive, int>? snapPriority, out ItemSnapProviderResult? snapResult)
        {
            // With no tree there are no candidates, so both the return value and snapResult are
            // null.
            if (tree == null)
            {
                snapResult = null;
                return null;
            }
            // The query rectangle is a square of side 2 × snapDistance centred on the point; for
            // point (10,10) and distance 2 it is Rect(8,8,4,4). The same rectangle is then used on
            // each group's own snap tree.
            var groupInstances = tree.Query(new Rect(contentPoint.X - snapDistance, contentPoint.Y - snapDistance, snapDistance * 2, snapDistance * 2));
            List<DrawingSnapPrimitive> possibleSnapPrimitives = new List<DrawingSnapPrimitive>();
            foreach (var groupInstance in groupInstances)
            {
                var primitives = groupInstance.Group.SnapsPartitioningTree.Query(new Rect(contentPoint.X - snapDistance, contentPoint.Y - snapDistance, snapDistance * 2, snapDistance * 2));
                possibleSnapPrimitives.AddRange(primitives);
            }

            return GetClosestSnapForSimpleMode(possibleSnapPrimitives, contentPoint, snapDistance, snapFilter, snapPriority, out snapResult);
        }

        /// <summary>
        /// A filtered-out snap is ignored. When a priority function exists and the distance is
        /// within tolerance of the current minimum, only a strictly higher priority replaces the
        /// current snap, and the minimum is left unchanged. Otherwise a strictly smaller distance
        /// wins, so on exact ties the earlier snap stays.
        /// </summary>
        private void CheckSnapPoint(Point contentPoint, ref DrawingSnapPrimitive closestSnap, ref double minSquaredDistance,
            DrawingSnapPrimitive snap, Func<DrawingSnapPrimitive, bool>? snapFilter, Func<DrawingSnapPrimitive, int>? snapPriority)
        {
            if (snapFilter != null && !snapFilter(snap))
            {
                return;
            }

            // Squared distances avoid square roots; every comparison in this class stays squared.
            double itemSquaredDistance = (GetSnapPoint(contentPoint, snap) - contentPoint).LengthSquared;

            if (closestSnap != null && snapPriority != null && MathService.AreCloseToEqual(itemSquaredDistance, minSquaredDistance, OverridePointDistance))
            {
                if (snapPriority(snap) > snapPriority(closestSnap))
                {
                    closestSnap = snap;
                }
            }
            else if (itemSquaredDistance < minSquaredDistance)
            {
                minSquaredDistance = itemSquaredDistance;
                closestSnap = snap;
            }
        }

        private DrawingSnapPrimitive GetClosestSnapForSimpleMode(IEnumerable<DrawingSnapPrimitive> snaps, Point contentPoint, double snapDistance,
            Func<DrawingSnapPrimitive, bool>? snapFilter, Func<DrawingSnapPrimitive, int>? snapPriority, out ItemSnapProviderResult? snapResult)
        {
            snapResult = null;

            // Starting at double.MaxValue lets the first snap that passes the filter become the
            // closest.
            double minSquaredDistance = double.MaxValue;
            double squaredSnapDistance = snapDistance * snapDistance;

            DrawingSnapPrimitive closestSnap = null;

            // Check all DrawingSnapType.Point type items first 
            foreach (var snap in snaps.Where(s => s.SnapType == DrawingSnapType.Point))
            {
                CheckSnapPoint(contentPoint, ref closestSnap, ref minSquaredDistance, snap, snapFilter, snapPriority);
            }

            // If we didn't find a point item or  the closest point distance is more than half of the snap distance
            // then check all remaining snaps

            if (closestSnap == null || minSquaredDistance * 4 > squaredSnapDistance)
            {
                // Runs when no point snap was found or the best point is farther than half the
                // snap distance. With snapDistance 10 (squared 100), a point at distance 6 gives
                // 36 × 4 = 144 > 100, so other shapes are checked; at distance 4, 64 × 4 = 256 >
                // 100 also triggers this pass, while at distance 5, 25 × 4 = 100 does not. The
                // minimum from the point pass carries over, so a shape must beat it to replace the
                // point.
                foreach (var snap in snaps.Where(s => s.SnapType != DrawingSnapType.Point))
                {
                    CheckSnapPoint(contentPoint, ref closestSnap, ref minSquaredDistance, snap, snapFilter, snapPriority);
                }
            }

            // The final cutoff is the full snap distance; a closest candidate beyond it gives null
            // with snapResult still null.
            if (closestSnap != null && minSquaredDistance <= squaredSnapDistance)
            {
                // The snap position is recomputed and stored as a Vector together with the chosen
                // primitive.
                snapResult = new ItemSnapProviderResult((Vector)GetSnapPoint(contentPoint, closestSnap), closestSnap);
                return closestSnap;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Point uses its first point, Rectangle uses the bounding box of all its points, and Line
        /// uses only its first two points. Any other snap type throws.
        /// </summary>
        private Point GetSnapPoint(Point contentPoint, DrawingSnapPrimitive snap)
        {
            switch (snap.SnapType)
            {
                case DrawingSnapType.Point:
                    return snap.Points[0];

                case DrawingSnapType.Rectangle:
                    return GeometryHelper.GetNearestPointOnRectangle(contentPoint, MathService.GetBoundingBox(snap.Points));

                case DrawingSnapType.Line:
                    return GeometryHelper.NearestPointOnLineSegment(contentPoint, snap.Points[0], snap.Points[1]);

                case DrawingSnapType.Arc:
                    var arc = snap.Arc;
                    var arcStartPoint = arc.StartPoint;
                    var arcEndPoint = arc.EndPoint;

                    // If the middle point lies on the left side we make it in to the same normalized arc as
                    // the original definition
                    if (MathService.IsPointOnLeftSideOfLine(arcStartPoint, arcEndPoint, arc.MiddlePoint))
                    {
                        (arcStartPoint, arcEndPoint) = (arcEndPoint, arcStartPoint);
                    }

                    // The radius is not passed; the circle segment is defined by the possibly
                    // swapped endpoints and the center.
                    return GeometryHelper.NearestPointOnCircleSegment(contentPoint, arcStartPoint, arcEndPoint, arc.Center);

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
