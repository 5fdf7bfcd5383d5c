// Stand-in for Clipper 6's public surface that 029, 027 and 050 call (IntPoint, Clipper, ClipperOffset and their enums),
// carried out by the served Clipper2 library.
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;

namespace ClipperLib
{
    /// <summary>
    /// Clipper 6's enums, IntPoint, Clipper and ClipperOffset are built on Clipper2: each call
    /// turns the point lists into Paths64, runs the matching Clipper2 operation, and copies the
    /// result back into a cleared list.
    /// </summary>
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
    public enum PolyType { ptSubject, ptClip };
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };
    public enum JoinType { jtSquare, jtRound, jtMiter };
    public enum EndType { etClosedPolygon, etClosedLine, etOpenButt, etOpenSquare, etOpenRound };

    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public IntPoint(double x, double y)
        {
            X = (long)x;
            Y = (long)y;
        }

        public static bool operator ==(IntPoint a, IntPoint b) => a.X == b.X && a.Y == b.Y;

        public static bool operator !=(IntPoint a, IntPoint b) => !(a == b);

        public override bool Equals(object obj) => obj is IntPoint other && this == other;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 31);

        // Vector arithmetic 027's topology code (Contours) uses on points.
        public static IntPoint operator +(IntPoint a, IntPoint b) => new IntPoint(a.X + b.X, a.Y + b.Y);

        public static IntPoint operator -(IntPoint a, IntPoint b) => new IntPoint(a.X - b.X, a.Y - b.Y);

        /// <summary>The vector scaled, each coordinate rounded to the nearest integer.</summary>
        public static IntPoint operator *(IntPoint a, double k) => new IntPoint((long)System.Math.Round(a.X * k), (long)System.Math.Round(a.Y * k));

        /// <summary>The length of the vector from the origin to the point.</summary>
        public double Length() => System.Math.Sqrt((double)X * X + (double)Y * Y);
    }

    internal static class Convert
    {
        internal static Path64 ToPath(List<IntPoint> path)
        {
            var result = new Path64(path.Count);
            result.AddRange(path.Select(p => new Point64(p.X, p.Y)));
            return result;
        }

        internal static Paths64 ToPaths(IEnumerable<List<IntPoint>> paths)
        {
            var result = new Paths64();
            result.AddRange(paths.Select(ToPath));
            return result;
        }

        internal static void CopyTo(Paths64 paths, List<List<IntPoint>> solution)
        {
            solution.Clear();
            solution.AddRange(paths.Select(path => path.Select(p => new IntPoint(p.X, p.Y)).ToList()));
        }

        internal static FillRule ToFillRule(PolyFillType fillType)
        {
            switch (fillType)
            {
                case PolyFillType.pftNonZero: return FillRule.NonZero;
                case PolyFillType.pftPositive: return FillRule.Positive;
                case PolyFillType.pftNegative: return FillRule.Negative;
                default: return FillRule.EvenOdd;
            }
        }
    }

    /// <summary>
    /// Boolean operations on integer polygons: subject and clip paths are added, Execute writes the closed result.
    /// </summary>
    public class Clipper
    {
        /// <summary>Clipper 6's option asking for strictly simple output (its value 2); Clipper2 takes no options.</summary>
        public const int ioStrictlySimple = 2;

        private readonly Clipper64 clipper = new Clipper64();

        /// <summary>
        /// initOptions is ignored, so ioStrictlySimple and Clipper 6's other options have no effect
        /// here; Clipper 6 applies them to its output.
        /// </summary>
        public Clipper(int initOptions = 0)
        {
        }

        /// <summary>The polygons' union under the fill rule: overlaps and self-overlaps merged into simple polygons.</summary>
        public static List<List<IntPoint>> SimplifyPolygons(List<List<IntPoint>> polygons, PolyFillType fillType = PolyFillType.pftEvenOdd)
        {
            var solution = new List<List<IntPoint>>();
            Convert.CopyTo(Clipper2Lib.Clipper.Union(Convert.ToPaths(polygons), Convert.ToFillRule(fillType)), solution);
            return solution;
        }

        /// <summary>The signed area of the polygon (positive when counter-clockwise).</summary>
        public static double Area(List<IntPoint> polygon)
        {
            return Clipper2Lib.Clipper.Area(Convert.ToPath(polygon));
        }

        public bool AddPath(List<IntPoint> path, PolyType polyType, bool closed)
        {
            return AddPaths(new List<List<IntPoint>> { path }, polyType, closed);
        }

        public bool AddPaths(List<List<IntPoint>> paths, PolyType polyType, bool closed)
        {
            var converted = Convert.ToPaths(paths);
            // A clip path is added as closed whatever the closed flag says; Clipper 6 throws when
            // an open path is added as clip.
            if (polyType == PolyType.ptClip)
            {
                clipper.AddClip(converted);
            }
            else if (closed)
            {
                clipper.AddSubject(converted);
            }
            else
            {
                clipper.AddOpenSubject(converted);
            }

            // Always true here; Clipper 6 returns false for a path with too few distinct points.
            return true;
        }

        /// <summary>
        /// Clipper 6 takes one fill rule per side; Clipper2 one for both, so the subject's rule is used.
        /// </summary>
        public bool Execute(ClipType clipType, List<List<IntPoint>> solution,
            PolyFillType subjFillType = PolyFillType.pftEvenOdd, PolyFillType clipFillType = PolyFillType.pftEvenOdd)
        {
            var closed = new Paths64();
            Clipper2Lib.ClipType type;
            switch (clipType)
            {
                case ClipType.ctIntersection: type = Clipper2Lib.ClipType.Intersection; break;
                case ClipType.ctDifference: type = Clipper2Lib.ClipType.Difference; break;
                case ClipType.ctXor: type = Clipper2Lib.ClipType.Xor; break;
                default: type = Clipper2Lib.ClipType.Union; break;
            }

            // Results from open subject paths are dropped here; Clipper 6 throws when open paths
            // are executed into a list rather than a PolyTree.
            bool succeeded = clipper.Execute(type, Convert.ToFillRule(subjFillType), closed);
            Convert.CopyTo(closed, solution);
            return succeeded;
        }
    }

    /// <summary>
    /// Grows (positive delta) or shrinks (negative) the added paths.
    /// </summary>
    public class ClipperOffset
    {
        private readonly Clipper2Lib.ClipperOffset offset;

        public ClipperOffset(double miterLimit = 2.0, double arcTolerance = 0.25)
        {
            offset = new Clipper2Lib.ClipperOffset(miterLimit, arcTolerance);
        }

        public void AddPaths(List<List<IntPoint>> paths, JoinType joinType, EndType endType)
        {
            Clipper2Lib.JoinType join = joinType == JoinType.jtRound ? Clipper2Lib.JoinType.Round
                : joinType == JoinType.jtMiter ? Clipper2Lib.JoinType.Miter : Clipper2Lib.JoinType.Square;
            Clipper2Lib.EndType end;
            switch (endType)
            {
                case EndType.etClosedLine: end = Clipper2Lib.EndType.Joined; break;
                case EndType.etOpenButt: end = Clipper2Lib.EndType.Butt; break;
                case EndType.etOpenSquare: end = Clipper2Lib.EndType.Square; break;
                case EndType.etOpenRound: end = Clipper2Lib.EndType.Round; break;
                default: end = Clipper2Lib.EndType.Polygon; break;
            }

            offset.AddPaths(Convert.ToPaths(paths), join, end);
        }

        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            var result = new Paths64();
            offset.Execute(delta, result);
            if (solution == null)
            {
                solution = new List<List<IntPoint>>();
            }

            Convert.CopyTo(result, solution);
        }
    }
}
