/*
 * Geometry helpers that turn PCB poly segments into drawing segments, approximate contours as
 * polylines for rectangle intersection tests, and compute bounding boxes.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.PdfWindow;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IGeometryService
    {
        DrawingPolySegment PolySegmentFromPcb(PCB.PolySegment segment);
        bool TestIfRectangleIntersectsPolyline(Rect rectangle, IEnumerable<Point> polyline);

        /// <summary>
        /// Returns points in the same form that TestIfRectangleIntersectsPolyline accepts.
        /// </summary>
        IEnumerable<Point> GetContourPolylineApproximationForIntersectionTest(IEnumerable<DrawingPolySegment> contour);
        Rect GetContourBoundingBox(IEnumerable<DrawingContour> contours);
        Rect GetContourSegmentsBoundingBox(DrawingContour contour);
        Rect UnionNonEmptyRectangles(IEnumerable<Rect> rects);
    }
}
