/*
 * Extra symbol render step. Update receives a BaseSymbolRenderStrategy, and Draw paints onto a
 * PageCoordsAdapterDrawingContextWrapper using a LineStyle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering
{
    internal interface IExtendedSymbolRenderStrategy
    {
        void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle);

        void Update(BaseSymbolRenderStrategy baseSymbol);
    }
}
