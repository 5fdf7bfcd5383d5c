/*
 * Read-only bundle handed to an editor when editing starts. It holds the item's editing data, the
 * snap manager, the hit-test result and the render item. EditorManager also rebuilds can-edit
 * parameters from its Data and RenderItem.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

internal class BeginEditParameters : IBeginEditParameters
{
    public BeginEditParameters(DrawingItemEditingData data, ISnapManager snapManager, DrawingHitTestResult hitTestResult,
        IRenderItem renderItem)
    {
        Data = data;
        SnapManager = snapManager;
        HitTestResult = hitTestResult;
        RenderItem = renderItem;
    }

    public DrawingItemEditingData Data { get; }

    public ISnapManager SnapManager { get; }

    public DrawingHitTestResult HitTestResult { get; }

    public IRenderItem RenderItem { get; }
}
