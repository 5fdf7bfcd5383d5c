/*
 * Read-only pair of editing data and render item that EditorManager gives each editor's CanEdit to
 * decide which editor takes the item.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

public class CanEditParameters : ICanEditParameters
{
    public CanEditParameters(DrawingItemEditingData data, IRenderItem renderItem)
    {
        Data = data;
        RenderItem = renderItem;
    }

    public DrawingItemEditingData Data { get; }

    public IRenderItem RenderItem { get; }
}
