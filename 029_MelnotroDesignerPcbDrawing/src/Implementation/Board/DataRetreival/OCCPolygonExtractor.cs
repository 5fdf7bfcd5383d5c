/*
 * Turns a loose set of 2D line segments into closed outlines, and can also union such outlines.
 * ExtractPolygons drops zero-length and duplicate segments, merges overlapping collinear pieces,
 * and links intersecting segments into a graph whose SubGraph groups are traced one by one. Each
 * group becomes a graph of points split at the intersections; dangling edges are pruned, and a
 * walk from the leftmost point follows the boundary by turning angle. An exception while tracing
 * one group drops only that group. UnionPolygons converts outlines to ClipperLib integer paths,
 * unions them one at a time and converts the result back.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    internal class OCCPolygonExtractor
    {
        /// <summary>
        /// Groups segments that lie on one line. Because the input is sorted longest first, each
        /// group's first element is its longest segment. Every later segment is compared only
        /// against that first element, via SameLine or a tolerance overlap test, and a segment that
        /// matches no group starts a new one.
        /// </summary>
        static IEnumerable<IEnumerable<OccLineSegment2D>> GroupLineSegmentsByLines(IEnumerable<OccLineSegment2D> lines)
        {
            //sorted by length in descending order
            List<List<OccLineSegment2D>> iterList = new List<List<OccLineSegment2D>>();

           lines = lines.OrderByDescending(x => x.Length());

            foreach (OccLineSegment2D line in lines)
            {
                //if we haven't an existing list yet
                List<OccLineSegment2D> existingList = null;

                foreach (List<OccLineSegment2D> list in iterList)
                {
                    if (list.Count > 0)
                    {
                        //choose first element as reference to existing line
                        if (list[0].SameLine(line) || GeomUtil.LineOverlapWithTolerance(line, list[0]))
                        {
                            existingList = list;
                            break;
                        }
                    }
                }

                if (existingList == null)
                {
                    existingList = new List<OccLineSegment2D>();
                    iterList.Add(existingList);
                }

                existingList.Add(line);
            }

            return iterList;
        }

        /// <summary>
        /// Merges overlapping ranges after sorting them by start; a range whose start equals the
        /// previous end is joined too. Example: (0,2),(1,3),(5,6) gives (0,3) and (5,6). The stack
        /// is returned top first, so results come out in descending order of start. Empty input
        /// gives an empty result because the loop body never runs.
        /// </summary>
        static IEnumerable<Tuple<double, double>> MergeIntervals(IEnumerable<Tuple<double, double>> list)
        {
            var s1 = list.OrderBy((c) => c.Item1);
            var s = new Stack<Tuple<double, double>>();

            if (s1.Count() > 0)
            {
                s.Push(s1.ElementAt(0));
            }

            // The first range is already on the stack and is visited again here; it merges with
            // itself and leaves the top unchanged.
            foreach (var curr in s1)
            {
                Tuple<double, double> top = s.Peek();

                if (curr.Item1 > top.Item2)
                    s.Push(curr);
                else
                {
                    var new_merged = new Tuple<double, double>(top.Item1, Math.Max(top.Item2, curr.Item2));
                    s.Pop();
                    s.Push(new_merged);
                }
            }

            return s.ToList();
        }

        static IEnumerable<OccLineSegment2D> MergeLineSegment(IEnumerable<OccLineSegment2D> lines)
        {
            List<OccLineSegment2D> result = new List<OccLineSegment2D>();

            var linesLists = GroupLineSegmentsByLines(lines);

            foreach (var linesList in linesLists)
            {
                if (linesList.Count() > 0)
                {
                    // The group's first and longest segment is the reference line, and every
                    // segment in the group is mapped to a range of Param values on it.
                    OccLineSegment2D line = linesList.ElementAt(0);

                    List<Tuple<double, double>> intervals = new List<Tuple<double, double>>();

                    foreach (var innerLine in linesList)
                    {
                        var intervalStart = line.Param(innerLine.Start);
                        var intervalEnd = line.Param(innerLine.End);

                        // A segment that points against the reference direction gives end < start,
                        // and this check reverses its range before adding it.
                        if (intervalEnd >= intervalStart)
                        {
                            intervals.Add(new Tuple<double, double>(intervalStart, intervalEnd));
                        }
                        else
                        {
                            intervals.Add(new Tuple<double, double>(intervalEnd, intervalStart));
                        }
                    }

                    // Each merged range is turned back into a segment through GetPoint on the
                    // reference line. Ranges whose ends yield the same point are dropped, and
                    // duplicates across groups are removed by the comparer at the end.
                    foreach (Tuple<double, double> interval in MergeIntervals(intervals))
                    {
                        Point start = line.GetPoint(interval.Item1);
                        Point end = line.GetPoint(interval.Item2);

                        if(start != end)
                            result.Add(new OccLineSegment2D() { Start = start, End = end });
                    }
                }
            }

            return result.Distinct(new LineSegment2DEqualityComparer());
        }

        /// <summary>
        /// Builds a graph whose vertices are the merged segments, adding an edge for each ordered
        /// pair that FindIntersection reports as crossing. The SubGraph result supplies the groups
        /// that ExtractPolygons traces. The double loop is quadratic in the number of merged
        /// segments.
        /// </summary>
        static IEnumerable<Graph<OccLineSegment2D>> GroupLines(IEnumerable<OccLineSegment2D> lines)
        {
            IEnumerable<OccLineSegment2D> mergedLines = MergeLineSegment(lines);

            Graph<OccLineSegment2D> lineGraph = new Graph<OccLineSegment2D>(mergedLines, new LineSegment2DEqualityComparer());

            foreach (OccLineSegment2D line1 in mergedLines)
            {
                foreach (OccLineSegment2D line2 in mergedLines)
                {
                    if (line1 != line2)
                    {
                        Point intersectionPoint;

                        if (GeomUtil.FindIntersection(line1, line2, out intersectionPoint))
                        {
                            lineGraph.AddEdge(line1, line2);
                        }
                    }
                }
            }

            return lineGraph.SubGraph();
        }

        /// <summary>
        /// Returns where the point lies along the baseline as a fraction of its length. It uses X
        /// when the line has an X extent and falls back to Y only for vertical lines. Example:
        /// baseline (0,0)-(4,0) and point (1,5) give 0.25, since Y is ignored. A zero-length
        /// baseline gives 0.
        /// </summary>
        public static double ParamOfIntersection(OccLineSegment2D baseLine, Point point)
        {
            double dirX = baseLine.End.X - baseLine.Start.X;
            double dirY = baseLine.End.Y - baseLine.Start.Y;

            if (Math.Abs(dirX) > 0)
            {
                return (point.X - baseLine.Start.X) / dirX;
            }
            else if (Math.Abs(dirY) > 0)
            {
                return (point.Y - baseLine.Start.Y) / dirY;
            }

            return 0.0;
        }

        /// <summary>
        /// When the lines don't intersect this returns 0, so in GetOrderedPoint such lines sort
        /// together with the baseline start.
        /// </summary>
        public static double  ParamOfIntersection(OccLineSegment2D baseLine, OccLineSegment2D sencodLine)
        {
            Point intersectionPoint = new Point();

            if (GeomUtil.FindIntersection(baseLine, sencodLine, out intersectionPoint))
            {
                return ParamOfIntersection(baseLine, intersectionPoint);
            }

            return 0;
        }

        /// <summary>
        /// Vector.AngleBetween gives a signed angle in degrees from the line direction to the
        /// direction toward the point. A negative value counts as right, except exactly -180, which
        /// is treated as not right.
        /// </summary>
        public static bool ToRight(OccLineSegment2D line, Point point)
        {
            var v1 = point - line.Start;
            v1.Normalize();

            double ang = Vector.AngleBetween(line.Direction, v1);

            return ang < 0 && ang != -180;
        }

        /// <summary>
        /// Measured at the baseline end, from the segment toward pt to the baseline direction. A
        /// point on the right must give a positive angle; otherwise this throws, and
        /// GetPolygonFromConnectedGraph turns that into a dropped group. FindNextExtremePoint picks
        /// the right point with the largest angle.
        /// </summary>
        public static double RightPointToLineAngle(OccLineSegment2D baseline, Point pt)
        {
            var newLine = new OccLineSegment2D();
            newLine.Start = baseline.End;
            newLine.End = pt;

            if (ToRight(baseline, pt))
            {
                var ang = Vector.AngleBetween(newLine.Direction, baseline.Direction);

                if (ang <= 0)
                {
                    throw new Exception("Wrong angle");
                }
                else
                {
                    return ang;
                }
            }
            else
            {
                throw new Exception("unexpected");
            }
        }

        /// <summary>
        /// Counterpart for points not on the right, measuring from the baseline direction to the
        /// segment toward pt. -180 is mapped to 180, negatives within 1e-10 of zero become 0, and
        /// any other negative angle throws. FindNextExtremePoint picks the smallest.
        /// </summary>
        public static double LeftPointToLineAngle(OccLineSegment2D baseline, Point pt)
        {
            var newLine = new OccLineSegment2D();
            newLine.Start = baseline.End;
            newLine.End = pt;

            if (!ToRight(baseline, pt))
            {
                var ang = Vector.AngleBetween(baseline.Direction, newLine.Direction);

                if (ang == -180)
                {
                    ang = 180;
                }
                else if (ang < 0)
                {
                    if (Math.Abs(ang) < 1e-10)
                    {
                        ang = 0;
                    }
                    else
                        throw new Exception("Wrong angle");
                }

                return ang;
            }
            else
            {
                throw new Exception("unexpected");
            }
        }

        /// <summary>
        /// Lists the baseline's points from start to end. Intersections with the cut lines sit
        /// between the endpoints, ordered by their fraction along the baseline and rounded by
        /// PointUtil.Round. A point already in the list is skipped by exact Point equality, so two
        /// cut lines crossing at one rounded spot give one point. Start and end are added
        /// unrounded.
        /// </summary>
        static IEnumerable<Point> GetOrderedPoint(OccLineSegment2D baseline, IEnumerable<OccLineSegment2D> cutLines)
        {
            List<Point> result = new List<Point>();

            var orderedLines = cutLines.OrderBy(x => ParamOfIntersection(baseline, x));

            result.Add(baseline.Start);

            foreach (OccLineSegment2D cutLine in orderedLines)
            {
                Point intersectionPoint = new Point();
                if (GeomUtil.FindIntersection(baseline, cutLine, out intersectionPoint))
                {
                    Point rounded = PointUtil.Round(intersectionPoint);

                    if (!result.Contains(rounded))
                    {
                        result.Add(rounded);
                    }
                }
            }

            if (!result.Contains(baseline.End))
                result.Add(baseline.End);

            return result;
        }

        /// <summary>
        /// Splits each segment at its intersections and chains consecutive points with edges, so
        /// crossing segments share a vertex at the rounded crossing point. A segment with no
        /// distinct crossing becomes a single start-to-end edge.
        /// </summary>
        static Graph<Point> GeneratePointGraph(Graph<OccLineSegment2D> connectedGraph)
        {
            Graph<Point> pointGraph = new Graph<Point>(new PointEqualityComparer());

            foreach (OccLineSegment2D baseline in connectedGraph.GetVertexes())
            {
                pointGraph.AddVertex(baseline.Start);
                pointGraph.AddVertex(baseline.End);

                IEnumerable<Point> pointSequence = GetOrderedPoint(baseline, connectedGraph.GetAdjacents(baseline));

                if (pointSequence.Count() > 2)
                {
                    foreach (Point point in pointSequence)
                    {
                        pointGraph.AddVertex(point);
                    }

                    for (int i = 0; i < pointSequence.Count() - 1; i++)
                    {
                        pointGraph.AddEdge(pointSequence.ElementAt(i), pointSequence.ElementAt(i + 1));
                    }
                }
                else if (pointSequence.Count() == 2)
                {
                    pointGraph.AddEdge(pointSequence.ElementAt(0), pointSequence.ElementAt(1));
                }
            }

            return pointGraph;
        }

        /// <summary>
        /// Chooses where the boundary walk begins: the point with the smallest X, ties broken by
        /// larger Y, among points that still have edges. The reference direction runs from that
        /// point to one 1e-06 lower in Y, and FindNextExtremePoint picks the first neighbour
        /// against it. Returns null when no point has an edge.
        /// </summary>
        static Tuple<Point, Point> GetExtremPoints(Graph<Point> pointGraph, IEnumerable<Point> points)
        {
            IEnumerable<Point> sorted = points.OrderBy(x => x.X).ThenByDescending(x => x.Y);

            if (sorted.Any((x) => pointGraph.GetAdjacents(x).Count() > 0))
            {
                Point start = sorted.First((x) => pointGraph.GetAdjacents(x).Count() > 0);

                IEnumerable<Point> adjacent = pointGraph.GetAdjacents(start);

                if (adjacent.Count() > 0)
                {
                    Point next = FindNextExtremePoint(start, new Point(start.X, start.Y - 1e-06), adjacent);


                    return new Tuple<Point, Point>(start, next);
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses the next boundary point after the step p1 to p2. A single candidate is returned
        /// as is, and an empty set throws. Candidates to the right of p1-p2 are preferred, taking
        /// the largest RightPointToLineAngle; if none is on the right, the left candidate with the
        /// smallest LeftPointToLineAngle wins.
        /// </summary>
        static private Point FindNextExtremePoint(Point p1, Point p2, IEnumerable<Point> points)
        {
            OccLineSegment2D baseline = new OccLineSegment2D() { Start = p1, End = p2 };

            if (points.Count() == 0)
            {
                throw new Exception("zero points");
            }

            if (points.Count() == 1)
            {
                return points.ElementAt(0);
            }

            var rightPoints = points.Where(x => ToRight(baseline, x));

            if (rightPoints.Count() > 0)
            {
                rightPoints = rightPoints.OrderByDescending(x => RightPointToLineAngle(baseline, x));

                return rightPoints.ElementAt(0);
            }
            else
            {
                var leftPoints = points.OrderBy(x => LeftPointToLineAngle(baseline, x));

                return leftPoints.ElementAt(0);
            }
        }

        /// <summary>
        /// Accepts next as a fallback step from prev only when it differs from prev and the step
        /// prev to next does not already appear as two consecutive entries of the walked list. The
        /// walk may therefore revisit points but not retrace a step in the same direction.
        /// </summary>
        private static bool FilterExtremeCandidates(Point prev, Point next, List<Point> vertexList)
        {
            if (prev.Equals(next))
            {
                return false;
            }

            for (int i = 0; i < vertexList.Count - 1; i++)
            {
                if (vertexList[i].Equals(prev))
                {
                    if (vertexList[i + 1].Equals(next))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Traces one boundary of the pruned point graph and returns it as a polygon, or null when
        /// the graph has three vertices or fewer, or no vertex has an edge.
        /// </summary>
        static Polygon2D GetPolygonFromPointGraph(Graph<Point> pointGraph)
        {
            if (pointGraph.GetVertexes().Count() > 3)
            {
                // Values are always true; the dictionary serves as a set of points already placed
                // on the boundary.
                Dictionary<Point, bool> markedAsExtrem = new Dictionary<Point, bool>(new PointEqualityComparer());
                Polygon2D result = new Polygon2D();

                Tuple<Point, Point> startingPair = GetExtremPoints(pointGraph, pointGraph.GetVertexes());

                if (startingPair == null)
                {
                    return null;
                }

                List<Point> vertexList = new List<Point>();

                vertexList.Add(startingPair.Item1);
                markedAsExtrem.Add(startingPair.Item1, true);

                Point curPoint = startingPair.Item2;

                // Each pass appends the current point and picks the next one, measuring turns from
                // the previously appended point. The walk stops when it returns to the start, when
                // a point after the second is adjacent to the start, or when no candidate is left.
                // The start point is not repeated at the end of the list.
                while (!curPoint.Equals(startingPair.Item1))
                {
                    Point prevExtremePoint = vertexList.Last();

                    vertexList.Add(curPoint);
                    
                    if (!markedAsExtrem.ContainsKey(curPoint))
                        markedAsExtrem.Add(curPoint, true);

                    if(vertexList.Count > 2 && pointGraph.GetAdjacents(curPoint).Contains(startingPair.Item1))
                    {
                        break;
                    }

                    // Unvisited neighbours are tried first; only when none remain are visited ones
                    // allowed, filtered by FilterExtremeCandidates.
                    IEnumerable<Point> filteredAdjacents = pointGraph.GetAdjacents(curPoint).Where(x => !markedAsExtrem.ContainsKey(x));

                    if (filteredAdjacents.Count() > 0)
                        curPoint = FindNextExtremePoint(prevExtremePoint, curPoint, filteredAdjacents);
                    else
                    {
                        filteredAdjacents = pointGraph.GetAdjacents(curPoint).Where(x => FilterExtremeCandidates(curPoint, x, vertexList));

                        if (filteredAdjacents.Count() > 0)
                        {
                            curPoint = FindNextExtremePoint(prevExtremePoint, curPoint, filteredAdjacents);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                result.PointList = vertexList;

                return result;
            }

            return null;
        }

        /// <summary>
        /// Prunes dangling branches: each pass deletes the edge of every vertex that has exactly
        /// one neighbour. Passes repeat while the last DeleteEdge call of a pass returned true.
        /// Example: a tail A-B-C hanging off a cycle at C first loses A-B; B then has one neighbour
        /// and loses B-C, leaving the cycle.
        /// </summary>
        static void RemoveUnconnectEdges(Graph<Point> pointGraph)
        {
            bool removed = false;

            do
            {
                removed = false;

                foreach (Point pt in pointGraph.GetVertexes())
                {
                    IEnumerable<Point> itPoints = pointGraph.GetAdjacents(pt);

                    if (pointGraph.GetAdjacents(pt).Count() == 1)
                    {
                        removed = pointGraph.DeleteEdge(pt, itPoints.ElementAt(0));
                    }
                }
            }
            while (removed);
        }

        /// <summary>
        /// Returns null for an empty group, and also when any step throws, such as the angle checks
        /// or an empty candidate set.
        /// </summary>
        static Polygon2D GetPolygonFromConnectedGraph(Graph<OccLineSegment2D> connectedGraph)
        {
            try
            {
                if (connectedGraph.GetVertexes().Count() > 0)
                {
                    Graph<Point> pointGraph = GeneratePointGraph(connectedGraph);

                    RemoveUnconnectEdges(pointGraph);

                    return GetPolygonFromPointGraph(pointGraph);
                }
            }
            catch (Exception)
            {

            }

            return null;
        }

        public static IEnumerable<Polygon2D> ExtractPolygons(IEnumerable<OccLineSegment2D> lines)
        {
            // Zero-length segments are dropped and duplicates removed before merging. Each group
            // yields at most one polygon, and groups that fail to trace are skipped.
            var groups = GroupLines(lines.Where(x => x.Start != x.End).Distinct(new LineSegment2DEqualityComparer()));

            List<Polygon2D> result = new List<Polygon2D>();

            foreach (var group in groups)
            {
                Polygon2D poly = GetPolygonFromConnectedGraph(group);

                if (poly != null)
                {
                    result.Add(poly);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts millimetre coordinates to ClipperLib integer coordinates by way of points;
        /// Polygon2DFromPath applies the reverse chain.
        /// </summary>
        static List<ClipperLib.IntPoint> Polygon2DToPath(Polygon2D poly2D)
        {
            IMeasurementUnitsService mus = new MeasurementUnitsService();

            List<ClipperLib.IntPoint> result = new List<ClipperLib.IntPoint>();

            foreach (Point pt in poly2D.PointList)
            {
                ClipperLib.IntPoint newPt = new ClipperLib.IntPoint(mus.PointsToCoords(mus.MmsToPoints(pt.X)), mus.PointsToCoords(mus.MmsToPoints(pt.Y)));

                result.Add(newPt);
            }

            return result;
        }

        static Polygon2D Polygon2DFromPath(List<ClipperLib.IntPoint> path)
        {
            Polygon2D result = new Polygon2D();


            List<Point> pts = new List<Point>();

            IMeasurementUnitsService mus = new MeasurementUnitsService();

            foreach (ClipperLib.IntPoint intPt in path)
            {
                pts.Add(new Point(mus.PointsToMms(mus.CoordsToPoints(intPt.X)), mus.PointsToMms(mus.CoordsToPoints(intPt.Y))));
            }

            result.PointList = pts;

            return result;
        }

        /// <summary>
        /// Same as the overload below, with the updated flag discarded.
        /// </summary>
        public static IEnumerable<Polygon2D> UnionPolygons(IEnumerable<Polygon2D> polygons)
        {
            bool updated;

            return UnionPolygons(polygons,out updated);
        }

        /// <summary>
        /// Fewer than two polygons are returned as given, with updated false. Polygons with more
        /// than two points are unioned one at a time: the first becomes the subject, and each later
        /// one is clipped against the current subject paths, whose union replaces them. updated
        /// becomes true whenever at least one polygon was used, even if nothing merged. The result
        /// may hold several polygons when outlines don't touch.
        /// </summary>
        public static IEnumerable<Polygon2D> UnionPolygons(IEnumerable<Polygon2D> polygons, out bool updated)
        {
            updated = false;

            if (polygons.Count() <= 1)
            {
                return polygons;
            }

            bool gotSubject = false;

            List<List<ClipperLib.IntPoint>> subjectPaths = new List<List<ClipperLib.IntPoint>>();

            foreach (Polygon2D poly in polygons)
            {
                if (poly.PointList.Count > 2)
                {
                    if (!gotSubject)
                    {
                        subjectPaths.Add(Polygon2DToPath(poly));
                        gotSubject = true;
                    }
                    else
                    {
                        // Execute writes its solution into subjectPaths, which were already handed
                        // to this clipper, so the same list serves as both input and output.
                        ClipperLib.Clipper clipper = new ClipperLib.Clipper(0);

                        clipper.AddPaths(subjectPaths, ClipperLib.PolyType.ptSubject, true);
                        clipper.AddPath(Polygon2DToPath(poly), ClipperLib.PolyType.ptClip, true);
                        clipper.Execute(ClipperLib.ClipType.ctUnion, subjectPaths);
                    }
                }
            }

            if( subjectPaths.Count > 0 )
            {
                updated = true;

                List<Polygon2D> result = new List<Polygon2D>();

                foreach(var path in subjectPaths)
                {
                    result.Add(Polygon2DFromPath(path));
                }

                return result;
            }

            return polygons;
        }
    }
}
