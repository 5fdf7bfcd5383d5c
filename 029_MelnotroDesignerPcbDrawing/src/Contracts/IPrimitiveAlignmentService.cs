/*
 * Snaps primitives and points to alignment lines of other items on a page and returns the lines to
 * draw; Enabled switches this on or off.
 */
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPrimitiveAlignmentService
    {
        bool Enabled { get; set; }

        bool IsAlignmentLinesDrawingNeeded(DrawingDocumentItem primitive);
        IEnumerable<AlignmentLine> GetActualAlignmentLinesForPrimitiveGroupForDrawing(DrawingDocumentItem[] primitives);
        IEnumerable<AlignmentLine> GetActualAlignmentLinesForPointOnPageForDrawing(Point point, DrawingDocumentPage page);
        /// <summary>
        /// Because delta is passed by ref, the method can read the caller's move vector and write
        /// back an adjusted one.
        /// </summary>
        bool IsPrimitiveInSnappingZone(DrawingDocumentItem primitive, double snappingDistance, ref Vector delta, System.Func<DrawingDocumentItem, bool> filter);
        bool IsPrimitiveGroupInSnappingZone(DrawingDocumentItem[] primitives, double snappingDistance, ref Vector delta);
        /// <summary>
        /// The point variant returns its delta through out instead.
        /// </summary>
        bool IsPointInSnappingZone(Point point, double snappingDistance, DrawingDocumentPage page, System.Func<DrawingDocumentItem, bool> checkPrimitiveFunction, out Vector delta);
        bool SnappingToBoundariesEnabled(DrawingDocumentOptions options);
    }
}
