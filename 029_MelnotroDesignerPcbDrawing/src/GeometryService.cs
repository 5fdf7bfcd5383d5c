using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Contour geometry shared by board retrieval and rendering: host poly segments in drawing units,
    /// contours as polylines (arcs approximated every 10 degrees at most) for intersection tests, their
    /// bounding boxes.
    /// </summary>
    [Export(typeof(IGeometryService))]
    internal class GeometryService : IGeometryService
    {
        /// <summary>
        /// The largest angle between successive points of an approximated arc. A 95 degree arc
        /// gives ceil(95 / 10) = 10 steps, so 11 points.
        /// </summary>
        private const double ArcStepDegrees = 10;

        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;

        public DrawingPolySegment PolySegmentFromPcb(PCB.PolySegment segment)
        {
            return new DrawingPolySegment
            {
                Kind = segment.Kind == PCB.TPolySegmentType.ePolySegmentArc ? PolySegmentKind.Arc : PolySegmentKind.Line,
                Point = measurementUnitsService.CoordsToPoints(new Point(segment.Vx, segment.Vy)),
                Center = measurementUnitsService.CoordsToPoints(new Point(segment.Cx, segment.Cy)),
                Radius = measurementUnitsService.CoordsToPoints(segment.Radius),
                Angle1 = segment.Angle1,
                Angle2 = segment.Angle2
            };
        }

        public bool TestIfRectangleIntersectsPolyline(Rect rectangle, IEnumerable<Point> polyline)
        {
            var points = polyline.ToArray();
            // A rectangle that contains any vertex intersects, so no edges need testing.
            if (points.Any(rectangle.Contains))
            {
                return true;
            }

            // Only consecutive points form edges. Fewer than two points give false unless a point
            // is inside.
            for (int i = 1; i < points.Length; i++)
            {
                if (MathService.TestIfLineIntersectsRectangle(rectangle, points[i - 1], points[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The contour's vertices in order: a line segment gives its point, an arc the points along it from
        /// the end nearer the previous point.
        /// </summary>
        public IEnumerable<Point> GetContourPolylineApproximationForIntersectionTest(IEnumerable<DrawingPolySegment> contour)
        {
            var result = new List<Point>();
            foreach (var segment in contour)
            {
                if (segment.Kind != PolySegmentKind.Arc)
                {
                    result.Add(segment.Point);
                    continue;
                }

                // An arc with no point before it uses its own point as the previous one.
                var previous = result.Count > 0 ? result[result.Count - 1] : segment.Point;
                PolygonRenderingHelper.GetArcPoints(previous, segment.Center, segment.Angle1, segment.Angle2, segment.Radius,
                    out var start, out _, out _);

                // Sweep is brought into (0, 360]: 350 to 20 gives -330 + 360 = 30, and equal
                // angles give a full circle.
                double sweep = segment.Angle2 - segment.Angle1;
                while (sweep <= 0)
                {
                    sweep += 360;
                }

                // At least one step, so even a tiny arc adds its two end points.
                int steps = Math.Max(1, (int)Math.Ceiling(sweep / ArcStepDegrees));
                var arcPoints = Enumerable.Range(0, steps + 1)
                    .Select(i => MathService.EvaluateCircle(segment.Center, segment.Radius, segment.Angle1 + sweep * i / steps))
                    .ToList();
                // Points run from Angle1. They are reversed when the start picked by GetArcPoints
                // is the other end, so the polyline follows the contour's direction.
                if (!MathService.AreCloseToEqual(arcPoints[0], start, 1e-6))
                {
                    arcPoints.Reverse();
                }

                result.AddRange(arcPoints);
            }

            return result;
        }

        public Rect GetContourBoundingBox(IEnumerable<DrawingContour> contours)
        {
            return UnionNonEmptyRectangles(contours.Select(GetContourSegmentsBoundingBox));
        }

        public Rect GetContourSegmentsBoundingBox(DrawingContour contour)
        {
            var points = GetContourPolylineApproximationForIntersectionTest(contour?.Segments ?? Enumerable.Empty<DrawingPolySegment>()).ToArray();
            // An empty or null contour gives Rect.Empty, which UnionNonEmptyRectangles skips.
            return points.Length == 0 ? Rect.Empty : MathService.GetBoundingBox(points);
        }

        public Rect UnionNonEmptyRectangles(IEnumerable<Rect> rects)
        {
            // With no non-empty rectangle the result stays Rect.Empty.
            var result = Rect.Empty;
            foreach (var rect in rects.Where(rect => !rect.IsEmpty))
            {
                result.Union(rect);
            }

            return result;
        }
    }
}
