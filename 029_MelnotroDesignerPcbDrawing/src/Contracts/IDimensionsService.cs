/*
 * Tries to bind a dimension anchor to a snap on a rendered page.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IDimensionsService
    {
        DrawingSnapBindingResult TryBindAnchorToSnap(IDrawingPageRenderer pageRenderer, DimensionAnchor anchor);
    }
}
