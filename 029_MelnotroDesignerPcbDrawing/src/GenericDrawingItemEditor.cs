using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Editor that drags an item as a whole (moving its control points together) or by one control point,
    /// with the shared drag handlers; the derived editor says which items it takes (CanEdit).
    /// </summary>
    internal abstract class GenericDrawingItemEditor : DrawingItemEditorBase
    {
        protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler() => new ObjectDragEditingModeHandler();

        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler() => new ConrtolPointDragEditingModeHandler();
    }
}
