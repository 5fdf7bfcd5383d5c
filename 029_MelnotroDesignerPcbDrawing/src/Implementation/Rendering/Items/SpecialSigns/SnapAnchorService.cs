/*
 * Anchors special signs to a snap primitive of another item plus an offset, and converts such
 * anchors back to page points. CreateSnapAnchor records, in the target item's content coordinates,
 * how far the snapped position lies from the snap's reference point: the point itself, a
 * rectangle's centre, a line's middle or an arc's centre. Each later lookup first refreshes the
 * anchor's Snap from the target renderer by snap id. It then adds the stored offset to the
 * refreshed reference point and maps the sum back to the page, so the anchor follows the item.
 */
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering.SpecialSigns;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
    [Export(typeof(ISnapAnchorService))]
    internal class SnapAnchorService : ISnapAnchorService
    {
        /// <summary>
        /// Supplied through the MEF Import attribute; it is used for rectangle centres, line
        /// midpoints and the arc side test.
        /// </summary>
        [Import] private IMathService mathService;

        /// <summary>
        /// Returns null unless the snap came from an item renderer that has a snap primitive and a
        /// drawing item. Example, with an identity item transform: a line snap from (0,0) to (10,0)
        /// has reference point (5,0), so a snap position of (8,0) stores offset (3,0).
        /// </summary>
        public SpecialSignAnchor CreateSnapAnchor(ISnapManagerPositionResult snapResult)
        {
            var itemSnapResult = snapResult?.SnapProviderResult as ItemRendererSnapProviderResult;
            DrawingSnapPrimitive snapPrimitive = itemSnapResult?.ExtendedResult;
            IDrawingItemRenderer itemRenderer = itemSnapResult?.Renderer;
            if (snapPrimitive == null || itemRenderer?.DrawingItem == null)
            {
                return null;
            }

            Point snapScreenPoint = itemRenderer.PointOnPageToItemContent((Point)snapResult.SnapPosition);
            var snapPoint = itemRenderer.PointOnPageToItemContent(GetSnapScreenPoint(snapPrimitive));

            var newSign = new SpecialSignAnchor
                            {
                            SnapId = snapPrimitive.Id,
                            SnapTargetItemId = itemRenderer.DrawingItem.Id,
                            SnapPointOffset = snapScreenPoint - snapPoint
                            };
            return newSign;
        }

        /// <summary>
        /// Changes the anchor in place, and returns null when the page renderer, the anchor or the
        /// target item is missing.
        /// </summary>
        public SpecialSignAnchor ActualizeAnchorSnap(IDrawingPageRenderer pageRenderer, SpecialSignAnchor anchor)
        {
            IDrawingItemRenderer snapTargetRenderer = GetSnapTargetRenderer(pageRenderer, anchor);
            return ActualizeAnchorSnap(snapTargetRenderer, anchor);
        }

        /// <summary>
        /// Returns (0,0) when the target item or its snap can no longer be found. In the example,
        /// reference (5,0) plus offset (3,0) gives (8,0) in item content, which is then mapped to
        /// the page with the item's current placement.
        /// </summary>
        public Point GetAnchorLocationOnPage(SpecialSignAnchor anchor, IDrawingPageRenderer pageRenderer)
        {
            IDrawingItemRenderer snapTargetRenderer = GetSnapTargetRenderer(pageRenderer, anchor);

            DrawingSnapPrimitive sn = ActualizeAnchorSnap(snapTargetRenderer, anchor)?.Snap;
            if (sn == null) return new Point();

            Point snapPoint = GetSnapScreenPoint(sn);
            Point screenPoint = snapTargetRenderer.PointOnPageToItemContent(snapPoint);
            Point toreturn = screenPoint + anchor.SnapPointOffset;
            return snapTargetRenderer.ItemContentToPointOnPage(toreturn);
        }

        /// <summary>
        /// Only the offset changes: the new offset is the page point's projection onto the snap
        /// minus the snap's reference point, both in item content coordinates.
        /// </summary>
        public void MoveAnchorToPointProjection(SpecialSignAnchor target, Point pointOnPage, IDrawingPageRenderer pageRenderer)
        {
            if (target == null) return;

            IDrawingItemRenderer snapTargetRenderer = GetSnapTargetRenderer(pageRenderer, target);
            DrawingSnapPrimitive nearestSnap = ActualizeAnchorSnap(snapTargetRenderer, target)?.Snap;
            if (nearestSnap == null)
            {
                return;
            }

            // target.Snap was just stored by ActualizeAnchorSnap, so the projection uses the
            // current snap.
            Point screenPoint = snapTargetRenderer.PointOnPageToItemContent(GetSnapProjectionScreenPoint(pointOnPage, target.Snap));
            Point snapPoint = snapTargetRenderer.PointOnPageToItemContent(GetSnapScreenPoint(target.Snap));

            target.SnapPointOffset = screenPoint - snapPoint;
        }

        public IDrawingItemRenderer GetSnapTargetRenderer(IDrawingPageRenderer pageRenderer, SpecialSignAnchor anchor)
        {
            if (pageRenderer == null || anchor == null) return null;

            DrawingDocumentItem target = pageRenderer.Page.Items.FirstOrDefault(x => x.Id == anchor.SnapTargetItemId);
            return target == null ? null : pageRenderer.GetItemRenderer(target);
        }

        /// <summary>
        /// Point snaps return the point itself; rectangles, lines and arcs return the nearest point
        /// on the shape. Any other snap type returns (0,0).
        /// </summary>
        public Point GetSnapProjectionScreenPoint(Point pointOnScreen, DrawingSnapPrimitive snap)
        {
            Point snapPoint = new Point();
            switch (snap.SnapType)
            {
                case DrawingSnapType.Point:
                    snapPoint = snap.Points[0];
                    break;
                case DrawingSnapType.Rectangle:
                    snapPoint = GeometryHelper.GetNearestPointOnRectangle(pointOnScreen, new System.Windows.Rect(snap.Points[0], snap.Points[2]));
                    break;
                case DrawingSnapType.Line:
                    snapPoint = GeometryHelper.NearestPointOnLine(pointOnScreen, snap.Points[0], snap.Points[1]);
                    break;
                case DrawingSnapType.Arc:
                    var arc = snap.Arc;
                    Point startPoint = arc.StartPoint;
                    Point endPoint = arc.EndPoint;
                    // Start and end are swapped when the middle point lies left of start-to-end,
                    // so the segment is always passed with the same orientation relative to its
                    // middle.
                    if (mathService.IsPointOnLeftSideOfLine(startPoint, endPoint, arc.MiddlePoint))
                    {
                        Point temp = startPoint;
                        startPoint = endPoint;
                        endPoint = temp;
                    }
                    return GeometryHelper.NearestPointOnCircleSegment(pointOnScreen, startPoint, endPoint, arc.Center);
            }
            return snapPoint;
        }

        private Point GetSnapScreenPoint(DrawingSnapPrimitive snap)
        {
            Point screenPoint = new Point();
            // A null snap matches no case in the null-conditional switch and yields (0,0), as does
            // an unhandled snap type.
            switch (snap?.SnapType)
            {
                case DrawingSnapType.Point:
                    screenPoint = snap.Points[0];
                    break;
                case DrawingSnapType.Rectangle:
                    screenPoint = mathService.GetRectangleCenter(new System.Windows.Rect(snap.Points[0], snap.Points[1]));
                    break;
                case DrawingSnapType.Line:
                    screenPoint = mathService.GetLineMiddlePoint(snap.Points[0], snap.Points[1]);
                    break;
                case DrawingSnapType.Arc:
                    screenPoint = snap.Arc.Center;
                    break;
            }
            return screenPoint;
        }

        /// <summary>
        /// Gets snap from renderer and refreshes internal snap object of the anchor
        /// </summary>
        /// <param name="snapTargetRenderer">Renderer to use to get snap</param>
        /// <param name="anchor">Anchor to process</param>
        /// <returns>Same anchor with new snap object or null if renderer is null</returns>
        private SpecialSignAnchor ActualizeAnchorSnap(IDrawingItemRenderer snapTargetRenderer, SpecialSignAnchor anchor)
        {
            if (snapTargetRenderer == null || anchor == null) return null;

            DrawingSnapPrimitive snap = snapTargetRenderer.GetSnapById(anchor.SnapId);
            anchor.Snap = snap;
            return anchor;
        }
    }
}
