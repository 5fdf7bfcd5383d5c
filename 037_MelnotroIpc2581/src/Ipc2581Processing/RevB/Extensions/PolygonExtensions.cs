/*
 * Converts a closed shape's contour segments into a polygon: the first segment's base point
 * becomes the begin point, and each line or arc adds a step to its end. SafeGetPolyStepGroup
 * creates and stores the step list on first use, and the parser appends to that list.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System.Collections.Generic;
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.Shapes;

    public static class PolygonExtensions
    {
        public static List<object> SafeGetPolyStepGroup(this PolygonType owner)
        {
            List<object> polyStepGroups = owner.PolyStepGroups;
            if(polyStepGroups == null)
            {
                polyStepGroups = new List<object>();
                owner.PolyStepGroups = polyStepGroups;
            }

            return polyStepGroups;
        }

        public static PolygonType Parse(this PolyShape polySegmentShape)
        {
            return Parse(polySegmentShape.SimplestContourSegments);
        }

        private static PolygonType Parse(IEnumerable<SimpleNotClosedShape> framesList)
        {
            var polygon = new PolygonType();
            // Only the first segment sets PolyBegin; later base points are not written, because
            // each step starts where the previous one ended.
            bool notInitialized = true;
            foreach (SimpleNotClosedShape track in framesList)
            {
                if(notInitialized)
                {
                    PolyBeginType polyBegin = new PolyBeginType
                    {
                        X = track.BasePoint.X,
                        Y = track.BasePoint.Y
                    };

                    polygon.PolyBegin = polyBegin;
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

                // A segment that is neither a Line nor an Arc adds no step, but if it comes first
                // it still sets the begin point. An empty sequence leaves both PolyBegin and the
                // step list null.
                if (resultPolyStepGroup != null)
                {
                    polygon.SafeGetPolyStepGroup().Add(resultPolyStepGroup);
                }
            }

            return polygon;
        }
    }
}
