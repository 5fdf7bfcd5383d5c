using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Processing.Algorithms
{
    /// <summary>
    /// One connected group of open segments (lines and arcs) of a net on a layer. Segments are
    /// connected when an end point of one equals an end point of the other.
    /// </summary>
    public class LayerNetTree
    {
        private readonly List<SimpleNotClosedShape> segments;

        private LayerNetTree(List<SimpleNotClosedShape> segments)
        {
            this.segments = segments;
        }

        public IEnumerable<SimpleNotClosedShape> Segments
        {
            get { return segments; }
        }

        /// <summary>
        /// Splits the segments into connected groups, keeping the input order inside each group.
        /// </summary>
        public static List<LayerNetTree> Parse(List<SimpleNotClosedShape> segments)
        {
            int count = segments.Count;
            var parent = Enumerable.Range(0, count).ToArray();
            var firstAtPoint = new Dictionary<BoardPoint, int>();

            for (int i = 0; i < count; i++)
            {
                foreach (var point in new[] { segments[i].BasePoint, segments[i].EndPoint })
                {
                    int other;
                    if (firstAtPoint.TryGetValue(point, out other))
                    {
                        parent[Find(parent, i)] = Find(parent, other);
                    }
                    else
                    {
                        firstAtPoint.Add(point, i);
                    }
                }
            }

            return Enumerable.Range(0, count)
                .GroupBy(i => Find(parent, i))
                .Select(g => new LayerNetTree(g.Select(i => segments[i]).ToList()))
                .ToList();
        }

        /// <summary>
        /// Cuts the group into chains that run between end points and branch points (points where
        /// other than two segments meet). Each chain becomes one polyline, its segments aligned
        /// end to start.
        /// </summary>
        public IEnumerable<Polyline> DefineRoutes()
        {
            var atPoint = new Dictionary<BoardPoint, List<SimpleNotClosedShape>>();
            foreach (var segment in segments)
            {
                foreach (var point in new[] { segment.BasePoint, segment.EndPoint })
                {
                    List<SimpleNotClosedShape> list;
                    if (!atPoint.TryGetValue(point, out list))
                    {
                        list = new List<SimpleNotClosedShape>();
                        atPoint.Add(point, list);
                    }
                    if (!list.Contains(segment)) list.Add(segment);
                }
            }

            var used = new HashSet<SimpleNotClosedShape>();
            var result = new List<Polyline>();
            // Chains are started at end and branch points first, so a plain path is not cut in
            // the middle; what is left over are closed loops.
            var starts = segments.OrderBy(s => atPoint[s.BasePoint].Count == 2 && atPoint[s.EndPoint].Count == 2 ? 1 : 0).ToList();
            foreach (var start in starts)
            {
                if (used.Contains(start)) continue;

                if (atPoint[start.BasePoint].Count == 2 && atPoint[start.EndPoint].Count != 2)
                {
                    start.Reverse();
                }
                used.Add(start);
                var polyline = new Polyline();
                polyline.ContourSegments.Add(start);

                BoardPoint end = start.EndPoint;
                while (atPoint[end].Count == 2)
                {
                    var next = atPoint[end].FirstOrDefault(s => !used.Contains(s));
                    if (next == null) break;
                    next.Align(end);
                    used.Add(next);
                    polyline.ContourSegments.Add(next);
                    end = next.EndPoint;
                }
                result.Add(polyline);
            }
            return result;
        }

        private static int Find(int[] parent, int i)
        {
            while (parent[i] != i)
            {
                parent[i] = parent[parent[i]];
                i = parent[i];
            }
            return i;
        }
    }
}
