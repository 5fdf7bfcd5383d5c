/*
 * Edits an existing feature control frame by drag or selection. It selects the frame on begin,
 * snaps with frame-specific filters, and on mouse up picks the row under the snapped point. On end
 * it deselects the frame if the edit was cancelled and lets the base class commit or restore the
 * location. It then removes the item's snapping control and clears highlighting.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.FeatureControlFrame;

internal class FeatureControlFrameDragEditor : SpecialSignDrawingItemEditor<FeatureControlFrameDocumentItem>
{
    public override bool OnBeginEditImpl()
    {
        // The selection made here is undone in OnEndEditImpl only when the edit is cancelled.
        this.SpecialSign.Selected = true;
        return true;
    }

    public override void OnEndEditImpl(bool cancel)
    {
        if (cancel)
            this.SpecialSign.Selected = false;

        base.OnEndEditImpl(cancel);

        // With no renderer or drawing item, there is no snapping control to remove.
        if (EditingData.Renderer?.DrawingItem != null)
            EditingData.UI.Editing.RemoveSnappingControlForItem(EditingData.Renderer.DrawingItem);

        EditingData.UI.Editing.HighlightedItems = null;
    }

    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        => new FeatureControlFrameSnapFilters(EditingData, PlacingMode);

    #region Overrides
    /// <inheritdoc/>
    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow) => IsControlPointDrag;

    /// <inheritdoc/>
    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        // The snap filters are built with the current PlacingMode, so the point is snapped the
        // same way it was during the move.
        var snapResult = SnapManager.GetSnapPosition((Vector)cursorLocationInWindow, DrawingHitTestOptions.PagesOnly, GetMovingSnapFilters());

        // A target page that cannot hold the frame cancels the edit, which restores the saved
        // location and deselects the frame.
        if (!snapResult.IsTargetPageValidForItem(this.SpecialSign))
        {
            Editor.OnEndEdit(cancel: true);
            return true;
        }

        var rowLocator = (this.EditingData.Renderer as FeatureControlFrameItemRenderer)?.RowLocator;
        // selectIndex is null when the renderer is not a FeatureControlFrameItemRenderer or has no
        // row locator. A null index compares false with -1, so SelectedRow then stays unchanged.
        var selectIndex = rowLocator?.GetRowIndexByPoint(snapResult.HitTestResult.PointOnPage);
        if (selectIndex > -1)
            this.SpecialSign.SelectedRow = this.SpecialSign.Rows[selectIndex.Value];

        Editor.OnEndEdit(cancel: false);
        this.LocationState.CommitState(this.CommandsService);

        return true;
    }
    #endregion Overrides
}
