/*
 * Lets the user drag the leader end of a selected radial dimension. A press on one of this
 * dimension's control points starts the drag, restores the original property values and moves the
 * leader to the snapped cursor. While the drag lasts, moves keep setting the leader and elbow side
 * through SetItemProperty. Release restores the originals, then applies the staged properties in
 * one multi-command transaction and clears them. Cancelling editing during a drag only restores
 * the originals.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Base.Radial;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Handles selected items editing for Radial dimension to allow editing
/// the position of dimension leader elbow points.
/// </summary>
internal class RadialDimensionSelectedItemsEditor : CustomEditingModeHandler
{
    private RadialDimensionDocumentItem Dimension => (RadialDimensionDocumentItem)Item;

    [Import]
    private ISnapAnchorService snapAnchorService;

    /// <summary>
    /// True from a press on this dimension's control point until release or cancel; move, release
    /// and cancel handling all check it.
    /// </summary>
    bool draggingLeader = false;

    protected void UpdateLeaderPosition(ISnapManagerPositionResult snapResult)
    {
        DrawingSnapPrimitive targetAnchorSnap = snapAnchorService.GetAnchorSnap(snapResult.GetPageRenderer(), Dimension.TargetAnchor);
        Vector leader = (snapResult.SnapPosition - snapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, snapResult.GetPageRenderer()).ToVector());

        SetItemProperty(nameof(Dimension.Leader), leader);

        // The angle and inside test read Dimension.Leader after the SetItemProperty call above.
        // They map to the elbow side the same way the creator does: a negative angle with the end
        // inside gives Left, and a positive angle reverses that.
        double angle = Vector.AngleBetween(Dimension.Leader, new(0, 1));

        bool isLeaderEndInsideCircle = Dimension.Leader.LengthSquared < (targetAnchorSnap.Arc.Radius * targetAnchorSnap.Arc.Radius);

        RadialDimensionElbowPosition elbowPosition;

        if (angle < 0)
        {
            elbowPosition = isLeaderEndInsideCircle
                ? RadialDimensionElbowPosition.Left
                : RadialDimensionElbowPosition.Right;
        }
        else
        {
            elbowPosition = isLeaderEndInsideCircle
                ? RadialDimensionElbowPosition.Right
                : RadialDimensionElbowPosition.Left;
        }

        SetItemProperty(nameof(Dimension.ElbowPosition), elbowPosition);
    }

    public override void OnEndEditImpl(bool cancel)
    {
        if (cancel && draggingLeader)
        {
            draggingLeader = false;

            RestoreOriginalPropValues();
        }
    }

    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
    {
        return new RadialDimensionSnapFilters(EditingData, false);
    }

    #region Mouse events handling

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        ControlPointHitTestResult hit2 = EditingData.UI.Editing.ControlPointHitTest(hit.PointOnPage);

        // Presses that miss a control point of this renderer leave draggingLeader false, so later
        // moves change nothing.
        if (hit2 != null && (hit2.DrawingItemRenderer == EditingData.Renderer))
        {
            BeginCursor();

            draggingLeader = true;
            RestoreOriginalPropValues();

            // Let's put control point to specific mouse position
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters());

            UpdateLeaderPosition(snapResult);
        }

        return false;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        // With no page under the cursor, the move is reported handled but nothing changes.
        if (hit.Page == null)
        {
            return true;
        }

        if (!hit.IsTargetPageValidForItem(Item))
        {
            return false;
        }

        if (draggingLeader)
        {
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters());

            UpdateLeaderPosition(snapResult);
        }

        return true;
    }

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        EndCursor();

        if (draggingLeader)
        {
            draggingLeader = false;

            // The originals are restored first, then ApplyNewItemProperties runs inside one
            // transaction, and the staged changes are cleared so the next drag starts with none.
            RestoreOriginalPropValues();

            CommandsService.DoInMultyCommandTransaction(() => ApplyNewItemProperties());

            ClearPropChangesData();
        }

        return false;
    }

    public override bool NeedsMouseCapture => false;

    #endregion
}
