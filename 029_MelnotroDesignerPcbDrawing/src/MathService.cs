using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    public class MathService
    {
        /// <summary>
        /// The comparison is inclusive. For example, 1.0 and 1.00001 are equal at the default
        /// epsilon.
        /// </summary>
        public static bool AreCloseToEqual(double a, double b, double epsilon = 0.00001)
        {
            return Math.Abs(a - b) <= epsilon;
        }

        public static bool InRange(int x, int min, int max)
        {
            return x >= min && x <= max;
        }

        public static bool AreCloseToEqual(Point a, Point b, double epsilon = 0.00001)
        {
            return AreCloseToEqual(a.X, b.X, epsilon) && AreCloseToEqual(a.Y, b.Y, epsilon);
        }

        public static double ToRadians(double degrees)
        {
            return Math.PI * degrees / 180.0;
        }

        public static double ToDegrees(double radians)
        {
            return radians * (180 / Math.PI);
        }

        public static double Distance(Point a, Point b)
        {
            Vector av = new Vector(a.X, a.Y);
            Vector bv = new Vector(b.X, b.Y);
            return (av - bv).Length;
        }

        /// <summary>
        /// Testing whether a Rectangle intersects a Line
        /// According to Clipping line against rectangle Algorithm (Clipping LineSegment)
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="lineStartPoint"></param>
        /// <param name="lineEndPoint"></param>
        /// <returns></returns>
        public static bool TestIfLineIntersectsRectangle(Rect rectangle, Point lineStartPoint, Point lineEndPoint)
        {
            GetRectangleMinAndMax(rectangle, out var min, out var max);
            double boundaryMinX = min.X;
            double boundaryMinY = min.Y;
            double boundaryMaxX = max.X;
            double boundaryMaxY = max.Y;
            double x1 = lineStartPoint.X;
            double y1 = lineStartPoint.Y;
            double x2 = lineEndPoint.X;
            double y2 = lineEndPoint.Y;


            // Swap xxMin with xxMax if x1 is greater than x2.
            double xMin = x1;
            double xMax = x2;
            if (x1 > x2)
            {
                xMin = x2;
                xMax = x1;
            }

            // If xxMax is greater than the boundary then update.
            if (xMax > boundaryMaxX)
            {
                xMax = boundaryMaxX;
            }

            // If xxMin is less than the boundary then update.
            if (xMin < boundaryMinX)
            {
                xMin = boundaryMinX;
            }

            // If xxMin is greater than xxMax then whole line is outside boundary.
            if (xMin > xMax)
            {
                return false;
            }

            // Now perform the X intersection boundary checking.    
            double yMin = y1;
            double yMax = y2;
            double dx = x2 - x1;

            // If the derivative is greater than 0 then perform the calculation.
            // But if it's zero then avoid that calculation.  Leave the yxxx the
            // values they are.
            if (Math.Abs(dx) > 0.0000001)
            {
                double m = (y2 - y1) / dx;
                double b = y1 - m * x1;
                yMin = (m * xMin) + b;
                yMax = (m * xMax) + b;
            }

            if (yMin > yMax)
            {
                double temp = yMax;
                yMax = yMin;
                yMin = temp;
            }

            // If yyMax is greater than the boundary then update.
            if (yMax > boundaryMaxY)
            {
                yMax = boundaryMaxY;
            }

            // If yyMin is less than the boundary then update.
            if (yMin < boundaryMinY)
            {
                yMin = boundaryMinY;
            }

            // If yyMin is greater than yyMax then whole line is outside boundary.
            if (yMin > yMax)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Orders the corners so callers get a true min and max even when Left/Right or Top/Bottom
        /// are reversed.
        /// </summary>
        public static void GetRectangleMinAndMax(Rect rectangle, out Point min, out Point max)
        {
            double boundaryMinX = rectangle.Left;
            double boundaryMinY = rectangle.Top;
            double boundaryMaxX = rectangle.Right;
            double boundaryMaxY = rectangle.Bottom;

            // Swap coordinates if needed
            min = new Point(Math.Min(boundaryMinX, boundaryMaxX), Math.Min(boundaryMinY, boundaryMaxY));
            max = new Point(Math.Max(boundaryMinX, boundaryMaxX), Math.Max(boundaryMinY, boundaryMaxY));
        }

        /// <summary>
        /// Evaluates circle at given angle and return point on it.
        /// </summary>
        /// <param name="center"></param>
        /// <param name="radius"></param>
        /// <param name="angleInDegrees"></param>
        /// <returns></returns>
        public static Point EvaluateCircle(Point center, double radius, double angleInDegrees)
        {
            // Precompute angle in radians
            double angleInRadians = ToRadians(angleInDegrees);

            return new Point(center.X + radius * Math.Cos(angleInRadians),
                             center.Y + radius * Math.Sin(angleInRadians));
        }

        /// <summary>
        /// A zero-width source range divides by zero. For example, 5 mapped from [0,10] to
        /// [100,200] gives 150.
        /// </summary>
        public static double MapRanges(double value, double sourceMin, double sourceMax, double targetMin, double targetMax)
        {
            double sourceValueRange = sourceMax - sourceMin;
            double targetValueRange = targetMax - targetMin;
            double normalized = (value - sourceMin) / sourceValueRange;
            return targetMin + (normalized * targetValueRange);
        }

        /// <summary>
        /// Returns the distance along the ray in units of the ray direction length, or null when
        /// there is no hit. A ray parallel to the segment divides by zero, and the NaN or infinity
        /// produced fails the range test only in some cases.
        /// </summary>
        public static double? GetRayToLineSegmentIntersection(Ray ray, Point point1, Point point2)
        {
            Vector difference = ray.Origin - point1;
            Vector segmentDirection = point2 - point1;
            Vector rayDirectionPerpendicular = new Vector(-ray.Direction.Y, ray.Direction.X);
            double t1 = Vector.CrossProduct(segmentDirection, difference) / (segmentDirection * rayDirectionPerpendicular);
            double t2 = (difference * rayDirectionPerpendicular) / (segmentDirection * rayDirectionPerpendicular);
            if (t1 >= 0.0 && t2 >= 0.0 && t2 <= 1.0)
            {
                return t1;
            }
            return null;
        }

        /// <summary>
        /// retun the points of intersection between two line which are define by two points for each lines.
        /// </summary>
        /// <param name="ps1">start point of line 1</param>
        /// <param name="pe1">end point of line 1</param>
        /// <param name="ps2">start point of line 2</param>
        /// <param name="pe2">end point of line 2</param>
        /// <returns></returns>
        public static Point? GetLinesIntersectionPoint(Point ps1, Point pe1, Point ps2, Point pe2)
        {
            // Get A,B,C of first line - points : ps1 to pe1
            double A1 = pe1.Y - ps1.Y;
            double B1 = ps1.X - pe1.X;
            double C1 = A1 * ps1.X + B1 * ps1.Y;

            // Get A,B,C of second line - points : ps2 to pe2
            double A2 = pe2.Y - ps2.Y;
            double B2 = ps2.X - pe2.X;
            double C2 = A2 * ps2.X + B2 * ps2.Y;

            // Get delta and check if the lines are parallel
            double delta = A1 * B2 - A2 * B1;
            // The parallel threshold is absolute, so it depends on the segment lengths. Short,
            // nearly parallel segments are treated as parallel, and the result is for the infinite
            // lines.
            if (Math.Abs(delta) < 0.01)
            {
                return null;
            }

            // now return the intersection point
            return new Point((B2 * C1 - B1 * C2) / delta,
                             (A1 * C2 - A2 * C1) / delta);
        }

        /// <summary>
        /// Intersects the intervals [u0,u1] and [v0,v1] and returns how many endpoints were written
        /// to result: 0, 1 (touching) or 2.
        /// </summary>
        private static int FindInterval(double u0, double u1, double v0, double v1, double[] result)
        {
            if (u1 < v0 || u0 > v1)
            {
                // No overlap.
                return (0);
            }

            if (u1 > v0)
            {
                if (u0 < v1)
                {
                    // Result is the overlapping segment.
                    if (u0 < v0)
                    {
                        result[0] = v0;
                    }
                    else
                    {
                        result[0] = u0;
                    }
                    if (u1 > v1)
                    {
                        result[1] = v1;
                    }
                    else
                    {
                        result[1] = u1;
                    }
                    return (2);
                }
                else
                {
                    // u0 == v1; Result is a degenerate segment
                    result[0] = u0;
                    return (1);
                }
            }

            // u1 == v0; Result is a degenerate segment.
            result[0] = u1;
            return (1);
        }

        /// <summary>
        /// Writes 0, 1 or 2 points into resultPoints and returns the count. Two points means a
        /// collinear overlap. The parallel test is relative to the lengths, so it does not depend
        /// on scale.
        /// </summary>
        public static int GetLineSegmentIntersectionPoint(Tuple<Point, Point> seg1, Tuple<Point, Point> seg2, Point[] resultPoints, double sqrEps = 1e-6)
        {
            if (resultPoints.Length != 2)
            {
                throw new Exception("Invalid pint array, the length of the point array should be 2.");
            }

            Vector E = seg2.Item1 - seg1.Item1;
            Vector D = seg1.Item2 - seg1.Item1;
            Vector F = seg2.Item2 - seg2.Item1;

            double crossDF = Vector.CrossProduct(D, F);
            double crossED = Vector.CrossProduct(E, D);
            double crossEF = Vector.CrossProduct(E, F);

            double sqrCrossDF = crossDF * crossDF;
            double sqrLenD = D.LengthSquared;
            double sqrLenF = F.LengthSquared;

            if (sqrCrossDF > sqrEps * sqrLenD * sqrLenF)
            {
                // Process test 1:  lines are not parallel
                // Test if intersection of line segments is empty.
                double s = crossEF / crossDF;
                if ((s < 0) || (s > 1))
                {
                    return (0);
                }

                double t = crossED / crossDF;
                if ((t < 0) || (t > 1))
                {
                    return (0);
                }

                // The segments intersect.
                resultPoints[0] = seg1.Item1 + D * s;
                return (1);
            }

            // Both lines are parallel.
            double sqrLenE = E.LengthSquared;
            if (crossED * crossED > sqrEps * sqrLenD * sqrLenE)
            {
                // Line segments are separated.
                return (0);
            }

            // Process test 2:  lines are collinear.
            double s0 = (D * E) / sqrLenD;
            double s1 = s0 + (D * F) / sqrLenD;
            double sMin = Math.Min(s0, s1);
            double sMax = Math.Max(s0, s1);
            double[] w = new double[2];
            int imax = FindInterval(0.0, 1.0, sMin, sMax, w);
            for (int i = 0; i < imax; ++i)
            {
                resultPoints[i] = seg1.Item1 + D * w[i];
            }
            return imax;
        }

        /// <summary>
        /// Counter-clockwise in a y-up frame. For example, (1,0) turned 90 degrees about the origin
        /// gives (0,1).
        /// </summary>
        public static Point RotatePoint(Point point, Point origin, double angleInDegrees)
        {
            // Convert angle to radians
            double angleInRadians = MathService.ToRadians(angleInDegrees);

            double sin = Math.Sin(angleInRadians);
            double cos = Math.Cos(angleInRadians);

            return new Point(
                        cos * (point.X - origin.X) - sin * (point.Y - origin.Y) + origin.X,
                        sin * (point.X - origin.X) + cos * (point.Y - origin.Y) + origin.Y);
        }

        public static bool IsPointOnLeftSideOfLine(Point linePoint1, Point linePoint2, Point point)
        {
            Vector dir = linePoint2 - linePoint1;
            Vector pointDir = point - linePoint1;

            // Points exactly on the line give false.
            return Vector.CrossProduct(dir, pointDir) > 0;
        }

        public static double DistanceToLineSegment(Point point, Point start, Point end)
        {
            Vector AB = end - start;
            Vector AP = point - start;

            double dotAPAB = AB * AP;
            // The projection falls before the start or beyond the end, so the nearest endpoint is
            // used.
            if (dotAPAB <= 0)
            {
                return AP.Length;
            }

            double abLengthSquared = AB * AB;
            if (abLengthSquared <= dotAPAB)
            {
                return (point - end).Length;
            }

            // Project point to line
            double param = dotAPAB / abLengthSquared;
            Point projectedPoint = start + param * AB;
            return (point - projectedPoint).Length;
        }

        private static double Cross2d(Vector a, Vector b)
        {
            return (a.X * b.Y) - (a.Y * b.X);
        }

        /// <summary>
        /// Distance to an arc running counter-clockwise from arcStart to arcEnd. The radial
        /// distance is used only when the point lies inside the arc's angular span, otherwise the
        /// nearer endpoint is used.
        /// </summary>
        public static double DistanceToCounterClockwiseArc(Point point, Point center, double radius, Point arcStart, Point arcEnd)
        {
            Vector C = point - center;
            Vector AS = arcStart - center;
            Vector AE = arcEnd - center;
            // AE now holds the chord, so start plus AE is the end point relative to the centre.
            AE -= AS;         // arc vector
            Vector toStart = AS - C;          // vector from selected point to arc start

            double distToStartSquared = toStart.LengthSquared;
            toStart += AE;

            double distToEndSquared = toStart.LengthSquared;
            double minDist = Math.Sqrt(Math.Min(distToStartSquared, distToEndSquared));
            double lengthC = C.Length;
            if (Cross2d((radius * C) - (AS * lengthC), AE) >= 0)
            {
                return Math.Min(Math.Abs(radius - lengthC), minDist);
            }

            return minDist;
        }

        public static double AngularDistanceFromChordLength(double radius, double chordLength)
        {
            if (radius == 0)
            {
                return 0;
            }

            // A chord longer than the diameter makes Asin return NaN, which is reported as 0. For
            // example, chord 1 at radius 1 gives 60 degrees.
            double deg = 2 * Math.Asin(chordLength / (radius * 2));
            return double.IsNaN(deg) ? 0 : ToDegrees(deg);
        }

        public static double NormalizeAngle(double angle)
        {
            // Maps the angle into [0,360). For example, -30 becomes 330 and 725 becomes 5.
            angle -= Math.Floor(angle / 360) * 360;
            if (angle < 0) angle += 360;
            return angle;
        }

        public static Point GetRectangleCenter(Rect rect)
        {
            return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        public static Point GetLineMiddlePoint(Point a, Point b)
        {
            double distance = Distance(a, b);
            if (distance == 0)
            {
                return a;
            }

            Vector origo = new Vector(a.X, a.Y);
            Vector dir = new Vector(b.X, b.Y) - origo;
            dir.Normalize();

            return (Point)origo + (dir * (distance / 2));
        }

        /// <summary>
        /// Return distance from given 2D point to rectangle. Distance is 0 if the point is inside.
        /// </summary>
        public static double GetDistanceFromPointToRectangle(Point point, Rect rect)
        {
            // XMin and YMin are the low coordinates. The "bottom" and "top" labels assume y grows
            // upward.
            Vector v = (Vector)point;

            if (v.X < rect.XMin())
            {
                if (v.Y < rect.YMin())
                {
                    // bottom left
                    Vector len = (v - new Vector(rect.XMin(), rect.YMin()));
                    return len.Length;
                }

                if (v.Y > rect.YMax())
                {
                    // top left
                    Vector len = (v - new Vector(rect.XMin(), rect.YMax()));
                    return len.Length;
                }
                else
                {
                    // left
                    return rect.XMin() - v.X;
                }
            }
            else if (v.X > rect.XMax())
            {
                if (v.Y < rect.YMin())
                {
                    Vector len = (v - new Vector(rect.XMax(), rect.YMin()));
                    return len.Length;
                }

                if (v.Y > rect.YMax())
                {
                    Vector len = (v - new Vector(rect.XMax(), rect.YMax()));
                    return len.Length;
                }
                else
                {
                    // right
                    return v.X - rect.XMax();
                }
            }
            else
            {
                if (v.Y < rect.YMin())  // bottom
                {
                    return rect.YMin() - v.Y;
                }

                if (v.Y > rect.YMax())  // top
                {
                    return v.Y - rect.YMax();
                }

                // Inside
                return 0;
            }
        }

        /// <summary>
        /// Shoelace centroid for a polygon with vertices in order, closing back to the first
        /// vertex.
        /// </summary>
        public static Point GetCentroid(IList<Point> poly)
        {
            double accumulatedArea = 0.0f;
            double centerX = 0.0f;
            double centerY = 0.0f;

            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
            {
                double temp = poly[i].X * poly[j].Y - poly[j].X * poly[i].Y;
                accumulatedArea += temp;
                centerX += (poly[i].X + poly[j].X) * temp;
                centerY += (poly[i].Y + poly[j].Y) * temp;
            }

            // A clockwise polygon has a negative signed area, so it also returns the origin here,
            // as do empty and degenerate input.
            if (accumulatedArea < 1E-7f)
            {
                return default;  // Avoid division by zero
            }

            // Six times the signed area is the divisor: 2A from the shoelace sum times 3.
            accumulatedArea *= 3.0;   // Could divide area by 2 here, but we need it also to compute the centroid
            return new Point(centerX / accumulatedArea, centerY / accumulatedArea);
        }

        public static Rect GetBoundingBox(IEnumerable<Point> points)
        {
            // An empty sequence returns the default zero Rect, not Rect.Empty. The sequence is
            // enumerated twice.
            if (!points.Any())
            {
                return default;
            }

            double minX = Double.MaxValue;
            double minY = Double.MaxValue;

            double maxX = Double.MinValue;
            double maxY = Double.MinValue;

            foreach (Point p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }

            return new Rect(new Point(minX, minY),
                            new Point(maxX, maxY));
        }
    }
}
