/*
 * Tests board outlines by turning each shape into chains of points and comparing straight segments
 * in pairs. Chains flattens a shape: polylines keep their points, arcs and circles are sampled at
 * about 32 points a full turn, and nested complex shapes are joined wherever one part ends on the
 * next part's start. Any other shape becomes a single segment from its start point to its end
 * point. HasSelfIntersections pairs every segment with every later one, skips neighbours, and
 * collects the crossing points found by Crosses. IsShapeIntersectedWith stops at the first
 * crossing or touch between the two outlines, and otherwise falls back to an even-odd containment
 * test; Crosses rests on the orientation signs from Orientation, with OnSegment settling collinear
 * touches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn
{
    /// <summary>
    /// Outline tests the copper layers use on the regions of their SVG images: a figure crossing itself, two
    /// regions overlapping. Shapes are taken as chains of straight segments (arcs and circles by 32 steps a turn).
    /// </summary>
    public static class BoardCutoutExtension
    {
        /// <summary>
        /// True when two segments of the shape that are not neighbours in one chain cross; the crossing points are
        /// given. With includeTouches, a segment ending on another counts as well.
        /// </summary>
        public static bool HasSelfIntersections(GeometricShape shape, out List<BoardPoint> intersections, bool includeTouches)
        {
            intersections = new List<BoardPoint>();
            var chains = Chains(shape).ToList();
            // Each segment keeps its chain index c and its position i, so the loop below can tell
            // neighbours in the same chain. A chain of k points gives k−1 segments.
            var segments = chains.SelectMany((chain, c) => Enumerable.Range(0, chain.Count - 1).Select(i => (c, i, a: chain[i], b: chain[i + 1]))).ToList();
            for (int m = 0; m < segments.Count; m++)
            {
                // Starting n at m+1 tests each unordered pair once, so a crossing is reported once
                // rather than twice.
                for (int n = m + 1; n < segments.Count; n++)
                {
                    var s = segments[m];
                    var t = segments[n];
                    if (s.c == t.c)
                    {
                        var count = chains[s.c].Count - 1;
                        // A chain whose last point equals its first is closed, and then its first
                        // and last segments share a vertex too.
                        var closed = chains[s.c][0].Equals(chains[s.c][count]);
                        // Neighbours share a vertex, which would otherwise count as a touch. For
                        // example, a closed square of 5 points has count 4, so segment pairs 0 and
                        // 1 are skipped, and so are 0 and 3.
                        if (t.i - s.i == 1 || (closed && s.i == 0 && t.i == count - 1))
                        {
                            continue;
                        }
                    }
                    if (Crosses(s.a, s.b, t.a, t.b, includeTouches, out var point))
                    {
                        intersections.Add(point);
                    }
                }
            }
            return intersections.Count > 0;
        }

        /// <summary>True when the two outlines cross or touch, or one lies inside the other.</summary>
        public static bool IsShapeIntersectedWith(ComplexShape shape, ComplexShape other)
        {
            var first = Chains(shape).ToList();
            var second = Chains(other).ToList();
            foreach (var s in first.SelectMany(Segments))
            {
                foreach (var t in second.SelectMany(Segments))
                {
                    if (Crosses(s.Item1, s.Item2, t.Item1, t.Item2, true, out _))
                    {
                        return true;
                    }
                }
            }
            var firstPoints = first.SelectMany(c => c).ToList();
            var secondPoints = second.SelectMany(c => c).ToList();
            // No segments met, so the outlines are either apart or one lies wholly inside the
            // other. Testing the first point of each shape against the other's points, with all
            // chains joined into one polygon, settles which.
            return (firstPoints.Count > 0 && Inside(firstPoints[0], secondPoints))
                || (secondPoints.Count > 0 && Inside(secondPoints[0], firstPoints));
        }

        private static IEnumerable<Tuple<BoardPoint, BoardPoint>> Segments(List<BoardPoint> chain)
            => Enumerable.Range(0, Math.Max(0, chain.Count - 1)).Select(i => Tuple.Create(chain[i], chain[i + 1]));

        private static IEnumerable<List<BoardPoint>> Chains(GeometricShape shape)
        {
            switch (shape)
            {
                case null:
                    yield break;
                case ComplexShape complex:
                    // Consecutive parts that meet end to start make one chain.
                    List<BoardPoint> current = null;
                    foreach (var part in (complex.Shapes ?? new GeometricShape[0]).SelectMany(Chains))
                    {
                        // A part that starts where the chain ends is appended without repeating
                        // the shared joint point.
                        if (current != null && current.Count > 0 && part.Count > 0 && current[current.Count - 1].Equals(part[0]))
                        {
                            current.AddRange(part.Skip(1));
                        }
                        else
                        {
                            if (current != null)
                            {
                                yield return current;
                            }
                            current = new List<BoardPoint>(part);
                        }
                    }
                    if (current != null)
                    {
                        yield return current;
                    }
                    break;
                case PolylineShape polyline:
                    yield return (polyline.Points ?? new BoardPoint[0]).ToList();
                    break;
                case ArcShape arc:
                {
                    var walk = arc.WalkAngle;
                    // For example, a 90° walk gives ceil(8) = 8 steps and 9 points. A 10° walk
                    // gives ceil(0.89) = 1, which is raised to 2 steps, so even a short arc gets a
                    // midpoint.
                    int steps = Math.Max(2, (int)Math.Ceiling(Math.Abs(walk) / 360.0 * 32));
                    yield return Enumerable.Range(0, steps + 1).Select(i => arc.Evaluate(arc.StartAngle + walk * i / steps)).ToList();
                    break;
                }
                case CircleShape circle:
                {
                    var arc = new ArcShape { Center = circle.Center, Radius = circle.Diameter / 2, StartAngle = 0, EndAngle = 360 };
                    // Evaluates 33 angles, 0, 11.25, …, 360, so the last angle repeats the first
                    // and the chain reads as closed when the two end points compare equal.
                    yield return Enumerable.Range(0, 33).Select(i => arc.Evaluate(360.0 * i / 32)).ToList();
                    break;
                }
                default:
                    yield return new List<BoardPoint> { shape.GetStartPoint(), shape.GetEndPoint() };
                    break;
            }
        }

        private static long Orientation(BoardPoint a, BoardPoint b, BoardPoint c)
        {
            // Sign of the cross product of ab and ac: 0 when c lies on the line through a and b.
            // The products are taken in long so they do not overflow int.
            var value = (long)(b.X - a.X) * (c.Y - a.Y) - (long)(b.Y - a.Y) * (c.X - a.X);
            return Math.Sign(value);
        }

        /// <summary>
        /// Only a bounding-box test. Callers use it after Orientation has returned 0, and for a
        /// collinear point the box check alone places it on the segment.
        /// </summary>
        private static bool OnSegment(BoardPoint a, BoardPoint b, BoardPoint p)
            => Math.Min(a.X, b.X) <= p.X && p.X <= Math.Max(a.X, b.X) && Math.Min(a.Y, b.Y) <= p.Y && p.Y <= Math.Max(a.Y, b.Y);

        private static bool Crosses(BoardPoint a, BoardPoint b, BoardPoint c, BoardPoint d, bool includeTouches, out BoardPoint point)
        {
            point = a;
            long o1 = Orientation(a, b, c), o2 = Orientation(a, b, d), o3 = Orientation(c, d, a), o4 = Orientation(c, d, b);
            // Each segment's endpoints lie strictly on opposite sides of the other segment, which
            // is a proper crossing. The lines then cannot be parallel, so den is not 0.
            if (o1 * o2 < 0 && o3 * o4 < 0)
            {
                double den = (double)(b.X - a.X) * (d.Y - c.Y) - (double)(b.Y - a.Y) * (d.X - c.X);
                // For example, a=(0,0), b=(10,10), c=(0,10), d=(10,0) gives den = −200, t =
                // −100/−200 = 0.5, and the point (5,5).
                double t = ((double)(c.X - a.X) * (d.Y - c.Y) - (double)(c.Y - a.Y) * (d.X - c.X)) / den;
                point = new BoardPoint((int)Math.Round(a.X + t * (b.X - a.X)), (int)Math.Round(a.Y + t * (b.Y - a.Y)), 0);
                return true;
            }
            if (!includeTouches)
            {
                return false;
            }
            // Touches are endpoints lying on the other segment, including collinear overlaps; the
            // point reported is that endpoint.
            if (o1 == 0 && OnSegment(a, b, c)) { point = c; return true; }
            if (o2 == 0 && OnSegment(a, b, d)) { point = d; return true; }
            if (o3 == 0 && OnSegment(c, d, a)) { point = a; return true; }
            if (o4 == 0 && OnSegment(c, d, b)) { point = b; return true; }
            return false;
        }

        /// <summary>Even-odd test of a point against the polygon the points make.</summary>
        private static bool Inside(BoardPoint p, List<BoardPoint> polygon)
        {
            bool inside = false;
            // j trails i, starting at the last point, so the closing edge from the last point back
            // to the first is tested too. An empty list gives false.
            for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
            {
                var a = polygon[i];
                var b = polygon[j];
                // The first test holds only when the edge's two Y values differ, so the division
                // never divides by 0. Each edge whose crossing with p's row lies to the right of p
                // flips the result.
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (double)(b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
