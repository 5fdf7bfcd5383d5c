/*
 * Starts placing a new surface finish sign. It makes the item when none was supplied, begins in
 * base-placement mode so that mouse moves position the base, and applies the user's default
 * properties.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.SurfaceFinish;

internal class SurfaceFinishDrawingItemCreator : SpecialSignDrawingItemCreator<SurfaceFinishDocumentItem>
{
    public override bool OnBeginEditImpl()
    {
        if (EditingData.Item is null)
            EditingData.Item = new SurfaceFinishDocumentItem(EditingData.UI.Document);

        PlacingMode = ControlPointPlacingMode.PlaceBase;
        this.PrimitiveDefaultsService.SetUserDefaultsToPrimitive(this.SpecialSign);

        return true;
    }
}
