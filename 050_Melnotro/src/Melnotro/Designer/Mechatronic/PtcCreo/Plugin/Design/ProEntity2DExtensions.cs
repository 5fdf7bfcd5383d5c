/*
 * Gives the start and end points of Creo 2D sketch entities (line, construction line, arc,
 * polyline, spline) and the straight distance between them.
 */
using System;
using System.Linq;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public static class ProEntity2dExtensions
    {
        /// <summary>
        /// The type checks are independent, so each one can overwrite the points set by an earlier
        /// match. Unhandled entity types return a tuple of two nulls. For polylines and splines,
        /// the first and last vertices are used, and First() throws on an empty point list.
        /// </summary>
        public static Tuple<Point2D,Point2D> GetStartEndPoints(this ProEntity2D entity)
        {
            Point2D start = null, end = null;

            if (entity is ProEntityLine2D line)
            {
                start = line.Point0;
                end = line.Point1;
            }

            if (entity is ProEntityCLine2D cLine)
            {
                start = cLine.Point0;
                end = cLine.Point1;
            }

            if (entity is ProEntityArc2D arc)
            {
                start = arc.StartPoint;
                end = arc.EndPoint;
            }

            if (entity is ProEntityPolyline2D polyline)
            {
                start = polyline.Points.First();
                end = polyline.Points.Last();
            }

            if (entity is ProEntitySpline2D spline)
            {
                start = spline.Points.First();
                end = spline.Points.Last();
            }

            return new Tuple<Point2D, Point2D>(start,end);
        }

        public static Point2D GetStartPoint(this ProEntity2D entity)
        {
            return entity.GetStartEndPoints().Item1;
        }
        public static Point2D GetEndPoint(this ProEntity2D entity)
        {
            return entity.GetStartEndPoints().Item2;
        }

        /// <summary>
        /// Returns the chord length, not the curve length. A segment from (0,0) to (3,4) gives 5,
        /// and a closed arc gives 0. The entity must be one of the types handled above.
        /// </summary>
        public static double GetStartEndDistance(this ProEntity2D entity)
        {
            var splitSegmentDistancePoints = entity.GetStartEndPoints();

            return Math.Sqrt(Math.Pow(splitSegmentDistancePoints.Item1.X - splitSegmentDistancePoints.Item2.X, 2) + Math.Pow(splitSegmentDistancePoints.Item1.Y - splitSegmentDistancePoints.Item2.Y, 2));
        }

    }

}
