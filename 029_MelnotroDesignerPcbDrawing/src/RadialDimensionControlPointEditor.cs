/*
 * Drag handler for radial dimension control points that keeps the base drag behaviour and only
 * supplies radial-dimension snap filters built with false.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Base.Radial;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing;

internal class RadialDimensionControlPointEditor : ConrtolPointDragEditingModeHandler
{
    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
    {
        return new RadialDimensionSnapFilters(EditingData, false);
    }
}
