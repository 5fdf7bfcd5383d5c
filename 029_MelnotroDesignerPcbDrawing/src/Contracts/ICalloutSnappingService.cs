/*
 * Resolves a callout anchor against a page renderer. It gives where the anchor lies on the page as
 * vectors, which item renderer and component designator its snap targets, and whether the anchor
 * can be bound to a snap.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ICalloutSnappingService
    {
        Vector[] GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, CalloutAnchor anchor);
        /// <summary>
        /// Same location lookup, but it also hands back the snap primitive the vectors came from.
        /// </summary>
        Vector[] GetAnchorLocationOnPage(IDrawingPageRenderer pageRenderer, CalloutAnchor anchor, out DrawingSnapPrimitive snap);

        IDrawingItemRenderer GetSnapTargetRenderer(IDrawingPageRenderer pageRenderer, CalloutAnchor anchor);
        string GetSnapTargetComponentDesigator(IDrawingPageRenderer pageRenderer, CalloutAnchor anchor);
        DrawingSnapBindingResult TryBindAnchorToSnap(IDrawingPageRenderer pageRenderer, CalloutAnchor anchor);
    }
}
