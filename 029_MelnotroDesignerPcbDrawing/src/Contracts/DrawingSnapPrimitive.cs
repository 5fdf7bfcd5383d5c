/*
 * Describes one snap target (a point, line, rectangle or arc) together with the item and group it
 * belongs to, and offers geometry tests on it. Point-based types keep their corners in Points and
 * arcs keep theirs in Arc, so every method branches on SnapType before touching either. Bounds
 * serves IHasBounds for quad-tree storage, DistanceTo ranks candidates, and IsEqual and
 * IsCompatible decide whether two snaps name the same target. The text form comes from
 * DrawingSnapPrimitiveIndex.
 */
using System;
using System.Linq;
using System.Windows;

using QuadTreeLib;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingSnapPrimitive : ICloneable, IHasBounds
    {
        /// <summary>
        /// Filled on the first read of Bounds and kept afterwards. Changing Points, Arc or SnapType
        /// later leaves the cached rectangle as it was.
        /// </summary>
        private Rect? boundsCache = null;

        public DrawingSnapType SnapType { get; set; }
        public DrawingSnapDesignation SnapDesignation { get; set; }
        public DrawingSnapPrimitiveArc Arc { get; set; }
        public Point[] Points { get; set; }
        public double[] PointsZ { get; set; }
        public string GroupId { get; set; }

        /// <summary>
        /// The primitive's index string (type, ids and coordinates), which
        /// DrawingSnapPrimitiveIndex.GetPrimitive reads back.
        /// </summary>
        public string Id => DrawingSnapPrimitiveIndex.GetIndex(this);
        public string ItemId { get; set; }

        /// <summary>
        /// Copies the Points and PointsZ arrays and clones Arc, so the copy can be edited
        /// independently; null members stay null. The bounds cache is not copied, so a clone
        /// computes its own.
        /// </summary>
        public object Clone()
        {
            return new DrawingSnapPrimitive() { SnapType = this.SnapType, SnapDesignation = this.SnapDesignation, GroupId = GroupId, ItemId = ItemId, Arc = this.Arc == null ? null : (DrawingSnapPrimitiveArc)this.Arc.Clone(), Points = this.Points == null ? null : Points.ToArray(), PointsZ = this.PointsZ == null ? null : this.PointsZ.ToArray()};
        }

        public Rect Bounds
        {
            get
            {
                if (!boundsCache.HasValue)
                    switch (SnapType)
                    {
                        case DrawingSnapType.Point:
                            // A point snap has a zero-size rectangle at its single location.
                            boundsCache = new Rect(Points[0], new Size(0, 0));
                            break;
                        case DrawingSnapType.Rectangle:
                        case DrawingSnapType.Line:
                            // Lines and rectangles use the box around all their points. For a line
                            // from (4,1) to (0,3), that is X 0 to 4 and Y 1 to 3.
                            boundsCache = GetBoundingBox(Points);
                            break;
                        case DrawingSnapType.Arc:
                            // Arcs use the full circle's square, not only the swept part. A center
                            // of (5,5) with radius 2 gives the rectangle at (3,3) with size 4 by
                            // 4.
                            boundsCache = new Rect(Arc.Center.X - Arc.Radius, Arc.Center.Y - Arc.Radius, Arc.Radius * 2, Arc.Radius * 2);
                            break;
                        default:
                            // Any other SnapType has no bounds and throws.
                            throw new Exception();
                    }

                return boundsCache.Value;
            }
        }

        /// <summary>
        /// Checks identity only, without geometry: same type, GroupId and ItemId, and the same
        /// designation when includeDesignation is true. A null target is never compatible.
        /// </summary>
        public bool IsCompatible(DrawingSnapPrimitive target, bool includeDesignation)
        {
            if (target == null)
            {
                return false;
            }
            if (target.SnapType != this.SnapType)
            {
                return false;
            }
            if (target.GroupId != this.GroupId)
            {
                return false;
            }
            if (target.ItemId != this.ItemId)
            {
                return false;
            }
            if (includeDesignation && target.SnapDesignation != this.SnapDesignation)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same identity checks as IsCompatible, then compares geometry within
        /// squaredTolerance. That value is a squared distance, so a tolerance of 0.01 units is
        /// passed as 0.0001.
        /// </summary>
        public bool IsEqual(DrawingSnapPrimitive target, double squaredTolerance = 0.000000000000000000001, bool ignoreDesignation = false)
        {
            if (target == null)
            {
                return false;
            }
            if (target.SnapType != this.SnapType)
            {
                return false;
            }
            if (target.GroupId != this.GroupId)
            {
                return false;
            }
            if (target.ItemId != this.ItemId)
            {
                return false;
            }
            if (!ignoreDesignation)
            {
                if (target.SnapDesignation != this.SnapDesignation)
                {
                    return false;
                }
            }

            if (SnapType == DrawingSnapType.Arc)
            {
                // Arcs match when both the squared radius difference and the squared center offset
                // stay within the tolerance. Start, end and middle points are not compared.
                double radiusDif = this.Arc.Radius - target.Arc.Radius;
                if ((radiusDif * radiusDif) > squaredTolerance)
                {
                    return false;
                }
                if ((this.Arc.Center - target.Arc.Center).LengthSquared > squaredTolerance)
                {
                    return false;
                }
            }
            else
            {
                // Point-based snaps match as sets. Each point of this snap must lie within
                // tolerance of some target point, in any order, so a line (0,0)-(1,0) equals
                // (1,0)-(0,0). Equal counts are required, but several points may match the same
                // target point.
                if (target.Points.Length != this.Points.Length)
                {
                    return false;
                }

                for (int index = 0; index < this.Points.Length; index++)
                {
                    bool found = false;

                    for (int targetIndex = 0; targetIndex < target.Points.Length; targetIndex++)
                    {
                        if ((this.Points[index] - target.Points[targetIndex]).LengthSquared < squaredTolerance)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Measures how far another snap is from this one, for FindNearestSnap; identity fields are
        /// not compared. A different type or a different point count gives double.MaxValue, which
        /// FindNearestSnap never picks.
        /// </summary>
        public double DistanceTo(DrawingSnapPrimitive target)
        {
            if (target.SnapType != this.SnapType)
            {
                return double.MaxValue;
            }

            if (SnapType == DrawingSnapType.Arc)
            {
                // For arcs, the result is the larger of the radius difference and the center
                // distance: radii 3 and 5 with centers 1 apart give 2.
                return Math.Max(Math.Abs(this.Arc.Radius - target.Arc.Radius), (this.Arc.Center - target.Arc.Center).Length);
            }

            if (target.Points.Length != this.Points.Length)
            {
                return double.MaxValue;
            }

            double result = 0;
            // Points are paired by index, not by nearest match, and the worst pair decides.
            // (0,0),(1,0) against (0,3),(1,4) gives max(3, 4) = 4. Reversed point order therefore
            // gives a large distance even where IsEqual reports a match.
            for (int index = 0; index < this.Points.Length; index++)
            {
                result = Math.Max(result, (this.Points[index] - target.Points[index]).Length);
            }

            return result;
        }

        /// <summary>
        /// An empty sequence yields the default Rect, a zero-size rectangle at the origin.
        /// Otherwise the result spans the min and max of all coordinates.
        /// </summary>
        private Rect GetBoundingBox(IEnumerable<Point> points)
        {
            if (!points.Any())
            {
                return new Rect();
            }

            double left = double.MaxValue;
            double top = double.MaxValue;
            double right = double.MinValue;
            double bottom = double.MinValue;

            foreach (Point point in points)
            {
                left = Math.Min(left, point.X);
                top = Math.Min(top, point.Y);
                right = Math.Max(right, point.X);
                bottom = Math.Max(bottom, point.Y);
            }

            return new Rect(new Point(left, top), new Point(right, bottom));
        }

        public override string ToString()
        {
            return DrawingSnapPrimitiveIndex.GetIndex(this);
        }

        /// <summary>
        /// Combines type, non-empty ids, designation and geometry by XOR. For arcs only radius and
        /// center take part; for other types every point and, when present, every Z value.
        /// </summary>
        public override int GetHashCode()
        {
            int result = SnapType.GetHashCode();

            if (!string.IsNullOrEmpty(GroupId))
            {
                result = result ^ GroupId.GetHashCode();
            }

            if (!string.IsNullOrEmpty(ItemId))
            {
                result = result ^ ItemId.GetHashCode();
            }

            result = result ^ SnapDesignation.GetHashCode();

            if (SnapType == DrawingSnapType.Arc)
            {
                result = result ^ Arc.Radius.GetHashCode();
                result = result ^ Arc.Center.GetHashCode();
            }
            else
            {
                for (int index = 0; index < Points.Length; index++)
                {
                    result = result ^ Points[index].GetHashCode();
                }
                if (PointsZ != null)
                {
                    for (int index = 0; index < PointsZ.Length; index++)
                    {
                        result = result ^ PointsZ[index].GetHashCode();
                    }
                }
            }

            return result;
        }
    }
}
