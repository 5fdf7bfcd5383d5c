/*
 * Provides 2D point and line-segment geometry with rounded hashing and tolerant comparison, plus
 * an undirected graph that splits into connected components. PointUtil rounds coordinates to
 * RoundDigits places, and both comparers hash through that rounding so points and segments can be
 * used as dictionary keys. GeomUtil finds shared endpoints, crossings and near-touches between
 * OccLineSegment2D values, passing the harder cases to MathService. Graph<T> stores an adjacency
 * list keyed by the comparer it is given, and SubGraph runs DFS from each unvisited vertex to
 * build one graph per component.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    class PointUtil
    {
        /// <summary>
        /// Number of decimal places used by Round, by the hash below, and by
        /// OccLineSegment2D.GetPoint.
        /// </summary>
        public static readonly int RoundDigits = 3;

        /// <summary>
        /// Point is a struct, so pt is a copy: the caller's value is untouched, and the rounded
        /// copy is returned.
        /// </summary>
        public static System.Windows.Point Round(System.Windows.Point pt)
        {
            pt.X = System.Math.Round(pt.X, RoundDigits);
            pt.Y = System.Math.Round(pt.Y, RoundDigits);
            return pt;
        }

        /// <summary>
        /// XOR of the rounded coordinates' hashes, so (1.23449, 2) hashes like (1.234, 2), and (a,
        /// b) hashes like (b, a).
        /// </summary>
        public static int GetHashCode(System.Windows.Point pt)
        {
            return System.Math.Round(pt.X, RoundDigits).GetHashCode()
                ^ System.Math.Round(pt.Y, RoundDigits).GetHashCode();
        }
    }

    class PointEqualityComparer : IEqualityComparer<System.Windows.Point>
    {
        public bool Equals(System.Windows.Point x, System.Windows.Point y)
        {
            // Both axes must differ by strictly less than 1e-6 for the points to count as equal.
            double error = 0.000001;
            return System.Math.Abs(x.X - y.X) < error && System.Math.Abs(x.Y - y.Y) < error;
        }

        public int GetHashCode(System.Windows.Point obj)
        {
            return PointUtil.GetHashCode(obj);
        }
    }

    class LineSegment2DEqualityComparer : IEqualityComparer<OccLineSegment2D>
    {
        public bool Equals(OccLineSegment2D x, OccLineSegment2D y)
        {
            // Exact Point comparison that depends on direction: a segment and its reverse are not
            // equal, even though the XOR hash gives them the same value.
            return x.Start == y.Start && x.End == y.End;
        }

        public int GetHashCode(OccLineSegment2D obj)
        {
            return obj.Start.GetHashCode() ^ obj.End.GetHashCode();
        }
    }

    class GeomUtil
    {
        /// <summary>
        /// Uses exact endpoint equality and tries s1.Start before s1.End; when no endpoint is
        /// shared, pt stays (0,0) and the result is false.
        /// </summary>
        public static bool ConnectInEnds(OccLineSegment2D s1, OccLineSegment2D s2, out System.Windows.Point pt)
        {
            pt = new System.Windows.Point();
            if (s1.Start.Equals(s2.Start) || s1.Start.Equals(s2.End))
            {
                pt = s1.Start;
                return true;
            }
            else if (s1.End.Equals(s2.Start) || s1.End.Equals(s2.End))
            {
                pt = s1.End;
                return true;
            }
            return false;
        }

        //reference https://www.topcoder.com/community/competitive-programming/tutorials/geometry-concepts-line-intersection-and-its-applications/
        public static bool GetLineIntersection(double p0_x, double p0_y, double p1_x, double p1_y,
            double p2_x, double p2_y, double p3_x, double p3_y,
            ref double i_x, ref double i_y)
        {
            // Parametric form: t runs along the first segment (p0 to p1) and s along the second.
            // The shared denominator is the cross product of the two directions, so parallel or
            // collinear input divides by zero; the resulting infinity or NaN fails the range test
            // and gives false.
            double s1_x = p1_x - p0_x; double s1_y = p1_y - p0_y;
            double s2_x = p3_x - p2_x; double s2_y = p3_y - p2_y;
			
			double s = (-s1_y * (p0_x - p2_x) + s1_x * (p0_y - p2_y)) / (-s2_x * s1_y + s1_x * s2_y);
            double t = (s2_x * (p0_y - p2_y) - s2_y * (p0_x - p2_x)) / (-s2_x * s1_y + s1_x * s2_y);

            // The bounds are inclusive, so segments that only touch at an endpoint count. Example:
            // (0,0)-(2,0) against (1,-1)-(1,1) gives denominator 4, s = t = 0.5, intersection
            // (1,0).
            if (s >= 0.0 && s <= 1.0 && t >= 0.0 && t <= 1.0)
            {
				// i_x and i_y are written only on success, so on false the caller's values stay as
				// they were.
				i_x = p0_x + (t * s1_x);
				i_y = p0_y + (t * s1_y);
                return true;
            }
			return false;
        }

        public static bool GetLineIntersection(Melnotro.Designer.PcbDrawing.Contracts.DrawingLine line,
            System.Windows.Point pt1, System.Windows.Point pt2, ref double i_x, ref double i_y)
        {
            // The DrawingLine is the first segment (parameter t) and pt1-pt2 is the second.
            return GetLineIntersection(line.Start.X, line.Start.Y, line.End.X, line.End.Y
                , pt1.X, pt1.Y, pt2.X, pt2.Y, ref i_x, ref i_y);
        }

        /// <summary>
        /// Only seg1's two endpoints are measured against seg2, so the test is one-sided: a short
        /// seg1 lying along a long seg2 passes, but not the other way round.
        /// </summary>
        public static bool LineOverlapWithTolerance(OccLineSegment2D seg1, OccLineSegment2D seg2)
        {
            double dist = 0.001;

            double dist1 = MathService.DistanceToLineSegment(seg1.Start, seg2.Start, seg2.End);
            double dist2 = MathService.DistanceToLineSegment(seg1.End, seg2.Start, seg2.End);

            if(dist1 < dist && dist2 < dist)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries three stages in order: an exact shared endpoint, then MathService's intersection
        /// with tolerance 1e-08, then the near-touch fallback that checks p0, q0, p1 and q1 against
        /// the other segment.
        /// </summary>
        public static bool FindIntersection(System.Windows.Point p0, System.Windows.Point q0,
            System.Windows.Point p1, System.Windows.Point q1, out System.Windows.Point pt)
        {
            pt = new System.Windows.Point();
            // p0 is checked before q0, so two segments with the same pair of endpoints return p0.
            if (p0 == p1 || p0== q1)
            {
                pt = p0;
                return true;
            }
            if (q0 == p1 || q0 == q1)
            {
                pt = q0;
                return true;
            }

            // Room for two results from MathService; only the first is used when the count is
            // positive.
            System.Windows.Point[] points = new System.Windows.Point[2];
            if (MathService.GetLineSegmentIntersectionPoint(new System.Tuple<System.Windows.Point, System.Windows.Point>(p0, q0),
                    new System.Tuple<System.Windows.Point, System.Windows.Point>(p1, q1), points, 1e-08) > 0)
            {
                pt = points[0];
                return true;
            }

            // Catches an endpoint that stops within 0.001 of the other segment without crossing
            // it, such as a T-junction drawn slightly short; that endpoint is returned as the
            // meeting point.
            double dist = 0.001;
            
            double dist1 = MathService.DistanceToLineSegment(p0, p1, q1);
            double dist2 = MathService.DistanceToLineSegment(q0, p1, q1);
            double dist3 = MathService.DistanceToLineSegment(p1, p0, q0);
            double dist4 = MathService.DistanceToLineSegment(q1, p0, q0);

            if (dist1 < dist)
            {
                pt = p0;
                return true;
            }
            else if (dist2 < dist)
            {
                pt = q0;
                return true;
            }
            else if(dist3 < dist)
            {
                pt = p1;
                return true;
            }
            else if(dist4 < dist)
            {
                pt = q1;
                return true;
            }
            return false;
        }

        public static bool FindIntersection(OccLineSegment2D seg1, OccLineSegment2D seg2, out System.Windows.Point pt)
        {
            // Passes the longer segment first, so its endpoints win the tie-breaks in the overload
            // above; when the lengths are equal, seg2 goes first.
            if(seg1.LengthSquared() > seg2.LengthSquared())
            {
                return FindIntersection(seg1.Start, seg1.End, seg2.Start, seg2.End, out pt);
            }
            else
            {
                return FindIntersection(seg2.Start, seg2.End, seg1.Start, seg1.End, out pt);
            }
        }
    }

	//a directed line segment in the design Cartesian coordinate system
    class OccLineSegment2D
    {
        public System.Windows.Point Start { get; set; }
        public System.Windows.Point End { get; set; }

		public System.Windows.Vector Direction
		{
			get
			{
				// Unit vector from Start to End; GetCoefficient and the angle members rely on it
				// having length 1.
				System.Windows.Vector vDir = new System.Windows.Vector(End.X - Start.X, End.Y - Start.Y);
				vDir.Normalize();
				return vDir;
			}
		}

        void Swap()
        {
            System.Windows.Point pt = Start;
            Start = End;
            End = pt;
        }

        //insert lines in such a way as there would be no use cases that the start or end points of those lines are overlapped
        public void MakeLeftToRight()
        {
            // After this, Start.X <= End.X. A vertical segment gets the larger Y as Start, e.g.
            // (0,0)-(0,5) becomes Start (0,5), End (0,0). The comparisons are exact.
            if (Start.X > End.X)
            {
                Swap();
            }
            else if (Start.X == End.X)
            {
                if (Start.Y < End.Y)
                {
                    Swap();
                }
            }
        }
            

		public double AngleWithXInDegree
		{
			get
			{
				var xDirection = new System.Windows.Vector(1, 0);

				// AngleBetween gives signed degrees; negative values are moved into [0,360), e.g.
				// direction (0,-1) gives -90, which becomes 270.
				double angleDegree = System.Windows.Vector.AngleBetween(xDirection, Direction);
				if (angleDegree < 0)
				{
					angleDegree = 360 + angleDegree;
				}

				return angleDegree;
			}
		}

        public double AngleWithOther(OccLineSegment2D other)
        {
            // Counterclockwise angle from this segment's direction to other's, folded into [0,360)
            // the same way.
            double angleDegree = System.Windows.Vector.AngleBetween(Direction, other.Direction);
            if (angleDegree < 0)
            {
                angleDegree = 360 + angleDegree;
            }

            return angleDegree;
        }

        public void Round()
        {
            Start = PointUtil.Round(Start);
            End = PointUtil.Round(End);
        }

        public double Length()
		{
			return (End - Start).Length;
		}

        public double LengthSquared()
        {
            // Avoids the square root; FindIntersection only needs to know which segment is longer.
            return (End - Start).LengthSquared;
        }

        //ax+by+c = 0
        public void GetCoefficient(out double a, out double b, out double c)
        {
            // Normal of the unit direction; c places Start on the line. A reversed segment yields
            // negated a, b and c.
            a = Direction.Y;
            b = -Direction.X;
            c = -(a * Start.X + b * Start.Y);
 		}

        public bool SameLine(OccLineSegment2D other)
        {
            double a, b, c;
            GetCoefficient(out a, out b, out c);
            double a1, b1, c1;
            other.GetCoefficient(out a1, out b1, out c1);

            // Exact comparison, so segments on one line but pointing opposite ways give negated
            // coefficients and return false.
            return a== a1 && b == b1 && c == c1;
        }

        /// <summary>
        /// Returns t such that point = Start + t*(End-Start), using X unless the segment is
        /// vertical, then Y; a zero-length segment returns 0. The point is not checked to lie on
        /// the line. Example: Start (0,0), End (4,2), point (2,1) gives 0.5.
        /// </summary>
        public double Param(System.Windows.Point point)
        {
            double dirX = (End.X - Start.X);
            double dirY = (End.Y - Start.Y);
            if (System.Math.Abs(dirX) > 0)
            {
                return (point.X - Start.X) / dirX;
            }
            else if(System.Math.Abs(dirY) > 0)
            {
                return (point.Y - Start.Y) / dirY;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of Param, rounded to RoundDigits; with the example above, GetPoint(0.5) gives
        /// (2,1).
        /// </summary>
        public System.Windows.Point GetPoint(double param)
        {
            double dirX = (End.X - Start.X);
            double dirY = (End.Y - Start.Y);

            double px = Start.X + dirX * param;
            double py = Start.Y + dirY * param;

            var pt = new System.Windows.Point(px, py);
            return PointUtil.Round(pt);
        }

        public override string ToString()
        {
            return string.Format("Start: {0} End: {1}", Start, End);
        }
    }

    class Polygon2D
    {
        public List<System.Windows.Point> PointList { get; set; }
    }

    /// <summary>
    /// Undirected graph: every edge is stored in both endpoints' lists, and all lookups go through
    /// the comparer.
    /// </summary>
    class Graph<T>
    {
        IEqualityComparer<T> comparer;

        Dictionary<T, List<T>> adjList;

        /// <summary>
        /// Recursive depth-first walk that appends each newly reached vertex to path in visit
        /// order; a key's presence in marked is the visited test, and its value is unused.
        /// </summary>
        public static void DFS(Graph<T> graph, T vertex, Dictionary<T, bool> marked, List<T> path)
        {
            if(!marked.ContainsKey(vertex))
            {
                marked.Add(vertex, true);
                path.Add(vertex);
            }

            foreach(var child in graph.GetAdjacents(vertex))
            {
                if (!marked.ContainsKey(child))
                {
                    DFS(graph, child, marked, path);
                }
            }
        }

        public Graph(IEqualityComparer<T> comparer)
        {
            this.comparer = comparer;
            adjList = new Dictionary<T, List<T>>(comparer);
        }

        /// <summary>
        /// Dictionary.Add throws if two input vertices are equal under the comparer.
        /// </summary>
        public Graph(IEnumerable<T> vertex, IEqualityComparer<T> comparer)
        {
            this.comparer = comparer;
            adjList = new Dictionary<T, List<T>>(comparer);

            foreach (var v in vertex)
            {
                adjList.Add(v, new List<T>());
            }
        }

        public void AddVertex (T vertex)
        {
            if(!adjList.ContainsKey(vertex))
            {
                adjList.Add(vertex, new List<T>());
            }
        }

        public void DeleteVertex(T vertex)
        {
            if(adjList.ContainsKey(vertex))
            {
                // Copies the neighbour list first, because DeleteEdge removes entries from the
                // list being walked.
                foreach(var v in GetAdjacents(vertex).ToList())
                {
                    DeleteEdge(vertex, v);
                }
                adjList.Remove(vertex);
            }
        }

        public IEnumerable<T> GetVertexes()
        {
            return adjList.Keys;
        }

        public IEnumerable<T> GetAdjacents(T v)
        {
            // The dictionary indexer throws for an unknown vertex, so AddEdge and DeleteEdge need
            // both vertices added first.
            return adjList[v];
        }

        public bool AddEdge(T vertex1, T vertex2)
        {
            // A duplicate edge is rejected with false rather than stored twice.
            if (!adjList[vertex1].Contains(vertex2, comparer) && !adjList[vertex2].Contains(vertex1, comparer))
            {
                adjList[vertex1].Add(vertex2);
                adjList[vertex2].Add(vertex1);
                return true;
            }
            return false;
        }

        public bool DeleteEdge(T vertex1, T vertex2)
        {
            if (adjList[vertex1].Contains(vertex2, comparer) && adjList[vertex2].Contains(vertex1, comparer))
            {
                // RemoveAll clears every comparer-equal entry, not only the first.
                adjList[vertex1].RemoveAll(x => comparer.Equals(x, vertex2));
                adjList[vertex2].RemoveAll(x => comparer.Equals(x, vertex1));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each unvisited key starts a DFS whose path is one connected component, e.g. edges a-b
        /// plus an isolated c give {a,b} and {c}; the components follow the key order of the
        /// dictionary.
        /// </summary>
        public IEnumerable<Graph<T>> SubGraph()
        {
            List<Graph<T>> retList = new List<Graph<T>>();
            Dictionary<T, bool> marked = new Dictionary<T, bool>(comparer);
            foreach (T vertex in adjList.Keys)
            {
                if (!marked.ContainsKey(vertex))
                {
                    List<T> path = new List<T>();
                    DFS(this, vertex, marked, path);
                    Graph<T> retGraph = new Graph<T>(path, comparer);
                    foreach (T node in path)
                    {
                        if (adjList[node].Count > 0)
                        {
                            // Neighbours are copied into the new graph's own list, so later edge
                            // changes in either graph leave the other's lists alone; the vertex
                            // values themselves are shared.
                            retGraph.adjList[node].InsertRange(0, adjList[node]);
                        }
                    }
                    retList.Add(retGraph);
                }
            }
            return retList;
        }
    }
}
