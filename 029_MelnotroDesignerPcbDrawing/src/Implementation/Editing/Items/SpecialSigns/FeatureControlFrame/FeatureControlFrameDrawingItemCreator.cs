/*
 * Starts placing a new feature control frame. It makes the item if none was supplied, begins in
 * base-placement mode, applies the user's defaults, and adds one row that is also made the
 * selected row. A cancelled creation clears the selected row before the base class ends the edit.
 * Snapping uses frame-specific filters built with the current placing mode.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.FeatureControlFrame;

internal class FeatureControlFrameDrawingItemCreator : SpecialSignDrawingItemCreator<FeatureControlFrameDocumentItem>
{
    public override bool OnBeginEditImpl()
    {
        if (EditingData.Item is null)
            EditingData.Item = new FeatureControlFrameDocumentItem(EditingData.UI.Document);

        PlacingMode = ControlPointPlacingMode.PlaceBase;
        this.PrimitiveDefaultsService.SetUserDefaultsToPrimitive(this.SpecialSign);

        var firstRow = new FeatureControlFrameRow(this.SpecialSign);
        this.SpecialSign.Rows.Add(firstRow);
        this.SpecialSign.SelectedRow = firstRow;

        return true;
    }

    public override void OnEndEditImpl(bool cancel)
    {
        if (cancel)
            this.SpecialSign.SelectedRow = null;

        base.OnEndEditImpl(cancel);
    }

    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        => new FeatureControlFrameSnapFilters(EditingData, PlacingMode);
}
