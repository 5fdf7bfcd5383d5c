/*
 * Declares the factory that builds an item renderer for a drawing item bound to a given page
 * renderer.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.PdfWindow;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IDrawingItemRendererFactory
    {
        IDrawingItemRenderer CreateRendererForDrawingItem(DrawingDocumentItem item, IDrawingPageRenderer pageRenderer);
    }
}
