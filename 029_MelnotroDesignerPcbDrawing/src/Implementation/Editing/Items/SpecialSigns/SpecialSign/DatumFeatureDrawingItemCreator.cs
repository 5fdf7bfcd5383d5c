using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.SpecialSign;

/// <summary>
/// Creates a datum feature placed by its base with the user's defaults.
/// </summary>
internal class DatumFeatureDrawingItemCreator : SpecialSignDrawingItemCreator<DatumFeatureDocumentItem>
{
    public override bool OnBeginEditImpl()
    {
        if (EditingData.Item is null)
            EditingData.Item = new DatumFeatureDocumentItem(EditingData.UI.Document);

        PlacingMode = ControlPointPlacingMode.PlaceBase;
        this.PrimitiveDefaultsService.SetUserDefaultsToPrimitive(this.SpecialSign);

        return true;
    }

    /// <summary>
    /// No control point is dragged while creating, so the filters get the index of the point
    /// being placed: the base, then the frame.
    /// </summary>
    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        => new DatumFeatureSnapFilters(EditingData, PlacingMode == ControlPointPlacingMode.PlaceFrame
            ? RenderingConstants.FrameLocationControlPointIndex
            : RenderingConstants.BaseLocationControlPointIndex);
}
