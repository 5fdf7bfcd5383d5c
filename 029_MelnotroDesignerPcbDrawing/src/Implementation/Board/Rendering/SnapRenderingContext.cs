/*
 * Collects snap primitives (points, lines, arcs, rectangles) while items are drawn, and indexes
 * them in quad trees for later lookup. Callers open an item with ProcessSnapItem and dispose the
 * returned handle when the item is finished. Inside that scope, the Draw methods add primitives to
 * the group on top of the stack. Disposing the handle pops the group, turns it into a
 * DrawingSnapGroupInstance with its own primitive quad tree, and grows the overall bounds.
 * GetSnapData then builds a tree over every finished instance.
 */
using QuadTreeLib;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    public class SnapRenderingContext
    {
        /// <summary>
        /// Handle returned by ProcessSnapItem; disposing it runs the given callback, which is
        /// FinishItem, so using-blocks close groups in reverse order of opening.
        /// </summary>
        private class SnapRenderingGroupCounter : IDisposable
        {
            private Action onDispose;
            public SnapRenderingGroupCounter(Action onDispose)
            {
                this.onDispose = onDispose;
            }
            public void Dispose()
            {
                onDispose();
            }
        }
        /// <summary>
        /// Primitives collected for one open item, along with the ids and designations stamped onto
        /// each of them.
        /// </summary>
        private class SnapRenderingGroup
        {
            public string ItemName { get; set; }
            public string GroupName { get; set; }
            public List<Contracts.DrawingSnapPrimitive> DrawingSnapPrimitives { get; } = new List<Contracts.DrawingSnapPrimitive>();
            public Contracts.DrawingSnapDesignation DesignationMode { get; set; }
            public Contracts.DrawingSnapDesignation GroupBoundsDesignation { get; set; }
            public SnapRenderingMode Mode { get; set; }
        }

        /// <summary>
        /// Stack of open items; a null entry marks a scope whose drawing is ignored, and it still
        /// gets popped when its handle is disposed.
        /// </summary>
        private Stack<SnapRenderingGroup> groups = new Stack<SnapRenderingGroup>();

        /// <summary>
        /// Finished group instances, in the order their items were closed.
        /// </summary>
        private List<Contracts.DrawingSnapGroupInstance> snaps = new List<Contracts.DrawingSnapGroupInstance>();

        /// <summary>
        /// Injected by MEF composition; FinishItem needs it to compute group bounds.
        /// </summary>
        [Import]
        private Contracts.IGeometryService geometryService;

        /// <summary>
        /// Union of the bounds of every non-empty finished group, which sets the extent of the tree
        /// built by GetSnapData.
        /// </summary>
        private Rect fullSnapBounds;


        private Rect GetSnapsBounds(IEnumerable<Contracts.DrawingSnapPrimitive> snaps)
        {
            return geometryService.UnionNonEmptyRectangles(snaps.Select(x => x.Bounds));
        }

        private Rect InflateGroupBounds(Rect bounds)
        {
            bounds.Inflate(1, 1);
            return bounds;
        }

        /// <summary>
        /// Builds a fresh tree on each call, over the groups finished so far.
        /// </summary>
        public QuadTree<Contracts.DrawingSnapGroupInstance> GetSnapData()
        {
            // A 1-unit margin on each side keeps instances on the edge inside the tree; for
            // example, (0,0,10,10) becomes (-1,-1,12,12).
            var snapsBounds = InflateGroupBounds(fullSnapBounds);
            return BuildTreeFromSnapGroupInstances(snaps, snapsBounds);
        }

        private QuadTree<Contracts.DrawingSnapGroupInstance> BuildTreeFromSnapGroupInstances(IEnumerable<Contracts.DrawingSnapGroupInstance> instances, Rect boardBounds)
        {
            var tree = new QuadTree<Contracts.DrawingSnapGroupInstance>(boardBounds);
            foreach (var instance in instances)
            {
                tree.Insert(instance);
            }

            return tree;
        }

        /// <summary>
        /// Returns false both when no item is open and when the top entry is a suppressed (null)
        /// scope, so the Draw methods add nothing in either case.
        /// </summary>
        private bool GetCurrentGroup(out SnapRenderingGroup? list)
        {
            list = null;
            if (groups.Count > 0)
            {
                list = groups.Peek();
            }
            return list != null;
        }

        public void DrawArc(Point center, double radius, Point startPoint, Point endPoint, Point middlePoint)
        {
            if (!GetCurrentGroup(out var list)) return;
            
            // The center becomes its own point snap, with an arc-center designation derived from
            // the current mode and a Z of zero.
            list.DrawingSnapPrimitives.Add(new Contracts.DrawingSnapPrimitive()
            {
                ItemId = list.ItemName,
                GroupId= list.GroupName,
                SnapType = Contracts.DrawingSnapType.Point,
                Points = new Point[] { center },
                PointsZ = new double[1],
                SnapDesignation = GetArcCenterDesignation(list.DesignationMode)
                
            });

            list.DrawingSnapPrimitives.Add(new Contracts.DrawingSnapPrimitive()
            {
                ItemId = list.ItemName,
                GroupId = list.GroupName,
                SnapType = Contracts.DrawingSnapType.Arc,
                Arc = new Contracts.DrawingSnapPrimitiveArc()
                {
                    Center = center,
                    StartPoint = startPoint,
                    EndPoint = endPoint,
                    MiddlePoint = middlePoint,
                    Radius = radius,
                },
                SnapDesignation = list.DesignationMode
            });
        }

        /// <summary>
        /// Adds the start point, three evenly spaced interior points and the end point, giving five
        /// point snaps per call. currentPointIndex is advanced once per point, so ids stay unique
        /// across calls: starting at 0 yields SectorPoint0 to SectorPoint4 and leaves the index at
        /// 5.
        /// </summary>
        public void DrawArcSectorsPoints(Point center, double radius, Point startPoint, Point endPoint, double angleFrom, double angleTo, ref int currentPointIndex)
        {
            // A suppressed or missing group returns early, before any points are enumerated, so
            // currentPointIndex is left unchanged.
            if (!GetCurrentGroup(out var list)) return;
        
            foreach (var point in GetArcSectorsPoints(center, radius, startPoint, endPoint, angleFrom, angleTo))
            {
                list.DrawingSnapPrimitives.Add(new Contracts.DrawingSnapPrimitive()
                {
                    ItemId = $"{list.ItemName}SectorPoint{currentPointIndex}",
                    GroupId = list.GroupName,
                    SnapType = Contracts.DrawingSnapType.Point,
                    Points = new Point[] { point },
                    PointsZ = new double[1],
                    SnapDesignation = list.DesignationMode
                });
        
                currentPointIndex++;
            }
        }

        /// <summary>
        /// Returns:
        /// - Arc start point;
        /// - intermediate arc sector points;
        /// - Arc end point.
        /// </summary>
        private IEnumerable<Point> GetArcSectorsPoints(Point center, double radius, Point startPoint, Point endPoint, double angleFrom, double angleTo)
        {
            // Split arc into 4 chords
            const int chordsCount = 4;
            
            yield return startPoint;

            // Both the angle step and the starting angle go through MathService.ToDegrees before
            // they are passed to GetArcPoints.
            var angleDelta = MathService.ToDegrees((angleTo - angleFrom) / chordsCount);
            var currentAngle = MathService.ToDegrees(angleFrom);
        
            // The loop runs chordsCount - 1 times, so the interior points split the arc into
            // chordsCount equal angular steps.
            for (var i = 1; i < chordsCount; i++)
            {
                var nextAngle = currentAngle + angleDelta;
                // Only the second out value of GetArcPoints for each sub-range is kept as the
                // sector point.
                PolygonRenderingHelper.GetArcPoints(startPoint, center, currentAngle, nextAngle, radius, out _, out var sectorPoint, out _);

                yield return sectorPoint;
                currentAngle = nextAngle;
            }
            
            yield return endPoint;
        }

        /// <summary>
        /// Adds a line snap and, unless the group uses SkipLinePoints, point snaps at both ends and
        /// at the midpoint. For example, (0,0)-(4,2) adds points at (0,0), (2,1) and (4,2).
        /// </summary>
        public void DrawLine(System.Windows.Point point0, System.Windows.Point point1, double point0Z = 0, double point1Z = 0)
        {
            if (!GetCurrentGroup(out var list)) return;
        
            var segment = new Contracts.DrawingSnapPrimitive()
            {
                ItemId = list.ItemName,
                GroupId = list.GroupName,
                SnapType = Contracts.DrawingSnapType.Line,
                Points = new Point[] { point0, point1 },
                PointsZ = new double[] { point0Z, point1Z },
                SnapDesignation = list.DesignationMode
            };
        
            list.DrawingSnapPrimitives.Add(segment);
            
            if (list.Mode == SnapRenderingMode.SkipLinePoints)
            {
                return;
            }
            
            var midPoint = new Point((point1.X + point0.X) / 2, (point1.Y + point0.Y) / 2);
            // The midpoint's Z is the average of the two end Z values.
            var midPointZ = (point0Z + point1Z) / 2;
            
            DrawPoint(list, point0, point0Z);
            DrawPoint(list, midPoint, midPointZ);
            DrawPoint(list, point1, point1Z);
        }

        public virtual void DrawPoint(System.Windows.Point p1)
        {
            if (!GetCurrentGroup(out var list)) return;
            
            DrawPoint(list,p1);
        }

        /// <summary>
        /// Overload that takes the group directly, so DrawLine can add several points after a
        /// single group lookup.
        /// </summary>
        private void DrawPoint(SnapRenderingGroup? list, System.Windows.Point point, double pointZ = 0)
        {
            if (list == null) return;

            var primitive = new Contracts.DrawingSnapPrimitive()
            {
                ItemId = list.ItemName,
                GroupId = list.GroupName,
                SnapType = Contracts.DrawingSnapType.Point,
                Points = new[] { point },
                PointsZ = new double[] { pointZ },
                SnapDesignation = list.DesignationMode
            };

            list.DrawingSnapPrimitives.Add(primitive);
        }

        /// <summary>
        /// Stores the four corners in order from TopLeft through TopRight and BottomRight to
        /// BottomLeft, each with a Z of zero.
        /// </summary>
        public void DrawRectanle(Rect rectangle)
        {
            if (!GetCurrentGroup(out var list)) return;

            var shape = new Contracts.DrawingSnapPrimitive()
            {
                ItemId = list.ItemName,
                GroupId = list.GroupName,
                SnapType = Contracts.DrawingSnapType.Rectangle,
                SnapDesignation = list.DesignationMode,
                Points = new[]
                {
                    rectangle.TopLeft,
                    rectangle.TopRight,
                    rectangle.BottomRight,
                    rectangle.BottomLeft,
                },
                PointsZ = new double[] { 0, 0, 0, 0 }
            };

            list.DrawingSnapPrimitives.Add(shape);
        }

        private QuadTree<Contracts.DrawingSnapPrimitive> BuildTreeFromPrimitiveSnaps(IEnumerable<Contracts.DrawingSnapPrimitive> snaps, Rect groupBounds)
        {
            var tree = new QuadTree<Contracts.DrawingSnapPrimitive>(groupBounds);
            foreach (var snap in snaps)
            {
                tree.Insert(snap);
            }
            return tree;
        }

        /// <summary>
        /// Runs when a ProcessSnapItem handle is disposed. It always pops exactly one entry, so
        /// every push, including a null one, is balanced.
        /// </summary>
        private void FinishItem()
        {
            var group = groups.Pop();

            // Suppressed scopes and items that drew nothing are dropped here, and they do not
            // affect fullSnapBounds.
            if (group == null || group.DrawingSnapPrimitives.Count == 0) return;

            var bounds = GetSnapsBounds(group.DrawingSnapPrimitives);
            fullSnapBounds.Union(bounds);

            // The optional bounds rectangle is added after the bounds are computed, so it lies on
            // the group's edge and does not enlarge it.
            if (group.GroupBoundsDesignation != Contracts.DrawingSnapDesignation.None)
            {
                var shape = new Contracts.DrawingSnapPrimitive()
                {
                    ItemId = group.ItemName,
                    GroupId = group.GroupName,
                    SnapType = Contracts.DrawingSnapType.Rectangle,
                    SnapDesignation = group.GroupBoundsDesignation,
                    Points = new[]
                    {
                        bounds.TopLeft,
                        bounds.TopRight,
                        bounds.BottomRight,
                        bounds.BottomLeft,
                    },
                    PointsZ = new double[] { 0, 0, 0, 0 }
                };

                group.DrawingSnapPrimitives.Add(shape);
            }

            // The primitive tree spans exactly the group bounds, which hold every primitive
            // including the added rectangle.
            var snapGroup = new Contracts.DrawingSnapGroup()
            {
                SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(group.DrawingSnapPrimitives, bounds),
                Snaps = group.DrawingSnapPrimitives
            };
            var snapGroupInstance = new Contracts.DrawingSnapGroupInstance()
            {
                Group = snapGroup,
                Bounds = bounds,
                Id = group.ItemName
            };

            snaps.Add(snapGroupInstance);
        }

        /// <summary>
        /// Opens a snap scope for one item, and each return value is meant to be disposed once the
        /// item is drawn.
        /// </summary>
        public IDisposable? ProcessSnapItem(string itemName, string groupName, Contracts.DrawingSnapDesignation boundsDesignation, SnapRenderingMode mode = SnapRenderingMode.Full)
        {
            // Mode None, or an enclosing suppressed scope, pushes null, so suppression carries
            // down to all nested items.
            if (mode == SnapRenderingMode.None || (groups.Count > 0 && groups.Peek() == null))
            {
                groups.Push(null);
            }
            else if (!string.IsNullOrEmpty(itemName))
            {
                groups.Push(new SnapRenderingGroup()
                {
                    ItemName = itemName,
                    GroupName = groupName,
                    GroupBoundsDesignation = boundsDesignation,
                    Mode = mode
                });
            }
            else
            {
                // With an empty item name nothing is pushed, so anything drawn goes into the
                // enclosing group, and the returned handle does not pop.
                return new Extensions.EmptyDisposable();
            }

            return new SnapRenderingGroupCounter(FinishItem);
        }

        /// <summary>
        /// Affects only primitives added later to the top group; primitives already collected keep
        /// their designation.
        /// </summary>
        public void SetDesignationMode(Contracts.DrawingSnapDesignation mode)
        {
            if (groups.Count == 0) return;

            var group = groups.Peek();
            if (group == null) return;

            group.DesignationMode = mode;
        }

        /// <summary>
        /// Maps Cutout to CutoutArcCenter and Outline to OutlineArcCenter. Center-type values and
        /// Hole are kept as they are, and any other value becomes CircleCenter.
        /// </summary>
        private Contracts.DrawingSnapDesignation GetArcCenterDesignation(Contracts.DrawingSnapDesignation designation)
        {
            switch (designation)
            {
                case Contracts.DrawingSnapDesignation.Cutout:
                    return Contracts.DrawingSnapDesignation.CutoutArcCenter;
                case Contracts.DrawingSnapDesignation.Outline:
                    return Contracts.DrawingSnapDesignation.OutlineArcCenter;
                case Contracts.DrawingSnapDesignation.OutlineArcCenter:
                case Contracts.DrawingSnapDesignation.CutoutArcCenter:
                case Contracts.DrawingSnapDesignation.CircleCenter:
                case Contracts.DrawingSnapDesignation.Hole:
                    return designation;
                default:
                    return Contracts.DrawingSnapDesignation.CircleCenter;
            }
        }
    }
}
