/*
 * Anchors special signs to snaps on a page. It creates an anchor from a snap manager result, moves
 * an anchor to the projection of a page point, projects a point onto a snap, finds an anchor's
 * page location, refreshes an anchor's snap and returns the renderer of its snap target.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Rendering.SpecialSigns
{
    internal interface ISnapAnchorService
    {
        SpecialSignAnchor CreateSnapAnchor(ISnapManagerPositionResult snapResult);
        void MoveAnchorToPointProjection(SpecialSignAnchor target, Point pointOnPage, IDrawingPageRenderer pageRenderer);
        Point GetSnapProjectionScreenPoint(Point point, DrawingSnapPrimitive snap);
        Point GetAnchorLocationOnPage(SpecialSignAnchor anchor, IDrawingPageRenderer pageRenderer);
        SpecialSignAnchor ActualizeAnchorSnap(IDrawingPageRenderer pageRenderer, SpecialSignAnchor anchor);
        IDrawingItemRenderer GetSnapTargetRenderer(IDrawingPageRenderer pageRenderer, SpecialSignAnchor anchor);
    }
}
