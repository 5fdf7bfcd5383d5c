/*
 * Orders the bending lines drawn across a board outline by walking the outline's perimeter and
 * pairing the two places where each line crosses it. Sort fixes the outline's winding and rotates
 * it to start at the vertex nearest the split point. It then records, for each end of each bending
 * line, the edge it crosses and how far along that edge. Sorting these crossings gives their order
 * round the perimeter. Neighbouring crossings of the same line are then removed in pairs, so lines
 * nested inside others come out first.
 */
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Design;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    [Export]
    public class BendingLineSorter
    {
        private readonly IErrorHandlingService errorHandlingService;

        [ImportingConstructor]
        public BendingLineSorter(IErrorHandlingService errorHandlingService)
        {
            this.errorHandlingService = errorHandlingService;
        }

        public IList<BendResult> Sort(IList<BoardPoint> points, BoardPoint splitPoint, IList<BendingLine> bendingLines)
        {
            // Order the points clockwise
            var size = points.Count;
            long area = 0;
            for (var i = 0; i < points.Count; i++)
            {
                area += BoardPoint.Cross(points[i] - points[0], points[(i + 1) % size] - points[0]);
            }
            // Reverses the outline when the summed cross products are zero or negative, so the
            // edges always run the same way round.
            if (area <= 0)
                points = points.Reverse().ToArray();

            // Order the points to start from the split point
            var (splitIdx, minDistance) = (-1, double.PositiveInfinity);
            // The strict comparison keeps the earlier index when two vertices are equally close.
            for (var i = 0; i < points.Count; i++)
            {
                var point = points[i];
                var distance = point.Distance(splitPoint);
                if (distance < minDistance)
                    (splitIdx, minDistance) = (i, distance);
            }

            // Rotates the outline so the nearest vertex is first. With size 5 and splitIdx 3 the
            // order becomes 3,4,0,1,2.
            var newPoints = new BoardPoint[size];
            for (var i = 0; i < size; i++)
            {
                newPoints[i] = points[(i + splitIdx) % size];
            }
            points = newPoints;

            // Create first list of lines that will be used for sorting
            var lines = Enumerable.Range(0, size).Select(idx => new BoardLine(points[idx], points[(idx + 1) % size])).ToArray();
            var bendNodes = new List<BendNodeData>() { };
            for (var i = 0; i < bendingLines.Count; i++)
            {
                var line = bendingLines[i];
                // Each tuple holds the edge index, the distance along that edge, the start flag,
                // and the distance to this end of the bending line; that last field keeps the
                // crossing nearest that end. If no edge is crossed, the index stays -1 and the
                // distance stays long.MaxValue.
                var start = (-1, long.MaxValue, false, long.MaxValue);
                var end = (-1, long.MaxValue, false, long.MaxValue);

                for (var j = 0; j < lines.Length; j++)
                {
                    var segment = lines[j];
                    var intersection = GeometryUtilities.IntersectionPoint(segment, line);

                    // Find intersection points
                    if (intersection.IsValid && TopologyHelper.IsPointOnLineSegment2d(intersection, segment, 2))
                    {
                        long dist = (long)segment.StartPoint.Distance(intersection);
                        var distToStart = (long)(intersection.Distance(line.StartPoint));
                        if (distToStart < start.Item4)
                            start = (j, dist, true, distToStart);
                        var distToEnd = (long)(intersection.Distance(line.EndPoint));
                        if (distToEnd < end.Item4)
                            end = (j, dist, false, distToEnd);
                    }
                }

                // Store the intersections of the points in the array
                bendNodes.Add(new BendNodeData { SegIdx = start.Item1, SegDist = start.Item2, BendId = i, Start = start.Item3 });
                // Adds two nodes for each bending line, with BendId indexing bendingLines, even
                // when both ends land on the same edge.
                bendNodes.Add(new BendNodeData { SegIdx = end.Item1, SegDist = end.Item2, BendId = i, Start = end.Item3 });
            }

            // Sort the lines based on their order being split off
            // Line index first, followed by distance from that line's start
            bendNodes.Sort((a, b) => a.SegIdx == b.SegIdx ? a.SegDist.CompareTo(b.SegDist) : a.SegIdx.CompareTo(b.SegIdx));
            // The sorted nodes follow the perimeter, and matching neighbours pair like brackets.
            // For the order A B B A, the first pass emits B and the second emits A; the order A B
            // A B never pairs.
            var bendList = new LinkedList<BendNodeData>();

            foreach (var node in bendNodes)
            {
                bendList.AddLast(node);
            }

            var result = new List<BendResult>();
            while (bendList.Count > 0)
            {
                var curLen = bendList.Count;
                var next = bendList.First;
                // After a removal, the walk resumes past both removed nodes, so one pass can
                // remove several pairs.
                while (next != null && next?.Next != null)
                {
                    if (next.Value.BendId == next.Next.Value.BendId)
                    {
                        // The side is LEFT when the crossing nearest the line's start point comes
                        // first along the perimeter.
                        result.Add(new BendResult()
                        {
                            Line = bendingLines[next.Value.BendId],
                            Side = next.Value.Start ? BendingSide.LEFT : BendingSide.RIGHT
                        });

                        var removeNode = next;
                        var removeNext = next.Next;
                        next = next.Next.Next;

                        bendList.Remove(removeNode);
                        bendList.Remove(removeNext);
                    }
                    else
                    {
                        next = next.Next;
                    }
                }

                // Nothing removed, something is wrong
                if (curLen == bendList.Count)
                {
                    // A pass that removes nothing stops the loop, and only the results gathered so
                    // far are returned.
                    errorHandlingService.LogError("Unable to create some of the bending lines.");
                    break;
                }
            }

            return result;
        }

        public enum BendingSide { LEFT, RIGHT };

        private struct BendNodeData
        {
            public int SegIdx { get; set; }
            public long SegDist { get; set; }
            public int BendId { get; set; }
            public bool Start { get; set; }
        }

        public class BendResult
        {
            public BendingLine Line { get; set; }
            public BendingSide Side { get; set; }
        }
    }
}
