// Plain stand-in for the Fusion host's own sketch curves and its sketch fillet and chamfer, as 049's host library calls
// them: a sketch (a timeline feature of kind "Sketch") keeps the shapes the host library drew, and the host's lines and
// arcs once they are drawn as such; curves are added and deleted one by one; a fillet or a chamfer cuts two lines back
// from the corner they share and joins the cut ends with an arc or a line, in the sketch's units.
using System;

namespace Fusion.StandIn
{
    /// <summary>A straight sketch curve from its start to its end point.</summary>
    public class SketchLine
    {
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double EndX { get; set; }
        public double EndY { get; set; }

        public double Length => Math.Sqrt((EndX - StartX) * (EndX - StartX) + (EndY - StartY) * (EndY - StartY));
    }

    /// <summary>A circular sketch curve, counter-clockwise from its start angle to its end angle (degrees).</summary>
    public class SketchArc
    {
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }

    public static class SketchCurves
    {
        public static SketchLine AddLine(this Feature sketch, double startX, double startY, double endX, double endY)
        {
            var line = new SketchLine { StartX = startX, StartY = startY, EndX = endX, EndY = endY };
            sketch.Geometry.Add(line);
            return line;
        }

        /// <summary>An arc round the centre, counter-clockwise from the start angle to the end angle (degrees).</summary>
        public static SketchArc AddArc(this Feature sketch, double centerX, double centerY, double radius, double startAngle, double endAngle)
        {
            var arc = new SketchArc { CenterX = centerX, CenterY = centerY, Radius = radius, StartAngle = startAngle, EndAngle = endAngle };
            sketch.Geometry.Add(arc);
            return arc;
        }

        /// <summary>Takes the curve out of the sketch; false when the sketch does not hold it.</summary>
        public static bool DeleteCurve(this Feature sketch, object curve) => sketch.Geometry.Remove(curve);

        /// <summary>
        /// Rounds the corner of two of the sketch's lines with an arc of the radius, tangent to both: each line is cut
        /// back from the corner to where the arc meets it. Null when the lines are not the sketch's, share no end, run
        /// in one direction, or are too short for the radius.
        /// </summary>
        public static SketchArc AddFillet(this Feature sketch, SketchLine first, SketchLine second, double radius)
        {
            if (!Corner(sketch, first, second, out double x, out double y, out double[] u1, out double[] u2) || radius <= 0)
                return null;
            double half = Math.Acos(Math.Max(-1, Math.Min(1, u1[0] * u2[0] + u1[1] * u2[1]))) / 2;
            double cut = radius / Math.Tan(half);
            if (cut >= first.Length || cut >= second.Length)
                return null;
            double bx = u1[0] + u2[0], by = u1[1] + u2[1], b = Math.Sqrt(bx * bx + by * by);
            double centerDistance = radius / Math.Sin(half);
            var arc = new SketchArc { CenterX = x + bx / b * centerDistance, CenterY = y + by / b * centerDistance, Radius = radius };
            double[] t1 = Cut(first, x, y, u1, cut), t2 = Cut(second, x, y, u2, cut);
            double a1 = Math.Atan2(t1[1] - arc.CenterY, t1[0] - arc.CenterX) * 180 / Math.PI;
            double a2 = Math.Atan2(t2[1] - arc.CenterY, t2[0] - arc.CenterX) * 180 / Math.PI;
            // The arc runs the short way round between the two tangent points.
            bool fromFirst = ((a2 - a1) % 360 + 360) % 360 <= 180;
            arc.StartAngle = fromFirst ? a1 : a2;
            arc.EndAngle = fromFirst ? a2 : a1;
            sketch.Geometry.Add(arc);
            return arc;
        }

        /// <summary>
        /// Cuts the corner of two of the sketch's lines by a line from the distance along the first to the second
        /// distance along the second. Null when the lines are not the sketch's, share no end, run in one direction, or
        /// are not longer than the distances.
        /// </summary>
        public static SketchLine AddChamfer(this Feature sketch, SketchLine first, SketchLine second, double distance, double distanceTwo)
        {
            if (!Corner(sketch, first, second, out double x, out double y, out double[] u1, out double[] u2) || distance <= 0 || distanceTwo <= 0)
                return null;
            if (distance >= first.Length || distanceTwo >= second.Length)
                return null;
            double[] t1 = Cut(first, x, y, u1, distance), t2 = Cut(second, x, y, u2, distanceTwo);
            return sketch.AddLine(t1[0], t1[1], t2[0], t2[1]);
        }

        /// <summary>The end the two lines share, and the unit directions from it along each line.</summary>
        private static bool Corner(Feature sketch, SketchLine first, SketchLine second, out double x, out double y, out double[] u1, out double[] u2)
        {
            x = y = 0;
            u1 = u2 = null;
            if (first == null || second == null || first == second || !sketch.Geometry.Contains(first) || !sketch.Geometry.Contains(second))
                return false;
            foreach (bool firstAtStart in new[] { true, false })
            {
                foreach (bool secondAtStart in new[] { true, false })
                {
                    double fx = firstAtStart ? first.StartX : first.EndX, fy = firstAtStart ? first.StartY : first.EndY;
                    double sx = secondAtStart ? second.StartX : second.EndX, sy = secondAtStart ? second.StartY : second.EndY;
                    if (Math.Abs(fx - sx) > 1e-6 || Math.Abs(fy - sy) > 1e-6)
                        continue;
                    x = fx;
                    y = fy;
                    u1 = Direction(fx, fy, firstAtStart ? first.EndX : first.StartX, firstAtStart ? first.EndY : first.StartY);
                    u2 = Direction(fx, fy, secondAtStart ? second.EndX : second.StartX, secondAtStart ? second.EndY : second.StartY);
                    return u1 != null && u2 != null && Math.Abs(u1[0] * u2[1] - u1[1] * u2[0]) > 1e-9;
                }
            }
            return false;
        }

        private static double[] Direction(double x1, double y1, double x2, double y2)
        {
            double length = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
            return length == 0 ? null : new[] { (x2 - x1) / length, (y2 - y1) / length };
        }

        /// <summary>Moves the line's end at the corner the distance along the line; gives the new end.</summary>
        private static double[] Cut(SketchLine line, double x, double y, double[] direction, double distance)
        {
            double nx = x + direction[0] * distance, ny = y + direction[1] * distance;
            if (Math.Abs(line.StartX - x) <= 1e-6 && Math.Abs(line.StartY - y) <= 1e-6)
            {
                line.StartX = nx;
                line.StartY = ny;
            }
            else
            {
                line.EndX = nx;
                line.EndY = ny;
            }
            return new[] { nx, ny };
        }
    }
}
