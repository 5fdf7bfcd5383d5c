/*
 * Turns polygon segment data into arc points, bounds and stream geometry. Arc segments carry a
 * center, a radius and two angles in degrees. GetArcPoints and RenderPolySegments evaluate those
 * angles on the circle and orient the arc by which end lies nearer a reference point, and both use
 * GetSweepAngle for the span. GetArcAngles works the other way, recovering a center and radian
 * angles from two endpoints, a radius and the arc flags.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

    public static class PolygonRenderingHelper
    {
        /// <summary>
        /// startArcPoint becomes whichever end lies nearer startPoint, with a tie going to the
        /// angle2 end. A span within 0.01 of 360 degrees puts all three points on the angle-0
        /// point.
        /// </summary>
        public static void GetArcPoints(Point startPoint, Point center, double angle1, double angle2, double radius,
                                        out Point startArcPoint, out Point endArcPoint, out Point middleArcPoint)
        {
            //if the arc spans 360 degrees treat it as a full circle
            if (Math.Abs(360.0 - (angle2 - angle1)) < 0.01)
            {
                startArcPoint = MathService.EvaluateCircle(center, radius, 0);
                endArcPoint = startArcPoint;
                middleArcPoint = startArcPoint;
            }
            else
            {
                startArcPoint = MathService.EvaluateCircle(center, radius, angle1);
                endArcPoint = MathService.EvaluateCircle(center, radius, angle2);
                if (MathService.Distance(startPoint, startArcPoint) >= MathService.Distance(startPoint, endArcPoint))
                {
                    Point tempPoint = startArcPoint;
                    startArcPoint = endArcPoint;
                    endArcPoint = tempPoint;
                }

                var sweepAngle = GetSweepAngle(angle1, angle2);
                // The middle is measured from angle1 whatever the swap did; for example, angles 0
                // and 90 give a sweep of 90 and a middle at 45.
                var middleAngle = angle1 + sweepAngle*0.5;
                middleArcPoint = MathService.EvaluateCircle(center, radius, middleAngle);
            }
        }

        /// <summary>
        /// The center lies on the chord's perpendicular bisector, on the side picked by the two
        /// flags. The output angles are in radians.
        /// </summary>
        public static void GetArcAngles(Point startPoint, Point endPoint, double radius, bool isLargeArc,
                                        SweepDirection sweepDirection,
                                        out Vector circleCenter, out double angleFrom, out double angleTo)
        {
            Vector chord = new Vector(endPoint.X - startPoint.X, endPoint.Y - startPoint.Y);
            Vector drawCenter = 0.5*new Vector(endPoint.X + startPoint.X, endPoint.Y + startPoint.Y);
            Vector normArc;
            // Clockwise-large and counterclockwise-small share one perpendicular and the other two
            // cases share its opposite, so flipping either flag moves the center across the chord.
            if (sweepDirection == SweepDirection.Clockwise)
            {
                if (isLargeArc)
                {
                    normArc = new Vector(chord.Y, -chord.X);
                }
                else
                {
                    normArc = new Vector(-chord.Y, chord.X);
                }
            }
            else
            {
                if (isLargeArc)
                {
                    normArc = new Vector(-chord.Y, chord.X);
                }
                else
                {
                    normArc = new Vector(chord.Y, -chord.X);
                }
            }
            circleCenter = drawCenter;
            double d = normArc.Length;
            if (d != 0)
            {
                normArc /= d;
                double dr2 = radius*radius;
                double hd2 = d*d*0.25;
                // The offset from the chord midpoint is sqrt(r^2 - (d/2)^2). For example, chord 6
                // and radius 5 give sqrt(25 - 9) = 4. A radius shorter than half the chord is
                // clamped to 0, which leaves the center at the midpoint instead of producing NaN.
                double  ha = Math.Sqrt((dr2 - hd2 < 0) ? 0 : dr2 - hd2);
                circleCenter += normArc*ha;
            }
            Vector startPointVector = new Vector(startPoint.X - circleCenter.X, startPoint.Y - circleCenter.Y);
            // pi + atan2(y, -x) gives the vector's angle negated and shifted into (0, 2pi]: (1, 0)
            // gives 2pi and (0, 1) gives 3pi/2.
            angleFrom =  Math.PI + Math.Atan2(startPointVector.Y, -startPointVector.X);
            var endPointVector = new Vector(endPoint.X - circleCenter.X, endPoint.Y - circleCenter.Y);
            angleTo =  Math.PI + Math.Atan2(endPointVector.Y, -endPointVector.X);
            // Unwraps angleTo by one turn so that it lies below angleFrom for clockwise sweeps and
            // above it for counterclockwise ones.
            if (sweepDirection == SweepDirection.Clockwise)
            {
                if (angleTo > angleFrom)
                {
                    angleTo -= 2*Math.PI;
                }
            }
            else
            {
                if (angleTo < angleFrom)
                {
                    angleTo += 2*Math.PI;
                }
            }
        }

        /// <summary>
        /// Span from angle1 to angle2 in degrees. For 0 and 90, (360 - 90)/360 = 0.75 and 360 - 270
        /// = 90. For 90 and 0, 450/360 = 1.25 has fraction 0.25, giving 270. Equal angles give a
        /// whole number and therefore 360.
        /// </summary>
        private static double GetSweepAngle(double angle1, double angle2)
        {
            double a = Math.Abs((360d + angle1 - angle2)/360d);
            a = 360d - ((a - Math.Truncate(a))*360d);
            return a;
        }

        /// <summary>
        /// The box starts as zero-size at the first segment's point rather than at the default
        /// (0,0), so the origin is not pulled into the result. Null or empty input gives
        /// Rect.Empty.
        /// </summary>
        public static Rect CalculateBounds(IEnumerable<DrawingPolySegment> segments)
        {
            if (segments == null || !segments.Any())
            {
                return Rect.Empty;
            }

            Rect bounds = new Rect
                          {
                              Location = segments.First().Point
                          };
            foreach (var segment in segments)
            {
                if (segment.Kind == PolySegmentKind.Arc)
                {
                    var arcFigure = segment.ToArcFigure();
                    Rect arcBounds = arcFigure.GetArcBounds();

                    bounds.Union(arcBounds);
                }
                else
                {
                    bounds.Union(segment.Point);
                }
            }

            return bounds;
        }

        /// <summary>
        /// Writes one figure: the first point opens it, and lines and arcs extend it. A closed
        /// figure without a full circle gets a final line back to the first point.
        /// </summary>
        public static void RenderPolySegments(StreamGeometryWrapper wrapper, IEnumerable<DrawingPolySegment> segments, bool isClosed = true)
        {
            Point? firstPoint = null;
            Point? lastPoint = null;

            int index = 0;
            bool isCircle = false;
            foreach (var segment in segments)
            {
                try
                {
                    Point point = segment.Point;

                    // A first line segment only opens the figure, while a first arc still draws
                    // from this point.
                    if (index == 0)
                    {
                        wrapper.BeginFigure(point, true, isClosed, 0);

                        firstPoint = point;
                    }

                    if (segment.Kind == PolySegmentKind.Line && index > 0)
                    {
                        wrapper.LineTo(point, true, true, 0);
                    }
                    else if (segment.Kind == PolySegmentKind.Arc)
                    {
                        // Angle1 goes into s and Angle2 into e. Whichever end is nearer the
                        // segment point becomes the arc start, and that choice also fixes the
                        // sweep direction.
                        var endAngle = segment.Angle1;
                        var startAngle = segment.Angle2;
                        var radius = segment.Radius;
                        var center = segment.Center;
                        var s = MathService.EvaluateCircle(center,
                                                           radius, endAngle);
                        var e = MathService.EvaluateCircle(center,
                                                           radius, startAngle);
                        var sweepDirection = SweepDirection.Counterclockwise;
                        if (MathService.Distance(point, s) < MathService.Distance(point, e))
                        {
                            sweepDirection = SweepDirection.Clockwise;
                        }
                        else
                        {
                            sweepDirection = SweepDirection.Counterclockwise;
                            Point t = s;
                            s = e;
                            e = t;
                        }
                        // A connecting line joins the previous end to the arc start when they are
                        // more than 1e-05 apart. The first segment has no previous point and skips
                        // this.
                        if (lastPoint != null && !MathService.AreCloseToEqual(lastPoint.Value, s, 1e-05))
                        {
                            wrapper.LineTo(s, true, true, 0);
                        }
                        var sweepAngle = GetSweepAngle(segment.Angle1, segment.Angle2);
                        // A span of exactly 360 or 0 is drawn as a separate ellipse. A 360 span
                        // sets isCircle, which suppresses the closing line, and only a later 0
                        // span clears it.
                        if (sweepAngle == 360 || sweepAngle == 0)
                        {
                            wrapper.AddEllipse(center, new Size(radius, radius), true);
                            isCircle = sweepAngle == 360;
                        }
                        else
                        {
                            // A span over 180 sets the large-arc flag; for example, angles 0 and
                            // 270 give 270.
                            wrapper.ArcTo(e, radius, sweepAngle > 180, sweepDirection, true);
                        }
                        point = e;
                    }
                    lastPoint = point;
                }
                finally
                {
                    index++;
                }
            }

            if (firstPoint != null && isClosed && !isCircle)
            {
                wrapper.LineTo(firstPoint.Value, true, true, 0);
            }
        }
    }
}
