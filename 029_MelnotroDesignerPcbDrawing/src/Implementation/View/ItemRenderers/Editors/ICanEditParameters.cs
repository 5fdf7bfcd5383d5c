/*
 * Inputs to IEditor.CanEdit: the editing data and the render item.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors
{
    public interface ICanEditParameters
    {
        DrawingItemEditingData Data { get; }

        IRenderItem RenderItem { get; }
    }
}
