/*
 * Moves special signs that have a base point, optionally tied to a snap anchor, and a frame offset
 * from that base. On begin it saves the sign's location into a SpecialSignLocationState. The first
 * mouse move that finds a control point fixes which point is moved and its offset from the cursor;
 * later moves snap the cursor and move either the base or the frame. Mouse up ends the edit,
 * cancelling it when the snapped page cannot hold the sign. The end of the edit either restores
 * the saved location or commits the changes as commands.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using PlacingsMode = Melnotro.Designer.PcbDrawing.Contracts.DrawingItemEditingMode;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns;

internal class SpecialSignDrawingItemEditor<T> : SpecialSignDrawingItemEditorBase<T>
    where T : DrawingDocumentItem, ISpecialSingLocation
{
    internal SpecialSignDrawingItemEditor() : base() { }

    /// <summary>
    /// This is set in OnBeginEditImpl and read by OnEndEditImpl, MoveItemTo and EditAsFreePoint. It
    /// keeps the FreePoint, TargetAnchor and FrameShift from before the edit.
    /// </summary>
    protected SpecialSignLocationState LocationState { get; set; }
    protected bool IsControlPointDrag => EditingData?.EditingMode == PlacingsMode.ControlPointDrag;
    protected bool IsObjectDrag => EditingData?.EditingMode == PlacingsMode.ObjectDrag;

    /// <summary>
    /// Holds the offset from the cursor to the grabbed control point. It is set in
    /// DetectPlacingMode and added to every cursor position in EditTarget, so the point keeps its
    /// distance from the cursor instead of jumping under it.
    /// </summary>
    private Vector controlPointShift;

    #region Overrides
    /// <inheritdoc/>
    public override bool OnBeginEditImpl()
    {
        LocationState = new(this.SpecialSign);
        EditingData.UI.Editing.AddSnappingControlForItem(this.SpecialSign);
        return true;
    }

    /// <inheritdoc/>
    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow) { return true; }

    /// <inheritdoc/>
    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        // Returns false while the editor does not want the item dragged, so the move stays
        // unhandled.
        if (!this.Editor.NeedDragItemOnMouseMove)
            return false;

        var snapManagerResult = this.GetSnapResults(cursorLocationInWindow);
        // If there is no page under the snapped point, the move counts as handled but changes
        // nothing.
        if (snapManagerResult.HitTestResult.Page == null)
            return true;

        // Page validity is checked with a plain hit test of the raw cursor, separate from the snap
        // result; an invalid page leaves the move unhandled.
        var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);
        if (!hitTestResult.Page.IsTargetPageValidForItem(this.SpecialSign))
            return false;

        // Once a mode is set, later moves reuse it and its control-point shift.
        if (PlacingMode == ControlPointPlacingMode.NoAction)
            this.DetectPlacingMode(snapManagerResult, hitTestResult);

        this.EditTarget(snapManagerResult, hitTestResult);
        return true;
    }

    /// <inheritdoc/>
    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        // Uses the moving snap filters supplied by the derived class; if the snapped page cannot
        // hold the sign, the edit is cancelled.
        var snapResult = SnapManager.GetSnapPosition((Vector)cursorLocationInWindow, DrawingHitTestOptions.PagesOnly, this.GetMovingSnapFilters());
        if (!snapResult.IsTargetPageValidForItem(this.SpecialSign))
        {
            Editor.OnEndEdit(cancel: true);
            return true;
        }

        Editor.OnEndEdit(cancel: false);
        return true;
    }

    /// <inheritdoc/>
    public override void OnEndEditImpl(bool cancel)
    {
        // Cancelling writes the saved values straight back. Committing records only the values
        // that changed, as commands.
        if (cancel)
            LocationState.CancelState();
        else
            LocationState.CommitState(this.CommandsService);
    }

    /// <inheritdoc/>
    public override bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        // Enter ends an object drag as accepted; other modes and other keys go to the base class.
        if (IsObjectDrag)
        {
            if (key == Key.Enter)
            {
                Editor.OnEndEdit(cancel: false);
                return true;
            }
        }

        return base.OnKeyUp(key, modifiers, cursorLocationInWindow);
    }

    #endregion Overrides

    /// <summary>
    /// Detects placing mode and ensures that the proper checks are performed beforehand.
    /// </summary>
    private void DetectPlacingMode(ISnapManagerPositionResult snapManagerResult, DrawingHitTestResult hitTestResult)
    {
        // Resetting first means that if no control point is found, the mode stays NoAction with an
        // empty shift, and the next move runs detection again.
        PlacingMode = ControlPointPlacingMode.NoAction;
        controlPointShift = Rendering.Items.SpecialSigns.VectorGraphicsExtensions.EmptyVector;

        int? controlPointIndex = null;
        // In multi-edit the base control point, index 0, is used.
        if (EditingData.UI.Editing.IsInMultiEdit)
            controlPointIndex = 0;
        else
        {
            if (IsControlPointDrag)
                controlPointIndex = EditingData.MouseDraggingControlPointIndex;

            // For an object drag the control point is looked up at the hit-test point on the page,
            // and the result is null when no control point is found there.
            if (IsObjectDrag)
                controlPointIndex = this.DetermineControlPoint(hitTestResult.PointOnPage, snapManagerResult);
        }

        if (controlPointIndex != null)
        {
            var controlPoint = EditingData.Renderer.ControlPoints[controlPointIndex.Value];
            // Example: a control point at (10,10) and a cursor at (12,13) give a shift of (-2,-3).
            // A later cursor at (20,20) then puts the point at (18,17).
            controlPointShift = controlPoint.Location - hitTestResult.PointOnPage;
        }

        // Index 0 selects the base and index 1 the frame; null or any other index leaves the mode
        // at NoAction.
        switch (controlPointIndex)
        {
            case 0: PlacingMode = ControlPointPlacingMode.PlaceBase; break;
            case 1: PlacingMode = ControlPointPlacingMode.PlaceFrame; break;
            default: break;
        }
    }

    /// <inheritdoc/>
    public override void MoveItemTo(Vector offset)
    {
        // Only a free sign moves, always relative to the saved free point, so repeated calls do
        // not add up. For example, a saved point of (5,5) with an offset of (3,0) gives (8,5) on
        // every call. An anchored sign stays in place, but the event is still raised.
        if (this.SpecialSign.TargetAnchor == null)
            this.SpecialSign.FreePoint = LocationState.OldFreePoint + offset;

        Editor.RaiseItemMovedToEvent(offset);
    }

    protected override void EditAsFreePoint(Point pointOnPage, DrawingHitTestResult hitTestResult)
    {
        base.EditAsFreePoint(pointOnPage, hitTestResult);
        // Reports the total offset from the saved free point, not the step since the last move.
        Editor.RaiseItemMovedToEvent(offset: this.SpecialSign.FreePoint - LocationState.OldFreePoint);
    }

    /// <summary>
    /// Dispatches anchored-vs-free-point editing and falls back to the free-point path.
    /// </summary>
    protected override void EditTarget(ISnapManagerPositionResult snapResult, DrawingHitTestResult hitTestResult)
    {
        var pointOnPageWithShift = hitTestResult.PointOnPage + controlPointShift;

        switch (PlacingMode)
        {
            case ControlPointPlacingMode.PlaceBase:
                // The base first tries to follow its current anchor. Without an anchor snap, it
                // becomes a free point and the anchor is dropped.
                if (!this.TryEditAsAnchoredItem(pointOnPageWithShift, snapResult))
                    this.EditAsFreePoint(pointOnPageWithShift, hitTestResult);

                break;

            // The frame moves relative to the base location, either the anchor's middle point or
            // the free point.
            case ControlPointPlacingMode.PlaceFrame:
                this.SetFrameOffset(pointOnPageWithShift, hitTestResult);
                break;
        }
    }

    /// <summary>
    /// Resolves the control-point index under the cursor by asking the renderer's
    /// control-point locator if it provides one; otherwise null.
    /// </summary>
    protected virtual int? DetermineControlPoint(Point cursorLocationInWindow, ISnapManagerPositionResult snapResult)
    {
        // Returns null when the renderer offers no locator, or when the locator finds no control
        // point.
        if (EditingData.Renderer is IControlPointLocatorProvider provider)
            return provider.GetControlPointLocator()?.TryFindControlPoint(cursorLocationInWindow);

        return null;
    }

    protected override bool TryEditAsAnchoredItem(Point pointOnPage, ISnapManagerPositionResult snapResult)
    {
        // A sign without an anchor, or whose anchor has no snap, falls back to free-point editing
        // in EditTarget.
        if (this.SpecialSign.TargetAnchor?.Snap == null)
            return false;

        // In multi-edit the anchor is not moved here. Instead, the movement since the drag
        // started, converted from window to canvas to page coordinates, is reported through the
        // moved event.
        if (Editor.EditingData.UI.Editing.IsInMultiEdit)
        {
            var startingMousePoint = EditingData.Renderer.PageRenderer.WindowPointToCanvasPoint(EditingData.MouseDraggingStartPointOnWindow);
            var initialFreePoint = EditingData.Renderer.PageRenderer.PointOnCanvasToPage(startingMousePoint);
            // Subtracting the shift removes the one added in EditTarget, leaving the raw cursor
            // movement. For example, a start of (0,0), a shifted point of (7,4) and a shift of
            // (2,1) give (5,3).
            var traversalVector = pointOnPage - initialFreePoint - this.controlPointShift;
            Editor.RaiseItemMovedToEvent(traversalVector);
            return true;
        }

        // Otherwise the anchor slides to the projection of the point on its snap, listeners are
        // told that the anchor changed, and that snap is highlighted in page coordinates.
        this.SnappingService.MoveAnchorToPointProjection(this.SpecialSign.TargetAnchor, pointOnPage, snapResult.GetPageRenderer());
        this.SpecialSign.NotifyTargetAnchorUpdated();

        var renderer = this.SnappingService.GetAnchorTargetRenderer(snapResult.GetPageRenderer(), this.SpecialSign.TargetAnchor);

        this.SnapHighlightingService.HighlightSnaps(EditingData.UI.Editing, snapResult.HitTestResult.Page, [renderer.GetTransformedSnapToPage(this.SpecialSign.TargetAnchor)]);
        return true;
    }
}
