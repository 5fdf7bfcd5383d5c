/*
 * Drags an existing datum feature using the shared special-sign editing, and passes the index of
 * the control point being dragged to the datum feature snap filters.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.SpecialSign;

internal class DatumFeatureDrawingItemDragEditor : SpecialSignDrawingItemEditor<DatumFeatureDocumentItem>
{
    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        => new DatumFeatureSnapFilters(EditingData, EditingData.MouseDraggingControlPointIndex);
}
