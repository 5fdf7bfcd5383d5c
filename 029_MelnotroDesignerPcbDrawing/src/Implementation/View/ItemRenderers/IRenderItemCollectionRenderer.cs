using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    /// <summary>
    /// Drawing item renderer that is also the root collection of the render items of its element items;
    /// the render item chain ends at it (see RenderItemExtensions: PageRenderer, ControlLocation).
    /// </summary>
    public interface IRenderItemCollectionRenderer : IRenderItemCollection, IDrawingItemRenderer
    {
    }
}
