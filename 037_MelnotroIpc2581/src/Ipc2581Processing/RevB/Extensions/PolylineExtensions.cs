/*
 * Builds open polylines with a round-ended line description, either from a polygon's contour
 * segments and its outline width or from a list of route polylines. In the contour path each line
 * becomes a straight step and each arc a curved step; in the route path every entry becomes a
 * straight step to its end point. SafeGetPolyStepGroups creates and stores the step list on first
 * use, so both paths can append to it.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System.Collections.Generic;
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.Shapes;

    public static class PolylineExtensions
    {
        public static List<object> SafeGetPolyStepGroups(this PolylineType owner)
        {
            List<object> polyStepGroups = owner.PolyStepGroups;
            if(polyStepGroups == null)
            {
                polyStepGroups = new List<object>();
                owner.PolyStepGroups = polyStepGroups;
            }

            return polyStepGroups;
        }

        public static PolylineType Parse(Polygon polygon)
        {
            return Parse(polygon.SimplestContourSegments, polygon.OutlineWidth);
        }

        /// <summary>
        /// The first polyline gives the start point and the line width. Each one adds a straight
        /// step to its end point, so arcs are flattened to chords. With no entries no line
        /// description is set.
        /// </summary>
        public static PolylineType Parse(List<PcbProcessing.Objects.Shapes.Polyline> boardRoute)
        {
            var polylinePolygonOutline = new PolylineType();
            // Width stays 0 only when the list is empty, and then it is never used because no line
            // description is written.
            InternalMeasure width = new InternalMeasure(0);
            for(int i = 0; i < boardRoute.Count; i++)
            {
                PcbProcessing.Objects.Shapes.Polyline lineSegment = boardRoute[i];
                if (i == 0)
                {
                    polylinePolygonOutline.PolyBegin = new PolyBeginType
                    {
                        X = lineSegment.BasePoint.X,
                        Y = lineSegment.BasePoint.Y
                    };

                    // Only the first entry's width is kept, so later entries with other widths are
                    // drawn with it; for example, widths 2 then 3 give one description with width
                    // 2.
                    width = lineSegment.OutlineWidth;
                }
                // Every polyline, the first too, adds the step to its end point.
                {
                    var boardRouteSegentRectangle = new PolyStepSegmentType
                    {
                        X = lineSegment.EndPoint.X,
                        Y = lineSegment.EndPoint.Y
                    };                          

                    polylinePolygonOutline.SafeGetPolyStepGroups().Add(boardRouteSegentRectangle);

                    // The description is rebuilt and reassigned on every pass with the same width,
                    // so after the loop it holds the first entry's width.
                    var netClearance = new LineDescType
                    {
                        LineEnd = LineEndType.Round,
                        LineWidth = width
                    };

                    polylinePolygonOutline.LineDescGroup = netClearance;
                }
            }

            return polylinePolygonOutline;
        }

        private static PolylineType Parse(IEnumerable<SimpleNotClosedShape> framesList, InternalMeasure outlineWidth)
        {
            var ecadPolylineBody = new PolylineType();
            bool notInitialized = true;
            // Segments that are neither lines nor arcs add no step, and an empty sequence leaves
            // PolyBegin null with no steps.
            foreach (SimpleNotClosedShape track in framesList)
            {
                if (notInitialized)
                {
                    ecadPolylineBody.PolyBegin = new PolyBeginType
                    {
                        X = track.BasePoint.X,
                        Y = track.BasePoint.Y
                    };

                    notInitialized = false;
                }

                object resultPolyStepGroup = null;

                var trackFrame = track as Line;
                if(trackFrame != null)
                {
                    resultPolyStepGroup = PolyStepSegmentExtensions.Parse(trackFrame);
                }

                var arcFrame = track as Arc;
                if(arcFrame != null)
                {
                    resultPolyStepGroup = PolyStepCurveExtensions.Parse(arcFrame);
                }

                if (resultPolyStepGroup != null)
                {
                    ecadPolylineBody.SafeGetPolyStepGroups().Add(resultPolyStepGroup);
                }
            }

            {
                // Unlike the route overload, this one sets the line description even when there
                // are no segments, using the polygon's outline width.
                var boardOutlineWidth = new LineDescType
                {
                    LineEnd = LineEndType.Round,
                    LineWidth = outlineWidth
                };

                ecadPolylineBody.LineDescGroup = boardOutlineWidth;

                return ecadPolylineBody;
            }
        }
    }
}
