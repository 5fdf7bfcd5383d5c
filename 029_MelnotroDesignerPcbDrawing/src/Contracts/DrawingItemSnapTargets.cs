/*
 * Looks up snap targets stored in a quad tree of group instances, where each instance places a
 * group's snaps by its bounds. Searches query the tree by rectangle and flatten the snaps of every
 * instance that is hit. FindNearestSnap then ranks them with DrawingSnapPrimitive.DistanceTo,
 * while FindNamedSnap matches by identity alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using QuadTreeLib;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DrawingItemSnapTargets
    {
        public DrawingItemSnapTargets(QuadTree<DrawingSnapGroupInstance> tree)
        {
            this.SnapsPartitioningTree = tree;
        }

        /// <summary>
        /// Widens the target's bounds by the tolerance on every side, so a point at (10,10) with
        /// tolerance 2 searches (8,8) to (12,12). Instances are matched by their own bounds, so
        /// every snap of a hit group is returned, including snaps outside the box.
        /// </summary>
        private IEnumerable<DrawingSnapPrimitive> GetEqualSnapsFromPartitioningTree(DrawingSnapPrimitive target, double tolerance, Func<DrawingSnapPrimitive, bool> filter)
        {
            Rect searchBounds = target.Bounds;
            searchBounds.Inflate(new Size(tolerance, tolerance));

            IEnumerable<DrawingSnapPrimitive> AllSnaps = SnapsPartitioningTree
                .Query(searchBounds)
                .SelectMany(x => x.Group.Snaps);

            return AllSnaps.Where(y => filter(y));
        }

        /// <summary>
        /// Keeps the first candidate with the strictly smallest distance and returns null when none
        /// qualifies. The tolerance only limits the search box; the winner's distance is not
        /// checked against it.
        /// </summary>
        public DrawingSnapPrimitive FindNearestSnap(DrawingSnapPrimitive target, double tolerance, Func<DrawingSnapPrimitive, bool> filter)
        {
            IEnumerable<DrawingSnapPrimitive> AllSnaps = GetEqualSnapsFromPartitioningTree(target, tolerance, filter);
            DrawingSnapPrimitive result = null;
            double minDistance = double.MaxValue;

            foreach (DrawingSnapPrimitive snap in AllSnaps)
            {
                double distance = snap.DistanceTo(target);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    result = snap;
                }
            }

            return result;
        }

        public IEnumerable<DrawingSnapPrimitive> GetAllSnaps()
        {
            return SnapsPartitioningTree.Query(SnapsPartitioningTree.Bounds).SelectMany(x => x.Group.Snaps);
        }

        public QuadTree<DrawingSnapGroupInstance> SnapsPartitioningTree { get; private set; }

        /// <summary>
        /// Matches item id, group id and type only, ignoring coordinates, and takes the first match
        /// in tree query order.
        /// </summary>
        public DrawingSnapPrimitive FindNamedSnap(DrawingSnapPrimitive snapBase)
        {
            if (snapBase == null)
            {
                return null;
            }

            return GetAllSnaps().FirstOrDefault(x => x.ItemId == snapBase.ItemId && x.GroupId == snapBase.GroupId && x.SnapType == snapBase.SnapType);
        }
    }
}
